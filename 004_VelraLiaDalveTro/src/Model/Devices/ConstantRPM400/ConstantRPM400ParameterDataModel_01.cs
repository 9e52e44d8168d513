/*
 * Builds and holds one shared set of ParameterData descriptors for a fan unit's live readings. The
 * first read of Instance runs the private constructor, and that constructor calls
 * InitParameterData, which builds all 31 descriptors at once. Every later read of Instance returns
 * that same object, so all callers share the same descriptors. Each descriptor gets a description
 * key, one of the unit strings, one of the update-rate constants and an address string. The public
 * properties hand out or replace those descriptors, and nothing in this class reads from or writes
 * to the bus itself.
 */
using System;

using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.ConstantRPM400
{
    /// <summary>
    /// The constructor is private, so Instance is the only way to get this model.
    /// </summary>
    public class ConstantRPM400ParameterDataModel_01
    {
        /// <summary>
        /// Stays null until Instance is first read, then holds the one object for the rest of the
        /// process.
        /// </summary>
        private static ConstantRPM400ParameterDataModel_01 instance;

        /// <summary>
        /// Public constant pair whose first value, 10505, is below the last, 99999, so a range
        /// taken from them is never empty. Nothing in this class compares against them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10505;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// These are polling intervals passed to ParameterData, and a larger number means a reading
        /// is polled less often. With these values Static (60) is polled 30 times less often than
        /// Fast (2). Only the software version gets Static, because it is treated as fixed once
        /// read.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;
        public const UInt16 UpdateRateMedium = 5;
        public const UInt16 UpdateRateFast = 2;
        public const UInt16 UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit suffixes passed to ParameterData. UnitEmpty is given to status, position, switch
        /// and counter readings that have no physical unit.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";

        #region Current values
        /// <summary>
        /// Each field holds the descriptor that InitParameterData builds for one reading. They are
        /// all null until the constructor has run, and Instance guarantees the constructor has run
        /// before any caller can reach them.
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

        #endregion

        /// <summary>
        /// Calls InitParameterData, so every descriptor exists before Instance returns the object
        /// for the first time.
        /// </summary>
        private ConstantRPM400ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Lazily creates the model. The first call finds instance null and constructs it, and
        /// every later call skips the if and returns the stored object. Because every caller gets
        /// this one object, a property set through it is seen by all other callers.
        /// </summary>
        public static ConstantRPM400ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConstantRPM400ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Assigns all 31 fields in one pass. Adding a reading means adding a field, a line here
        /// and a property below. All 31 address strings here are distinct, so a new reading needs
        /// one not already listed.
        /// </summary>
        private void InitParameterData()
        {
            // Init parameter.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            // The two flow settings are polled at Slow (10). The measured flows on the next lines
            // use Fast (2), so measured values refresh five times as often as the settings they
            // follow.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitPercentage, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitPercentage, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitPercentage, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitPercentage, UpdateRateFast, "4022010C");
            // Fan speeds are the only readings that use the rpm unit.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            // Perilex, switch and contact positions have no unit and are polled at Fast, so a
            // change in position shows up within the shortest interval used in this class.
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            // The dipswitch value is polled at Slow rather than Fast.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue",  UnitEmpty, UpdateRateSlow, "40220104");
            // This is the only reading set to UpdateRateStatic, so it is refreshed least often of
            // all.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            // The bypass status and the bypass current both use UnitEmpty. They are polled at
            // Fast, like the heater readings that follow.
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent",  UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            // Heater power values are percentages. The matching heater status readings carry no
            // unit.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            // EWT and frost status use Medium (5), between the Fast status readings and the Slow
            // settings.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus",  UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            // The three temperatures are the only readings in degrees Celsius, and all three are
            // polled at Medium.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            // The filter reading is polled at Slow.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            // Relative humidity is polled at Slow and shown in percent. The humidity boost state
            // on the next line is polled more often, at Medium.
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateSlow, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateMedium, "40220121");
            // The two pressure readings are the only ones in pascal, and both are polled at Fast.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // The error counter has no unit and is polled at Medium.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
        }

        #region Get/Set methods

        #region Current values
        /// <summary>
        /// Each property below returns its field as it is. Its setter replaces the descriptor held
        /// by the shared instance, so every other holder of Instance sees the new object on its
        /// next get. A descriptor a caller fetched earlier is not updated by such a set.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get
            {
                return _currentFanMode;
            }
            set
            {
                _currentFanMode = value;
            }
        }
        /// <summary>
        /// The setting descriptors sit beside the measured flow descriptors. Replacing one of them
        /// does not touch the other.
        /// </summary>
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
        /// Fan speed descriptors are the only ones built with UnitRPM.
        /// </summary>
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
        /// The position properties each cover one input. Replacing one leaves the others unchanged.
        /// </summary>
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
        /// If this descriptor is replaced, its replacement no longer has to carry the Static rate
        /// that InitParameterData gave the original.
        /// </summary>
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
        /// The bypass properties return the descriptors that InitParameterData built with UnitEmpty
        /// and UpdateRateFast, unless a setter has replaced them.
        /// </summary>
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
        /// The heater status and power properties come in pairs. Each pair member is a separate
        /// descriptor with its own unit and address.
        /// </summary>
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
        /// The temperature properties return descriptors built with UnitDegreesCelsius and
        /// UpdateRateMedium, unless a setter has replaced them.
        /// </summary>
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
        /// Returns the descriptor that InitParameterData built under the filter notification
        /// description key.
        /// </summary>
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
        public ParameterData CurrentRelativeHumidity
        {
            get
            {
                return _currentRelativeHumidity;
            }
            set
            {
                _currentRelativeHumidity = value;
            }
        }
        public ParameterData CurrentHumidityBoostState
        {
            get
            {
                return _currentHumidityBoostState;
            }
            set
            {
                _currentHumidityBoostState = value;
            }
        }
        /// <summary>
        /// The pressure properties return descriptors built with UnitPascal, one for inlet and one
        /// for exhaust.
        /// </summary>
        public ParameterData CurrentPressureInlet
        {
            get
            {
                return _currentPressureInlet;
            }
            set
            {
                _currentPressureInlet = value;
            }
        }
        public ParameterData CurrentPressureExhaust
        {
            get
            {
                return _currentPressureExhaust;
            }
            set
            {
                _currentPressureExhaust = value;
            }
        }
        /// <summary>
        /// This is the last descriptor InitParameterData builds. Like every property here, setting
        /// it to null makes later gets return null for all callers.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get
            {
                return _currentEBusSyncGenErrorCount;
            }
            set
            {
                _currentEBusSyncGenErrorCount = value;
            }
        }
        #endregion

        #endregion
    }
}
