/*
 * Builds a single shared set of ParameterData descriptors for the live values of one unit model.
 * The first read of Instance runs the private constructor, which calls InitParameterData once.
 * That call builds every descriptor from a description string, a unit string, an update rate and a
 * bus address. After that, every caller reads the same descriptor objects through the property
 * accessors. Because the unit and rate constants are the only values passed as the second and
 * third arguments, editing one constant changes every descriptor that uses it.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Model.Devices.Nather300;
using System;

namespace VelraLia.DalveTro.Model.Devices.Nather300
{
    /// <summary>
    /// Only one object of this class can be created, and only through Instance, so the descriptors
    /// act as one shared table.
    /// </summary>
    public class Nather300ParameterDataModel_01
    {
        //Singleton pattern
        private static Nather300ParameterDataModel_01 instance = null;

        /// <summary>
        /// Inclusive-looking version bounds, 10703 and 99999, exposed as public constants for
        /// callers.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10703;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// These are the values passed as the third ParameterData argument. They fall from Static
        /// (60) down to VeryFast (1), and each descriptor below picks exactly one of them.
        /// </summary>
        public const ushort UpdateRateStatic    = 60;
        public const ushort UpdateRateSlow      = 10;
        public const ushort UpdateRateMedium    = 5;
        public const ushort UpdateRateFast      = 2;
        public const ushort UpdateRateVeryFast  = 1;

        /// <summary>
        /// Passed for values that carry no unit, such as modes, statuses, switch positions, the DIP
        /// switch value and the error count.
        /// </summary>
        public const String UnitEmpty = "";
        /// <summary>
        /// These strings are passed as the second ParameterData argument, so editing one changes
        /// the unit on every descriptor that uses it.
        /// </summary>
        public const String UnitM3PH = "m3/h";
        public const String UnitRPM = "rpm";
        public const String UnitVolt = "V";
        public const String UnitDegreesCelsius = "°C";
        public const String UnitPercentage = "%";
        public const String UnitPascal = "Pa";
        public const String UnitPPM = "PPM";
        

        /// <summary>
        /// Every field below starts null and gets its object in InitParameterData. Since the
        /// constructor always runs that method first, no accessor ever returns null unless a caller
        /// assigns null through a setter.
        /// </summary>
        private ParameterData _currentFanMode = null;
        private ParameterData _currentSettingInletFlow = null;
        private ParameterData _currentSettingExhaustFlow = null;
        private ParameterData _currentInletFlow = null;
        private ParameterData _currentExhaustFlow = null;
        private ParameterData _currentInletFanSpeed = null;
        private ParameterData _currentExhaustFanSpeed = null;
        private ParameterData _currentSwitchPosition = null;
        private ParameterData _currentDipswitchValue = null;
        private ParameterData _currentSoftwareVersion = null;
        private ParameterData _currentBypassStatus = null;
        private ParameterData _currentBypassCurrent = null;
        private ParameterData _currentPreheaterStatus = null;
        private ParameterData _currentPreheaterPower = null;
        private ParameterData _currentFrostStatus = null;
        private ParameterData _currentFanStatus = null;
        private ParameterData _currentInsideTemperature = null;
        private ParameterData _currentOutsideTemperature = null;
        private ParameterData _currentFilterStatus = null;
        private ParameterData _currentRelativeHumidity = null;
        private ParameterData _currentHumidityBoostState = null;
        private ParameterData _currentPressureInlet = null;
        private ParameterData _currentPressureExhaust = null;
        private ParameterData _currentEBusSyncGenErrorCount = null;

        /// <summary>
        /// Private, so code outside the class cannot create a second set of descriptors.
        /// </summary>
        private Nather300ParameterDataModel_01()
        {
            // Once this call returns, all 24 fields refer to freshly built ParameterData objects.
            InitParameterData();
        }

        /// <summary>
        /// Lazily creates the shared object on first access and returns that same object on every
        /// later access.
        /// </summary>
        public static Nather300ParameterDataModel_01 Instance
        {
            get
            {
                // The null check is what makes construction happen once. For example, the first
                // read builds the object, and a second read skips the branch and returns the
                // stored reference.
                if (instance == null) { instance = new Nather300ParameterDataModel_01(); }
                return instance;
            }
        }

        /// <summary>
        /// Fills the fields in a fixed order, each with one ParameterData whose arguments are the
        /// description string, the unit, the update rate and the bus address as a
        /// hexadecimal-looking string. All 24 address strings here differ from one another.
        /// </summary>
        private void InitParameterData()
        {
            #region ----- Current parameters -----

            // Mode and flow values that are expected to move use UpdateRateFast (2). Flow settings
            // use UpdateRateSlow (10).
            _currentFanMode = new ParameterData("parameterDescriptionFanMode",        UnitEmpty,              UpdateRateFast,     "40220101");
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting",  UnitM3PH,    UpdateRateSlow,   "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH,    UpdateRateSlow,   "4022010A");
            _currentInletFlow       = new ParameterData("parameterDescriptionActualInletFlow",    UnitM3PH,   UpdateRateFast,     "4022010B");
            _currentExhaustFlow     = new ParameterData("parameterDescriptionActualExhaustFlow",  UnitM3PH,   UpdateRateFast,     "4022010C");
            _currentInletFanSpeed   = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM,     UpdateRateFast,     "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM,    UpdateRateFast,     "40220103");
            _currentSwitchPosition  = new ParameterData("parameterDescriptionSwitchPosition",     UnitEmpty,      UpdateRateFast,   "40220106");
            // The DIP switch value is given the slow rate (10), unlike the switch position above,
            // which uses the fast rate (2).
            _currentDipswitchValue  = new ParameterData("parameterDescriptionDipswitchValue",     UnitEmpty,      UpdateRateSlow,   "40220104");
            // Software version is the only descriptor given UpdateRateStatic, the largest rate
            // value at 60.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion",    UnitEmpty,      UpdateRateStatic,   "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus",          UnitEmpty,      UpdateRateFast,     "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent",        UnitEmpty,      UpdateRateFast,     "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus",    UnitEmpty,      UpdateRateFast,     "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower",      UnitPercentage, UpdateRateFast,     "40220110");
            // Frost status and the temperatures use UpdateRateMedium (5), which sits between the
            // fast and slow rates.
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus",            UnitEmpty,      UpdateRateMedium,   "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus",                UnitEmpty,      UpdateRateFast,     "40220111");
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature",    UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature",  UnitDegreesCelsius, UpdateRateMedium, "40220108");
            // Filter status is set to the slow rate of 10.
            _currentFilterStatus     = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty,        UpdateRateSlow,   "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity",  UnitPercentage,    UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty,      UpdateRateSlow, "40220121");
            // The two pressure readings use the fast rate and the pascal unit string.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure",     UnitPascal,         UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure",  UnitPascal,         UpdateRateFast, "40220115");
            // The error count uses the medium rate and no unit. Its address string is the only one
            // here whose last two characters fall outside the 00 to 21 span shared by the others.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors",      UnitEmpty,     UpdateRateMedium, "40220164");

            #endregion
        }

        #region Accessors

        //----------------- Current parameters -----------------

        public ParameterData CurrentFanMode
        {
            // Each getter returns the object built in InitParameterData. Since all callers share
            // one instance, a value assigned through a setter replaces the descriptor for every
            // caller that reads it afterwards.
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        public ParameterData CurrentSettingInletFlow
        {
            // Holds the set inlet flow, while CurrentInletFlow holds the measured one. Both use
            // the m3/h unit.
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
            // This measured flow, like the exhaust flow below, is built with the fast rate of 2.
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

        public ParameterData CurrentSwitchPosition
        {
            // Switch position and DIP switch value are separate descriptors with different
            // addresses and rates.
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        public ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        public ParameterData CurrentSoftwareVersion
        {
            // The setter can replace the static-rate descriptor like any other; nothing here
            // guards it.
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
            // Both temperature descriptors are built with the degrees Celsius unit string and the
            // medium rate.
            get { return _currentInsideTemperature; }
            set { _currentInsideTemperature = value; }
        }

        public ParameterData CurrentOutsideTemperature
        {
            get { return _currentOutsideTemperature; }
            set { _currentOutsideTemperature = value; }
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
            // Returns whatever descriptor was last stored, which by default is the one built with
            // the empty unit string.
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

        public ParameterData CurrentEBusSyncGenErrorCount
        {
            // The last accessor, which returns the error count descriptor built at the end of
            // InitParameterData.
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        #endregion
    }
}
