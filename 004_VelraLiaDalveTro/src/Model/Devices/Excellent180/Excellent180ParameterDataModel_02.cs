/*
 * Keeps one shared set of ParameterData objects, one per live reading of the unit, built once and
 * reached through a static accessor. The first read of Instance runs the private constructor,
 * which calls InitParameterData to create every reading with its description key, unit string,
 * refresh rate and address string. After that, callers read (or swap) individual readings through
 * the paired properties, and every caller sees the same objects because Instance always hands back
 * the stored object. The constant tables at the top feed those constructor calls and are public so
 * other code can use the same values.
 */
using VelraLia.AlvoRia;

// Excellent 180

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    /// <summary>
    /// Holds no logic beyond construction; all state lives in the ParameterData fields, so anything
    /// that changes a reading through one reference is seen by every other holder of Instance.
    /// </summary>
    public class Excellent180ParameterDataModel_02
    {
        /// <summary>
        /// Stays null until the first get of Instance, which fills it; nothing in this class ever
        /// clears it again, so the readings live for the rest of the process.
        /// </summary>
        private static Excellent180ParameterDataModel_02 instance = null;

        // App limitations
        public const uint VALID_FIRST_VERSION = 10604;
        /// <summary>
        /// Both bounds are uint so they can be compared as plain numbers; the first (10604) is
        /// below the last (99999), so the window between them is not empty.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        // Update rate
        public const ushort UpdateRateStatic = 60;
        /// <summary>
        /// Rates run from 60 down to 1, and since each value is a refresh interval, a smaller
        /// number means the reading is polled more often: fast-changing values such as flows use
        /// UpdateRateFast (2) while the software version uses UpdateRateStatic (60).
        /// </summary>
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        // Units
        public const string UnitEmpty = "";
        /// <summary>
        /// The unit is handed to each ParameterData as text; readings that are states, positions or
        /// counters get UnitEmpty rather than null, so every reading carries a string unit.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";

        #region Dynamic parameters

        /// <summary>
        /// Each field is left null until InitParameterData runs, which happens inside the
        /// constructor, so no caller reaching them through Instance can see an unset field unless a
        /// setter later stores null.
        /// </summary>
        private ParameterData _currentFanMode;
        private ParameterData _currentSettingInletFlow;
        private ParameterData _currentSettingExhaustFlow;
        private ParameterData _currentInletFlow;
        private ParameterData _currentExhaustFlow;
        private ParameterData _currentInletFanSpeed;
        private ParameterData _currentExhaustFanSpeed;
        private ParameterData _currentPerilexPosition;
        private ParameterData _currentSwitchPosition;
        private ParameterData _currentContact1Position;
        private ParameterData _currentContact2Position;
        private ParameterData _currentDipswitchValue;
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentBypassStatus;
        private ParameterData _currentPreheaterStatus;
        private ParameterData _currentPreheaterPower;
        private ParameterData _currentPostheaterStatus;
        private ParameterData _currentPostheaterPower;
        private ParameterData _currentEWTStatus;
        private ParameterData _currentFrostStatus;
        private ParameterData _currentFanStatus;
        private ParameterData _currentInsideTemperature;
        private ParameterData _currentOutsideTemperature;
        private ParameterData _currentOptionTemperature;
        private ParameterData _currentFilterStatus;
        private ParameterData _currentRelativeHumidity;
        private ParameterData _currentHumidityBoostState;
        private ParameterData _currentPressureInlet;
        private ParameterData _currentPressureExhaust;
        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// Each of the four CO2 sensors has a separate status field and value field, and each pair
        /// has its own address.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;

        #endregion Dynamic parameters

        /// <summary>
        /// Private, so the only way to get an object is through Instance, and the readings are
        /// created exactly when that object is.
        /// </summary>
        private Excellent180ParameterDataModel_02()
        {
            InitParameterData();
        }

        /// <summary>
        /// Creates the object lazily on first access and returns the stored one afterwards; there
        /// is no lock, so the check and the assignment are two separate steps.
        /// </summary>
        public static Excellent180ParameterDataModel_02 Instance
        {
            get
            {
                // A null check is the whole decision: first call builds the object and all
                // readings, every later call skips straight to the return.
                if (instance == null)
                {
                    instance = new Excellent180ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds every reading in one pass, passing each one its description key, unit, refresh
        /// rate and address string in that order; reordering the arguments would bind the wrong
        /// unit or rate, since the unit and address are both plain strings.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode is a state with no unit and is polled at the fast rate; the address strings
            // are all different, so each reading maps to a distinct entry on the bus.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            // Flow settings change only when someone changes them, so they use the slow rate,
            // while the actual flows below use the fast rate and the same m3/h unit.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            // The dipswitch value uses the slow rate, as does the filter notification further
            // down.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The software version is the one reading on UpdateRateStatic, the longest interval of
            // 60, since it is polled far less often than anything else.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            // Heater power readings carry the percentage unit while their matching status readings
            // carry no unit, so status and power for each heater are separate readings with
            // separate addresses.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            // Temperatures and relative humidity use the medium rate of 5, between the flow and
            // fan readings and the slow settings.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // The bus error counter is polled at the medium rate like the temperatures and has no
            // unit because it is a plain count.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            // The CO2 readings are created in status/value pairs for sensors 1 to 4, every one on
            // the medium rate; values carry the PPM unit and statuses carry none.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }

        #region Dynamic parameters

        /// <summary>
        /// Each property simply reads or replaces its backing field; replacing one swaps the object
        /// that every holder of Instance reads afterwards, and nothing here checks the new value,
        /// so assigning null leaves that reading null.
        /// </summary>
        public ParameterData CurrentFanMode { get => _currentFanMode; set => _currentFanMode = value; }
        public ParameterData CurrentSettingInletFlow { get => _currentSettingInletFlow; set => _currentSettingInletFlow = value; }
        public ParameterData CurrentSettingExhaustFlow { get => _currentSettingExhaustFlow; set => _currentSettingExhaustFlow = value; }
        public ParameterData CurrentInletFlow { get => _currentInletFlow; set => _currentInletFlow = value; }
        public ParameterData CurrentExhaustFlow { get => _currentExhaustFlow; set => _currentExhaustFlow = value; }
        public ParameterData CurrentInletFanSpeed { get => _currentInletFanSpeed; set => _currentInletFanSpeed = value; }
        public ParameterData CurrentExhaustFanSpeed { get => _currentExhaustFanSpeed; set => _currentExhaustFanSpeed = value; }
        public ParameterData CurrentPerilexPosition { get => _currentPerilexPosition; set => _currentPerilexPosition = value; }
        public ParameterData CurrentSwitchPosition { get => _currentSwitchPosition; set => _currentSwitchPosition = value; }
        public ParameterData CurrentContact1Position { get => _currentContact1Position; set => _currentContact1Position = value; }
        public ParameterData CurrentContact2Position { get => _currentContact2Position; set => _currentContact2Position = value; }
        public ParameterData CurrentDipswitchValue { get => _currentDipswitchValue; set => _currentDipswitchValue = value; }
        public ParameterData CurrentSoftwareVersion { get => _currentSoftwareVersion; set => _currentSoftwareVersion = value; }
        public ParameterData CurrentBypassStatus { get => _currentBypassStatus; set => _currentBypassStatus = value; }
        public ParameterData CurrentPreheaterStatus { get => _currentPreheaterStatus; set => _currentPreheaterStatus = value; }
        public ParameterData CurrentPreheaterPower { get => _currentPreheaterPower; set => _currentPreheaterPower = value; }
        public ParameterData CurrentPostheaterStatus { get => _currentPostheaterStatus; set => _currentPostheaterStatus = value; }
        public ParameterData CurrentPostheaterPower { get => _currentPostheaterPower; set => _currentPostheaterPower = value; }
        public ParameterData CurrentEWTStatus { get => _currentEWTStatus; set => _currentEWTStatus = value; }
        public ParameterData CurrentFrostStatus { get => _currentFrostStatus; set => _currentFrostStatus = value; }
        public ParameterData CurrentFanStatus { get => _currentFanStatus; set => _currentFanStatus = value; }
        public ParameterData CurrentInsideTemperature { get => _currentInsideTemperature; set => _currentInsideTemperature = value; }
        public ParameterData CurrentOutsideTemperature { get => _currentOutsideTemperature; set => _currentOutsideTemperature = value; }
        public ParameterData CurrentOptionTemperature { get => _currentOptionTemperature; set => _currentOptionTemperature = value; }
        public ParameterData CurrentFilterStatus { get => _currentFilterStatus; set => _currentFilterStatus = value; }
        public ParameterData CurrentRelativeHumidity { get => _currentRelativeHumidity; set => _currentRelativeHumidity = value; }
        public ParameterData CurrentHumidityBoostState { get => _currentHumidityBoostState; set => _currentHumidityBoostState = value; }
        public ParameterData CurrentPressureInlet { get => _currentPressureInlet; set => _currentPressureInlet = value; }
        public ParameterData CurrentPressureExhaust { get => _currentPressureExhaust; set => _currentPressureExhaust = value; }
        public ParameterData CurrentEBusSyncGenErrorCount { get => _currentEBusSyncGenErrorCount; set => _currentEBusSyncGenErrorCount = value; }

        /// <summary>
        /// The CO2 properties follow the same get/set pattern as the ones above, in the same sensor
        /// 1 to 4, status-then-value order used in InitParameterData.
        /// </summary>
        public ParameterData CurrentCO2Sensor1Status { get => _currentCO2Sensor1Status; set => _currentCO2Sensor1Status = value; }
        public ParameterData CurrentCO2Sensor1Value { get => _currentCO2Sensor1Value; set => _currentCO2Sensor1Value = value; }
        public ParameterData CurrentCO2Sensor2Status { get => _currentCO2Sensor2Status; set => _currentCO2Sensor2Status = value; }
        public ParameterData CurrentCO2Sensor2Value { get => _currentCO2Sensor2Value; set => _currentCO2Sensor2Value = value; }
        public ParameterData CurrentCO2Sensor3Status { get => _currentCO2Sensor3Status; set => _currentCO2Sensor3Status = value; }
        public ParameterData CurrentCO2Sensor3Value { get => _currentCO2Sensor3Value; set => _currentCO2Sensor3Value = value; }
        public ParameterData CurrentCO2Sensor4Status { get => _currentCO2Sensor4Status; set => _currentCO2Sensor4Status = value; }
        /// <summary>
        /// Last of the paired properties; any new reading needs a field, a constructor call in
        /// InitParameterData and a property here, or it stays null or cannot be reached.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value { get => _currentCO2Sensor4Value; set => _currentCO2Sensor4Value = value; }

        #endregion Dynamic parameters
    }
}
