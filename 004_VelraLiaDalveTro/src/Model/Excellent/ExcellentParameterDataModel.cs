/*
 * Builds one shared catalogue of 31 readable unit values. Each value is a ParameterData made from
 * a description key, a unit text, a polling rate and an address string. The first read of Instance
 * creates the object, and its constructor fills every entry through InitParameterData, so callers
 * always receive a fully populated set. Polling rates and unit texts are public constants, so
 * entries here and code elsewhere draw on the same values. Every entry has a getter and a setter.
 * All callers share the one object, so a replacement made through a setter is seen by every later
 * reader of Instance.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Excellent
{
    /// <summary>
    /// Keeps every descriptor in one place, so all callers read the same set; objects come only
    /// from Instance, because the constructor is private.
    /// </summary>
    public class ExcellentParameterDataModel
    {
        /// <summary>
        /// Holds the one object that Instance hands out; it stays null until the first read, and
        /// nothing in this class sets it back.
        /// </summary>
        private static ExcellentParameterDataModel instance = null;

        /// <summary>
        /// Polling intervals, passed as the third ParameterData argument. The values fall from
        /// Static (60) to VeryFast (1), so a larger number goes with a name meaning less frequent
        /// polling. The unit of these numbers is not given here.
        /// </summary>
        public const ushort UpdateRateStatic                    = 60;
        public const ushort UpdateRateSlow                      = 10;
        public const ushort UpdateRateMedium                    = 5;
        public const ushort UpdateRateFast                      = 2;
        public const ushort UpdateRateVeryFast                  = 1;

        /// <summary>
        /// Unit texts, passed as the second argument; UnitEmpty goes to values without a physical
        /// unit, such as modes, switch and contact positions, status flags and the version.
        /// </summary>
        public const string UnitEmpty                           = "";
        public const string UnitM3PH                            = "m3/h";
        public const string UnitRPM                             = "rpm";
        public const string UnitVolt                            = "V";
        public const string UnitDegreesCelsius                  = "°C";
        public const string UnitPercentage                      = "%";
        public const string UnitPascal                          = "Pa";

        /// <summary>
        /// Backing fields, one per readable value; each is assigned once in InitParameterData and
        /// afterwards changes only through its property setter.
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

        /// <summary>
        /// Calling InitParameterData here means no field is still unset when Instance first returns
        /// the object.
        /// </summary>
        private ExcellentParameterDataModel()
        {
            InitParameterData();
        }

        /// <summary>
        /// Lazy creation: on the first read instance is null, so the constructor runs and all 31
        /// entries are built. Every later read skips creation and returns that same object, along
        /// with any entries replaced through setters in the meantime.
        /// </summary>
        public static ExcellentParameterDataModel Instance
        {
            get
            {
                // Creation happens only on this branch; once instance is set, later reads go
                // straight to the return.
                if (instance == null)
                {
                    instance = new ExcellentParameterDataModel();
                }
                return instance;
        }
    }

        /// <summary>
        /// Every line passes its arguments in the same order: description key, unit, polling rate,
        /// address string. No two lines share an address string or a description key. Adding a
        /// value takes a field above, a line here and a property below. The field names and the
        /// keys don't always match word for word (FilterStatus uses the FilterNotification key), so
        /// search by key when tracing a label.
        /// </summary>
        private void InitParameterData()
        {
            // Values that change from moment to moment, such as mode, actual flows, fan speeds and
            // switch and contact inputs, use UpdateRateFast; setpoints like the inlet and exhaust
            // flow settings use UpdateRateSlow.
            _currentFanMode                 = new ParameterData("parameterDescriptionFanMode",                UnitEmpty,          UpdateRateFast,         "40220101");
            _currentSettingInletFlow        = new ParameterData("parameterDescriptionInletFlowSetting",       UnitM3PH,           UpdateRateSlow,         "40220109");
            _currentSettingExhaustFlow      = new ParameterData("parameterDescriptionExhaustFlowSetting",     UnitM3PH,           UpdateRateSlow,         "4022010A");
            _currentInletFlow               = new ParameterData("parameterDescriptionActualInletFlow",        UnitM3PH,           UpdateRateFast,         "4022010B");
            _currentExhaustFlow             = new ParameterData("parameterDescriptionActualExhaustFlow",      UnitM3PH,           UpdateRateFast,         "4022010C");
            _currentInletFanSpeed           = new ParameterData("parameterDescriptionActualInletfanSpeed",    UnitRPM,            UpdateRateFast,         "40220102");
            _currentExhaustFanSpeed         = new ParameterData("parameterDescriptionActualExhaustfanSpeed",  UnitRPM,            UpdateRateFast,         "40220103");
            _currentPerilexPosition         = new ParameterData("parameterDescriptionPerilexPosition",        UnitEmpty,          UpdateRateFast,         "40220105");
            _currentSwitchPosition          = new ParameterData("parameterDescriptionSwitchPosition",         UnitEmpty,          UpdateRateFast,         "40220106");
            _currentContact1Position        = new ParameterData("parameterDescriptionContact1Position",       UnitEmpty,          UpdateRateFast,         "4022011B");
            _currentContact2Position        = new ParameterData("parameterDescriptionContact2Position",       UnitEmpty,          UpdateRateFast,         "4022011C");
            // The dipswitch value is polled on the slow rate, in the same group as the flow
            // settings and the filter entry.
            _currentDipswitchValue          = new ParameterData("parameterDescriptionDipswitchValue",         UnitEmpty,          UpdateRateSlow,         "40220104");
            // The software version is the only entry on UpdateRateStatic, the largest of the
            // interval values.
            _currentSoftwareVersion         = new ParameterData("parameterDescriptionSoftwareVersion",        UnitEmpty,          UpdateRateStatic,       "40220100");
            // The bypass, preheater, postheater and fan entries all use UpdateRateFast; the two
            // heater power entries are the ones with a percentage unit.
            _currentBypassStatus            = new ParameterData("parameterDescriptionBypassStatus",           UnitEmpty,          UpdateRateFast,         "4022010E");
            _currentBypassCurrent           = new ParameterData("parameterDescriptionBypassCurrent",          UnitEmpty,          UpdateRateFast,         "4022010D");
            _currentPreheaterStatus         = new ParameterData("parameterDescriptionPreheaterStatus",        UnitEmpty,          UpdateRateFast,         "4022010F");
            _currentPreheaterPower          = new ParameterData("parameterDescriptionPreheaterPower",         UnitPercentage,     UpdateRateFast,         "40220110");
            _currentPostheaterStatus        = new ParameterData("parameterDescriptionPostheaterStatus",       UnitEmpty,          UpdateRateFast,         "4022011D");
            _currentPostheaterPower         = new ParameterData("parameterDescriptionPostheaterPower",        UnitPercentage,     UpdateRateFast,         "4022011E");
            // EWTStatus, FrostStatus, the three temperatures, relative humidity and the error
            // count share UpdateRateMedium.
            _currentEWTStatus               = new ParameterData("parameterDescriptionEWTStatus",              UnitEmpty,          UpdateRateMedium,       "4022011F");
            _currentFrostStatus             = new ParameterData("parameterDescriptionFrostStatus",            UnitEmpty,          UpdateRateMedium,       "40220116");
            _currentFanStatus               = new ParameterData("parameterDescriptionFanStatus",              UnitEmpty,          UpdateRateFast,         "40220111");
            // The three temperature entries are the only users of UnitDegreesCelsius.
            _currentInsideTemperature       = new ParameterData("parameterDescriptionInsideTemperature",      UnitDegreesCelsius, UpdateRateMedium,       "40220107");
            _currentOutsideTemperature      = new ParameterData("parameterDescriptionOutsideTemperature",     UnitDegreesCelsius, UpdateRateMedium,       "40220108");
            _currentOptionTemperature       = new ParameterData("parameterDescriptionOptionTemperature",      UnitDegreesCelsius, UpdateRateMedium,       "4022011A");
            _currentFilterStatus            = new ParameterData("parameterDescriptionFilterNotification",     UnitEmpty,          UpdateRateSlow,         "40220118");
            _currentRelativeHumidity        = new ParameterData("parameterDescriptionRelativeHumidity",       UnitPercentage,     UpdateRateMedium,       "40220120");
            _currentHumidityBoostState      = new ParameterData("parameterDescriptionHumidityBoostState",     UnitEmpty,          UpdateRateSlow,         "40220121");
            // The two actual pressure entries use UnitPascal and UpdateRateFast, so they are
            // polled at the same rate as the flows.
            _currentPressureInlet           = new ParameterData("parameterDescriptionActualInletPressure",    UnitPascal,         UpdateRateFast,         "40220114");
            _currentPressureExhaust         = new ParameterData("parameterDescriptionActualExhaustPressure",  UnitPascal,         UpdateRateFast,         "40220115");
            _currentEBusSyncGenErrorCount   = new ParameterData("parameterDescriptionEBusSyncGenErrors",      UnitEmpty,          UpdateRateMedium,       "40220164");
        }

        /// <summary>
        /// Each property pairs with one field. A getter returns what InitParameterData or a later
        /// set stored. A setter replaces the entry on the shared instance without any check, so
        /// whatever is assigned, null included, is what every later reader gets.
        /// </summary>
        public ParameterData CurrentFanMode { get { return _currentFanMode; } set { _currentFanMode = value; } }
        public ParameterData CurrentSettingInletFlow { get { return _currentSettingInletFlow; } set { _currentSettingInletFlow = value; } }
        public ParameterData CurrentSettingExhaustFlow { get { return _currentSettingExhaustFlow; } set { _currentSettingExhaustFlow = value; } }
        public ParameterData CurrentInletFlow { get { return _currentInletFlow; } set { _currentInletFlow = value; } }
        public ParameterData CurrentExhaustFlow { get { return _currentExhaustFlow; } set { _currentExhaustFlow = value; } }
        public ParameterData CurrentInletFanSpeed { get { return _currentInletFanSpeed; } set { _currentInletFanSpeed = value; } }
        public ParameterData CurrentExhaustFanSpeed { get { return _currentExhaustFanSpeed; } set { _currentExhaustFanSpeed = value; } }
        public ParameterData CurrentPerilexPosition { get { return _currentPerilexPosition; } set { _currentPerilexPosition = value; } }
        public ParameterData CurrentSwitchPosition { get { return _currentSwitchPosition; } set { _currentSwitchPosition = value; } }
        public ParameterData CurrentContact1Position { get { return _currentContact1Position; } set { _currentContact1Position = value; } }
        public ParameterData CurrentContact2Position { get { return _currentContact2Position; } set { _currentContact2Position = value; } }
        public ParameterData CurrentDipswitchValue { get { return _currentDipswitchValue; } set { _currentDipswitchValue = value; } }
        /// <summary>
        /// The version entry can be replaced like any other. A replacement keeps the rate given
        /// here only if it is built with UpdateRateStatic again.
        /// </summary>
        public ParameterData CurrentSoftwareVersion { get { return _currentSoftwareVersion; } set { _currentSoftwareVersion = value; } }
        public ParameterData CurrentBypassStatus { get { return _currentBypassStatus; } set { _currentBypassStatus = value; } }
        public ParameterData CurrentBypassCurrent { get { return _currentBypassCurrent; } set { _currentBypassCurrent = value; } }
        public ParameterData CurrentPreheaterStatus { get { return _currentPreheaterStatus; } set { _currentPreheaterStatus = value; } }
        public ParameterData CurrentPreheaterPower { get { return _currentPreheaterPower; } set { _currentPreheaterPower = value; } }
        public ParameterData CurrentPostheaterStatus { get { return _currentPostheaterStatus; } set { _currentPostheaterStatus = value; } }
        public ParameterData CurrentPostheaterPower { get { return _currentPostheaterPower; } set { _currentPostheaterPower = value; } }
        public ParameterData CurrentEWTStatus { get { return _currentEWTStatus; } set { _currentEWTStatus = value; } }
        public ParameterData CurrentFrostStatus { get { return _currentFrostStatus; } set { _currentFrostStatus = value; } }
        public ParameterData CurrentFanStatus { get { return _currentFanStatus; } set { _currentFanStatus = value; } }
        public ParameterData CurrentInsideTemperature { get { return _currentInsideTemperature; } set { _currentInsideTemperature = value; } }
        public ParameterData CurrentOutsideTemperature { get { return _currentOutsideTemperature; } set { _currentOutsideTemperature = value; } }
        public ParameterData CurrentOptionTemperature { get { return _currentOptionTemperature; } set { _currentOptionTemperature = value; } }
        public ParameterData CurrentFilterStatus { get { return _currentFilterStatus; } set { _currentFilterStatus = value; } }
        public ParameterData CurrentRelativeHumidity { get { return _currentRelativeHumidity; } set { _currentRelativeHumidity = value; } }
        public ParameterData CurrentHumidityBoostState { get { return _currentHumidityBoostState; } set { _currentHumidityBoostState = value; } }
        public ParameterData CurrentPressureInlet { get { return _currentPressureInlet; } set { _currentPressureInlet = value; } }
        public ParameterData CurrentPressureExhaust { get { return _currentPressureExhaust; } set { _currentPressureExhaust = value; } }
        /// <summary>
        /// As with the others, this setter swaps the whole entry. Code that kept the earlier entry
        /// still holds it, while later reads through Instance get the new one.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount { get { return _currentEBusSyncGenErrorCount; } set { _currentEBusSyncGenErrorCount = value; } }
    }
}
