/*
 * Holds one ParameterData object for each readable valve value. Each object is built from a
 * description key, a unit constant, a refresh rate constant and a command address string. The
 * private constructor fills all fifteen objects through InitParameterData. The Instance getter
 * runs that constructor on first access, so every caller reaches the same filled set. The
 * properties expose each object for reading and for wholesale replacement.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.ValveT01
{
    public class ValveT01ParameterDataModel_01
    {
        #region Singleton

        /// <summary>
        /// Stays null until the first read of Instance; after that it holds the one model, since
        /// nothing in this class resets it.
        /// </summary>
        private static ValveT01ParameterDataModel_01 instance = null;

        /// <summary>
        /// Private, so Instance is the only way to get the model, and every parameter field is
        /// filled before any caller sees the object.
        /// </summary>
        private ValveT01ParameterDataModel_01()
        {
            InitParameterData();
        }

        public static ValveT01ParameterDataModel_01 Instance
        {
            get
            {
                // Creates the model only on the first read; later reads return the same object, so
                // a value set through one caller is seen by all others.
                if (instance == null)
                {
                    instance = new ValveT01ParameterDataModel_01();
                }
                return instance;
            }
        }

        #endregion Singleton

        #region Constants

        /// <summary>
        /// Bounds of the valid version range, from 0 up to 99999.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 0;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Refresh rates passed to each ParameterData, falling from 60 for static values through 5
        /// for the medium ones to 0 for passive values.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        public const ushort UpdateRatePassive = 0;

        // Unit symbols
        public const string UnitEmpty = "";
        /// <summary>
        /// UnitHours is used for operating time and UnitSteps for both step counts, while values
        /// without a unit take UnitEmpty.
        /// </summary>
        public const string UnitHours = "Hour";
        public const string UnitSteps = "Steps";

        #endregion Constants

        #region Instance variables

        // Parameter data for read access only
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentDeviceID;
        private ParameterData _currentEBusAddressing;
        private ParameterData _currentSerialNumber;
        private ParameterData _currentOperatingTime;
        private ParameterData _currentValveStatus;
        private ParameterData _currentValvePosition;
        private ParameterData _currentEndPositionStepCount;
        private ParameterData _currentPositionStepCount;
        private ParameterData _currentRunDirection;
        private ParameterData _currentConfigurationValid;

        // EBusAddresssing
        private ParameterData _currentEBusAddrPoolGroup;
        private ParameterData _currentEBusAddrSlaveNumber;
        private ParameterData _currentEBusAddrMasterAddress;
        private ParameterData _currentEBusAddrSlaveAddress;

        #endregion Instance variables

        #region Constructor

        /// <summary>
        /// Called only from the constructor, so it runs once for the model. Each ParameterData gets
        /// its description key, unit, refresh rate and command address in that order. The four
        /// addressing values get rate 0 and a null address instead of a command string.
        /// </summary>
        private void InitParameterData()
        {
            // Software version, device ID and addressing use UpdateRateStatic, and all later
            // values that have an address use UpdateRateMedium.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", UnitEmpty, UpdateRateStatic, "40220180");
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", UnitEmpty, UpdateRateStatic, "40220150");
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, UpdateRateMedium, "40220151");
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, UpdateRateMedium, "40220183");
            _currentValveStatus = new ParameterData("parameterDescriptionValveStatus", UnitEmpty, UpdateRateMedium, "40220182");
            _currentValvePosition = new ParameterData("parameterDescriptionValvePosition", UnitEmpty, UpdateRateMedium, "40220181");
            _currentEndPositionStepCount = new ParameterData("parameterDescriptionEndPositionStepCount", UnitSteps, UpdateRateMedium, "40220189");
            _currentPositionStepCount = new ParameterData("parameterDescriptionPositionStepCount", UnitSteps, UpdateRateMedium, "4022018A");
            _currentRunDirection = new ParameterData("parameterDescriptionRunDirection", UnitEmpty, UpdateRateMedium, "4022018B");
            _currentConfigurationValid = new ParameterData("parameterDescriptionConfigurationValid", UnitEmpty, UpdateRateMedium, "4022018C");

            // EBusAddresssing
            _currentEBusAddrPoolGroup = new ParameterData("parameterDescriptionEBusAddrPoolGroup", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveNumber = new ParameterData("parameterDescriptionEBusAddrSlaveNumber", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrMasterAddress = new ParameterData("parameterDescriptionEBusAddrMasterAddress", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveAddress = new ParameterData("parameterDescriptionEBusAddrSlaveAddress", UnitEmpty, UpdateRatePassive, null);
        }

        #endregion Constructor

        #region Properties Read and Write

        /// <summary>
        /// Each setter swaps the whole ParameterData object. Readers that fetch it afterwards
        /// through the property get the new one, while references taken earlier still point at the
        /// old object, and assigning null leaves the property null for every caller.
        /// </summary>
        public ParameterData CurrentSoftwareVersion { get => _currentSoftwareVersion; set => _currentSoftwareVersion = value;}
        public ParameterData CurrentDeviceID { get => _currentDeviceID; set => _currentDeviceID = value; }
        public ParameterData CurrentEBusAddressing { get => _currentEBusAddressing; set => _currentEBusAddressing = value; }
        public ParameterData CurrentSerialNumber { get => _currentSerialNumber; set => _currentSerialNumber = value; }                
        public ParameterData CurrentOperatingTime { get => _currentOperatingTime; set => _currentOperatingTime = value; }
        public ParameterData CurrentValveStatus { get => _currentValveStatus; set => _currentValveStatus = value;}
        public ParameterData CurrentValvePosition { get => _currentValvePosition; set => _currentValvePosition = value; }
        public ParameterData CurrentEndPositionStepCount { get => _currentEndPositionStepCount; set => _currentEndPositionStepCount = value; }
        public ParameterData CurrentPositionStepCount { get => _currentPositionStepCount; set => _currentPositionStepCount = value; }
        public ParameterData CurrentRunDirection { get => _currentRunDirection; set => _currentRunDirection = value; }
        public ParameterData CurrentConfigurationValid { get => _currentConfigurationValid; set => _currentConfigurationValid = value; }

        // EBusAddresssing
        public ParameterData CurrentEBusAddrPoolGroup { get => _currentEBusAddrPoolGroup; set => _currentEBusAddrPoolGroup = value; }
        /// <summary>
        /// Until a setter replaces them, these return the objects built with rate 0 and a null
        /// address.
        /// </summary>
        public ParameterData CurrentEBusAddrSlaveNumber { get => _currentEBusAddrSlaveNumber; set => _currentEBusAddrSlaveNumber = value; }
        public ParameterData CurrentEBusAddrMasterAddress { get => _currentEBusAddrMasterAddress; set => _currentEBusAddrMasterAddress = value; }
        public ParameterData CurrentEBusAddrSlaveAddress { get => _currentEBusAddrSlaveAddress; set => _currentEBusAddrSlaveAddress = value; }

        #endregion Properties Read and Write
    }
}
