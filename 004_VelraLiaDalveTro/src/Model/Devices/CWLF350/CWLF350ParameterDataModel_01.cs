/*
 * Keeps one shared set of ParameterData objects, one for each reading and setting the tool tracks
 * for a CWL-F350 unit. The private constructor runs InitParameterData. That method builds each
 * object from four things: a label key, one of the unit strings, one of the update-rate constants
 * and an eight-character hex address string. The Instance getter creates the object on first read
 * and returns that same object on every later read. Callers reach each ParameterData through its
 * property, and a setter swaps the stored object for all later readers. The version bounds and the
 * rate and unit constants are public, so other code can read the same values.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.CWLF350
{
    /// <summary>
    /// DataModel to hold the state of CWL-F350
    /// </summary>
    public class CWLF350ParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance. It is null until Instance is first read. Nothing in the
        /// class clears it again, so the object created then lasts for the rest of the process.
        /// </summary>
        private static CWLF350ParameterDataModel_01 instance = null;

        /// <summary>
        /// Bounds named as the first and last valid version. They are const, so their values are
        /// copied into any caller's compiled code, and a change here only reaches callers once they
        /// are rebuilt.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10809;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Refresh rates passed as the third ParameterData argument, from Static (60) down to
        /// VeryFast (1). Each parameter picks one. For example, the software version uses Static
        /// (60), the flow setpoints use Slow (10) and the actual fan speeds use Fast (2).
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit for values without a physical unit, such as fan mode, switch and contact positions,
        /// status values, the dipswitch value and the error count.
        /// </summary>
        public const string UnitEmpty = "";

        /// <summary>
        /// Unit strings passed as the second ParameterData argument. One constant serves every
        /// parameter of its kind, so editing it changes all of them at once. For example, UnitM3PH
        /// is used by both flow setpoints and both actual flows.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// Holds a non-ASCII degree sign, so the source file must be saved in an encoding that
        /// keeps that character intact.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";

        /// <summary>
        /// Requested fan mode plus the inlet and exhaust flow setpoints. The mode uses the Fast
        /// rate and the two setpoints use Slow.
        /// </summary>
        private ParameterData _currentFanMode;
        private ParameterData _currentSettingInletFlow;
        private ParameterData _currentSettingExhaustFlow;

        /// <summary>
        /// Actual inlet and exhaust flows in m3/h, at the Fast rate, to set beside the setpoints
        /// above.
        /// </summary>
        private ParameterData _currentInletFlow;
        private ParameterData _currentExhaustFlow;

        /// <summary>
        /// Actual fan speeds in rpm, at the Fast rate.
        /// </summary>
        private ParameterData _currentInletFanSpeed;
        private ParameterData _currentExhaustFanSpeed;

        /// <summary>
        /// Input positions: Perilex, switch and the two contacts. All have no unit and use the Fast
        /// rate.
        /// </summary>
        private ParameterData _currentPerilexPosition;
        private ParameterData _currentSwitchPosition;
        private ParameterData _currentContact1Position;
        private ParameterData _currentContact2Position;

        /// <summary>
        /// Dipswitch value at the Slow rate and software version at Static, the longest interval of
        /// the rate constants.
        /// </summary>
        private ParameterData _currentDipswitchValue;
        private ParameterData _currentSoftwareVersion;

        /// <summary>
        /// Bypass status and bypass current, both at the Fast rate.
        /// </summary>
        private ParameterData _currentBypassStatus;
        private ParameterData _currentBypassCurrent;

        /// <summary>
        /// Preheater and postheater each have a status and a power value. Power uses the percentage
        /// unit, and all four use the Fast rate.
        /// </summary>
        private ParameterData _currentPreheaterStatus;
        private ParameterData _currentPreheaterPower;

        private ParameterData _currentPostheaterStatus;
        private ParameterData _currentPostheaterPower;

        /// <summary>
        /// EWT and frost status use the Medium rate, while fan status uses Fast.
        /// </summary>
        private ParameterData _currentEWTStatus;
        private ParameterData _currentFrostStatus;
        private ParameterData _currentFanStatus;

        /// <summary>
        /// Three temperatures in degrees Celsius, all at the Medium rate.
        /// </summary>
        private ParameterData _currentInsideTemperature;
        private ParameterData _currentOutsideTemperature;
        private ParameterData _currentOptionTemperature;

        private ParameterData _currentFilterStatus;

        /// <summary>
        /// Relative humidity uses the Medium rate and the humidity boost state uses Slow.
        /// </summary>
        private ParameterData _currentRelativeHumidity;
        private ParameterData _currentHumidityBoostState;

        /// <summary>
        /// Inlet and exhaust pressures in pascal, at the Fast rate.
        /// </summary>
        private ParameterData _currentPressureInlet;
        private ParameterData _currentPressureExhaust;

        /// <summary>
        /// Error counter with no unit, at the Medium rate.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// Four CO2 sensors, each stored as a status plus a value. Status has no unit, value uses
        /// PPM, and all eight use the Medium rate.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to get an object. The constructor does nothing but
        /// run InitParameterData, so every field is non-null when it returns.
        /// </summary>
        private CWLF350ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// On the first read, instance is null, so the constructor runs and its result is stored.
        /// Every later read skips the branch and returns that stored object, so all callers share
        /// the same ParameterData objects.
        /// </summary>
        public static CWLF350ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CWLF350ParameterDataModel_01();
                }
                return instance;
            }
        }

        #endregion

        #region Init Methods

        /// <summary>
        /// Builds one ParameterData per field, always passing the same four arguments in the same
        /// order: label key, unit, rate, address string. Every address starts with the same six
        /// characters and only the last two differ, for example 40220101 for fan mode and 40220102
        /// for the inlet fan speed. The calls are grouped by topic, not sorted by address, so new
        /// entries can be added in any place.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode has no unit, uses the Fast rate and ends in 01, one after the software
            // version at 00.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220101");

            // The two flow setpoints sit at consecutive addresses ending 09 and 0A, both at the
            // Slow rate. The actual flows follow at 0B and 0C.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting",
                CWLF350ParameterDataModel_01.UnitM3PH,
                CWLF350ParameterDataModel_01.UpdateRateSlow,
                "40220109");

            // Exhaust setpoint at 0A, directly after the inlet setpoint at 09.
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting",
                CWLF350ParameterDataModel_01.UnitM3PH,
                CWLF350ParameterDataModel_01.UpdateRateSlow,
                "4022010A");

            // -----

            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow",
                CWLF350ParameterDataModel_01.UnitM3PH,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022010B");

            // Actual exhaust flow ends in 0C, one after the actual inlet flow at 0B.
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow",
                CWLF350ParameterDataModel_01.UnitM3PH,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022010C");

            // -----

            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed",
                CWLF350ParameterDataModel_01.UnitRPM,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220102");

            // Exhaust fan speed ends in 03, one after the inlet fan speed at 02.
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed",
                CWLF350ParameterDataModel_01.UnitRPM,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220103");

            // -----

            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220105");

            // Switch position ends in 06, after Perilex at 05. The contacts jump to 1B and 1C.
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220106");

            // Contact 1 ends in 1B, and contact 2 follows at 1C.
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022011B");

            // Contact 2 at 1C is directly before the postheater status at 1D.
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022011C");

            // -----

            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateSlow,
                "40220104");

            // The software version is the only parameter given UpdateRateStatic. Its address ends
            // in 00, the lowest of the set.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateStatic,
                "40220100");

            // -----

            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022010E");

            // The bypass current ends in 0D, one below the bypass status at 0E, even though it is
            // built after the status.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022010D");

            // -----

            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022010F");

            // Preheater power uses the percentage unit and ends in 10, directly after the
            // preheater status at 0F.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower",
                CWLF350ParameterDataModel_01.UnitPercentage,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220110");

            // -----

            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022011D");

            // Postheater power at 1E follows its status at 1D and uses the percentage unit, as the
            // preheater power does.
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower",
                CWLF350ParameterDataModel_01.UnitPercentage,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "4022011E");

            // -----

            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022011F");

            // Frost status ends in 16 and uses the Medium rate, like the EWT status before it.
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220116");

            // Fan status ends in 11 and uses the Fast rate, unlike the EWT and frost statuses
            // beside it, which use Medium.
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220111");

            // -----

            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature",
                CWLF350ParameterDataModel_01.UnitDegreesCelsius,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220107");

            // Outside temperature ends in 08, one after the inside temperature at 07.
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature",
                CWLF350ParameterDataModel_01.UnitDegreesCelsius,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220108");

            // The option temperature ends in 1A, apart from the other two temperatures, but shares
            // their unit and their Medium rate.
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature",
                CWLF350ParameterDataModel_01.UnitDegreesCelsius,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022011A");

            // -----

            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateSlow,
                "40220118");

            // -----

            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity",
                CWLF350ParameterDataModel_01.UnitPercentage,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220120");

            // The humidity boost state ends in 21, one after relative humidity at 20, and uses the
            // Slow rate.
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateSlow,
                "40220121");

            // -----

            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure",
                CWLF350ParameterDataModel_01.UnitPascal,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220114");

            // Exhaust pressure ends in 15, one after the inlet pressure at 14.
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure",
                CWLF350ParameterDataModel_01.UnitPascal,
                CWLF350ParameterDataModel_01.UpdateRateFast,
                "40220115");

            // -----

            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220164");

            // -----

            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220128");

            // Sensor 1 value ends in 29, directly after the sensor 1 status at 28.
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value",
                CWLF350ParameterDataModel_01.UnitPPM,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "40220129");

            // Each later sensor continues the same pattern, status then value on the next address.
            // Sensor 2 uses 2A and 2B, sensor 3 uses 2C and 2D, and sensor 4 uses 2E and 2F.
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012A");

            // Sensor 2 value uses PPM and the Medium rate, like every CO2 value.
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value",
                CWLF350ParameterDataModel_01.UnitPPM,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012B");

            // Sensor 3 status has no unit, like the other three sensor statuses.
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012C");

            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value",
                CWLF350ParameterDataModel_01.UnitPPM,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012D");

            // Sensor 4 status ends in 2E.
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status",
                CWLF350ParameterDataModel_01.UnitEmpty,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012E");

            // The last object built here. After this line, every field in the class holds a
            // ParameterData.
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value",
                CWLF350ParameterDataModel_01.UnitPPM,
                CWLF350ParameterDataModel_01.UpdateRateMedium,
                "4022012F");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each property returns or replaces the stored ParameterData as a whole. The setter only
        /// stores the new value, so code that kept the old object keeps reading the old one.
        /// Assigning null leaves that property null for every later reader.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        /// <summary>
        /// The setpoint properties hand out the same object on every read, so changes made to it
        /// are seen by every caller.
        /// </summary>
        public ParameterData CurrentSettingInletFlow
        {
            get { return _currentSettingInletFlow; }
            set { _currentSettingInletFlow = value; }
        }

        public ParameterData CurrentSettingExhaustFlow
        {
            get { return _currentSettingExhaustFlow; }
            set { _currentSettingExhaustFlow = value; }
        }

        public ParameterData CurrentInletFlow
        {
            get { return _currentInletFlow; }
            set { _currentInletFlow = value; }
        }

        public ParameterData CurrentExhaustFlow
        {
            get { return _currentExhaustFlow; }
            set { _currentExhaustFlow = value; }
        }

        public ParameterData CurrentInletFanSpeed
        {
            get { return _currentInletFanSpeed; }
            set { _currentInletFanSpeed = value; }
        }

        public ParameterData CurrentExhaustFanSpeed
        {
            get { return _currentExhaustFanSpeed; }
            set { _currentExhaustFanSpeed = value; }
        }

        public ParameterData CurrentPerilexPosition
        {
            get { return _currentPerilexPosition; }
            set { _currentPerilexPosition = value; }
        }

        public ParameterData CurrentSwitchPosition
        {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        public ParameterData CurrentContact1Position
        {
            get { return _currentContact1Position; }
            set { _currentContact1Position = value; }
        }

        public ParameterData CurrentContact2Position
        {
            get { return _currentContact2Position; }
            set { _currentContact2Position = value; }
        }

        public ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        /// <summary>
        /// The software version object is the only one built with the Static rate. Replacing it
        /// through the setter drops that setting unless the new object carries it too.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        public ParameterData CurrentBypassStatus
        {
            get { return _currentBypassStatus; }
            set { _currentBypassStatus = value; }
        }

        /// <summary>
        /// Holds the object built at address ending 0D with no unit.
        /// </summary>
        public ParameterData CurrentBypassCurrent
        {
            get { return _currentBypassCurrent; }
            set { _currentBypassCurrent = value; }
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

        public ParameterData CurrentPostheaterStatus
        {
            get { return _currentPostheaterStatus; }
            set { _currentPostheaterStatus = value; }
        }

        public ParameterData CurrentPostheaterPower
        {
            get { return _currentPostheaterPower; }
            set { _currentPostheaterPower = value; }
        }

        public ParameterData CurrentEWTStatus
        {
            get { return _currentEWTStatus; }
            set { _currentEWTStatus = value; }
        }

        public ParameterData CurrentFrostStatus
        {
            get { return _currentFrostStatus; }
            set { _currentFrostStatus = value; }
        }

        public ParameterData CurrentFanStatus
        {
            get { return _currentFanStatus; }
            set { _currentFanStatus = value; }
        }

        public ParameterData CurrentInsideTemperature
        {
            get { return _currentInsideTemperature; }
            set { _currentInsideTemperature = value; }
        }

        public ParameterData CurrentOutsideTemperature
        {
            get { return _currentOutsideTemperature; }
            set { _currentOutsideTemperature = value; }
        }

        public ParameterData CurrentOptionTemperature
        {
            get { return _currentOptionTemperature; }
            set { _currentOptionTemperature = value; }
        }

        public ParameterData CurrentFilterStatus
        {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }

        public ParameterData CurrentRelativeHumidity
        {
            get { return _currentRelativeHumidity; }
            set { _currentRelativeHumidity = value; }
        }

        /// <summary>
        /// Returns the object built at address ending 21 with the Slow rate.
        /// </summary>
        public ParameterData CurrentHumidityBoostState
        {
            get { return _currentHumidityBoostState; }
            set { _currentHumidityBoostState = value; }
        }

        public ParameterData CurrentPressureInlet
        {
            get { return _currentPressureInlet; }
            set { _currentPressureInlet = value; }
        }

        public ParameterData CurrentPressureExhaust
        {
            get { return _currentPressureExhaust; }
            set { _currentPressureExhaust = value; }
        }

        /// <summary>
        /// Returns the counter object built at address ending 64, the highest address in this set.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        /// <summary>
        /// The eight CO2 properties map one to one onto the status and value fields of sensors 1 to
        /// 4, in the same order as they are built.
        /// </summary>
        public ParameterData CurrentCO2Sensor1Status
        {
            get { return _currentCO2Sensor1Status; }
            set { _currentCO2Sensor1Status = value; }
        }

        public ParameterData CurrentCO2Sensor1Value
        {
            get { return _currentCO2Sensor1Value; }
            set { _currentCO2Sensor1Value = value; }
        }

        public ParameterData CurrentCO2Sensor2Status
        {
            get { return _currentCO2Sensor2Status; }
            set { _currentCO2Sensor2Status = value; }
        }

        public ParameterData CurrentCO2Sensor2Value
        {
            get { return _currentCO2Sensor2Value; }
            set { _currentCO2Sensor2Value = value; }
        }

        public ParameterData CurrentCO2Sensor3Status
        {
            get { return _currentCO2Sensor3Status; }
            set { _currentCO2Sensor3Status = value; }
        }

        public ParameterData CurrentCO2Sensor3Value
        {
            get { return _currentCO2Sensor3Value; }
            set { _currentCO2Sensor3Value = value; }
        }

        public ParameterData CurrentCO2Sensor4Status
        {
            get { return _currentCO2Sensor4Status; }
            set { _currentCO2Sensor4Status = value; }
        }

        /// <summary>
        /// The last property. It returns the sensor 4 value object at address ending 2F.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value
        {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }

        #endregion
    }
}
