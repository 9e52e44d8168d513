/*
 * Describes a parameter set in memory: its description texts, a timestamp, controller code and
 * type, appliance version bounds and an observable collection of parameter definitions that
 * callers look up by index. WTWParameterSetEmpty is a preset header with no parameters: a blank
 * description, controller code and type of zero, and the current time as its timestamp.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using VelraLia.DalveTro.Model.FileTemplates;

namespace VelraLia.DalveTro.Model.ParameterSet
{
    public class WTWParameterFileHeader
    {
        #region public constants
        /// <summary>Prefix of the description text keys of every parameter set.</summary>
        public const string PARAMETER_SET_DESCRIPTION_PREFIX = "parameterSetDescription";
        #endregion

        #region public members
        public string DefaultDescription { get; set; }
        public string Description { get; set; }
        public DateTime DateTimeStamp { get; set; }
        public byte ControllerCode { get; set; }
        public byte ControllerType { get; set; }
        public uint ApplianceVersion { get; set; }
        public uint ApplianceVersionMinimum { get; set; }
        public uint ApplianceVersionMaximum { get; set; }
        /// <summary>
        /// Not tied to Parameters.Count; it holds whatever value a caller assigns.
        /// </summary>
        public uint ParameterCount { get; set; }
        public ObservableCollection<WTWParameterDefinition> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        #endregion

        #region private members
        /// <summary>
        /// Created when the object is built, so a new header starts with an empty collection that
        /// lookups can search without a null check.
        /// </summary>
        private ObservableCollection<WTWParameterDefinition> _parameters = new ObservableCollection<WTWParameterDefinition>();
        #endregion

        #region private functions
        // functions connected to linq expression to select an element from the list
        private bool FindDataItemRecord(WTWParameterDefinition argDataRecord, byte argIndex)
        {
            return argDataRecord.Index == argIndex;
        }
        #endregion

        #region public functions
        /// <summary>
        /// Scans the collection in order and returns the first definition whose Index equals
        /// argIndex. If two definitions share an index, the earlier one wins; if none match, the
        /// result is null.
        /// </summary>
        public WTWParameterDefinition GetDataItemFromCollection(byte argIndex)
        {
            return (from dataRec in _parameters
                    where FindDataItemRecord(dataRec, argIndex) == true
                    select dataRec).FirstOrDefault();
        }
        #endregion

    }

    public class WTWParameterSetEmpty : WTWParameterFileHeader
    {
        #region public constants
        public const int PARAMETER_COUNT = 0;
        public const byte CONTROLLER_CODE = 0;
        public const byte CONTROLLER_TYPE_EMPTY = 0;
        #endregion

        public WTWParameterSetEmpty()
        {
            // DefaultDescription is not set here and stays null.
            Description = "";
            DateTimeStamp = System.DateTime.Now;
            ControllerCode = WTWParameterSetEmpty.CONTROLLER_CODE;
            ControllerType = WTWParameterSetEmpty.CONTROLLER_TYPE_EMPTY;
            ParameterCount = WTWParameterSetEmpty.PARAMETER_COUNT;
        }
    }
}
