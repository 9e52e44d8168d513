/*
 * Holds, as one shared instance, a ParameterData entry for every polled value of the controller,
 * each built from a description key, a unit string, an update rate and the static Cmd of a read
 * command class. The private constructor runs InitParameterData once, so every field is filled
 * before Instance first hands the object out. The public properties then expose those entries for
 * reading or replacement. Unit strings and update rates are public constants that the
 * initialization picks from. The version bounds are constants that other code can read without
 * creating the instance.
 */
using static VelraLia.DalveTro.BusinessLogic.Commands.CommonEBusCommands;
using static VelraLia.DalveTro.BusinessLogic.Commands.ElanEBusCommands;
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Elan4
{
    /// <summary>
    /// Platform specific EBUS Parameters for Elan4
    /// </summary>
    public class Elan4ParameterDataModel_01
    {
        #region Singleton
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read, then holds the
        /// one object for the rest of the process.
        /// </summary>
        static Elan4ParameterDataModel_01 instance;

        #region Version Validation
        /// <summary>
        /// Lower and upper firmware version bounds as public consts; C# copies const values into
        /// every assembly that reads them, so changing either number also means rebuilding those
        /// assemblies.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 99999;
        #endregion // Version Validation

        #region Update rates
        /// <summary>
        /// Update rates are ordered so that a faster name has a smaller number: Static 60, Slow 10,
        /// Medium 5, Fast 2, VeryFast 1. Each one is stored into a ParameterData at initialization,
        /// so changing a constant moves every entry built with it. For example, raising
        /// UpdateRateMedium shifts frost state, bus power state, operating time and all eight CO2
        /// entries together.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        #endregion // Update rates

        #region Units
        /// <summary>
        /// Unit strings are passed as the second ParameterData argument. UnitEmpty goes to states,
        /// flags, counters and identification values, and the other units go to the measured values
        /// whose names match them.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitRPM = "rpm";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitHours = "hours";
        public const string UnitPPM = "PPM";
        #endregion

        #region Actual Private Members
        /// <summary>
        /// One field per polled value, each assigned once in InitParameterData and afterwards
        /// changed only through its property setter.
        /// </summary>
        private ParameterData _currentElanStatus;
        private ParameterData _currentFanSetpoint;
        private ParameterData _currentFanRPMSpeed;
        private ParameterData _currentFanStatus;
        private ParameterData _currentDirtyFilterState;
        private ParameterData _currentFilterDaysLeft;
        private ParameterData _currentExhaustTemperature;
        private ParameterData _currentCoilTemperature;
        private ParameterData _currentInputCooling;
        private ParameterData _currentInputError;
        private ParameterData _currentOutputCooling;
        private ParameterData _currentOutputFrostProtection;
        private ParameterData _currentSwitchPosition;
        private ParameterData _currentEBusSwitchPosition;
        private ParameterData _currentActiveSwitchPosition;
        private ParameterData _currentFrostState;
        private ParameterData _currentEBusPowerState;
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentDeviceID;
        private ParameterData _currentDipswitch;
        private ParameterData _currentOperatingTime;
        private ParameterData _currentSerialNumber;
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;
        #endregion Actual Private Members

        /// <summary>
        /// Constructor
        /// </summary>
        private Elan4ParameterDataModel_01()
        {
            // Filling every field here means the object returned by Instance exposes no null entry
            // unless a caller assigns one through a setter.
            InitParameterData();
        }

        /// <summary>
        /// Get instance.
        /// </summary>
        public static Elan4ParameterDataModel_01 Instance
        {
            get
            {
                // Lazy creation: the first read builds the object and runs InitParameterData, and
                // every later read returns that same object, so all readers share one set of
                // entries.
                if (instance == null)
                {
                    instance = new Elan4ParameterDataModel_01();
                }
                return instance;
            }
        }
        #endregion Singleton

        #region Initialization
        /// <summary>
        /// Initialzie all parameters. Fill in parameter data including update rates.
        /// </summary>
        private void InitParameterData()
        {
            #region Actual ELan values
            // Each entry pairs a description key with a unit, an update rate and the static Cmd of
            // its matching read command. The rate chosen sets how often that value is polled, for
            // example UpdateRateFast (2) for the status, fan and temperature readings.
            _currentElanStatus = new ParameterData("parameterDescriptionElanStatus", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualElanStatus.Cmd);
            _currentFanSetpoint = new ParameterData("parameterDescriptionFanSetpoint", UnitPercentage, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualFanSetpoint.Cmd);
            // Measured fan speed gets UnitRPM, while the setpoint above uses UnitPercentage, so
            // the two fan values appear in different units.
            _currentFanRPMSpeed = new ParameterData("parameterDescriptionFanRPMSpeed", UnitRPM, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualFanRPM.Cmd);
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualFanStatus.Cmd);
            // Dirty filter state is polled at UpdateRateSlow, 10 against the 2 of the Fast entries
            // around it, including the filter days left on the next line.
            _currentDirtyFilterState = new ParameterData("parameterDescriptionDirtyFilterState", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateSlow, CmdReadActualFilterDirty.Cmd);
            _currentFilterDaysLeft = new ParameterData("parameterDescriptionFilterDaysLeft", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualDaysBeforeFilterDirty.Cmd);
            // Exhaust temperature is read by CmdReadActualTemperatureOutlet, so the description
            // key and the command name differ; search by the command when tracing this value on
            // the bus.
            _currentExhaustTemperature = new ParameterData("parameterDescriptionExhaustTemperature", UnitDegreesCelsius, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualTemperatureOutlet.Cmd);
            _currentCoilTemperature = new ParameterData("parameterDescriptionCoilTemperature", UnitDegreesCelsius, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualTemperatureCoil.Cmd);
            _currentInputCooling = new ParameterData("parameterDescriptionInputCooling", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualInputCooling.Cmd);
            _currentInputError = new ParameterData("parameterDescriptionInputError", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualInputError.Cmd);
            _currentOutputCooling = new ParameterData("parameterDescriptionOutputCooling", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualOutputCooling.Cmd);
            _currentOutputFrostProtection = new ParameterData("parameterDescriptionOutputFrostProtection", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualOutputFrostProtection.Cmd);
            // Three switch positions are polled separately: the plain one, the EBus one and the
            // active one, each with its own read command at UpdateRateFast.
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualSwitchPosition.Cmd);
            _currentEBusSwitchPosition = new ParameterData("parameterDescriptionEBusSwitchPosition", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualEBusSwitchPosition.Cmd);
            _currentActiveSwitchPosition = new ParameterData("parameterDescriptionActiveSwitchPosition", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualActiveSwitchPosition.Cmd);
            // Frost state and bus power state use UpdateRateMedium (5), between the fast live
            // readings and the slow identification values.
            _currentFrostState = new ParameterData("parameterDescriptionFrostState", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currentEBusPowerState = new ParameterData("parameterDescriptionEBusPowerState", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualEBusPowerState.Cmd);
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateSlow, CmdReadActualSoftwareVersion.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            // The dip switch value is polled at UpdateRateFast like the live readings, not at the
            // slower rate of the software version, device ID and serial number around it.
            _currentDipswitch = new ParameterData("parameterDescriptionDipswitch", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateFast, CmdReadActualDipSwitchValue.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualOperatingTime.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateSlow, CmdReadActualSerialNumber.Cmd);

            // Each of the four CO2 sensors gets a status entry with UnitEmpty and a value entry
            // with UnitPPM, all at UpdateRateMedium. Adding a sensor means adding a field, a line
            // here and a property below, because nothing builds these entries in a loop.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor1Status.Cmd);

            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, Elan4ParameterDataModel_01.UpdateRateMedium, CmdReadActualCO2Sensor4Value.Cmd);
            #endregion Actual Elan values
        }

        #endregion Initialization

        #region Actual Properties
        /// <summary>
        /// Actual Elan status
        /// </summary>
        public ParameterData CurrentElanStatus
        {
            get { return _currentElanStatus; }
            // Assigning here replaces the stored entry for every later reader of Instance; nothing
            // checks the new value, so assigning null makes this property return null from then
            // on.
            set { _currentElanStatus = value; }
        }

        /// <summary>
        /// Actual Fan Setpoint
        /// </summary>
        public ParameterData CurrentFanSetpoint
        {
            get { return _currentFanSetpoint; }
            set { _currentFanSetpoint = value; }
        }

        /// <summary>
        /// Actual Fan RPM Speed
        /// </summary>
        public ParameterData CurrentFanRPMSpeed
        {
            get { return _currentFanRPMSpeed; }
            set { _currentFanRPMSpeed = value; }
        }

        /// <summary>
        /// Actual Fan status
        /// </summary>
        public ParameterData CurrentFanStatus
        {
            get { return _currentFanStatus; }
            set { _currentFanStatus = value; }
        }

        /// <summary>
        /// Actual Dirty Filter state
        /// </summary>
        public ParameterData CurrentDirtyFilterState
        {
            get { return _currentDirtyFilterState; }
            set { _currentDirtyFilterState = value; }
        }

        /// <summary>
        /// Actual filter days left
        /// </summary>
        public ParameterData CurrentFilterDaysLeft
        {
            get { return _currentFilterDaysLeft; }
            set { _currentFilterDaysLeft = value; }
        }

        /// <summary>
        /// Actual exhaust temperature
        /// </summary>
        public ParameterData CurrentExhaustTemperature
        {
            get { return _currentExhaustTemperature; }
            set { _currentExhaustTemperature = value; }
        }

        /// <summary>
        /// Actual coil temperature
        /// </summary>
        public ParameterData CurrentCoilTemperature
        {
            get { return _currentCoilTemperature; }
            set { _currentCoilTemperature = value; }
        }

        /// <summary>
        /// Actual input cooling status
        /// </summary>
        public ParameterData CurrentInputCooling
        {
            get { return _currentInputCooling; }
            set { _currentInputCooling = value; }
        }

        /// <summary>
        /// Actual input error state
        /// </summary>
        public ParameterData CurrentInputError
        {
            get { return _currentInputError; }
            set { _currentInputError = value; }
        }

        /// <summary>
        /// Actual output cooling status
        /// </summary>
        public ParameterData CurrentOutputCooling
        {
            get { return _currentOutputCooling; }
            set { _currentOutputCooling = value; }
        }

        /// <summary>
        /// Actual output frost prortection status
        /// </summary>
        public ParameterData CurrentOutputFrostProtection
        {
            // Frost protection has two entries: this output one and CurrentFrostState. They are
            // read by different commands at different rates, Fast for this one and Medium for the
            // frost state.
            get { return _currentOutputFrostProtection; }
            set { _currentOutputFrostProtection = value; }
        }

        /// <summary>
        /// Actual switch position
        /// </summary>
        public ParameterData CurrentSwitchPosition
        {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        /// <summary>
        /// Actual Ebus switch position
        /// </summary>
        public ParameterData CurrentEBusSwitchPosition
        {
            get { return _currentEBusSwitchPosition; }
            set { _currentEBusSwitchPosition = value; }
        }

        /// <summary>
        /// Actual Active switch position
        /// </summary>
        public ParameterData CurrentActiveSwitchPosition
        {
            get { return _currentActiveSwitchPosition; }
            set { _currentActiveSwitchPosition = value; }
        }

        /// <summary>
        /// Actual Frost state
        /// </summary>
        public ParameterData CurrentFrostState
        {
            get { return _currentFrostState; }
            set { _currentFrostState = value; }
        }

        /// <summary>
        /// Actual Ebus power state
        /// </summary>
        public ParameterData CurrentEBusPowerState
        {
            get { return _currentEBusPowerState; }
            set { _currentEBusPowerState = value; }
        }

        /// <summary>
        /// Actual software version
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            // This software version is a polled live value; this class never compares it with
            // VALID_FIRST_VERSION or VALID_LAST_VERSION.
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        /// <summary>
        /// Actual device id
        /// </summary>
        public ParameterData CurrentDeviceID
        {
            get { return _currentDeviceID; }
            set { _currentDeviceID = value; }
        }

        /// <summary>
        /// Actual dip switch state
        /// </summary>
        public ParameterData CurrentDipswitch
        {
            get { return _currentDipswitch; }
            set { _currentDipswitch = value; }
        }

        /// <summary>
        /// Actual operating time
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get { return _currentOperatingTime; }
            set { _currentOperatingTime = value; }
        }

        /// <summary>
        /// Actual serial number
        /// </summary>
        public ParameterData CurrentSerialNumber
        {
            get { return _currentSerialNumber; }
            set { _currentSerialNumber = value; }
        }

        /// <summary>
        /// Actual CO2 Sensor1 status
        /// </summary>
        public ParameterData CurrentCO2Sensor1Status
        {
            // CO2 status and value properties come in pairs per sensor. Keep both members of a
            // pair in step when replacing one sensor's entries, so status and reading stay on the
            // same command set.
            get { return _currentCO2Sensor1Status; }
            set { _currentCO2Sensor1Status = value; }
        }
        /// <summary>
        /// Actual CO2 Sensor1 value
        /// </summary>
        public ParameterData CurrentCO2Sensor1Value
        {
            get { return _currentCO2Sensor1Value; }
            set { _currentCO2Sensor1Value = value; }
        }

        /// <summary>
        /// Actual CO2 Sensor2 status
        /// </summary>
        public ParameterData CurrentCO2Sensor2Status
        {
            get { return _currentCO2Sensor2Status; }
            // Like the other setters, this one swaps the stored entry without any check, and the
            // change is seen by every holder of Instance that reads the property afterwards.
            set { _currentCO2Sensor2Status= value; }
        }
        /// <summary>
        /// Actual CO2 Sensor2 value
        /// </summary>
        public ParameterData CurrentCO2Sensor2Value
        {
            get { return _currentCO2Sensor2Value; }
            set { _currentCO2Sensor2Value = value; }
        }

        /// <summary>
        /// Actual CO2 Sensor3 status
        /// </summary>
        public ParameterData CurrentCO2Sensor3Status
        {
            get { return _currentCO2Sensor3Status; }
            set { _currentCO2Sensor3Status = value; }
        }
        /// <summary>
        /// Actual CO2 Sensor3 value
        /// </summary>
        public ParameterData CurrentCO2Sensor3Value
        {
            get { return _currentCO2Sensor3Value; }
            set { _currentCO2Sensor3Value = value; }
        }

        /// <summary>
        /// Actual CO2 Sensor4 status
        /// </summary>
        public ParameterData CurrentCO2Sensor4Status
        {
            get { return _currentCO2Sensor4Status; }
            set { _currentCO2Sensor4Status = value; }
        }
        /// <summary>
        /// Actual CO2 Sensor4 value
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value
        {
            // This is the last of the CO2 pairs; like every property here, its getter returns
            // whatever InitParameterData or the most recent setter stored.
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }
        #endregion Actual Properties
    }
}
