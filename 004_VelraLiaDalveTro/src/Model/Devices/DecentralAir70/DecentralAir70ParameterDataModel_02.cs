/*
 * Creates one shared set of ParameterData records for the DecentralAir70 device. Each record pairs
 * a label key, a unit string, an update-rate value and the static Cmd of a read-command class from
 * DecentralEBusCommands. The private constructor runs InitParameterData before Instance hands out
 * the object, so the records built there already exist on the first read. Callers reach the
 * records only through Instance and the properties in the region below. A setter swaps the record
 * held by that single object, so the change is seen by every later caller of Instance.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.DecentralEBusCommands;
using System;

namespace VelraLia.DalveTro.Model.Devices.DecentralAir70
{
    /// <summary>
    /// Singleton: the constructor is private, so Instance is the only way code outside the class
    /// can get hold of this model.
    /// </summary>
    public class DecentralAir70ParameterDataModel_02
    {
        /// <summary>
        /// Stays null until Instance is first read. From then on it holds the one object for the
        /// rest of the process, because nothing in the class resets it.
        /// </summary>
        private static DecentralAir70ParameterDataModel_02 instance = null;

        /// <summary>
        /// Bounds of a version range exposed as const values. C# copies const values into the code
        /// that uses them at compile time, so if these change, the assemblies that read them must
        /// be rebuilt to see the new numbers.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10701;
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// The update-rate values passed as the third ParameterData argument. They run from 60 for
        /// Static down to 1 for VeryFast, so the smaller number goes with the faster name.
        /// InitParameterData uses only Slow (10), Medium (5) and Fast (2). Static and VeryFast are
        /// offered for other code but are given to no reading here.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;
        public const UInt16 UpdateRateMedium = 5;
        public const UInt16 UpdateRateFast = 2;
        public const UInt16 UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument. UnitEmpty goes to readings
        /// with no physical unit, such as modes, statuses, switch positions, versions and the
        /// serial number. Giving them all one constant keeps those readings consistent with each
        /// other.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3 = "m3";
        public const string UnitM3PH = "m3/h";
        public const string UnitPPM = "ppm";
        public const string UnitRPM = "rpm";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitHours = "hours";
        public const string UnitDays = "days";

        /// <summary>
        /// Backing fields for the public properties in the region below. InitParameterData assigns
        /// most of them once, while the object is being built. A setter can later replace a record,
        /// and because the object is shared, every caller sees the replacement.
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
        /// Private, so the only object ever built is the one made inside Instance. Filling the
        /// records here means Instance never returns an object whose records from InitParameterData
        /// are still unset.
        /// </summary>
        private DecentralAir70ParameterDataModel_02()
        {
            InitParameterData();
        }

        /// <summary>
        /// Lazy accessor: nothing is built until the first read, and every later read returns that
        /// same stored object.
        /// </summary>
        public static DecentralAir70ParameterDataModel_02 Instance
        {
            get
            {
                // Only the first read takes this branch. After that, instance is never null again,
                // because no member of the class assigns null to it.
                if (instance == null)
                {
                    instance = new DecentralAir70ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds one ParameterData per reading, always with the same argument order: label key,
        /// unit constant, update-rate constant, then the matching command's static Cmd. To add a
        /// reading, add a field, a line here following that order, and a property in the region
        /// below. The comment headings group the lines for the reader only.
        /// </summary>
        private void InitParameterData()
        {
            // Basic Data
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualSoftwareVersion.Cmd);
            // The plus software version uses the Slow rate (10), like the main software version
            // above. Version values are grouped with the other identity readings that are
            // refreshed at the slow end.
            _currentPlusSoftwareVersion = new ParameterData("parameterDescriptionPlusSoftwareVersion", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualPlusSoftwareVersion.Cmd);
            // Ventilation mode, fan speed and flow switch position use Fast (2), unlike the DIP
            // switch between them, which uses Slow (10).
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            _currentSpeedFan = new ParameterData("parameterDescriptionFanRPMSpeed", DecentralAir70ParameterDataModel_02.UnitRPM, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualFanSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitch", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualFlowSwitchPosition.Cmd);

            // Temperature
            _currentTemperatureInside = new ParameterData("parameterDescriptionInsideTemperature", DecentralAir70ParameterDataModel_02.UnitDegreesCelsius, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualTemperatureInside.Cmd);
            // The inside and outside temperatures share the degrees Celsius unit and the Fast
            // rate, so both refresh together.
            _currentTemperatureOutside = new ParameterData("parameterDescriptionOutsideTemperature", DecentralAir70ParameterDataModel_02.UnitDegreesCelsius, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualTemperatureOutside.Cmd);
            
            // Flow
            _currentFlowSetpoint = new ParameterData("parameterDescriptionFlowSetpoint",DecentralAir70ParameterDataModel_02.UnitM3PH, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualFlowSetpoint.Cmd);
            _currentFlowActualValue = new ParameterData("parameterDescriptionFlowActualValue", DecentralAir70ParameterDataModel_02.UnitM3PH, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualFlowValue.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", DecentralAir70ParameterDataModel_02.UnitPercentage, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualFrostStatus.Cmd);

            // Sensor Status
            _currentEBusPowerStatus = new ParameterData("parameterDescriptionEBusPowerState", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualEBusPowerStatus.Cmd);
            // The filter notification is the only reading in this group at Medium (5). The other
            // sensor and status readings around it use Fast (2).
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtons = new ParameterData("parameterDescriptionButtons", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualUIFButtons.Cmd);
            _currentExternalContact1 = new ParameterData("parameterDescriptionExternalContact", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualExternalContact1.Cmd);
            _currentRHSensorValue = new ParameterData("parameterDescriptionRelativeHumidity", DecentralAir70ParameterDataModel_02.UnitPercentage, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityControlStatus = new ParameterData("parameterDescriptionHumidityBoostState", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualHumidityControlStatus.Cmd);
            _currentPWMFan = new ParameterData("parameterDescriptionPWMFan", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualPWMFan.Cmd);
            _currentCO2SensorStatus = new ParameterData("parameterDescriptionCO2SensorStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualCO2SensorStatus.Cmd);
            _currentCO2SensorValue = new ParameterData("parameterDescriptionCO2SensorValue", DecentralAir70ParameterDataModel_02.UnitPPM, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualCO2SensorValue.Cmd);
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualFanStatus.Cmd);

            // Filter status
            _currentFilterUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", DecentralAir70ParameterDataModel_02.UnitDays, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFilterUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", DecentralAir70ParameterDataModel_02.UnitM3, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", DecentralAir70ParameterDataModel_02.UnitM3, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualTotalFlowIn1000M3.Cmd);

            _currentFilterUsedInM3 = new ParameterData("parameterDescriptionFiltersUsedInM3", DecentralAir70ParameterDataModel_02.UnitM3, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualFiltersUsedInM3.Cmd);
            _currentTotalFlowInM3 = new ParameterData("parameterDescriptionTotalFlowInM3", DecentralAir70ParameterDataModel_02.UnitM3, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualTotalFlowInM3.Cmd);

            // Cap Status
            _currentCapDetection = new ParameterData("parameterDescriptionCapDetection", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualCapDetection.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualBypassStepPosition.Cmd);

            // General
            _currentDeviceType = new ParameterData("parameterSetDescriptionDeviceType", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentSystemStatus = new ParameterData("parameterDescriptionSystemStatus", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateFast, CmdReadActualSystemStatus.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateSlow, CmdReadActualSerialNumber.Cmd);

            // EBus
            _currentEBusSyncGenErrors = new ParameterData("parameterDescriptionEBusSyncGenErrors", DecentralAir70ParameterDataModel_02.UnitEmpty, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);

            // The operating time is the only reading given the hours unit. It is filled from the
            // total-operating-hours command at Medium.
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", DecentralAir70ParameterDataModel_02.UnitHours, DecentralAir70ParameterDataModel_02.UpdateRateMedium, CmdReadActualTotalOperatingHours.Cmd);
        }


        #region

        /// <summary>
        /// Each property simply reads or writes its backing field, with no checks and no change
        /// notification. A setter that stores null therefore makes later getter calls return null
        /// for every user of Instance.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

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



        /// <summary>
        /// The flow setpoint and flow actual value are separate records with their own update
        /// rates: Fast for the setpoint and Slow for the actual value.
        /// </summary>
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

        /// <summary>
        /// The three filter-usage properties expose the separate day, In1000M3 and InM3 records
        /// built in InitParameterData. A consumer needing one combined figure must read them all.
        /// </summary>
        public ParameterData CurrentFilterUsedInDays
        {
            get { return _currentFilterUsedInDays; }
            set { _currentFilterUsedInDays = value; }
        }

        public ParameterData CurrentFilterUsedIn1000M3
        {
            get { return _currentFilterUsedIn1000M3; }
            set { _currentFilterUsedIn1000M3 = value; }
        }

        /// <summary>
        /// The total-flow properties mirror the filter-usage split, one record per read command,
        /// both at Medium rate.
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

        /// <summary>
        /// Returns the device-type record, whose label key starts with parameterSetDescription,
        /// unlike the other keys built in InitParameterData.
        /// </summary>
        public ParameterData CurrentDeviceType
        {
            get { return _currentDeviceType; }
            set { _currentDeviceType = value; }
        }

        public ParameterData CurrentSystemStatus
        {
            get { return _currentSystemStatus; }
            set { _currentSystemStatus = value; }
        }

        public ParameterData CurrentSerialNumber
        {
            get { return _currentSerialNumber; }
            set { _currentSerialNumber = value; }
        }

        /// <summary>
        /// Exposes the EBus sync-generator error record. Replacing it through the setter changes
        /// what all consumers of Instance read from then on.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrors
        {
            get { return _currentEBusSyncGenErrors; }
            set { _currentEBusSyncGenErrors = value; }
        }

        /// <summary>
        /// Last record in the region. It follows the same plain get and set pattern as the others,
        /// so a new reading added below it needs only a field, an InitParameterData line and a
        /// property like this one.
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get { return _currentOperatingTime; }
            set { _currentOperatingTime = value; }
        }

        #endregion
    }
}
