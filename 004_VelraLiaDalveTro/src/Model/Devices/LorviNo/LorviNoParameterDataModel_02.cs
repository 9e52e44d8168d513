/*
 * Builds a fixed table of ParameterData descriptors for firmware versions 10105 through 99999 and
 * hands them out through one shared instance. The first read of Instance runs the private
 * constructor, which calls InitParameterData to create every descriptor from a label key, a unit
 * string, an UpdateRate constant and a request code string. Later reads return the same object.
 * Apart from the version range, the table matches the 10104 set entry for entry, plus one display
 * switch position descriptor. Every property is non-null once Instance returns, unless a caller
 * replaces it through a setter.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.LorviNo
{
    /// <summary>
    /// The constructor is private, so values are reached only through Instance. The class holds no
    /// behaviour beyond building and exposing the descriptors.
    /// </summary>
    public class LorviNoParameterDataModel_02
    {
        #region singleton pattern
        /// <summary>
        /// Null until the first read of Instance. After that it is the single object of this class
        /// for the rest of the process, since nothing in the class clears it.
        /// </summary>
        private static LorviNoParameterDataModel_02 instance = null;

        /// <summary>
        /// Private, so Instance is the only way to get an object. Every descriptor, including the
        /// display switch one, is filled in before Instance can hand out the reference.
        /// </summary>
        private LorviNoParameterDataModel_02()
        {
            InitParameterData();
        }

        public static LorviNoParameterDataModel_02 Instance
        {
            get
            {
                // Lazy creation: only the first call builds the object and runs InitParameterData.
                // Later calls return that same reference, so a setter used by one caller changes
                // what all callers read.
                if (instance == null)
                {
                    instance = new LorviNoParameterDataModel_02();
                }

                return instance;
            }
        }
        #endregion singleton

        #region constants
        /// <summary>
        /// Starts one above the 10104 set's single version, so the two ranges do not overlap. A
        /// unit reporting 10105, for example, matches only this set.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10105;
        /// <summary>
        /// Inclusive upper bound. Any version from 10105 up to and including 99999 falls in this
        /// range.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;
        #endregion constants

        #region units for parameter descriptions
        /// <summary>
        /// Rates passed to ParameterData as its third argument, with the same values as in the
        /// 10104 set. 60 goes only to the software version, 10 to settings, dipswitch, filter and
        /// humidity, 5 to temperatures and a few status values, and 2 to the continuously read
        /// entries.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed to ParameterData as its second argument. UnitEmpty goes to every
        /// mode, status, position, contact, version and count entry, including the new display
        /// switch position.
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
        /// One descriptor per readable value, each assigned once in InitParameterData. The field
        /// list matches the 10104 set except for _currentDispSwitchPosition.
        /// </summary>
        private ParameterData _currentFanMode;
        private ParameterData _currentSettingInletFlow;
        private ParameterData _currentSettingExhaustFlow;
        private ParameterData _currentInletFlow;
        private ParameterData _currentExhaustFlow;
        private ParameterData _currentInletFanSpeed;
        private ParameterData _currentExhaustFanSpeed;
        private ParameterData _currentSwitchPosition;
        /// <summary>
        /// The only field this set has beyond the 10104 set. It is backed by its own request code
        /// and exposed through CurrentDispSwitchPosition.
        /// </summary>
        private ParameterData _currentDispSwitchPosition;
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

        #endregion Device variable definition

        /// <summary>
        /// Runs once, from the constructor. Each statement passes label key, unit, update rate and
        /// request code in that order, and the three string arguments would compile in any order.
        /// Statement order does not matter, because each assignment is independent of the others.
        /// </summary>
        private void InitParameterData()
        {
            #region FENRATRA Parameter (F0 01 Requests)

            // The flow settings use UpdateRateSlow (10), while the actual flows and fan mode use
            // UpdateRateFast (2). All four flows share UnitPercentage.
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
            // The two fan speeds are the only entries using UnitRPM.
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            // Created before the existing switch position entry. It is independent of it, with its
            // own label key and its own request code.
            _currentDispSwitchPosition = new ParameterData("parameterDescriptionDispSwitchPosition", UnitEmpty, UpdateRateFast, "40220130");
            // Same label key, unit, rate and code as the switch position in the 10104 set, so this
            // value is read the same way on both firmware ranges.
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The only entry with UpdateRateStatic (60). Its code string is the same as in the
            // 10104 set.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");

            // Status entries use UnitEmpty, and only the heater power entries use UnitPercentage.
            // EWT and frost poll at UpdateRateMedium (5), and the rest of this group at
            // UpdateRateFast (2).
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty , UpdateRateFast, "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");

            // All three temperatures use UnitDegreesCelsius with UpdateRateMedium (5).
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            
            // The label key ends in FilterNotification while the property is CurrentFilterStatus.
            // Search by the key string when tracing its label.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateSlow, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateMedium, "40220121");
            // The two pressures are the only entries with UnitPascal, and both use UpdateRateFast
            // (2).
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");

            // Created with UpdateRateMedium (5) and UnitEmpty. Its label key and code are the same
            // as in the 10104 set.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            #endregion FENRATRA Parameter (F0 01 Requests)
        }

        #region Getter and Setter

        #region FENRATRA Parameter (F0 01 Requests)

        /// <summary>
        /// Each property below returns the descriptor built in InitParameterData. A setter replaces
        /// the stored reference on the shared instance, so any value assigned, null included, is
        /// what all later readers of that property receive.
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

        public ParameterData CurrentSwitchPosition
        {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        /// <summary>
        /// Exists only in this set. Code that reads it must use this class rather than the 10104
        /// set, which has no such property.
        /// </summary>
        public ParameterData CurrentDispSwitchPosition
        {
            get { return _currentDispSwitchPosition; }
            set { _currentDispSwitchPosition = value; }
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
        /// Returns the descriptor created with UpdateRateStatic. Replacing it has no effect on
        /// VALID_FIRST_VERSION or VALID_LAST_VERSION, which are compile-time constants.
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
        /// Kept in its own region apart from the parameter properties. It is backed like the rest,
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
