/*
 * Holds one shared list of the live values a service tool can read from one ventilation unit type
 * within one firmware range. Each value is a ParameterData built from a label key, a unit text, a
 * refresh interval and a bus address string, in that argument order. The object can only be
 * reached through Instance, which creates it on first use. The private constructor then runs
 * InitParameterData, which fills every entry through its property setter, so all entries exist
 * before Instance hands the object out. Callers then read the entries through the properties, and
 * the constants supply the firmware bounds and the shared interval and unit values used to build
 * them.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    /// <summary>
    /// Keeps one ParameterData per readable value, each in its own field with a matching property
    /// rather than in a collection, so callers reach a value by property name and not by index or
    /// address.
    /// </summary>
    public class Excellent180ParameterDataModel_01
    {
        #region class members
        /// <summary>
        /// The shared object that Instance returns. It stays null until the first read of Instance
        /// creates it, and it is never reset by anything in this class.
        /// </summary>
        private static Excellent180ParameterDataModel_01 instance;
        /// <summary>
        /// Lowest and, on the next line, highest firmware version numbers of the range this list is
        /// meant for. They are public constants that the class itself does not compare against any
        /// version.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10503;
        public const uint VALID_LAST_VERSION = 10603;
        /// <summary>
        /// Refresh intervals passed as the third ParameterData argument, where a larger number
        /// means a longer interval. Only the software version gets 60. Fan, flow, switch, heater
        /// and pressure readings get 2. Temperatures, humidity, frost, EWT and the sync error count
        /// get 5. Flow settings, the dipswitch value, the filter status and the boost state get 10.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        /// <summary>
        /// Unit texts passed as the second ParameterData argument. Entries for modes, states,
        /// positions and counts pass no visible unit, some through UnitEmpty and some through a
        /// literal.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";

        /// <summary>
        /// One field per readable value. Each is assigned exactly once by InitParameterData through
        /// the matching property, so every field is set once the constructor has returned. After
        /// that, only a caller using a public setter can replace one.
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
        #endregion class members

        #region constructor
        /// <summary>
        /// Private, so Instance is the only way to create the object. Calling InitParameterData
        /// here means no caller can ever see the object with its entries still unset.
        /// </summary>
        private Excellent180ParameterDataModel_01()
        {
            InitParameterData();
        }
        #endregion constructor

        #region public static
        /// <summary>
        /// On the first get, creates the object and stores it in instance. Every later get skips
        /// creation and returns that same object, so all parts of the tool share the same
        /// ParameterData entries. The check and the assignment run without any lock.
        /// </summary>
        public static Excellent180ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Excellent180ParameterDataModel_01();
                }
                return instance;
            }
        }
        #endregion public

        #region private
        /// <summary>
        /// Builds every entry in the order of the index comments, passing label key, unit, refresh
        /// interval and address string in that order. This order does not follow address order. For
        /// example, the fan mode entry is built first with address 40220101, while the software
        /// version, with address 40220100, is built thirteenth. Nothing depends on this order,
        /// since each result goes to its own property. Adding a value takes a field, a property and
        /// one more construction call here that reuses the interval and unit constants above.
        /// </summary>
        private void InitParameterData()
        {
            // 0 xxNCST_FAN_MODE                            14 xELECTRIC_HEATERoff = 0,manual = 1,CO2 = 2,RH = 3,Humi Boost = 4
            CurrentFanMode = new ParameterData(
                "parameterDescriptionFanMode",
                UnitEmpty,
                UpdateRateFast,
                "40220101");

            // 1 xxNCST_CAV_INLET_REQ                       14 Inlet CAV flow-rate request feedback
            CurrentSettingInletFlow = new ParameterData(
                "parameterDescriptionInletFlowSetting",
                UnitM3PH,
                UpdateRateSlow,
                "40220109");

            // 2 xxNCST_CAV_EXTRACT_REQ                     14 Exhaust CAV flow-rate request feedback
            CurrentSettingExhaustFlow = new ParameterData(
                "parameterDescriptionExhaustFlowSetting",
                UnitM3PH,
                UpdateRateSlow,
                "4022010A");

            // 3 xxNCST_AIR_INLET_FLOW                      14 Actual inlet flow
            CurrentInletFlow = new ParameterData(
                "parameterDescriptionActualInletFlow",
                UnitM3PH,
                UpdateRateFast,
                "4022010B");

            // 4 xxNCST_AIR_EXTRACT_FLOW                    14 Actual extract flow
            CurrentExhaustFlow = new ParameterData(
                "parameterDescriptionActualExhaustFlow",
                UnitM3PH,
                UpdateRateFast,
                "4022010C");

            // 5 xxNCST_ACT_INLET_FAN_SPEED                 14 Actual inlet fan speed
            CurrentInletFanSpeed = new ParameterData(
                "parameterDescriptionActualInletfanSpeed",
                UnitRPM,
                UpdateRateFast,
                "40220102");
            
            // 6 xxNCST_ACT_EXTRACT_FAN_SPEED               14 Actual extract fan speed
            CurrentExhaustFanSpeed = new ParameterData(
                "parameterDescriptionActualExhaustfanSpeed",
                UnitRPM,
                UpdateRateFast,
                "40220103");

            // 7 xxNCST_HEX_BYPASS_POS  (Perilex)           14 Temp indicator for Perilex
            CurrentPerilexPosition = new ParameterData(
                "parameterDescriptionPerilexPosition",
                "",
                UpdateRateFast,
                "40220105");

            // 8 xxNCST_EXT_SWITCH_CTRL                     14 External switch state
            CurrentSwitchPosition = new ParameterData(
                "parameterDescriptionSwitchPosition",
                "",
                UpdateRateFast,
                "40220106");

            // 9 xxNCST_EXT_CONT_1_CTRL                     14 Contact input 1 state
            CurrentContact1Position = new ParameterData(
                "parameterDescriptionContact1Position",
                "",
                UpdateRateFast,
                "4022011B");

            // 10 xxNCST_EXT_CONT_2_CTRL                    14 Contact input 2 state
            CurrentContact2Position = new ParameterData(
                "parameterDescriptionContact2Position",
                "",
                UpdateRateFast,
                "4022011C");

            // 11 xxNCST_NET_ADDR                           14 The unit's Systembus address (dipswiches)
            CurrentDipswitchValue = new ParameterData(
                "parameterDescriptionDipswitchValue",
                "",
                UpdateRateSlow,
                "40220104");

            // 12 xxNCST_APP_VERSION                        14 The application's version number
            CurrentSoftwareVersion = new ParameterData(
                "parameterDescriptionSoftwareVersion",
                UnitEmpty,
                UpdateRateStatic,
                "40220100");

            // 13 xxHEX_BYPASS_STATUS                       14 Bypass state
            CurrentBypassStatus = new ParameterData(
                "parameterDescriptionBypassStatus",
                "",
                UpdateRateFast,
                "4022010E");

            // 14 xxCTR_H1_STATUS                           14 Preheater state
            CurrentPreheaterStatus = new ParameterData(
                "parameterDescriptionPreheaterStatus",
                "",
                UpdateRateFast,
                "4022010F");

            // 15 xxCTR_H1_STEP                             14 Preheater power step
            CurrentPreheaterPower = new ParameterData(
                "parameterDescriptionPreheaterPower",
                UnitPercentage,
                UpdateRateFast,
                "40220110");

            // 16 xxCTR_H2_STATUS                           14 Post-heater state
            CurrentPostheaterStatus = new ParameterData(
                "parameterDescriptionPostheaterStatus",
                "",
                UpdateRateFast,
                "4022011D");
            
            // 17 xxCTR_H2_STEP                             14 Post-heater power step
            CurrentPostheaterPower = new ParameterData(
                "parameterDescriptionPostheaterPower",
                UnitPercentage,
                UpdateRateFast,
                "4022011E");

            // 18 xxCTR_EWT_STATUS                          14 EWT state
            CurrentEWTStatus = new ParameterData(
                "parameterDescriptionEWTStatus",
                "",
                UpdateRateMedium,
                "4022011F");

            // 19 xxCTR_FROST_STATUS                        14 Free cooling/Frost state
            CurrentFrostStatus = new ParameterData(
                "parameterDescriptionFrostStatus",
                "",
                UpdateRateMedium,
                "40220116");

            // 20 xxCTR_FAN_STATUS                          14 Fans state
            CurrentFanStatus = new ParameterData(
                "parameterDescriptionFanStatus",
                "",
                UpdateRateFast,
                "40220111");

            // 21 xxCTR_T2_TEMP                             14 Inside sensor temperature           
            CurrentInsideTemperature = new ParameterData(
                "parameterDescriptionInsideTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "40220107");

            // 22 xxCTR_T1_TEMP                             14 Outside sensor temperature
            CurrentOutsideTemperature = new ParameterData(
                "parameterDescriptionOutsideTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "40220108");

            // 23 xxCTR_T3_TEMP                             14 Optional sensor temperature
            CurrentOptionTemperature = new ParameterData(
                "parameterDescriptionOptionTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "4022011A");

            // 24 xxCTR_FILTER_NOTIF                        14 Filter status indicator
            CurrentFilterStatus = new ParameterData(
                "parameterDescriptionFilterNotification",
                UnitEmpty,
                UpdateRateSlow,
                "40220118");

            // 25 xxHC_RH_ACT                               14 Relative humidity
            CurrentRelativeHumidity = new ParameterData(
                "parameterDescriptionRelativeHumidity",
                UnitPercentage,
                UpdateRateMedium,
                "40220120");

            // 26 xxHC_PA_BOOSTING_ACTIVE                   14 Boost state
            CurrentHumidityBoostState = new ParameterData(
                "parameterDescriptionHumidityBoostState",
                UnitEmpty,
                UpdateRateSlow,
                "40220121");

            // 27 xxCTR_SUPPLY_AIR_SENSOR                   14 Actual supply air pressure
            CurrentPressureInlet = new ParameterData(
                "parameterDescriptionActualInletPressure",
                UnitPascal,
                UpdateRateFast,
                "40220114");

            // 28 xxCTR_EXTRACT_AIR_SENSOR                  14 Actula extract air pressure
            CurrentPressureExhaust = new ParameterData(
                "parameterDescriptionActualExhaustPressure",
                UnitPascal,
                UpdateRateFast,
                "40220115");
            
            // 29 SYNCGEN Error Count                       Number of sync errors on CAN-sync
            CurrentEBusSyncGenErrorCount = new ParameterData(
                "parameterDescriptionEBusSyncGenErrors",
                UnitEmpty,
                UpdateRateMedium,
                "40220164");
        }
        #endregion private

        #region public properties
        /// <summary>
        /// Each property is a plain get/set over its field and raises no change notification. A
        /// setter swaps the whole ParameterData object, so code that kept the earlier reference
        /// goes on reading the old entry.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get
            {
                return this._currentFanMode;
            }

            set
            {
                this._currentFanMode = value;
            }
        }
        /// <summary>
        /// This inlet setting and the exhaust setting after it are built with the slow interval of
        /// 10. The actual flows that follow use 2, so with these intervals the measured flow is
        /// refreshed five times for each refresh of its requested value.
        /// </summary>
        public ParameterData CurrentSettingInletFlow
        {
            get
            {
                return this._currentSettingInletFlow;
            }

            set
            {
                this._currentSettingInletFlow = value;
            }
        }
        public ParameterData CurrentSettingExhaustFlow
        {
            get
            {
                return this._currentSettingExhaustFlow;
            }

            set
            {
                this._currentSettingExhaustFlow = value;
            }
        }
        /// <summary>
        /// This actual inlet flow and the actual exhaust flow after it share the m3/h unit with the
        /// two setting entries. That lets a requested flow and its measured flow be shown in the
        /// same unit.
        /// </summary>
        public ParameterData CurrentInletFlow
        {
            get
            {
                return this._currentInletFlow;
            }

            set
            {
                this._currentInletFlow = value;
            }
        }
        public ParameterData CurrentExhaustFlow
        {
            get
            {
                return this._currentExhaustFlow;
            }

            set
            {
                this._currentExhaustFlow = value;
            }
        }
        /// <summary>
        /// This inlet fan speed and the exhaust fan speed after it both carry the rpm unit and the
        /// fast interval 2. Their addresses, 40220102 and 40220103, sit next to each other.
        /// </summary>
        public ParameterData CurrentInletFanSpeed
        {
            get
            {
                return this._currentInletFanSpeed;
            }

            set
            {
                this._currentInletFanSpeed = value;
            }
        }
        public ParameterData CurrentExhaustFanSpeed
        {
            get
            {
                return this._currentExhaustFanSpeed;
            }

            set
            {
                this._currentExhaustFanSpeed = value;
            }
        }
        /// <summary>
        /// This entry and the switch, contact and dipswitch entries after it are built with a
        /// literal empty unit text. All of them use interval 2 except the dipswitch value, which
        /// uses 10.
        /// </summary>
        public ParameterData CurrentPerilexPosition
        {
            get
            {
                return this._currentPerilexPosition;
            }

            set
            {
                this._currentPerilexPosition = value;
            }
        }
        public ParameterData CurrentSwitchPosition
        {
            get
            {
                return this._currentSwitchPosition;
            }

            set
            {
                this._currentSwitchPosition = value;
            }
        }
        /// <summary>
        /// Contact inputs 1 and 2 have adjacent addresses 4022011B and 4022011C, and both are read
        /// at the fast interval.
        /// </summary>
        public ParameterData CurrentContact1Position
        {
            get
            {
                return this._currentContact1Position;
            }

            set
            {
                this._currentContact1Position = value;
            }
        }
        public ParameterData CurrentContact2Position
        {
            get
            {
                return this._currentContact2Position;
            }

            set
            {
                this._currentContact2Position = value;
            }
        }
        public ParameterData CurrentDipswitchValue
        {
            get
            {
                return this._currentDipswitchValue;
            }

            set
            {
                this._currentDipswitchValue = value;
            }
        }
        /// <summary>
        /// The only entry built with the longest interval, 60, and with no unit text.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get
            {
                return this._currentSoftwareVersion;
            }

            set
            {
                this._currentSoftwareVersion = value;
            }
        }
        /// <summary>
        /// The bypass state is read at interval 2, the same as the heater entries that follow.
        /// </summary>
        public ParameterData CurrentBypassStatus
        {
            get
            {
                return this._currentBypassStatus;
            }

            set
            {
                this._currentBypassStatus = value;
            }
        }
        /// <summary>
        /// Each heater has a state entry followed by a power entry with the percentage unit. For
        /// example, the preheater state uses address 4022010F and its power step uses 40220110,
        /// while the post-heater pair uses 4022011D and 4022011E. All four are read at interval 2.
        /// </summary>
        public ParameterData CurrentPreheaterStatus
        {
            get
            {
                return this._currentPreheaterStatus;
            }

            set
            {
                this._currentPreheaterStatus = value;
            }
        }
        public ParameterData CurrentPreheaterPower
        {
            get
            {
                return this._currentPreheaterPower;
            }

            set
            {
                this._currentPreheaterPower = value;
            }
        }
        public ParameterData CurrentPostheaterStatus
        {
            get
            {
                return this._currentPostheaterStatus;
            }

            set
            {
                this._currentPostheaterStatus = value;
            }
        }
        public ParameterData CurrentPostheaterPower
        {
            get
            {
                return this._currentPostheaterPower;
            }

            set
            {
                this._currentPostheaterPower = value;
            }
        }
        /// <summary>
        /// This EWT state and the frost state after it are read at the medium interval 5, not at
        /// the fast interval used by the heater entries above them.
        /// </summary>
        public ParameterData CurrentEWTStatus
        {
            get
            {
                return this._currentEWTStatus;
            }

            set
            {
                this._currentEWTStatus = value;
            }
        }
        public ParameterData CurrentFrostStatus
        {
            get
            {
                return this._currentFrostStatus;
            }

            set
            {
                this._currentFrostStatus = value;
            }
        }
        /// <summary>
        /// The fans state is read at interval 2 with no unit, the same interval as the fan speeds
        /// and flows.
        /// </summary>
        public ParameterData CurrentFanStatus
        {
            get
            {
                return this._currentFanStatus;
            }

            set
            {
                this._currentFanStatus = value;
            }
        }
        /// <summary>
        /// This inside temperature, the outside temperature and the optional sensor temperature all
        /// carry the °C unit and interval 5. The optional sensor's address, 4022011A, is set apart
        /// from the other two, 40220107 and 40220108.
        /// </summary>
        public ParameterData CurrentInsideTemperature
        {
            get
            {
                return this._currentInsideTemperature;
            }

            set
            {
                this._currentInsideTemperature = value;
            }
        }
        public ParameterData CurrentOutsideTemperature
        {
            get
            {
                return this._currentOutsideTemperature;
            }

            set
            {
                this._currentOutsideTemperature = value;
            }
        }
        public ParameterData CurrentOptionTemperature
        {
            get
            {
                return this._currentOptionTemperature;
            }

            set
            {
                this._currentOptionTemperature = value;
            }
        }
        /// <summary>
        /// The filter status is built with UnitEmpty and the slow interval 10, which is longer than
        /// the intervals of the temperature entries around it.
        /// </summary>
        public ParameterData CurrentFilterStatus
        {
            get
            {
                return this._currentFilterStatus;
            }

            set
            {
                this._currentFilterStatus = value;
            }
        }
        /// <summary>
        /// Relative humidity carries the percentage unit and interval 5. Its address, 40220120, is
        /// next to the boost-state entry's 40220121.
        /// </summary>
        public ParameterData CurrentRelativeHumidity
        {
            get
            {
                return this._currentRelativeHumidity;
            }

            set
            {
                this._currentRelativeHumidity = value;
            }
        }
        /// <summary>
        /// The boost state is built with UnitEmpty and the slow interval 10.
        /// </summary>
        public ParameterData CurrentHumidityBoostState
        {
            get
            {
                return this._currentHumidityBoostState;
            }

            set
            {
                this._currentHumidityBoostState = value;
            }
        }
        /// <summary>
        /// This inlet pressure and the exhaust pressure after it both carry the Pascal unit and the
        /// fast interval 2. Their addresses are 40220114 and 40220115.
        /// </summary>
        public ParameterData CurrentPressureInlet
        {
            get
            {
                return this._currentPressureInlet;
            }

            set
            {
                this._currentPressureInlet = value;
            }
        }
        public ParameterData CurrentPressureExhaust
        {
            get
            {
                return this._currentPressureExhaust;
            }

            set
            {
                this._currentPressureExhaust = value;
            }
        }
        /// <summary>
        /// The last entry built in InitParameterData, with no unit and interval 5. Its address,
        /// 40220164, lies apart from all the others, which fall between 40220100 and 40220121.
        /// Leaving out this. here does not change what the property reads or writes.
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

        #endregion public properties
    }
}
