/*
 * Holds one shared set of ParameterData descriptors for the decentral ventilation unit. Each
 * descriptor ties together a text key, a unit string, a refresh-rate constant and the bus read
 * command taken from DecentralEBusCommands. Callers reach them through Instance. The first access
 * runs the private constructor, which calls InitParameterData to build every descriptor before the
 * object is returned. After that the same object is handed to every caller, so a descriptor
 * replaced through a property setter is what all later readers get. The constants at the top
 * supply the units and refresh rates used during initialisation, and they are public for other
 * code as well.
 */
using VelraLia.AlvoRia;
using Commands = VelraLia.DalveTro.BusinessLogic.Commands;

namespace VelraLia.DalveTro.Model.Devices.DecentralAir70
{
    /*
     * Note:
     * This class has been created during following the MVVM (Model-View-ViewModel) design pattern.
     * Because Parameterdata contains information which is not part of the Model, the ParameterData 
     * has been kept in the model since this is the best (practical) place for this kind of data.
     */

    public class DecentralAir70ParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance. It stays null until the first read of Instance and then
        /// holds the one object; nothing in this class ever clears it.
        /// </summary>
        private static DecentralAir70ParameterDataModel_01 instance;

        // Static variables
        /// <summary>
        /// The <c>VALID_FIRST_VERSION</c>
        /// constant represents the first known and translateable version
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;

        /// <summary>
        /// Upper counterpart to VALID_FIRST_VERSION. Neither version constant is read inside this
        /// class. Because they are public const values, C# copies them into any assembly compiled
        /// against them, so changing one means rebuilding that code as well.
        /// </summary>
        public const uint VALID_LAST_VERSION = 10700;

        // Static variables
        /// <summary>
        /// The <c>UPDATE_RATE_*</c>
        /// constant represents the frequency for refreshing data
        /// </summary>
        public const ushort UpdateRateStatic = 60;

        /// <summary>
        /// The rates fall from UpdateRateStatic (60) through Slow (10), Medium (5) and Fast (2) to
        /// VeryFast (1). InitParameterData assigns only Slow, Medium and Fast; Static and VeryFast
        /// are not used in this class.
        /// </summary>
        public const ushort UpdateRateSlow = 10;

        /// <summary>
        /// Medium is given to the values that grow steadily over time: filter status and filter
        /// usage, total flow, sync errors and operating time.
        /// </summary>
        public const ushort UpdateRateMedium = 5;

        /// <summary>
        /// Fast is given to the values that change during operation, such as ventilation mode, fan
        /// speed, temperatures, flow setpoint, sensor readings and most status flags.
        /// </summary>
        public const ushort UpdateRateFast = 2;

        /// <summary>
        /// As with the other rates this is a ushort, so any new rate constant must fit in the range
        /// 0 to 65535.
        /// </summary>
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// The <c>UNIT_*</c>
        /// constant represents the basic unit of data to read
        /// </summary>
        public const string UnitEmpty = "";

        /// <summary>
        /// UnitEmpty, declared just above, is given to descriptors whose values carry no unit, such
        /// as versions, switch positions, status flags, device type and serial number.
        /// </summary>
        public const string UnitM3 = "m3";

        public const string UnitM3PH = "m3/h";

        public const string UnitPPM = "ppm";

        public const string UnitRPM = "rpm";

        /// <summary>
        /// The literal holds a non-ASCII degree sign. The source file's encoding must keep that
        /// character intact, or the unit shown for both temperature descriptors changes.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";

        public const string UnitPercentage = "%";

        /// <summary>
        /// Hours is used only by the operating time descriptor, and days only by the filter-days
        /// counter.
        /// </summary>
        public const string UnitHours = "hours";

        public const string UnitDays = "days";

