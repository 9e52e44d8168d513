/*
 * Builds one shared catalogue of the readings that are polled for one unit generation. Each
 * reading is a ParameterData made from a label key, a unit string, a refresh-rate value and an
 * eight-hex-digit bus address. Callers reach the catalogue only through the Instance property,
 * which creates it on first use. The private constructor then runs InitParameterData, which fills
 * every field before any property can be read. The named rate and unit constants feed those
 * constructor calls, so changing one constant changes every reading that uses it. Each reading is
 * exposed through a get/set property, so it can be swapped after startup, but it always starts as
 * the value set in InitParameterData.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Excellent300
{
    /// <summary>
    /// The only constructor is private, so code outside the class can't create one. The Instance
    /// property is the sole way in, and every caller shares the same object and its fields.
    /// </summary>
    public class Excellent300ParameterDataModel_02
    {
        /// <summary>
        /// Stays null until Instance is first read. After that it holds the stored object, and
        /// nothing in the class resets it.
        /// </summary>
        private static Excellent300ParameterDataModel_02 instance;

        /// <summary>
        /// Public constants, readable without the instance. Because they are const, their values
        /// are compiled into any caller that uses them, so changing them here means rebuilding
        /// those callers too.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Refresh intervals handed to each ParameterData, from 60 down to 1. A larger number means
        /// a longer wait between refreshes, so a Static reading waits 60 times as long as a
        /// VeryFast one and 30 times as long as a Fast one.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit suffixes shown with each reading. UnitEmpty goes to states, positions, switch
        /// values and counts that carry no physical unit. Readings with a physical unit share one
        /// constant per unit, so a spelling change here reaches every label that uses it.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";

        /// <summary>
        /// One backing field per reading. Each is set once by InitParameterData through the
        /// constructor and afterwards changes only through its matching property setter.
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
        private ParameterData _currentBypassCurrent;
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
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;

        /// <summary>
        /// Private, so the Instance getter is the only way to build the object. Filling every field
        /// here means no property returns null unless a setter has assigned null.
        /// </summary>
        private Excellent300ParameterDataModel_02()
        {
            InitParameterData();
        }

        /// <summary>
        /// Creates the shared model lazily. The first read builds it, which runs InitParameterData.
        /// Later reads return the stored object without rebuilding it, so a reading replaced
        /// through a setter by one caller is what every later reader sees.
        /// </summary>
        public static Excellent300ParameterDataModel_02 Instance
        {
            get
            {
                // When this check finds instance null, a new object is built and stored. Otherwise
                // the stored one is returned unchanged.
                if (instance == null)
                {
                    instance = new Excellent300ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Every reading is built with the same argument order: label key, unit constant, refresh
        /// rate, then the bus address as an eight-hex-digit string. Each call writes only its own
        /// field, so the order of the calls doesn't matter. The addresses here are all distinct but
        /// aren't listed in numeric order, so when adding a reading, check its address against the
        /// whole list, not just the neighbouring lines.
        /// </summary>
        private void InitParameterData()
        {
            // The (ushort) cast leaves the value unchanged, since each rate constant is already a
            // ushort. For example, UpdateRateFast passes 2 here.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, (ushort)UpdateRateFast, "40220101");
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, (ushort)UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, (ushort)UpdateRateSlow, "4022010A");
            // The setpoints just above refresh at UpdateRateSlow (10) while the measured flows
            // here use UpdateRateFast (2), so the actual flow refreshes five times as often as its
            // setting.
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, (ushort)UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, (ushort)UpdateRateFast, "4022010C");
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, (ushort)UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, (ushort)UpdateRateFast, "40220103");
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, (ushort)UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, (ushort)UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, (ushort)UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, (ushort)UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, (ushort)UpdateRateSlow, "40220104");
            // The software version is the only reading given UpdateRateStatic. At 60 it refreshes
            // least often of all, against 2 for the fan and flow readings around it.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, (ushort)UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, (ushort)UpdateRateFast, "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, (ushort)UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, (ushort)UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, (ushort)UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, (ushort)UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, (ushort)UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, (ushort)UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, (ushort)UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, (ushort)UpdateRateFast, "40220111");
            // The temperatures, humidity and CO2 readings use UpdateRateMedium (5). They refresh
            // less often than the flows, fans and pressures at 2, but more often than the settings
            // and filter state at 10.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, (ushort)UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, (ushort)UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, (ushort)UpdateRateMedium, "4022011A");
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, (ushort)UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, (ushort)UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, (ushort)UpdateRateSlow, "40220121");
            // The two pressure readings share UnitPascal and UpdateRateFast, so they refresh at
            // the same rate as the actual flows and fan speeds.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, (ushort)UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, (ushort)UpdateRateFast, "40220115");
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, (ushort)UpdateRateMedium, "40220164");
            // The four CO2 sensors come as status/value pairs at consecutive addresses, status
            // first. The status carries no unit, its value is in PPM, and both refresh at
            // UpdateRateMedium.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, (ushort)UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, (ushort)UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, (ushort)UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, (ushort)UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, (ushort)UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, (ushort)UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, (ushort)UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, (ushort)UpdateRateMedium, "4022012F");
        }

        /// <summary>
        /// Each property reads or replaces its backing field directly, with no change notification
        /// and no null check. Code that kept the earlier object from a previous read keeps using it
        /// until it reads the property again.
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
        /// <summary>
        /// Returns the reading built with UpdateRateStatic, unless a caller has since assigned a
        /// different one through this setter.
        /// </summary>
        public ParameterData CurrentSoftwareVersion { get => _currentSoftwareVersion; set => _currentSoftwareVersion = value; }
        public ParameterData CurrentBypassStatus { get => _currentBypassStatus; set => _currentBypassStatus = value; }
        public ParameterData CurrentBypassCurrent { get => _currentBypassCurrent; set => _currentBypassCurrent = value; }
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
        /// <summary>
        /// The getter hands back whatever the field holds, and the setter stores any value it is
        /// given, including null, without checking its address or rate.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount { get => _currentEBusSyncGenErrorCount; set => _currentEBusSyncGenErrorCount = value; }
        public ParameterData CurrentCO2Sensor1Status { get => _currentCO2Sensor1Status; set => _currentCO2Sensor1Status = value; }
        public ParameterData CurrentCO2Sensor1Value { get => _currentCO2Sensor1Value; set => _currentCO2Sensor1Value = value; }
        public ParameterData CurrentCO2Sensor2Status { get => _currentCO2Sensor2Status; set => _currentCO2Sensor2Status = value; }
        public ParameterData CurrentCO2Sensor2Value { get => _currentCO2Sensor2Value; set => _currentCO2Sensor2Value = value; }
        public ParameterData CurrentCO2Sensor3Status { get => _currentCO2Sensor3Status; set => _currentCO2Sensor3Status = value; }
        public ParameterData CurrentCO2Sensor3Value { get => _currentCO2Sensor3Value; set => _currentCO2Sensor3Value = value; }
        public ParameterData CurrentCO2Sensor4Status { get => _currentCO2Sensor4Status; set => _currentCO2Sensor4Status = value; }
        /// <summary>
        /// The last of the CO2 pairs. Like the other properties, it returns the InitParameterData
        /// value until a setter is called.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value { get => _currentCO2Sensor4Value; set => _currentCO2Sensor4Value = value; }
    }
}
