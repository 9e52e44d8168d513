/*
 * Keeps one lazily created, process-wide object that holds a ParameterData entry for each live
 * reading of the ventilation unit. The private constructor calls InitParameterData, which fills
 * every field with a text key, a unit constant, an update-rate constant and an address string.
 * Callers reach the entries only through Instance and the paired get/set properties, so every
 * caller sees and changes the same objects. Each property returns or replaces a field directly,
 * with no checks and no notification. The fields are null only until the first Instance access
 * runs the constructor.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Sky300
{
    /// <summary>Holds the parameter data of the Sky300 device.</summary>
    public class Sky300ParameterDataModel_03
    {
        // Singleton
        private static Sky300ParameterDataModel_03 instance = null;

        /// <summary> Indicating which version the first one is normal tested for </summary>
        public const uint VALID_FIRST_VERSION = 10604;

        /// <summary> Indicating which version the last one is normal tested for </summary>
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// These values are passed as the third ParameterData argument and run from largest to
        /// smallest: Static 60, Slow 10, Medium 5, Fast 2, VeryFast 1. Each reading gets one of
        /// them in InitParameterData according to how often it is meant to refresh.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        // Constants
        public const string UnitEmpty = "";
        /// <summary>
        /// The unit strings are passed as the second ParameterData argument. Readings with no
        /// physical unit, such as modes, positions and statuses, get UnitEmpty instead of one of
        /// these.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// Used for the inside, outside and option temperatures.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        /// <summary>
        /// Used for preheater power, postheater power and relative humidity.
        /// </summary>
        public const string UnitPercentage = "%";
        /// <summary>
        /// Used only for the inlet and exhaust pressure readings.
        /// </summary>
        public const string UnitPascal = "Pa";
        /// <summary>
        /// Used only for the four CO2 sensor value readings; the matching status readings have no
        /// unit.
        /// </summary>
        public const string UnitPPM = "PPM";

        #region QV_BETA ADDITIONS RH & P & CO2
        /// <summary>
        /// These fields are declared in this block, but InitParameterData fills them in the same
        /// pass as the fields declared beside their properties further down. C# allows that,
        /// because declaration order does not matter for instance fields.
        /// </summary>
        private ParameterData _currentRelativeHumidity;
        private ParameterData _currentHumidityBoostState;
        private ParameterData _currentPressureInlet;
        private ParameterData _currentPressureExhaust;
        private ParameterData _currentEBusSyncGenErrorCount;
        /// <summary>
        /// Each CO2 sensor has a status field and a value field, and both stay null until
        /// InitParameterData runs.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        private Sky300ParameterDataModel_03()
        {
            // The constructor is private, so Instance alone creates the object. InitParameterData
            // must run here, because the fields have no initializers, and every property would
            // return null if this call were removed.
            InitParameterData();
        }

        /// <summary>
        /// Initialize whatever needs to be initialized in the dataModel
        /// </summary>
        private void InitParameterData()
        {
            // Each entry takes a description key, a unit, a refresh rate and an address string, in
            // that order. Readings that change quickly, such as fan mode, measured flows, fan
            // speeds, switch and contact positions, bypass and heater state and fan status, get
            // UpdateRateFast.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            // The inlet and exhaust flow settings use UpdateRateSlow, while the measured flows on
            // the next lines use UpdateRateFast. Setpoints are therefore read less often than the
            // actual values.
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
            // The dipswitch value and the filter notification also use UpdateRateSlow.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The software version is the only reading that uses UpdateRateStatic, the largest of
            // the rate constants.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // UnitEmpty here means no unit text is attached to the bypass current reading.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            // The EWT status, the frost status and the three temperature readings below use
            // UpdateRateMedium.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");

            // From here on the entries fill the fields declared in the block near the top of the
            // class. Humidity uses UpdateRateMedium, while the humidity boost state uses
            // UpdateRateSlow.
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
            // The two pressure readings use UpdateRateFast, like the measured flows.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
            // Each CO2 sensor has a status entry followed by a value entry. Both use
            // UpdateRateMedium, and each takes the next address string in turn. Sensor 1 status
            // ends in 28 and its value in 29, and the pattern goes on up to 2E and 2F for sensor
            // 4.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }

        #endregion

        /// <summary>
        /// Singleton
        /// </summary>
        public static Sky300ParameterDataModel_03 Instance
        {
            // The object is created lazily on the first read. For example, the first call finds
            // instance null, builds the object and stores it, and every later call returns that
            // same stored object.
            get
            {
                // Because there is a single object, all readers share the same ParameterData
                // references. A change made to one entry through one caller can be seen by every
                // other caller that reads through Instance.
                if (instance == null)
                {
                    instance = new Sky300ParameterDataModel_03();
                }
                return instance;
            }
        }

        #region Properties
        /// <summary>
        /// This field is filled by InitParameterData and not at its declaration, so it stays null
        /// until the constructor has run.
        /// </summary>
        private ParameterData _currentFanMode;

        /// <summary>Current fan mode</summary>
        public ParameterData CurrentFanMode
        {
            get
            {
                return _currentFanMode;
            }
            set
            {
                // The setter stores whatever it is given, null included, and the getter then
                // returns that value unchanged. A caller that kept the earlier ParameterData
                // reference still holds the old object after the swap.
                _currentFanMode = value;
            }
        }
        /// <summary>
        /// This setpoint entry is created with the m3/h unit and UpdateRateSlow in
        /// InitParameterData.
        /// </summary>
        private ParameterData _currentSettingInletFlow;

        /// <summary>Current setting inlet flow</summary>
        public ParameterData CurrentSettingInletFlow
        {
            get
            {
                return _currentSettingInletFlow;
            }
            set
            {
                _currentSettingInletFlow = value;
            }
        }
        private ParameterData _currentSettingExhaustFlow;

        /// <summary>Current setting exhaust flow</summary>
        public ParameterData CurrentSettingExhaustFlow
        {
            get
            {
                return _currentSettingExhaustFlow;
            }
            set
            {
                _currentSettingExhaustFlow = value;
            }
        }
        /// <summary>
        /// The measured inlet flow uses the same unit as its setpoint but is refreshed at
        /// UpdateRateFast.
        /// </summary>
        private ParameterData _currentInletFlow;

        /// <summary>Current inlet flow</summary>
        public ParameterData CurrentInletFlow
        {
            get
            {
                return _currentInletFlow;
            }
            set
            {
                _currentInletFlow = value;
            }
        }
        private ParameterData _currentExhaustFlow;

        /// <summary>Current exhaust flow</summary>
        public ParameterData CurrentExhaustFlow
        {
            get
            {
                return _currentExhaustFlow;
            }
            set
            {
                _currentExhaustFlow = value;
            }
        }
        /// <summary>
        /// The fan speed entries carry the rpm unit and UpdateRateFast.
        /// </summary>
        private ParameterData _currentInletFanSpeed;

        /// <summary>Current inlet fan speed</summary>
        public ParameterData CurrentInletFanSpeed
        {
            get
            {
                return _currentInletFanSpeed;
            }
            set
            {
                _currentInletFanSpeed = value;
            }
        }
        private ParameterData _currentExhaustFanSpeed;

        /// <summary>Current exhaust fan speed</summary>
        public ParameterData CurrentExhaustFanSpeed
        {
            get
            {
                return _currentExhaustFanSpeed;
            }
            set
            {
                _currentExhaustFanSpeed = value;
            }
        }
        /// <summary>
        /// The perilex, switch and contact position entries have no unit text and are all refreshed
        /// at UpdateRateFast.
        /// </summary>
        private ParameterData _currentPerilexPosition;

        /// <summary>Current perilex position</summary>
        public ParameterData CurrentPerilexPosition
        {
            get
            {
                return _currentPerilexPosition;
            }
            set
            {
                _currentPerilexPosition = value;
            }
        }
        private ParameterData _currentSwitchPosition;

        /// <summary>Current switch position</summary>
        public ParameterData CurrentSwitchPosition
        {
            get
            {
                return _currentSwitchPosition;
            }
            set
            {
                _currentSwitchPosition = value;
            }
        }
        private ParameterData _currentContact1Position;

        /// <summary>Current contact 1 position</summary>
        public ParameterData CurrentContact1Position
        {
            get
            {
                return _currentContact1Position;
            }
            set
            {
                _currentContact1Position = value;
            }
        }
        private ParameterData _currentContact2Position;

        /// <summary>Current contact 2 position</summary>
        public ParameterData CurrentContact2Position
        {
            get
            {
                return _currentContact2Position;
            }
            set
            {
                _currentContact2Position = value;
            }
        }
        /// <summary>
        /// The dipswitch entry is read at UpdateRateSlow.
        /// </summary>
        private ParameterData _currentDipswitchValue;

        /// <summary>Current dipswitch value</summary>
        public ParameterData CurrentDipswitchValue
        {
            get
            {
                return _currentDipswitchValue;
            }
            set
            {
                _currentDipswitchValue = value;
            }
        }
        /// <summary>
        /// This entry is the only one that InitParameterData creates with UpdateRateStatic.
        /// </summary>
        private ParameterData _currentSoftwareVersion;

        /// <summary>Current software version</summary>
        public ParameterData CurrentSoftwareVersion
        {
            get
            {
                return _currentSoftwareVersion;
            }
            set
            {
                _currentSoftwareVersion = value;
            }
        }
        /// <summary>
        /// The bypass status and the bypass current both use UpdateRateFast. Their address strings
        /// are adjacent, with the current ending in 0D and the status in 0E.
        /// </summary>
        private ParameterData _currentBypassStatus;

        /// <summary>Current bypass status</summary>
        public ParameterData CurrentBypassStatus
        {
            get
            {
                return _currentBypassStatus;
            }
            set
            {
                _currentBypassStatus = value;
            }
        }
        private ParameterData _currentBypassCurrent;

        /// <summary>Current bypass current</summary>
        public ParameterData CurrentBypassCurrent
        {
            get
            {
                return _currentBypassCurrent;
            }
            set
            {
                _currentBypassCurrent = value;
            }
        }
        /// <summary>
        /// Each heater has a status entry with no unit and a power entry in percent, and all four
        /// use UpdateRateFast.
        /// </summary>
        private ParameterData _currentPreheaterStatus;

        /// <summary> Current preheater status </summary>
        public ParameterData CurrentPreheaterStatus
        {
            get
            {
                return _currentPreheaterStatus;
            }
            set
            {
                _currentPreheaterStatus = value;
            }
        }
        private ParameterData _currentPreheaterPower;

        /// <summary> Current preheater power </summary>
        public ParameterData CurrentPreheaterPower
        {
            get
            {
                return _currentPreheaterPower;
            }
            set
            {
                _currentPreheaterPower = value;
            }
        }
        private ParameterData _currentPostheaterStatus;

        /// <summary> Current postheater status </summary>
        public ParameterData CurrentPostheaterStatus
        {
            get
            {
                return _currentPostheaterStatus;
            }
            set
            {
                _currentPostheaterStatus = value;
            }
        }
        private ParameterData _currentPostheaterPower;

        /// <summary> Current postheater power </summary>
        public ParameterData CurrentPostheaterPower
        {
            get
            {
                return _currentPostheaterPower;
            }
            set
            {
                _currentPostheaterPower = value;
            }
        }
        /// <summary>
        /// The EWT status is refreshed at UpdateRateMedium, which is slower than the heater entries
        /// above it.
        /// </summary>
        private ParameterData _currentEWTStatus;

        /// <summary>Current EWT status</summary>
        public ParameterData CurrentEWTStatus
        {
            get
            {
                return _currentEWTStatus;
            }
            set
            {
                _currentEWTStatus = value;
            }
        }
        private ParameterData _currentFrostStatus;

        /// <summary> Current frost status </summary>
        public ParameterData CurrentFrostStatus
        {
            get
            {
                return _currentFrostStatus;
            }
            set
            {
                _currentFrostStatus = value;
            }
        }
        /// <summary>
        /// The fan status uses UpdateRateFast, while the frost status just above uses
        /// UpdateRateMedium.
        /// </summary>
        private ParameterData _currentFanStatus;

        /// <summary> Current fan status </summary>
        public ParameterData CurrentFanStatus
        {
            get
            {
                return _currentFanStatus;
            }
            set
            {
                _currentFanStatus = value;
            }
        }
        /// <summary>
        /// The three temperature entries share the degrees Celsius unit and UpdateRateMedium.
        /// </summary>
        private ParameterData _currentInsideTemperature;

        /// <summary> Current inside temperature </summary>
        public ParameterData CurrentInsideTemperature
        {
            get
            {
                return _currentInsideTemperature;
            }
            set
            {
                _currentInsideTemperature = value;
            }
        }
        private ParameterData _currentOutsideTemperature;

        /// <summary> Current outside temperature </summary>
        public ParameterData CurrentOutsideTemperature
        {
            get
            {
                return _currentOutsideTemperature;
            }
            set
            {
                _currentOutsideTemperature = value;
            }
        }
        private ParameterData _currentOptionTemperature;

        /// <summary> Current option temperature </summary>
        public ParameterData CurrentOptionTemperature
        {
            get
            {
                return _currentOptionTemperature;
            }
            set
            {
                _currentOptionTemperature = value;
            }
        }
        /// <summary>
        /// The filter notification is read at UpdateRateSlow, so a change in it shows up later than
        /// a change in the fast readings.
        /// </summary>
        private ParameterData _currentFilterStatus;

        /// <summary> Current filter status notification </summary>
        public ParameterData CurrentFilterStatus
        {
            get
            {
                return _currentFilterStatus;
            }
            set
            {
                _currentFilterStatus = value;
            }
        }
        /// <summary>
        /// The properties from here on work the same way as the ones above, returning and replacing
        /// the field with no checks. They expose the fields declared in the block at the top of the
        /// class.
        /// </summary>
        public ParameterData CurrentRelativeHumidity
        {
            get { return _currentRelativeHumidity; }
            set { _currentRelativeHumidity = value; }
        }
        /// <summary>
        /// The humidity boost state is refreshed at UpdateRateSlow, while the relative humidity
        /// above it uses UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentHumidityBoostState
        {
            get { return _currentHumidityBoostState; }
            set { _currentHumidityBoostState = value; }
        }
        /// <summary>
        /// The inlet and exhaust pressure entries carry the Pa unit and use UpdateRateFast.
        /// </summary>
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
        /// This counter has no unit text and is refreshed at UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }
        /// <summary>
        /// Each status and value pair for a CO2 sensor is exposed as two separate properties.
        /// Replacing one of them leaves the other entry of the same sensor unchanged.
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
        /// This is the last CO2 entry. Its address string ends in 2F and its unit is PPM, like the
        /// other value entries.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value
        {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }
        #endregion
    }
}
