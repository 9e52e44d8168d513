/*
 * Holds one shared table of readable values for firmware versions 10502 to 10603. It has the same
 * layout as Excellent400ParameterDataModel_01 plus relative humidity and humidity boost entries.
 * Each entry is a AlvoRia.ParameterData built from a description key, a unit string, an
 * update-rate constant and an address string. The first read of Instance runs the private
 * constructor, which calls InitParameterData so that every backing field is filled before any
 * property is read. Setters replace entries in the single shared object, so a change is seen by
 * every later reader of Instance.
 */
namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    /// <summary>
    /// Singleton.
    /// </summary>
    public class Excellent400ParameterDataModel_02
    {
        /// <summary>
        /// Backing field for Instance. It is null until the first get and then keeps the one table,
        /// since nothing in this class clears it.
        /// </summary>
        private static Excellent400ParameterDataModel_02 instance;
        // first encountered
        public const uint VALID_FIRST_VERSION = 10502;
        // last encountered
        public const uint VALID_LAST_VERSION = 10603;

        /// <summary>
        /// Refresh intervals passed as the third ParameterData argument. A larger number means a
        /// longer gap, so one Static read (60) spans 30 Fast reads (2) and 6 Slow reads (10).
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        /// <summary>
        /// The smallest interval declared here; no entry in InitParameterData is given it.
        /// </summary>
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument. Being const, they and the
        /// rates are compiled into any caller that reads them, so changing a value needs those
        /// callers rebuilt.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// The verbatim @ prefix has no effect because the literal contains no backslash.
        /// </summary>
        public const string UnitDegreesCelsius = @"°C";
        /// <summary>
        /// Given to the two heater power entries and to relative humidity.
        /// </summary>
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";

        /// <summary>
        /// Private, so the only way to get an object is through Instance.
        /// </summary>
        private Excellent400ParameterDataModel_02()
        {
            // Fills every entry before Instance returns, so the first caller never gets null
            // properties.
            InitParameterData();
        }

        /// <summary>
        /// Lazily creates the table on the first get and returns the same object on every later
        /// get.
        /// </summary>
        public static Excellent400ParameterDataModel_02 Instance
        {
            get
            {
                // True only before the first access; this check keeps construction, and with it
                // InitParameterData, to a single run.
                if (instance == null)
                {
                    instance = new Excellent400ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Fills every backing field with a new ParameterData in the argument order description
        /// key, unit, update rate, address. Three of the four arguments are strings, so a swapped
        /// key, unit or address still compiles and shows up only at run time. No two entries share
        /// an address string. Being private and called only from the constructor, it runs once; a
        /// second run would overwrite every entry and drop values set through the setters.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode uses the Fast interval (2), the shortest used in this table.
            _currentFanMode = new AlvoRia.ParameterData(
                "parameterDescriptionFanMode",
                UnitEmpty,
                UpdateRateFast,
                "40220101");

            // The flow settings use the Slow interval (10), five times longer than the Fast
            // interval of the measured flows below.
            _currentSettingInletFlow = new AlvoRia.ParameterData(
                "parameterDescriptionInletFlowSetting",
                UnitM3PH,
                UpdateRateSlow,
                "40220109");

            _currentSettingExhaustFlow = new AlvoRia.ParameterData(
                "parameterDescriptionExhaustFlowSetting",
                UnitM3PH,
                UpdateRateSlow,
                "4022010A");

            // Measured flows are in m3/h on the Fast interval.
            _currentInletFlow = new AlvoRia.ParameterData(
                "parameterDescriptionActualInletFlow",
                UnitM3PH,
                UpdateRateFast,
                "4022010B");

            _currentExhaustFlow = new AlvoRia.ParameterData(
                "parameterDescriptionActualExhaustFlow",
                UnitM3PH,
                UpdateRateFast,
                "4022010C");

            // Both fan speed entries are in rpm on the Fast interval.
            _currentInletFanSpeed = new AlvoRia.ParameterData(
                "parameterDescriptionActualInletfanSpeed",
                UnitRPM,
                UpdateRateFast,
                "40220102");

            _currentExhaustFanSpeed = new AlvoRia.ParameterData(
                "parameterDescriptionActualExhaustfanSpeed",
                UnitRPM,
                UpdateRateFast,
                "40220103");

            // The Perilex, switch and contact position entries have no unit and use the Fast
            // interval.
            _currentPerilexPosition = new AlvoRia.ParameterData(
                "parameterDescriptionPerilexPosition",
                UnitEmpty,
                UpdateRateFast,
                "40220105");

            _currentSwitchPosition = new AlvoRia.ParameterData(
                "parameterDescriptionSwitchPosition",
                UnitEmpty,
                UpdateRateFast,
                "40220106");

            _currentContact1Position = new AlvoRia.ParameterData(
                "parameterDescriptionContact1Position",
                UnitEmpty,
                UpdateRateFast,
                "4022011B");

            _currentContact2Position = new AlvoRia.ParameterData(
                "parameterDescriptionContact2Position",
                UnitEmpty,
                UpdateRateFast,
                "4022011C");

            // The DIP switch value uses the Slow interval.
            _currentDipswitchValue = new AlvoRia.ParameterData(
                "parameterDescriptionDipswitchValue",
                UnitEmpty,
                UpdateRateSlow,
                "40220104");

            // The only entry on the Static interval (60), the longest gap in this table.
            _currentSoftwareVersion = new AlvoRia.ParameterData(
                "parameterDescriptionSoftwareVersion",
                UnitEmpty,
                UpdateRateStatic,
                "40220100");

            // Both bypass entries have no unit and use the Fast interval.
            _currentBypassStatus = new AlvoRia.ParameterData(
                "parameterDescriptionBypassStatus",
                UnitEmpty,
                UpdateRateFast,
                "4022010E");

            _currentBypassCurrent = new AlvoRia.ParameterData(
                "parameterDescriptionBypassCurrent",
                UnitEmpty,
                UpdateRateFast,
                "4022010D");

            // Each heater has a status entry with no unit and a power entry in percent, all on the
            // Fast interval.
            _currentPreheaterStatus = new AlvoRia.ParameterData(
                "parameterDescriptionPreheaterStatus",
                UnitEmpty,
                UpdateRateFast,
                "4022010F");

            _currentPreheaterPower = new AlvoRia.ParameterData(
                "parameterDescriptionPreheaterPower",
                UnitPercentage,
                UpdateRateFast,
                "40220110");

            _currentPostheaterStatus = new AlvoRia.ParameterData(
                "parameterDescriptionPostheaterStatus",
                UnitEmpty,
                UpdateRateFast,
                "4022011D");

            _currentPostheaterPower = new AlvoRia.ParameterData(
                "parameterDescriptionPostheaterPower",
                UnitPercentage,
                UpdateRateFast,
                "4022011E");

            // The EWT and frost status entries use the Medium interval (5).
            _currentEWTStatus = new AlvoRia.ParameterData(
                "parameterDescriptionEWTStatus",
                UnitEmpty,
                UpdateRateMedium,
                "4022011F");

            _currentFrostStatus = new AlvoRia.ParameterData(
                "parameterDescriptionFrostStatus",
                UnitEmpty,
                UpdateRateMedium,
                "40220116");

            // Fan status uses the Fast interval, matching fan mode.
            _currentFanStatus = new AlvoRia.ParameterData(
                "parameterDescriptionFanStatus",
                UnitEmpty,
                UpdateRateFast,
                "40220111");

            // The inside, outside and option temperatures are in degrees Celsius on the Medium
            // interval.
            _currentInsideTemperature = new AlvoRia.ParameterData(
                "parameterDescriptionInsideTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "40220107");

            _currentOutsideTemperature = new AlvoRia.ParameterData(
                "parameterDescriptionOutsideTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "40220108");

            _currentOptionTemperature = new AlvoRia.ParameterData(
                "parameterDescriptionOptionTemperature",
                UnitDegreesCelsius,
                UpdateRateMedium,
                "4022011A");

            // The key reads FilterNotification while the field and property are named
            // FilterStatus; the entry carries the key.
            _currentFilterStatus = new AlvoRia.ParameterData(
                "parameterDescriptionFilterNotification",
                UnitEmpty,
                UpdateRateSlow,
                "40220118");

            // Relative humidity in percent, on the Medium interval. This entry and the next are
            // the only ones without a counterpart in Excellent400ParameterDataModel_01; every
            // other entry uses the same key, unit, interval and address as there.
            _currentRelativeHumidity = new AlvoRia.ParameterData(
                "parameterDescriptionRelativeHumidity",
                UnitPercentage,
                UpdateRateMedium,
                "40220120");

            // The humidity boost state entry uses the Slow interval (10).
            _currentHumidityBoostState = new AlvoRia.ParameterData(
                "parameterDescriptionHumidityBoostState",
                UnitEmpty,
                UpdateRateSlow,
                "40220121");

            // The inlet and exhaust pressures are in Pa on the Fast interval.
            _currentPressureInlet = new AlvoRia.ParameterData(
               "parameterDescriptionActualInletPressure",
               UnitPascal,
               UpdateRateFast,
                "40220114");

            _currentPressureExhaust = new AlvoRia.ParameterData(
                "parameterDescriptionActualExhaustPressure",
                UnitPascal,
                UpdateRateFast,
                "40220115");

            // Error counter with no unit on the Medium interval; it is the last assignment in this
            // method.
            _currentEBusSyncGenErrorCount = new AlvoRia.ParameterData(
                "parameterDescriptionEBusSyncGenErrors",
                UnitEmpty,
                UpdateRateMedium,
                "40220164");
        }

        /// <summary>
        /// Returns the shared fan mode entry. Every setter in this class replaces the object for
        /// all users of Instance, and assigning null makes later gets return null.
        /// </summary>
        public AlvoRia.ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        /// <summary>
        /// Setting and measured flow properties each expose their own object, so replacing one
        /// leaves the others unchanged.
        /// </summary>
        public AlvoRia.ParameterData CurrentSettingInletFlow
        {
            get { return _currentSettingInletFlow; }
            set { _currentSettingInletFlow = value; }
        }

        public AlvoRia.ParameterData CurrentSettingExhaustFlow
        {
            get { return _currentSettingExhaustFlow; }
            set { _currentSettingExhaustFlow = value; }
        }

        public AlvoRia.ParameterData CurrentInletFlow
        {
            get { return _currentInletFlow; }
            set { _currentInletFlow = value; }
        }

        public AlvoRia.ParameterData CurrentExhaustFlow
        {
            get { return _currentExhaustFlow; }
            set { _currentExhaustFlow = value; }
        }

        public AlvoRia.ParameterData CurrentInletFanSpeed
        {
            get { return _currentInletFanSpeed; }
            set { _currentInletFanSpeed = value; }
        }

        public AlvoRia.ParameterData CurrentExhaustFanSpeed
        {
            get { return _currentExhaustFanSpeed; }
            set { _currentExhaustFanSpeed = value; }
        }


        /// <summary>
        /// The position properties use the same unchecked get/set pattern.
        /// </summary>
        public AlvoRia.ParameterData CurrentPerilexPosition
        {
            get { return _currentPerilexPosition; }
            set { _currentPerilexPosition = value; }
        }

        public AlvoRia.ParameterData CurrentSwitchPosition
        {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        public AlvoRia.ParameterData CurrentContact1Position
        {
            get { return _currentContact1Position; }
            set { _currentContact1Position = value; }
        }

        public AlvoRia.ParameterData CurrentContact2Position
        {
            get { return _currentContact2Position; }
            set { _currentContact2Position = value; }
        }

        public AlvoRia.ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        /// <summary>
        /// Returns the Static-interval version entry; a replacement set here is not checked against
        /// VALID_FIRST_VERSION or VALID_LAST_VERSION.
        /// </summary>
        public AlvoRia.ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        public AlvoRia.ParameterData CurrentBypassStatus
        {
            get { return _currentBypassStatus; }
            set { _currentBypassStatus = value; }
        }

        public AlvoRia.ParameterData CurrentBypassCurrent
        {
            get { return _currentBypassCurrent; }
            set { _currentBypassCurrent = value; }
        }

        /// <summary>
        /// The heater properties each return their own entry from InitParameterData until a setter
        /// replaces it.
        /// </summary>
        public AlvoRia.ParameterData CurrentPreheaterStatus
        {
            get { return _currentPreheaterStatus; }
            set { _currentPreheaterStatus = value; }
        }

        public AlvoRia.ParameterData CurrentPreheaterPower
        {
            get { return _currentPreheaterPower; }
            set { _currentPreheaterPower = value; }
        }

        public AlvoRia.ParameterData CurrentPostheaterStatus
        {
            get { return _currentPostheaterStatus; }
            set { _currentPostheaterStatus = value; }
        }

        public AlvoRia.ParameterData CurrentPostheaterPower
        {
            get { return _currentPostheaterPower; }
            set { _currentPostheaterPower = value; }
        }

        public AlvoRia.ParameterData CurrentEWTStatus
        {
            get { return _currentEWTStatus; }
            set { _currentEWTStatus = value; }
        }

        public AlvoRia.ParameterData CurrentFrostStatus
        {
            get { return _currentFrostStatus; }
            set { _currentFrostStatus = value; }
        }

        public AlvoRia.ParameterData CurrentFanStatus
        {
            get { return _currentFanStatus; }
            set { _currentFanStatus = value; }
        }

        /// <summary>
        /// The temperature properties return the Celsius entries built on the Medium interval.
        /// </summary>
        public AlvoRia.ParameterData CurrentInsideTemperature
        {
            get { return _currentInsideTemperature; }
            set { _currentInsideTemperature = value; }
        }

        public AlvoRia.ParameterData CurrentOutsideTemperature
        {
            get { return _currentOutsideTemperature; }
            set { _currentOutsideTemperature = value; }
        }

        public AlvoRia.ParameterData CurrentOptionTemperature
        {
            get { return _currentOptionTemperature; }
            set { _currentOptionTemperature = value; }
        }

        /// <summary>
        /// Exposes the entry built with the FilterNotification key under the FilterStatus name.
        /// </summary>
        public AlvoRia.ParameterData CurrentFilterStatus
        {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }

        /// <summary>
        /// Returns the humidity entry, which is filled in InitParameterData like the rest, so it is
        /// non-null after the first access of Instance.
        /// </summary>
        public AlvoRia.ParameterData CurrentRelativeHumidity
        {
            get { return _currentRelativeHumidity; }
            set { _currentRelativeHumidity = value; }
        }

        /// <summary>
        /// Returns the humidity boost entry built with the Slow interval.
        /// </summary>
        public AlvoRia.ParameterData CurrentHumidityBoostState
        {
            get { return _currentHumidityBoostState; }
            set { _currentHumidityBoostState = value; }
        }

        public AlvoRia.ParameterData CurrentPressureInlet
        {
            get { return _currentPressureInlet; }
            set { _currentPressureInlet = value; }
        }

        public AlvoRia.ParameterData CurrentPressureExhaust
        {
            get { return _currentPressureExhaust; }
            set { _currentPressureExhaust = value; }
        }

        /// <summary>
        /// The last property pair; its field is the last one InitParameterData fills.
        /// </summary>
        public AlvoRia.ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        /// <summary>
        /// Backing fields. Each is assigned once in InitParameterData and after that changes only
        /// through its matching setter.
        /// </summary>
        private AlvoRia.ParameterData _currentFanMode;

        private AlvoRia.ParameterData _currentSettingInletFlow;
        private AlvoRia.ParameterData _currentSettingExhaustFlow;

        private AlvoRia.ParameterData _currentInletFlow;
        private AlvoRia.ParameterData _currentExhaustFlow;
        private AlvoRia.ParameterData _currentInletFanSpeed;
        private AlvoRia.ParameterData _currentExhaustFanSpeed;

        /// <summary>
        /// The position, DIP switch and version fields, in the same order as their properties.
        /// </summary>
        private AlvoRia.ParameterData _currentPerilexPosition;
        private AlvoRia.ParameterData _currentSwitchPosition;
        private AlvoRia.ParameterData _currentContact1Position;
        private AlvoRia.ParameterData _currentContact2Position;

        private AlvoRia.ParameterData _currentDipswitchValue;
        private AlvoRia.ParameterData _currentSoftwareVersion;

        /// <summary>
        /// The status, heater, temperature and filter fields follow the property order.
        /// </summary>
        private AlvoRia.ParameterData _currentBypassStatus;
        private AlvoRia.ParameterData _currentBypassCurrent;
        private AlvoRia.ParameterData _currentPreheaterStatus;
        private AlvoRia.ParameterData _currentPreheaterPower;
        private AlvoRia.ParameterData _currentPostheaterStatus;
        private AlvoRia.ParameterData _currentPostheaterPower;
        private AlvoRia.ParameterData _currentEWTStatus;
        private AlvoRia.ParameterData _currentFrostStatus;
        private AlvoRia.ParameterData _currentFanStatus;
        private AlvoRia.ParameterData _currentInsideTemperature;
        private AlvoRia.ParameterData _currentOutsideTemperature;
        private AlvoRia.ParameterData _currentOptionTemperature;
        private AlvoRia.ParameterData _currentFilterStatus;
        /// <summary>
        /// The two humidity fields sit between filter and pressure, matching where
        /// InitParameterData assigns them.
        /// </summary>
        private AlvoRia.ParameterData _currentRelativeHumidity;
        private AlvoRia.ParameterData _currentHumidityBoostState;
        private AlvoRia.ParameterData _currentPressureInlet;
        private AlvoRia.ParameterData _currentPressureExhaust;
        /// <summary>
        /// An added entry needs a field here, an assignment in InitParameterData and a property
        /// pair; a field without the assignment stays null.
        /// </summary>
        private AlvoRia.ParameterData _currentEBusSyncGenErrorCount;
    }
}
