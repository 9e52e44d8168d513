/*
 * Models a parameter set file by pairing a file-info header and a parameter set header with a list
 * of parameters. The constructor passes the xml extension and a dialog filter to the CommonFile
 * base, creates both headers with default values, and leaves the parameter list null until a
 * caller assigns one.
 */
namespace VelraLia.DalveTro.Model.DataStorage
{
    using System.Collections.Generic;
    using VelraLia.DalveTro.Common;

    public class SkyParameterFile : CommonFile
    {
        #region member variables

        private FENRATRAFileInfo _fenraTraFileInfoHeader;
        private ApplianceParameterSetHeader _parameterSetHeader;
        private List<WTWType1Parameter> _parameterSet;

        #endregion

        #region constants

        private const string _fileExtension = "xml";
        /// <summary>
        /// Uses the description|pattern format of .NET file dialog filters.
        /// </summary>
        private const string _fileFilter = "Parameter set files (*.xml)|*.xml";

        #endregion

        #region constructor

        public SkyParameterFile() : base(_fileExtension, _fileFilter)
        {
            this._fenraTraFileInfoHeader = new FENRATRAFileInfo();
            this._parameterSetHeader = new ApplianceParameterSetHeader();
            this._parameterSet = null;
        }

        #endregion

        #region publics

        public FENRATRAFileInfo FENRATRAFileInfoHeader { get => _fenraTraFileInfoHeader; set => _fenraTraFileInfoHeader = value; }
        public ApplianceParameterSetHeader ParameterSetHeader { get => _parameterSetHeader; set => _parameterSetHeader = value; }
        /// <summary>
        /// The setter swaps the list reference; ParameterSetHeader.ParameterCount is not updated to
        /// match.
        /// </summary>
        public List<WTWType1Parameter> ParameterSet { get => _parameterSet; set => _parameterSet = value; }
        #endregion
    }
}
