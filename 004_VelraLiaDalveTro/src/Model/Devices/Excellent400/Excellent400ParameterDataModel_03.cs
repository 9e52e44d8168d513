/*
 * Builds, once per process, the fixed set of live readings for one device model and version range,
 * and hands that same set to every caller. The first read of Instance runs the private
 * constructor. The constructor calls InitParameterData, which creates one ParameterData per
 * reading. Each ParameterData gets a description key, one of the unit constants, one of the
 * update-rate constants and an address string. Each reading is then reached through its own
 * property, backed by a private field that only InitParameterData or a property setter fills. The
 * version, rate and unit constants are public, so other code can read them without an instance.
 */
using System;
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Excellent400 {
    /// <summary>
    /// Adding a reading takes three matching edits: a private field, a property over it, and a
    /// constructor call in InitParameterData. A field left out of InitParameterData stays null, and
    /// its property then returns null.
    /// </summary>
    public class Excellent400ParameterDataModel_03 {
        
        #region Attributes
        /// <summary>
        /// Holds the only object this class creates. It stays null until Instance is first read and
        /// is never reset afterwards, so the readings live for the rest of the process.
        /// </summary>
        private static Excellent400ParameterDataModel_03 instance = null;
        #endregion

        #region valid and invalid constants
        /// <summary>
        /// These bound the version range this reading set belongs to. Being const, the values are
        /// copied at compile time into any assembly that reads them, so changing them means
        /// rebuilding those assemblies too.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        #endregion

        #region Update rate constants
        /// <summary>
        /// The values run from 60 down to 1 as the names go from Static to VeryFast, so a larger
        /// number goes with a slower-named rate. Every reading below is given one of these
        /// constants rather than a literal number.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;
        public const UInt16 UpdateRateMedium = 5;
        public const UInt16 UpdateRateFast = 2;
        public const UInt16 UpdateRateVeryFast = 1;
        #endregion

        #region Parameter units
        /// <summary>
        /// Readings that carry a state, count or position rather than a measured quantity are given
        /// UnitEmpty.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// Contains a degree sign outside ASCII, so the source file must keep an encoding that
        /// preserves it, or the unit text attached to every temperature reading changes.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so Instance is the only way to get an object. It fills every reading field
        /// before the object is handed out, which is why the properties return null only if a
        /// setter stored null.
        /// </summary>
        private Excellent400ParameterDataModel_03() {
            InitParameterData();
        }
        #endregion

        #region Singleton GetInstance
        /// <summary>
        /// Creates the single object on the first read and returns that same object on every later
        /// read. Because all callers share it, a setter call from one caller changes what every
        /// other caller sees.
        /// </summary>
        public static Excellent400ParameterDataModel_03 Instance {
            get {
                if (Excellent400ParameterDataModel_03.instance == null) {
                    Excellent400ParameterDataModel_03.instance = new Excellent400ParameterDataModel_03();
                }
                return Excellent400ParameterDataModel_03.instance;
            }
        }
        #endregion

        #region Init current parameters
        /// <summary>
        /// Creates all readings in one pass, with arguments in the order description key, unit,
        /// update rate, address. The addresses are eight-character hexadecimal strings, and no two
        /// readings here share one. They are not listed in sorted order, so find a reading by its
        /// field, not by its position in this list. The trailing comment on most lines gives a
        /// readable label and a second name for the same value.
        /// </summary>
        private void InitParameterData() {
            // Fan mode, measured flows, fan speeds, and the switch and contact positions all use
            // the fast rate of 2, the shortest rate any reading in this list is given.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101"); // Fan Mode, FAN_nModeAfterPowerOn
            // The two flow settings use the slow rate of 10, while the measured flows on the next
            // lines use 2. A changed setting can therefore take up to five times as long to show
            // up as the flow it produces.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109"); // Inlet Flow Setting, FAN_nModeFlowSetting_Inlet
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A"); // Exhaust Flow Setting, FAN_nModeFlowSetting_Exhaust
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B"); // Actual Inlet Flow, FAN_nSupplyAirVolume
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C"); // Actual Exhaust Flow, FAN_nExhaustAirVolume
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102"); // Actual Inletfan Speed, FAN_fActSpeed
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103"); // Actual Exhaustfan Speed, FAN_fAct2Speed
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105"); // Perilex Position, FAN_nInputStatus
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106"); // Switch Position, FAN_nSwitchStatus
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B"); // Contact 1 Position, FAN_nContact1Status
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C"); // Contact 2 Position, FAN_nContact2Status
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104"); // Dipswitch Value, FAN_nDipSwitch
            // Uses the static rate of 60, the slowest one defined. Unlike most lines here, its
            // trailing comment gives only a label and no second name.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100"); // Software Version
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E"); // Bypass Status, FAN_nDamperStatus
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D"); // Bypass Current, FAN_nDamperErrorCounter
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F"); // Preheater Status, OPT_nPreheaterStatus
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110"); // Preheater Power, OPT_fPreheaterPower
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D"); // Postheater Status, OPT_nPostheaterStatus
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E"); // Postheater Power, OPT_fPostheaterPower
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F"); // EWT Status, OPT_nEWTPumpInputStatus
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116"); // Frost Status, FAN_nFrostStatus
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111"); // Fan Status, FAN_nFanStatus
            // Temperatures, humidity, and the frost and EWT states use the medium rate of 5,
            // between the fast rate of the fan readings and the slow rate of the settings.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107"); // Inside Temperature, TEMP_fActRoom
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108"); // Outside Temperature, TEMP_fActOutdoor
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A"); // Option Temperature, TEMP_fActAux
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118"); // Filter Notification, FUNC_nModeFilterNotifications
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120"); // Relative Humidity, FAN_fIndoorHumidity
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121"); // Humidity Boost State, FUNC_nModeHumidityBoost
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114"); // Actual Inlet Pressure, FAN_fPressure1
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115"); // Actual Exhaust Pressure, FAN_fPressure2
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164"); // EBus Sync Gen Errors
            // Each CO2 sensor has a status reading and a value reading on consecutive addresses,
            // status first. In the last two hex digits, that is 28 and 29 for sensor 1, up to 2E
            // and 2F for sensor 4.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128"); // CO2 Sensor 1, AUX_nSensorPlugIn1
            // The value lines carry no trailing comment. They are tied to the status line above
            // them only by order and by the next address.
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");  
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A"); // CO2 Sensor 2, AUX_nSensorPlugIn2
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B"); 
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C"); // CO2 Sensor 3, AUX_nSensorPlugIn3
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E"); // CO2 Sensor 4, AUX_nSensorPlugIn4
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");

        }
        #endregion

        #region Current Parameters
        /// <summary>
        /// Each property below is a plain pass-through to its field. The getter returns the object
        /// InitParameterData made. The setter stores whatever it is given, including null, with no
        /// check and no change notification from this class, so a binding that already holds the
        /// old object keeps using it.
        /// </summary>
        private ParameterData _currentFanMode;
        public ParameterData CurrentFanMode {
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        private ParameterData _currentSettingInletFlow;
        public ParameterData CurrentSettingInletFlow {
            get { return _currentSettingInletFlow; }
            set { _currentSettingInletFlow = value; }
        }

        private ParameterData _currentSettingExhaustFlow;
        public ParameterData CurrentSettingExhaustFlow {
            get { return _currentSettingExhaustFlow; }
            set { _currentSettingExhaustFlow = value; }
        }

        private ParameterData _currentInletFlow;
        public ParameterData CurrentInletFlow {
            get { return _currentInletFlow; }
            set { _currentInletFlow = value; }
        }

        private ParameterData _currentExhaustFlow;
        public ParameterData CurrentExhaustFlow {
            get { return _currentExhaustFlow; }
            set { _currentExhaustFlow = value; }
        }

        private ParameterData _currentInletFanSpeed;
        public ParameterData CurrentInletFanSpeed {
            get { return _currentInletFanSpeed; }
            set { _currentInletFanSpeed = value; }
        }

        private ParameterData _currentExhaustFanSpeed;
        public ParameterData CurrentExhaustFanSpeed {
            get { return _currentExhaustFanSpeed; }
            set { _currentExhaustFanSpeed = value; }
        }

        private ParameterData _currentPerilexPosition;
        public ParameterData CurrentPerilexPosition {
            get { return _currentPerilexPosition; }
            set { _currentPerilexPosition = value; }
        }

        private ParameterData _currentSwitchPosition;
        public ParameterData CurrentSwitchPosition {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        private ParameterData _currentContact1Position;
        public ParameterData CurrentContact1Position {
            get { return _currentContact1Position; }
            set { _currentContact1Position = value; }
        }

        private ParameterData _currentContact2Position;
        public ParameterData CurrentContact2Position {
            get { return _currentContact2Position; }
            set { _currentContact2Position = value; }
        }

        private ParameterData _currentDipswitchValue;
        public ParameterData CurrentDipswitchValue {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        private ParameterData _currentSoftwareVersion;
        public ParameterData CurrentSoftwareVersion {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        private ParameterData _currentBypassStatus;
        public ParameterData CurrentBypassStatus {
            get { return _currentBypassStatus; }
            set { _currentBypassStatus = value; }
        }

        private ParameterData _currentBypassCurrent;
        public ParameterData CurrentBypassCurrent {
            get { return _currentBypassCurrent; }
            set { _currentBypassCurrent = value; }
        }

        private ParameterData _currentPreheaterStatus;
        public ParameterData CurrentPreheaterStatus {
            get { return _currentPreheaterStatus; }
            set { _currentPreheaterStatus = value; }
        }

        private ParameterData _currentPreheaterPower;
        public ParameterData CurrentPreheaterPower {
            get { return _currentPreheaterPower; }
            set { _currentPreheaterPower = value; }
        }

        private ParameterData _currentPostheaterStatus;
        public ParameterData CurrentPostheaterStatus {
            get { return _currentPostheaterStatus; }
            set { _currentPostheaterStatus = value; }
        }

        private ParameterData _currentPostheaterPower;
        public ParameterData CurrentPostheaterPower {
            get { return _currentPostheaterPower; }
            set { _currentPostheaterPower = value; }
        }

        private ParameterData _currentEWTStatus;
        public ParameterData CurrentEWTStatus {
            get { return _currentEWTStatus; }
            set { _currentEWTStatus = value; }
        }

        private ParameterData _currentFrostStatus;
        public ParameterData CurrentFrostStatus {
            get { return _currentFrostStatus; }
            set { _currentFrostStatus = value; }
        }

        private ParameterData _currentFanStatus;
        public ParameterData CurrentFanStatus {
            get { return _currentFanStatus; }
            set { _currentFanStatus = value; }
        }

        private ParameterData _currentInsideTemperature;
        public ParameterData CurrentInsideTemperature {
            get { return _currentInsideTemperature; }
            set { _currentInsideTemperature = value; }
        }

        private ParameterData _currentOutsideTemperature;
        public ParameterData CurrentOutsideTemperature {
            get { return _currentOutsideTemperature; }
            set { _currentOutsideTemperature = value; }
        }

        private ParameterData _currentOptionTemperature;
        public ParameterData CurrentOptionTemperature {
            get { return _currentOptionTemperature; }
            set { _currentOptionTemperature = value; }
        }

        /// <summary>
        /// Named FilterStatus here but created with the filter-notification description key, so
        /// search by either name when tracing this reading.
        /// </summary>
        private ParameterData _currentFilterStatus;
        public ParameterData CurrentFilterStatus {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }

        private ParameterData _currentRelativeHumidity;
        public ParameterData CurrentRelativeHumidity {
            get { return _currentRelativeHumidity; }
            set { _currentRelativeHumidity = value; }
        }

        private ParameterData _currentHumidityBoostState;
        public ParameterData CurrentHumidityBoostState {
            get { return _currentHumidityBoostState; }
            set { _currentHumidityBoostState = value; }
        }

        private ParameterData _currentPressureInlet;
        public ParameterData CurrentPressureInlet {
            get { return _currentPressureInlet; }
            set { _currentPressureInlet = value; }
        }

        private ParameterData _currentPressureExhaust;
        public ParameterData CurrentPressureExhaust {
            get { return _currentPressureExhaust; }
            set { _currentPressureExhaust = value; }
        }

        private ParameterData _currentEBusSyncGenErrorCount;
        public ParameterData CurrentEBusSyncGenErrorCount {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        /// <summary>
        /// Sensor properties come in status and value pairs numbered 1 to 4. Code that walks the
        /// sensors has to read both properties of a pair, since status and value are separate
        /// objects.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        public ParameterData CurrentCO2Sensor1Status {
            get { return _currentCO2Sensor1Status; }
            set { _currentCO2Sensor1Status = value; }
        }

        private ParameterData _currentCO2Sensor1Value;
        public ParameterData CurrentCO2Sensor1Value {
            get { return _currentCO2Sensor1Value; }
            set { _currentCO2Sensor1Value = value; }
        }

        private ParameterData _currentCO2Sensor2Status;
        public ParameterData CurrentCO2Sensor2Status {
            get { return _currentCO2Sensor2Status; }
            set { _currentCO2Sensor2Status = value; }
        }

        private ParameterData _currentCO2Sensor2Value;
        public ParameterData CurrentCO2Sensor2Value {
            get { return _currentCO2Sensor2Value; }
            set { _currentCO2Sensor2Value = value; }
        }

        private ParameterData _currentCO2Sensor3Status;
        public ParameterData CurrentCO2Sensor3Status {
            get { return _currentCO2Sensor3Status; }
            set { _currentCO2Sensor3Status = value; }
        }

        private ParameterData _currentCO2Sensor3Value;
        public ParameterData CurrentCO2Sensor3Value {
            get { return _currentCO2Sensor3Value; }
            set { _currentCO2Sensor3Value = value; }
        }

        private ParameterData _currentCO2Sensor4Status;
        public ParameterData CurrentCO2Sensor4Status {
            get { return _currentCO2Sensor4Status; }
            set { _currentCO2Sensor4Status = value; }
        }

        /// <summary>
        /// This is the last of the four sensor pairs. A fifth sensor would need its own field,
        /// property and InitParameterData line, since nothing here indexes the sensors by number.
        /// </summary>
        private ParameterData _currentCO2Sensor4Value;
        public ParameterData CurrentCO2Sensor4Value {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }

        #endregion

    }
}