        /// <summary>
        /// Each field holds one descriptor per readable value. InitParameterData fills each one
        /// once while the singleton is being built, and the matching property can later swap it for
        /// another object.
        /// </summary>
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentPlusSoftwareVersion;
        private ParameterData _currentVentilationMode;
        private ParameterData _currentSpeedFan;
        private ParameterData _currentDipswitchValue;
        private ParameterData _currentFlowSwitchPosition;
        private ParameterData _currentTemperatureInside;
        private ParameterData _currentTemperatureOutside;
        private ParameterData _currentFlowSetpoint;
        private ParameterData _currentFlowActualValue;
        private ParameterData _currentBypassStatus;
        private ParameterData _currentPreheaterStatus;
        private ParameterData _currentPreheaterPower;
        private ParameterData _currentFanControlType;
        private ParameterData _currentFrostStatus;
        private ParameterData _currentEBusPowerStatus;
        private ParameterData _currentFilterStatus;
        private ParameterData _currentUIFButtons;
        private ParameterData _currentExternalContact1;
        private ParameterData _currentRHSensorValue;
        private ParameterData _currentHumidityControlStatus;
        private ParameterData _currentPWMFan;
        private ParameterData _currentCO2SensorStatus;
        private ParameterData _currentCO2SensorValue;
        private ParameterData _currentFanStatus;
        private ParameterData _currentFilterUsedInDays;
        private ParameterData _currentFilterUsedIn1000M3;
        private ParameterData _currentFilterUsedInM3;
        private ParameterData _currentCapDetection;
        private ParameterData _currentBypassStepPosition;
        private ParameterData _currentTotalFlowIn1000M3;
        private ParameterData _currentTotalFlowInM3;
        private ParameterData _currentDeviceType;
        private ParameterData _currentSystemStatus;
        private ParameterData _currentSerialNumber;
        private ParameterData _currentEBusSyncGenErrors;
        private ParameterData _currentOperatingTime;

