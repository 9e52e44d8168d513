/*
 * Holds the in-memory form of a parameter set stored as an XML file: a header with file type, two
 * version numbers and two timestamps, fields naming the appliance and its version range, and a
 * list of parameter records. Each record carries an index plus actual, minimum, maximum, step and
 * factory values. The file class hands its extension and dialog filter to CommonFile and fills the
 * header with fixed type and version constants at construction. The record list starts out null
 * and ParameterCount is a separate field, so whoever fills the set must create the list and set
 * the count; no code here keeps the two in step.
 */
using System;
using System.Collections.Generic;

using VelraLia.DalveTro.Common;
using ApplianceCommon = VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Model.FileTemplates
{
    /// <summary>
    /// Data holder for the identity and versioning of a saved file. Both timestamps are read from
    /// the local clock when an instance is created, not when it is written, so a caller that needs
    /// other times must assign them through the setters.
    /// </summary>
    public class TelvaLioFileHeader
    {
        #region private members
        /// <summary>
        /// WTWParameterSetFile sets this to PARAMETER_SET_FILE_TYPE, which is 1.
        /// </summary>
        private uint _fileType;
        /// <summary>
        /// Both version numbers are set to 1 by the WTWParameterSetFile constructor; nothing here
        /// compares them against a file being read.
        /// </summary>
        private uint _fileCompVersion;
        private uint _fileNonCompVersion;
        #endregion

        #region public properties
        public uint FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        public uint FileCompVersion
        {
            get { return _fileCompVersion; }
            set { _fileCompVersion = value; }
        }
        public uint FileNonCompVersion
        {
            get { return _fileNonCompVersion; }
            set { _fileNonCompVersion = value; }
        }

        /// <summary>
        /// DateTime.Now gives local time and is evaluated once per instance, at construction.
        /// </summary>
        DateTime _creationTimeStamp = System.DateTime.Now;
        public DateTime CreationTimeStamp
        {
            get { return _creationTimeStamp; }
            set { _creationTimeStamp = value; }
        }

        DateTime _changedTimeStamp = System.DateTime.Now;
        public DateTime ChangedTimeStamp
        {
            get { return _changedTimeStamp; }
            set { _changedTimeStamp = value; }
        }
        #endregion
    }

    /// <summary>
    /// A parameter set as one file: the header, the appliance matching fields and the records all
    /// live on this object, and the base class receives the extension and filter.
    /// </summary>
    public class WTWParameterSetFile : CommonFile
    {
        #region - private constants -
        const uint PARAMETER_SET_FILE_TYPE = 1;
        const uint PARAMETER_SET_COMPATIBLE_VERSION_NR = 1;
        const uint PARAMETER_SET_NONCOMPATIBLE_VERSION_NR = 1;
        #endregion

        #region - private members -
        /// <summary>
        /// Created in the constructor. The setter also accepts null, in which case
        /// FENRATRAFileHeader returns null.
        /// </summary>
        private TelvaLioFileHeader _fenraTraFileHeader = null;
        // name of this parameter set
        private string _setName;
        // description of this parameter set
        private string _description;
        // appliance type for which this parameter set was created
        private ApplianceCommon.ApplianceType _appliance;
        // appliance group
        private ApplianceCommon.ControllerGroupType _applianceGroup;
        // appliance extension type appliance type extension
        private ApplianceCommon.ExtensionType _extension;
        // The app version of the Appliance Embedded Software
        private uint _applianceVersion;
        // The minimum app version supported by this Appliance Embedded Software
        private uint _applianceVersionMinimum;
        //The maximum app version supported by this Appliance Embedded Software
        private uint _applianceVersionMaximum;

        // Number of parameter in this parameter set
        private uint _parameterCount;
        // list of parameters
        private List<ParameterRecord> _parameterSet = null;
        #endregion

        #region - private constants -
        /// <summary>
        /// These are constants because the base constructor call runs before the instance exists,
        /// so only static or constant values can be passed to it.
        /// </summary>
        private const string _fileExtension = "xml";
        private const string _fileFilter = "Parameter set files (*.xml)|*.xml";
        #endregion

        #region - constructors -
        public WTWParameterSetFile() :
            base(_fileExtension, _fileFilter)
        {
            _fenraTraFileHeader = new TelvaLioFileHeader();
            _fenraTraFileHeader.FileType = PARAMETER_SET_FILE_TYPE;
            _fenraTraFileHeader.FileCompVersion = PARAMETER_SET_COMPATIBLE_VERSION_NR;
            _fenraTraFileHeader.FileNonCompVersion = PARAMETER_SET_NONCOMPATIBLE_VERSION_NR;

            // The list is left null, so callers must assign ParameterSet before adding records or
            // reading its Count.
            _parameterSet = null;
        }
        #endregion

        #region - public properties -
        public TelvaLioFileHeader FENRATRAFileHeader
        {
            get { return _fenraTraFileHeader; }
            set { _fenraTraFileHeader = value; }
        }
        public string SetName
        {
            get { return _setName; }
            set { _setName = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public ApplianceCommon.ApplianceType Appliance
        {
            get { return _appliance; }
            set { _appliance = value; }
        }
        public ApplianceCommon.ControllerGroupType ApplianceGroup
        {
            get { return _applianceGroup; }
            set { _applianceGroup = value; }
        }
        public ApplianceCommon.ExtensionType ApplianceExtension
        {
            get { return _extension; }
            set { _extension = value; }
        }
        public uint ApplianceVersion
        {
            get { return _applianceVersion; }
            set { _applianceVersion = value; }
        }
        public uint ApplianceVersionMinimum
        {
            get { return _applianceVersionMinimum; }
            set { _applianceVersionMinimum = value; }
        }
        public uint ApplianceVersionMaximum
        {
            get { return _applianceVersionMaximum; }
            set { _applianceVersionMaximum = value; }
        }
        /// <summary>
        /// Stored on its own: changing ParameterSet does not update this value, and setting it does
        /// not resize the list.
        /// </summary>
        public uint ParameterCount
        {
            get { return _parameterCount; }
            set { _parameterCount = value; }
        }
        /// <summary>
        /// Returns the list reference itself, so a caller that adds or removes records changes this
        /// object's contents directly.
        /// </summary>
        public List<ParameterRecord> ParameterSet
        {
            get { return _parameterSet; }
            set { _parameterSet = value; }
        }
        #endregion

        /// <summary>
        /// One stored parameter value. The index links it to a parameter definition, and the
        /// remaining fields are raw signed 16-bit values with an unsigned step.
        /// </summary>
        public class ParameterRecord
        {
            #region - private members -
            private ushort _index;
            private short _actualValue;
            private short _minimumValue;
            private short _maximumValue;
            private ushort _stepSize;
            private short _factoryValue;
            #endregion

            #region - constructors -
            /// <summary>
            /// Gives fixed starting values for index, minimum, maximum, step and factory value.
            /// ActualValue is not assigned here, so it keeps the default of 0.
            /// </summary>
            public ParameterRecord()
            {
                _index = 1;
                _minimumValue = -10;
                _maximumValue = 99;
                _stepSize = 15;
                _factoryValue = 100;
            }
            #endregion

            #region - public properties -
            public ushort Index
            {
                get { return _index; }
                set { _index = value; }
            }
            public short ActualValue
            {
                get { return _actualValue; }
                set { _actualValue = value; }
            }
            public short MinimumValue
            {
                get { return _minimumValue; }
                set { _minimumValue = value; }
            }
            public short MaximumValue
            {
                get { return _maximumValue; }
                set { _maximumValue = value; }
            }
            public ushort StepSize
            {
                get { return _stepSize; }
                set { _stepSize = value; }
            }
            public short FactoryValue
            {
                get { return _factoryValue; }
                set { _factoryValue = value; }
            }
            #endregion

        }


    }
}
