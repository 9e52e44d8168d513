/*
 * Keeps one lazily created, shared set of ParameterData entries for the live values that can be
 * read from one unit model. Each entry pairs a name string with a unit text, a refresh-rate number
 * and an eight-character hex address string. The private constructor runs InitParameterData once,
 * so every entry exists by the time Instance first returns the object, and the null field
 * initializers only matter before that call. Callers reach the entries through the Current...
 * properties. Because every caller gets the same object, whatever one caller stores through a
 * setter is what all later readers get.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Excellent300
{
    /// <summary>
    /// The private constructor means the only way to get an object is the Instance property, so the
    /// class never has more than the one object that Instance caches.
    /// </summary>
    public class Excellent300ParameterDataModel_01
    {
        /// <summary>
        /// Holds the one object that Instance hands out. It stays null until the first read of
        /// Instance and is never cleared anywhere in this class.
        /// </summary>
        private static Excellent300ParameterDataModel_01 instance = null;

        /// <summary>
        /// Together with VALID_LAST_VERSION this marks out a range of version numbers, with the
        /// first below the last (10502 &lt; 10603). This class only declares the pair and compares
        /// nothing against them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10502;
        public const uint VALID_LAST_VERSION = 10603;
        /// <summary>
        /// Refresh-rate values passed to ParameterData as its third argument. They run 60, 10, 5,
        /// 2, 1 from Static to VeryFast, so a larger number goes with a slower-named rate. Only the
        /// software version entry uses Static, and no entry here is given VeryFast.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        /// <summary>
        /// Unit texts passed to ParameterData as its second argument. UnitEmpty is used for the
        /// entries that carry no unit, such as the positions, statuses and the error count.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// This text holds a non-ASCII degree sign, so the encoding the source file is saved in
        /// decides what characters end up in the string.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";

        /// <summary>
        /// Backing fields for the Current... properties. InitParameterData replaces every one of
        /// these null initializers during construction, so once Instance has returned, a null here
        /// can only come from a caller using a setter.
        /// </summary>
        private ParameterData _currentFanMode = null;
        private ParameterData _currentSettingInletFlow = null;
        private ParameterData _currentSettingExhaustFlow = null;
        private ParameterData _currentInletFlow = null;
        private ParameterData _currentExhaustFlow = null;
        private ParameterData _currentInletFanSpeed = null;
        private ParameterData _currentExhaustFanSpeed = null;
        private ParameterData _currentPerilexPosition = null;
        private ParameterData _currentSwitchPosition = null;
        private ParameterData _currentContact1Position = null;
        private ParameterData _currentContact2Position = null;
        private ParameterData _currentDipswitchValue = null;
        private ParameterData _currentSoftwareVersion = null;
        private ParameterData _currentBypassStatus = null;
        private ParameterData _currentBypassCurrent = null;
        private ParameterData _currentPreheaterStatus = null;
        private ParameterData _currentPreheaterPower = null;
        private ParameterData _currentPostheaterStatus = null;
        private ParameterData _currentPostheaterPower = null;
        private ParameterData _currentEWTStatus = null;
        private ParameterData _currentFrostStatus = null;
        private ParameterData _currentFanStatus = null;
        private ParameterData _currentInsideTemperature = null;
        private ParameterData _currentOutsideTemperature = null;
        private ParameterData _currentOptionTemperature = null;
        private ParameterData _currentFilterStatus = null;
        private ParameterData _currentRelativeHumidity = null;
        private ParameterData _currentHumidityBoostState = null;
        private ParameterData _currentPressureInlet = null;
        private ParameterData _currentPressureExhaust = null;
        private ParameterData _currentEBusSyncGenErrorCount = null;

        #region Constructors

        /// <summary>
        /// Construction and filling happen together here. By the time Instance stores the object
        /// and returns it, every entry has already been built, and no caller ever sees a
        /// half-filled model.
        /// </summary>
        private Excellent300ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Creates the object on the first read and returns that same object on every later read.
        /// All readers therefore share one set of entries and see each other's setter changes for
        /// the rest of the process.
        /// </summary>
        public static Excellent300ParameterDataModel_01 Instance
        {
            get
            {
                // Only the first read finds null and builds the model. Later reads skip straight
                // to the return, so InitParameterData does not run again and entries swapped in
                // through setters are kept.
                if (instance == null)
                {
                    instance = new Excellent300ParameterDataModel_01();
                }
                return instance;
            }
        }

        #endregion

        #region Public and Private Methods

        /// <summary>
        /// Builds every entry in one pass. Each entry gets its arguments in the same order: name
        /// string, unit constant, rate constant, hex address string. Because it assigns fresh
        /// objects, running it again would throw away any entries a caller had stored through the
        /// setters. Each address string shown here is used by one entry only, so an entry can be
        /// told apart by its address as well as by its name.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode has no unit text and uses the Fast rate value, 2, like most of the entries
            // that follow.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode",
                                                UnitEmpty,
                                                UpdateRateFast,
                                                "40220101");
            // The two flow settings use the Slow rate value, 10. The measured flows below use
            // Fast, 2, even though all four carry the m3/h unit.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting",
                                                         UnitM3PH,
                                                         UpdateRateSlow,
                                                         "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting",
                                                           UnitM3PH,
                                                           UpdateRateSlow,
                                                           "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow",
                                                  UnitM3PH,
                                                  UpdateRateFast,
                                                  "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow",
                                                    UnitM3PH,
                                                    UpdateRateFast,
                                                    "4022010C");
            // The inlet and exhaust fan speeds form a pair with matching rpm unit and Fast rate,
            // and they differ only in name and address.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed",
                                                      UnitRPM,
                                                      UpdateRateFast,
                                                      "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed",
                                                        UnitRPM,
                                                        UpdateRateFast,
                                                        "40220103");
            // The Perilex, switch and two contact position entries all use UnitEmpty and the Fast
            // rate value, 2, so the four positions share one refresh setting.
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition",
                                                        UnitEmpty,
                                                        UpdateRateFast,
                                                        "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition",
                                                       UnitEmpty,
                                                       UpdateRateFast,
                                                       "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position",
                                                         UnitEmpty,
                                                         UpdateRateFast,
                                                         "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position",
                                                         UnitEmpty,
                                                         UpdateRateFast,
                                                         "4022011C");
            // The dipswitch value uses the Slow rate value, 10, which is five times the number
            // given to the position entries above it.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue",
                                                       UnitEmpty,
                                                       UpdateRateSlow,
                                                       "40220104");
            // The software version is the only entry at the Static rate value, 60, the largest
            // number among the rate constants.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion",
                                                        UnitEmpty,
                                                        UpdateRateStatic,
                                                        "40220100");
            // The bypass status and bypass current entries both have no unit text and use Fast, so
            // the two are set up the same apart from name and address.
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus",
                                                     UnitEmpty,
                                                     UpdateRateFast,
                                                     "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent",
                                                      UnitEmpty,
                                                      UpdateRateFast,
                                                      "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus",
                                                        UnitEmpty,
                                                        UpdateRateFast,
                                                        "4022010F");
            // Each heater power entry carries the percent unit, while the matching status entry
            // carries none. Pre- and post-heater entries otherwise share the Fast rate.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower",
                                                       UnitPercentage,
                                                       UpdateRateFast,
                                                       "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus",
                                                         UnitEmpty,
                                                         UpdateRateFast,
                                                         "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower",
                                                        UnitPercentage,
                                                        UpdateRateFast,
                                                        "4022011E");
            // The EWT and frost status entries use the Medium rate value, 5, unlike the Fast
            // heater entries set up just before them.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus",
                                                  UnitEmpty,
                                                  UpdateRateMedium,
                                                  "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus",
                                                    UnitEmpty,
                                                    UpdateRateMedium,
                                                    "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus",
                                                  UnitEmpty,
                                                  UpdateRateFast,
                                                  "40220111");
            // The inside, outside and option temperatures all carry the degree-Celsius text and
            // the Medium rate value, 5, so the three are configured as one group.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature",
                                                          UnitDegreesCelsius,
                                                          UpdateRateMedium,
                                                          "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature",
                                                           UnitDegreesCelsius,
                                                           UpdateRateMedium,
                                                           "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature",
                                                          UnitDegreesCelsius,
                                                          UpdateRateMedium,
                                                          "4022011A");
            // The filter entry uses the Slow rate value, 10. Its name string differs from its
            // field name, so anyone searching for the name string must use the text given here.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification",
                                                     UnitEmpty,
                                                     UpdateRateSlow,
                                                     "40220118");
            // Relative humidity carries the percent unit at the Medium rate value, 5, the same
            // rate as the temperatures.
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity",
                                                         UnitPercentage,
                                                         UpdateRateMedium,
                                                         "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState",
                                                            UnitEmpty,
                                                            UpdateRateSlow,
                                                            "40220121");
            // The inlet and exhaust pressures form a pair with the Pascal unit and the Fast rate
            // value, 2, matching the measured flows above.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure",
                                                      UnitPascal,
                                                      UpdateRateFast,
                                                      "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure",
                                                        UnitPascal,
                                                        UpdateRateFast,
                                                        "40220115");
            // The bus error count is the last entry built. It has no unit text and uses the Medium
            // rate value, 5.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors",
                                                              UnitEmpty,
                                                              UpdateRateMedium,
                                                              "40220164");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each property returns the entry built in InitParameterData unless a caller has swapped
        /// it through the setter. Because there is only one object, a swap made through any
        /// property is seen by every other reader of Instance.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
            // The setter checks nothing, so assigning null makes CurrentFanMode return null to all
            // readers until a new entry is stored. The same holds for every setter below.
            set { _currentFanMode = value; }
        }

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
        /// This property returns the whole ParameterData entry for the version, not a number. This
        /// class never compares it with VALID_FIRST_VERSION or VALID_LAST_VERSION.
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
        /// This is the last of the pass-through properties. Like the others, it returns whatever
        /// was last stored, which is the entry built at construction unless a setter has replaced
        /// it.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        #endregion
    }
}
