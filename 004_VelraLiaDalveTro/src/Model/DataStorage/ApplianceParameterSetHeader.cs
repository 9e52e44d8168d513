/*
 * Holds descriptive metadata for a parameter set: its name and description, the appliance type,
 * controller group and extension it targets, and three version strings plus a parameter count.
 * Every member is a plain get/set property over a private field with no validation, so any value,
 * including null strings, is accepted as given.
 */
namespace VelraLia.DalveTro.Model.DataStorage
{
    using static VelraLia.DalveTro.Common.ApplianceCommon;

    public class ApplianceParameterSetHeader
    {
        #region member variables

        private string _setName;
        private string _description;
        private ApplianceType _appliance;
        private ControllerGroupType _applianceGroup;
        private ExtensionType _extension;
        /// <summary>
        /// Versions are stored as strings and nothing here parses or compares them, so the
        /// minimum/maximum range is not checked against ApplianceVersion.
        /// </summary>
        private string _applianceVersion;
        private string _applianceVersionMinimum;
        private string _applianceVersionMaximum;
        /// <summary>
        /// Set independently; nothing in this class ties it to the length of an actual parameter
        /// list.
        /// </summary>
        private uint _parameterCount;

        #endregion

        #region publics

        public string SetName { get => _setName; set => _setName = value; }
        public string Description { get => _description; set => _description = value; }
        public ApplianceType Appliance { get => _appliance; set => _appliance = value; }
        public ControllerGroupType ApplianceGroup { get => _applianceGroup; set => _applianceGroup = value; }
        public ExtensionType ApplianceExtension { get => _extension; set => _extension = value; }
        public string ApplianceVersion { get => _applianceVersion; set => _applianceVersion = value; }
        public string ApplianceVersionMinimum { get => _applianceVersionMinimum; set => _applianceVersionMinimum = value; }
        public string ApplianceVersionMaximum { get => _applianceVersionMaximum; set => _applianceVersionMaximum = value; }
        public uint ParameterCount { get => _parameterCount; set => _parameterCount = value; }
        #endregion
    }
}