        /// <summary>
        /// Private, so Instance is the only way to obtain an object. Every field that
        /// InitParameterData assigns is filled before the constructor returns, so the first caller
        /// never sees a half-built set.
        /// </summary>
        private DecentralAir70ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Creates the object on the first read and returns that same object on every later read.
        /// This way all callers share one set of descriptors and see each other's replacements.
        /// </summary>
        public static DecentralAir70ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DecentralAir70ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds each descriptor from four parts: the text key, the unit constant, the
        /// refresh-rate constant and the Cmd of the matching DecentralEBusCommands entry. The
        /// assignments do not depend on one another, so their order does not matter. The method is
        /// private and called only from the constructor, so it runs once. Calling it again would
        /// replace every descriptor, including any set through a property.
        /// </summary>
        private void InitParameterData()
        {
            // Both software versions use the slow rate, along with the other fixed identifiers:
            // dipswitch, cap detection, bypass step position, device type and serial number.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualSoftwareVersion.Cmd);
            _currentPlusSoftwareVersion = new ParameterData("parameterDescriptionPlusSoftwareVersion", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualPlusSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualVentilationMode.Cmd);
            // Fan speed is the only descriptor given the rpm unit.
            _currentSpeedFan = new ParameterData("parameterDescriptionFanRPMSpeed", UnitRPM, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualFanSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitch", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualFlowSwitchPosition.Cmd);
            // The inside and outside temperatures share the degree unit and the fast rate; each
            // reads through its own command.
            _currentTemperatureInside = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualTemperatureInside.Cmd);
            _currentTemperatureOutside = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualTemperatureOutside.Cmd);
            // The flow setpoint uses the m3/h unit at the fast rate.
            _currentFlowSetpoint = new ParameterData("parameterDescriptionFlowSetpoint", UnitM3PH, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualFlowSetpoint.Cmd);
            _currentFlowActualValue = new ParameterData("parameterDescriptionFlowActualValue", UnitM3PH, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualFlowValue.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualBypassStatus.Cmd);
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualPreheaterStatus.Cmd);
            // Preheater power is one of two descriptors in percent; the other is relative
            // humidity.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualPreheaterPower.Cmd);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualFrostStatus.Cmd);
            _currentEBusPowerStatus = new ParameterData("parameterDescriptionEBusPowerState", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualEBusPowerStatus.Cmd);
            // Filter status uses the medium rate like the filter usage counters, while the other
            // status flags use the fast rate.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualFilterStatus.Cmd);
            _currentUIFButtons = new ParameterData("parameterDescriptionButtons", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualUIFButtons.Cmd);
            _currentExternalContact1 = new ParameterData("parameterDescriptionExternalContact", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualExternalContact1.Cmd);
            _currentRHSensorValue = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualRHSensorValue.Cmd);
            _currentHumidityControlStatus = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualHumidityControlStatus.Cmd);
            _currentPWMFan = new ParameterData("parameterDescriptionPWMFan", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualPWMFan.Cmd);
            _currentCO2SensorStatus = new ParameterData("parameterDescriptionCO2SensorStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualCO2SensorStatus.Cmd);
            // CO2 value is the only descriptor in ppm; the CO2 status just above it has no unit.
            _currentCO2SensorValue = new ParameterData("parameterDescriptionCO2SensorValue", UnitPPM, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualCO2SensorValue.Cmd);
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualFanStatus.Cmd);
            _currentFilterUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", UnitDays, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualFiltersUsedInDays.Cmd);
            // Filter usage and total flow each have a 1000 m3 descriptor and an m3 descriptor,
            // each with its own read command. This class keeps them as separate values and does
            // not derive one from the other.
            _currentFilterUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", UnitM3, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", UnitM3, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFilterUsedInM3 = new ParameterData("parameterDescriptionFiltersUsedInM3", UnitM3, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualFiltersUsedInM3.Cmd);
            _currentTotalFlowInM3 = new ParameterData("parameterDescriptionTotalFlowInM3", UnitM3, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualTotalFlowInM3.Cmd);
            _currentCapDetection = new ParameterData("parameterDescriptionCapDetection", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualCapDetection.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualBypassStepPosition.Cmd);
            _currentDeviceType = new ParameterData("parameterSetDescriptionDeviceType", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualDeviceType.Cmd);
            _currentSystemStatus = new ParameterData("parameterDescriptionSystemStatus", UnitEmpty, UpdateRateFast,
                Commands.DecentralEBusCommands.CmdReadActualSystemStatus.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, UpdateRateSlow,
                Commands.DecentralEBusCommands.CmdReadActualSerialNumber.Cmd);
            // Sync generator errors are read at the medium rate and carry no unit.
            _currentEBusSyncGenErrors = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualEBusSyncGenErrors.Cmd);
            // Operating time takes its command from CmdReadActualTotalOperatingHours and its unit
            // from UnitHours.
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, UpdateRateMedium,
                Commands.DecentralEBusCommands.CmdReadActualTotalOperatingHours.Cmd);
        }

        // Properties
        public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            // Assigning here replaces the shared object for every caller of Instance. The setter
            // stores the value as given, without any check, so null is stored too. Code that kept
            // a reference to the old object goes on holding that old object.
            set { _currentSoftwareVersion = value; }
        }

        /// <summary>
        /// This property and every one below follow the same get and set pattern on its own field,
        /// so the notes on the first property apply to all of them.
        /// </summary>
        public ParameterData CurrentPlusSoftwareVersion
        {
            get { return _currentPlusSoftwareVersion; }
            set { _currentPlusSoftwareVersion = value; }
        }

        public ParameterData CurrentVentilationMode
        {
            get { return _currentVentilationMode; }
            set { _currentVentilationMode = value; }
        }

        public ParameterData CurrentSpeedFan
        {
            get { return _currentSpeedFan; }
            set { _currentSpeedFan = value; }
        }

        public ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        public ParameterData CurrentFlowSwitchPosition
        {
            get { return _currentFlowSwitchPosition; }
            set { _currentFlowSwitchPosition = value; }
        }

        public ParameterData CurrentTemperatureInside
        {
            get { return _currentTemperatureInside; }
            set { _currentTemperatureInside = value; }
        }

        public ParameterData CurrentTemperatureOutside
        {
            get { return _currentTemperatureOutside; }
            set { _currentTemperatureOutside = value; }
        }

        public ParameterData CurrentFlowSetpoint
        {
            get { return _currentFlowSetpoint; }
            set { _currentFlowSetpoint = value; }
        }

        public ParameterData CurrentFlowActualValue
        {
            get { return _currentFlowActualValue; }
            set { _currentFlowActualValue = value; }
        }

        public ParameterData CurrentBypassStatus
        {
            get { return _currentBypassStatus; }
            set { _currentBypassStatus = value; }
        }

        public ParameterData CurrentPreheaterStatus
        {
            get { return _currentPreheaterStatus; }
            set { _currentPreheaterStatus = value; }
        }

        public ParameterData CurrentPreheaterPower
        {
            get { return _currentPreheaterPower; }
            set { _currentPreheaterPower = value; }
        }

        public ParameterData CurrentFanControlType
        {
            get { return _currentFanControlType; }
            set { _currentFanControlType = value; }
        }

        public ParameterData CurrentFrostStatus
        {
            get { return _currentFrostStatus; }
            set { _currentFrostStatus = value; }
        }

        public ParameterData CurrentEBusPowerStatus
        {
            get { return _currentEBusPowerStatus; }
            set { _currentEBusPowerStatus = value; }
        }

        public ParameterData CurrentFilterStatus
        {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }

        public ParameterData CurrentUIFButtons
        {
            get { return _currentUIFButtons; }
            set { _currentUIFButtons = value; }
        }

        public ParameterData CurrentExternalContact1
        {
            get { return _currentExternalContact1; }
            set { _currentExternalContact1 = value; }
        }

        public ParameterData CurrentRHSensorValue
        {
            get { return _currentRHSensorValue; }
            set { _currentRHSensorValue = value; }
        }

        public ParameterData CurrentHumidityControlStatus
        {
            get { return _currentHumidityControlStatus; }
            set { _currentHumidityControlStatus = value; }
        }

        public ParameterData CurrentPWMFan
        {
            get { return _currentPWMFan; }
            set { _currentPWMFan = value; }
        }

        public ParameterData CurrentCO2SensorStatus
        {
            get { return _currentCO2SensorStatus; }
            set { _currentCO2SensorStatus = value; }
        }

        public ParameterData CurrentCO2SensorValue
        {
            get { return _currentCO2SensorValue; }
            set { _currentCO2SensorValue = value; }
        }

        public ParameterData CurrentFanStatus
        {
            get { return _currentFanStatus; }
            set { _currentFanStatus = value; }
        }

        public ParameterData CurrentFilterUsedInDays
        {
            get { return _currentFilterUsedInDays; }
            set { _currentFilterUsedInDays = value; }
        }

        /// <summary>
        /// This property and CurrentFilterUsedInM3 expose two separate descriptors for the same
        /// counter, one per scale, with no link between them here.
        /// </summary>
        public ParameterData CurrentFilterUsedIn1000M3
        {
            get { return _currentFilterUsedIn1000M3; }
            set { _currentFilterUsedIn1000M3 = value; }
        }

        /// <summary>
        /// This property and CurrentTotalFlowInM3 expose the two scales of the total flow counter,
        /// in the same way as the filter usage pair.
        /// </summary>
        public ParameterData CurrentTotalFlowIn1000M3
        {
            get { return _currentTotalFlowIn1000M3; }
            set { _currentTotalFlowIn1000M3 = value; }
        }

        public ParameterData CurrentFilterUsedInM3
        {
            get { return _currentFilterUsedInM3; }
            set { _currentFilterUsedInM3 = value; }
        }

        public ParameterData CurrentTotalFlowInM3
        {
            get { return _currentTotalFlowInM3; }
            set { _currentTotalFlowInM3 = value; }
        }

        public ParameterData CurrentCapDetection
        {
            get { return _currentCapDetection; }
            set { _currentCapDetection = value; }
        }

        public ParameterData CurrentBypassStepPosition
        {
            get { return _currentBypassStepPosition; }
            set { _currentBypassStepPosition = value; }
        }

        public ParameterData CurrentDeviceType
        {
            get { return _currentDeviceType; }
            set { _currentDeviceType = value; }
        }

        /// <summary>
        /// The system status descriptor is read at the fast rate and has no unit.
        /// </summary>
        public ParameterData CurrentSystemStatus
        {
            get { return _currentSystemStatus; }
            set { _currentSystemStatus = value; }
        }

        /// <summary>
        /// The serial number is read at the slow rate and has no unit.
        /// </summary>
        public ParameterData CurrentSerialNumber
        {
            get { return _currentSerialNumber; }
            set { _currentSerialNumber = value; }
        }

        public ParameterData CurrentEBusSyncGenErrors
        {
            get { return _currentEBusSyncGenErrors; }
            set { _currentEBusSyncGenErrors = value; }
        }

        /// <summary>
        /// The operating time descriptor is the last one built by InitParameterData and reads at
        /// the medium rate in hours.
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get { return _currentOperatingTime; }
            set { _currentOperatingTime = value; }
        }
    }
}
