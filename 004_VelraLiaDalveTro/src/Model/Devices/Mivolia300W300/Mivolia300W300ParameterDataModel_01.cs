/*
 * Builds one shared catalogue of monitored readings for a ventilation unit and hands it out
 * through Instance. The private constructor calls InitParameterData, which creates one
 * ParameterData object per reading and stores it in a backing field. Each field is exposed through
 * a property with a plain getter and setter. The rows draw their unit strings and polling rates
 * from the constants declared at the top. Callers must go through Instance, and a setter that
 * replaces a reading changes it for every later caller in the process.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300W300
{
    public class Mivolia300W300ParameterDataModel_01
    {
        /// <summary>
        /// Backing store for Instance: null until Instance is first read, then it holds the same
        /// object for the rest of the process, since nothing in the class resets it.
        /// </summary>
        private static Mivolia300W300ParameterDataModel_01 instance;

        /// <summary>
        /// Both version bounds are public consts, so any assembly that reads them copies the values
        /// in when it is compiled. After changing them, those assemblies must also be rebuilt to
        /// see the new values.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101; // Earliest DD version for the parameters
        public const uint VALID_LAST_VERSION = 99999;  // Latest DD version for the parameters

        // Update Rates
        public const ushort UpdateRateStatic = 60;   // Static - Once every 60 seconds
        /// <summary>
        /// The rows in InitParameterData pass these names as their polling rate, so editing one
        /// changes every row that uses it. No row uses UpdateRateVeryFast.
        /// </summary>
        public const ushort UpdateRateSlow = 10;     // Slow - Once every 10 seconds
        public const ushort UpdateRateMedium = 5;    // Medium - Once every 5 seconds
        public const ushort UpdateRateFast = 2;      // Fast - Once every 2 seconds
        public const ushort UpdateRateVeryFast = 1;  // VeryFast - Once every second

        // Units for the parameters
        public const string UnitEmpty = "";
        /// <summary>
        /// Unit strings are passed to ParameterData as given. Rows that show no unit (modes,
        /// positions, statuses, counts) pass UnitEmpty rather than null.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// The degree sign is a non-ASCII character, so the source file has to stay in an encoding
        /// that the compiler reads back to the same character.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";

        /// <summary>
        /// Private so that Instance is the only way to get an object. It fills every field before
        /// the object is returned, so each property is non-null when first read through Instance.
        /// </summary>
        private Mivolia300W300ParameterDataModel_01()
        {
            InitParameterData();
        }

        public static Mivolia300W300ParameterDataModel_01 Instance
        {
            get
            {
                // The object is built on the first read and reused afterwards. The field is
                // static, so every caller shares the same readings, including any a caller has
                // replaced through a setter.
                if (instance == null)
                {
                    instance = new Mivolia300W300ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each run creates fresh ParameterData objects and overwrites every field, dropping
        /// anything set through the properties. Within the class, only the constructor calls it.
        /// </summary>
        private void InitParameterData()
        {
            // Initialize all parameters with their descriptions, units, update rates, and PCUIDs
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            // The two flow setpoints poll at 10, while the measured flows and fan speeds below
            // poll at 2. Going by the seconds in the rate constants' comments, over one minute a
            // setpoint is read about 6 times and an actual flow about 30 times.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            // The Perilex, switch and contact position rows are unitless and share the fast
            // rate of 2. The dipswitch row that follows uses 10.
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // This row passes UpdateRateStatic, which is 60. That
            // gives about one read per minute, against about 30 for a row at 2.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            // The bypass, preheater and postheater rows poll at 2. The heater power rows are the
            // only ones here that use UnitPercentage apart from relative humidity.
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            // EWT and frost status poll at 5, the same as the temperature, humidity and CO2 rows.
            // That sits between the fan and heater rows at 2 and the setting and filter rows at
            // 10.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            // All three temperatures share UnitDegreesCelsius and rate 5. A new temperature row
            // should use the same unit constant so its text matches the others.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            // The filter notification polls at 10, as do the flow settings, the dipswitch value
            // and the humidity boost state.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // No two rows here share an identifier string. A new row should be checked against the
            // full list before it is added.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
            // CO2 sensors 1 to 4 are each a status row and a value row, all at rate 5. The value
            // rows use UnitPPM and the status rows UnitEmpty.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }

        /// <summary>
        /// Each reading below is a private field paired with a property whose getter and setter
        /// touch only that field. There is no validation or change notification, and a set is seen
        /// by every holder of Instance.
        /// </summary>
        private ParameterData _currentFanMode;
        public ParameterData CurrentFanMode { get { return _currentFanMode; } set { _currentFanMode = value; } }

        private ParameterData _currentSettingInletFlow;
        public ParameterData CurrentSettingInletFlow { get { return _currentSettingInletFlow; } set { _currentSettingInletFlow = value; } }

        private ParameterData _currentSettingExhaustFlow;
        public ParameterData CurrentSettingExhaustFlow { get { return _currentSettingExhaustFlow; } set { _currentSettingExhaustFlow = value; } }

        private ParameterData _currentInletFlow;
        public ParameterData CurrentInletFlow { get { return _currentInletFlow; } set { _currentInletFlow = value; } }

        private ParameterData _currentExhaustFlow;
        public ParameterData CurrentExhaustFlow { get { return _currentExhaustFlow; } set { _currentExhaustFlow = value; } }

        private ParameterData _currentInletFanSpeed;
        public ParameterData CurrentInletFanSpeed { get { return _currentInletFanSpeed; } set { _currentInletFanSpeed = value; } }

        private ParameterData _currentExhaustFanSpeed;
        public ParameterData CurrentExhaustFanSpeed { get { return _currentExhaustFanSpeed; } set { _currentExhaustFanSpeed = value; } }

        private ParameterData _currentPerilexPosition;
        public ParameterData CurrentPerilexPosition { get { return _currentPerilexPosition; } set { _currentPerilexPosition = value; } }

        private ParameterData _currentSwitchPosition;
        public ParameterData CurrentSwitchPosition { get { return _currentSwitchPosition; } set { _currentSwitchPosition = value; } }

        private ParameterData _currentContact1Position;
        public ParameterData CurrentContact1Position { get { return _currentContact1Position; } set { _currentContact1Position = value; } }

        private ParameterData _currentContact2Position;
        public ParameterData CurrentContact2Position { get { return _currentContact2Position; } set { _currentContact2Position = value; } }

        private ParameterData _currentDipswitchValue;
        public ParameterData CurrentDipswitchValue { get { return _currentDipswitchValue; } set { _currentDipswitchValue = value; } }

        /// <summary>
        /// Holds the row polled at UpdateRateStatic. Replacing it through the setter keeps whatever
        /// rate the new object was built with, not the constant.
        /// </summary>
        private ParameterData _currentSoftwareVersion;
        public ParameterData CurrentSoftwareVersion { get { return _currentSoftwareVersion; } set { _currentSoftwareVersion = value; } }

        private ParameterData _currentBypassStatus;
        public ParameterData CurrentBypassStatus { get { return _currentBypassStatus; } set { _currentBypassStatus = value; } }

        private ParameterData _currentBypassCurrent;
        public ParameterData CurrentBypassCurrent { get { return _currentBypassCurrent; } set { _currentBypassCurrent = value; } }

        private ParameterData _currentPreheaterStatus;
        public ParameterData CurrentPreheaterStatus { get { return _currentPreheaterStatus; } set { _currentPreheaterStatus = value; } }

        private ParameterData _currentPreheaterPower;
        public ParameterData CurrentPreheaterPower { get { return _currentPreheaterPower; } set { _currentPreheaterPower = value; } }

        private ParameterData _currentPostheaterStatus;
        public ParameterData CurrentPostheaterStatus { get { return _currentPostheaterStatus; } set { _currentPostheaterStatus = value; } }

        private ParameterData _currentPostheaterPower;
        public ParameterData CurrentPostheaterPower { get { return _currentPostheaterPower; } set { _currentPostheaterPower = value; } }

        private ParameterData _currentEWTStatus;
        public ParameterData CurrentEWTStatus { get { return _currentEWTStatus; } set { _currentEWTStatus = value; } }

        private ParameterData _currentFrostStatus;
        public ParameterData CurrentFrostStatus { get { return _currentFrostStatus; } set { _currentFrostStatus = value; } }

        private ParameterData _currentFanStatus;
        public ParameterData CurrentFanStatus { get { return _currentFanStatus; } set { _currentFanStatus = value; } }

        private ParameterData _currentInsideTemperature;
        /// <summary>
        /// The three temperature properties return the objects built with UnitDegreesCelsius. A
        /// replacement assigned here carries its own unit, not the one set in InitParameterData.
        /// </summary>
        public ParameterData CurrentInsideTemperature { get { return _currentInsideTemperature; } set { _currentInsideTemperature = value; } }

        private ParameterData _currentOutsideTemperature;
        public ParameterData CurrentOutsideTemperature { get { return _currentOutsideTemperature; } set { _currentOutsideTemperature = value; } }

        private ParameterData _currentOptionTemperature;
        public ParameterData CurrentOptionTemperature { get { return _currentOptionTemperature; } set { _currentOptionTemperature = value; } }

        private ParameterData _currentFilterStatus;
        public ParameterData CurrentFilterStatus { get { return _currentFilterStatus; } set { _currentFilterStatus = value; } }

        private ParameterData _currentRelativeHumidity;
        public ParameterData CurrentRelativeHumidity { get { return _currentRelativeHumidity; } set { _currentRelativeHumidity = value; } }

        private ParameterData _currentHumidityBoostState;
        public ParameterData CurrentHumidityBoostState { get { return _currentHumidityBoostState; } set { _currentHumidityBoostState = value; } }

        private ParameterData _currentPressureInlet;
        public ParameterData CurrentPressureInlet { get { return _currentPressureInlet; } set { _currentPressureInlet = value; } }

        private ParameterData _currentPressureExhaust;
        public ParameterData CurrentPressureExhaust { get { return _currentPressureExhaust; } set { _currentPressureExhaust = value; } }

        /// <summary>
        /// Built with rate 5 and no unit. Like every property here, it returns null only if a
        /// caller has assigned null through the setter.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;
        public ParameterData CurrentEBusSyncGenErrorCount { get { return _currentEBusSyncGenErrorCount; } set { _currentEBusSyncGenErrorCount = value; } }

        /// <summary>
        /// The CO2 properties follow the same status/value pairing as their rows in
        /// InitParameterData. Changing one sensor's pair leaves the other three untouched.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        public ParameterData CurrentCO2Sensor1Status { get { return _currentCO2Sensor1Status; } set { _currentCO2Sensor1Status = value; } }

        private ParameterData _currentCO2Sensor1Value;
        public ParameterData CurrentCO2Sensor1Value { get { return _currentCO2Sensor1Value; } set { _currentCO2Sensor1Value = value; } }

        private ParameterData _currentCO2Sensor2Status;
        public ParameterData CurrentCO2Sensor2Status { get { return _currentCO2Sensor2Status; } set { _currentCO2Sensor2Status = value; } }

        private ParameterData _currentCO2Sensor2Value;
        public ParameterData CurrentCO2Sensor2Value { get { return _currentCO2Sensor2Value; } set { _currentCO2Sensor2Value = value; } }

        private ParameterData _currentCO2Sensor3Status;
        public ParameterData CurrentCO2Sensor3Status { get { return _currentCO2Sensor3Status; } set { _currentCO2Sensor3Status = value; } }

        private ParameterData _currentCO2Sensor3Value;
        public ParameterData CurrentCO2Sensor3Value { get { return _currentCO2Sensor3Value; } set { _currentCO2Sensor3Value = value; } }

        private ParameterData _currentCO2Sensor4Status;
        public ParameterData CurrentCO2Sensor4Status { get { return _currentCO2Sensor4Status; } set { _currentCO2Sensor4Status = value; } }

        /// <summary>
        /// Adding a reading takes a field and a property here plus a row in InitParameterData. A
        /// field without a row stays null even after Instance has been created.
        /// </summary>
        private ParameterData _currentCO2Sensor4Value;
        public ParameterData CurrentCO2Sensor4Value { get { return _currentCO2Sensor4Value; } set { _currentCO2Sensor4Value = value; } }
    }
}
