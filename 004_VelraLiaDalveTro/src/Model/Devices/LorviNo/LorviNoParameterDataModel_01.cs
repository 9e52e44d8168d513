/*
 * Builds a fixed table of ParameterData descriptors for firmware version 10104 and hands them out
 * through one shared instance. The first read of Instance runs the private constructor, which
 * calls InitParameterData. That method creates every descriptor from a label key, a unit string,
 * one of the UpdateRate constants and a request code string. After that, each property returns the
 * same object, and no descriptor is created anywhere else. So every property is non-null from the
 * moment Instance returns until a caller assigns another value through a setter. The constants
 * below are the only rates and unit texts the descriptors use.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.LorviNo
{
    /// <summary>
    /// Has no logic beyond building the descriptors and exposing them. The constructor is private,
    /// so callers can reach values only through Instance.
    /// </summary>
    public class LorviNoParameterDataModel_01
    {
        #region singleton pattern
        /// <summary>
        /// Null until the first read of Instance. After that it holds the only object of this class
        /// for the rest of the process, since nothing in the class resets it.
        /// </summary>
        private static LorviNoParameterDataModel_01 instance = null;

        /// <summary>
        /// Private, so Instance is the only way to get an object. Because every descriptor is
        /// filled in here, a reference returned by Instance never points at a partly built table.
        /// </summary>
        private LorviNoParameterDataModel_01()
        {
            InitParameterData();
        }

        public static LorviNoParameterDataModel_01 Instance
        {
            get
            {
                // Lazy creation: the first call builds the object and runs InitParameterData.
                // Every later call skips this branch and returns the same reference, so a change
                // made through any setter is seen by all callers.
                if (instance == null)
                {
                    instance = new LorviNoParameterDataModel_01();
                }

                return instance;
            }
        }
        #endregion singleton

        #region constants
        /// <summary>
        /// The range is inclusive at both ends and both ends are 10104, so this set covers exactly
        /// one firmware version. The _02 set starts at 10105, so the two ranges meet without a gap
        /// or an overlap.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 10104;
        #endregion constants

        #region units for parameter descriptions
        /// <summary>
        /// Rates passed to ParameterData as its third argument. 60 goes only to the software
        /// version; 10 goes to the flow settings, dipswitch, filter and humidity. 5 goes to the
        /// temperatures and a few status values, and 2 to everything read continuously, such as
        /// fans, flows, bypass, heaters and pressures.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed to ParameterData as its second argument. UnitEmpty is given to every
        /// mode, status, position, contact, version and count entry, so these carry no unit text.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        #endregion

        #region Device variable definition

        /// <summary>
        /// One descriptor per readable value. Each is assigned once in InitParameterData and
        /// changes again only if a caller uses the matching setter.
        /// </summary>
        private ParameterData _currentFanMode;
        private ParameterData _currentSettingInletFlow;
        private ParameterData _currentSettingExhaustFlow;
        private ParameterData _currentInletFlow;
        private ParameterData _currentExhaustFlow;
        private ParameterData _currentInletFanSpeed;
        private ParameterData _currentExhaustFanSpeed;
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
        
        /// <summary>
        /// Declared apart from the other fields and exposed in its own property region. It is still
        /// created in the same InitParameterData call with the same four-argument pattern.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;

        #endregion Device variable definition

        /// <summary>
        /// Runs once, from the constructor. Each statement passes label key, unit, update rate and
        /// request code in that order. The key, unit and code are all strings, so swapping two of
        /// them would compile but describe the value wrongly.
        /// </summary>
        private void InitParameterData()
        {
            #region FENRATRA Parameter (F0 01 Requests)

            // The flow settings and the actual flows share UnitPercentage. The settings get
            // UpdateRateSlow (10), while the actual flows and the fan mode get UpdateRateFast (2).
            _currentFanMode =
                new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            _currentSettingInletFlow =
                new ParameterData("parameterDescriptionInletFlowSetting", UnitPercentage, UpdateRateSlow,
                    "40220109");
            _currentSettingExhaustFlow =
                new ParameterData("parameterDescriptionExhaustFlowSetting", UnitPercentage, UpdateRateSlow,
                    "4022010A");
            _currentInletFlow =
                new ParameterData("parameterDescriptionActualInletFlow", UnitPercentage, UpdateRateFast,
                    "4022010B");
            _currentExhaustFlow =
                new ParameterData("parameterDescriptionActualExhaustFlow", UnitPercentage, UpdateRateFast,
                    "4022010C");
            _currentInletFanSpeed =
                new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast,
                    "40220102");
            // The two fan speeds are the only entries that use UnitRPM.
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            // Both contacts and the switch position use UnitEmpty with UpdateRateFast; the
            // dipswitch value below uses UpdateRateSlow (10).
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The software version is the only entry given UpdateRateStatic (60).
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");

            // Every status entry here uses UnitEmpty, and only the two heater power entries use
            // UnitPercentage. The EWT and frost entries poll at UpdateRateMedium (5) instead of 2.
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty , UpdateRateFast, "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");

            // All three temperatures use UnitDegreesCelsius and UpdateRateMedium (5).
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            
            // The label key ends in FilterNotification although the field and property are named
            // FilterStatus. Search by the key string when tracing its label.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateSlow, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateMedium, "40220121");
            // The two pressures are the only entries with UnitPascal, and both use UpdateRateFast
            // (2).
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");

            // Uses UpdateRateMedium (5) and UnitEmpty, like the other count and status entries.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            #endregion FENRATRA Parameter (F0 01 Requests)
        }

        #region Getter and Setter

        #region FENRATRA Parameter (F0 01 Requests)

        /// <summary>
        /// Each property below returns the descriptor built in InitParameterData. A setter swaps
        /// the reference stored on the shared instance, so a value assigned here, null included, is
        /// what every later reader of that property gets.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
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

        /// <summary>
        /// This set has no display switch property. This is the only switch position it reads.
        /// </summary>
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
        /// Returns the descriptor created with UpdateRateStatic. Replacing it changes only what
        /// this property returns. VALID_FIRST_VERSION and VALID_LAST_VERSION are compile-time
        /// constants and cannot change.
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

        #endregion FENRATRA Parameter (F0 01 Requests)

        #region EBus synchronous general errors

        /// <summary>
        /// Kept in its own region apart from the parameter properties. It is backed the same way,
        /// by a field filled in InitParameterData.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        #endregion EBus synchronous general errors

        #endregion Getter and Setter
    }
}
