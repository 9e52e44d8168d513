/*
 * Holds one shared table of readable values for firmware versions 10401 to 10403. Each entry is a
 * AlvoRia.ParameterData built from a description key, a unit string, one of the
 * update-rate constants and an address string. The first read of Instance runs the private
 * constructor, which calls InitParameterData to fill every backing field. From then on every
 * property returns a non-null entry unless a caller sets one to null. Because only one object
 * exists, replacing an entry through a setter changes what every later reader of Instance gets.
 */
namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    /// <summary>
    /// Singleton.
    /// </summary>
    public class Excellent400ParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance. It stays null until the first get, then holds the one table,
        /// and nothing in this class resets it.
        /// </summary>
        private static Excellent400ParameterDataModel_01 instance;
        // first encountered
        public const uint VALID_FIRST_VERSION = 10401;
        // last encountered
        public const uint VALID_LAST_VERSION = 10403;

        /// <summary>
        /// Refresh intervals passed as the third ParameterData argument. A larger number means a
        /// longer gap between reads, so with these values a Fast entry (2) is read 30 times for
        /// each read of a Static one (60 / 2).
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        /// <summary>
        /// Slow (10) is five times the Fast interval, and Medium (5) sits halfway between them.
        /// </summary>
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        /// <summary>
        /// The smallest interval in the set; no entry in InitParameterData is given it.
        /// </summary>
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument. UnitEmpty goes to the mode,
        /// position, status, switch and counter entries, which show no unit.
        /// </summary>
        public const string UnitEmpty = "";
        /// <summary>
        /// Given to the two flow settings and the two measured flows.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// The verbatim @ prefix changes nothing here because the literal holds no backslash; the
        /// text is the degree sign followed by C.
        /// </summary>
        public const string UnitDegreesCelsius = @"°C";
        public const string UnitPercentage = "%";
        /// <summary>
        /// Given only to the inlet and exhaust pressure entries.
        /// </summary>
        public const string UnitPascal = "Pa";

        /// <summary>
        /// Private, so Instance is the only way to get an object of this class and the table stays
        /// single.
        /// </summary>
        private Excellent400ParameterDataModel_01()
        {
            // Runs before Instance hands the new object out, so no caller ever gets a table whose
            // entries are still null.
            InitParameterData();
        }

        /// <summary>
        /// Lazily creates the table on the first get and returns that same object on every later
        /// get.
        /// </summary>
        public static Excellent400ParameterDataModel_01 Instance
        {
            get
            {
                // True only on the first access. This check is what limits construction, and so
                // InitParameterData, to one run.
                if (instance == null)
                {
                    instance = new Excellent400ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Fills every backing field with a new ParameterData. The arguments go in the order
        /// description key, unit, update rate, address. Key, unit and address are all strings, so
        /// swapping two of them still compiles and shows up only at run time. No two entries share
        /// an address string. Because this method is private and called only from the constructor,
        /// it runs once; running it again would replace every entry and drop anything set through
        /// the setters.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode gets the Fast interval (2), the shortest one any entry in this table uses.
            _currentFanMode = new AlvoRia.ParameterData(
                "parameterDescriptionFanMode",
                UnitEmpty,
                UpdateRateFast,
                "40220101");

            // The two flow settings use the Slow interval (10), five times longer than the Fast
            // interval of the two measured flows below.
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

            // Measured inlet flow, in m3/h and on the Fast interval like its exhaust counterpart.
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

            // Both fan speeds are in rpm and use the Fast interval.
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

            // The Perilex, switch and two contact position entries all have no unit and use the
            // Fast interval.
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

            // The DIP switch value uses the Slow interval rather than Fast.
            _currentDipswitchValue = new AlvoRia.ParameterData(
                "parameterDescriptionDipswitchValue",
                UnitEmpty,
                UpdateRateSlow,
                "40220104");

            // The only entry on the Static interval (60), the longest in the table.
            _currentSoftwareVersion = new AlvoRia.ParameterData(
                "parameterDescriptionSoftwareVersion",
                UnitEmpty,
                UpdateRateStatic,
                "40220100");

            // The bypass status and bypass current entries both have no unit and use the Fast
            // interval.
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

            // Each heater has a status entry with no unit and a power entry in percent; all four
            // use the Fast interval.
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

            // The EWT and frost status entries use the Medium interval (5) rather than Fast.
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

            // Fan status uses the Fast interval, like fan mode at the top of this method.
            _currentFanStatus = new AlvoRia.ParameterData(
                "parameterDescriptionFanStatus",
                UnitEmpty,
                UpdateRateFast,
                "40220111");

            // The inside, outside and option temperatures are all in degrees Celsius and use the
            // Medium interval.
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

            // The field is named FilterStatus, but the key stored in the entry is
            // parameterDescriptionFilterNotification; the key is what the entry carries.
            _currentFilterStatus = new AlvoRia.ParameterData(
                "parameterDescriptionFilterNotification",
                UnitEmpty,
                UpdateRateSlow,
                "40220118");

            // The inlet and exhaust pressures are in Pa and use the Fast interval.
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

            // Error counter with no unit, on the Medium interval. It is the last assignment, so a
            // new entry goes after it together with a new field and a new property.
            _currentEBusSyncGenErrorCount = new AlvoRia.ParameterData(
                "parameterDescriptionEBusSyncGenErrors",
                UnitEmpty,
                UpdateRateMedium,
                "40220164");
        }

        /// <summary>
        /// Returns the shared fan mode entry. Every setter in this class replaces the object for
        /// all users of Instance, and a setter given null makes later gets return null.
        /// </summary>
        public AlvoRia.ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        /// <summary>
        /// The setting and measured flow properties below expose separate objects, so changing one
        /// leaves the others as they are.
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
        /// The position properties follow the same get/set pattern, with no checks on the value
        /// assigned.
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
        /// The four heater properties work the same way: each returns its own entry from
        /// InitParameterData until a setter replaces it.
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
        /// The three temperature properties return the Celsius entries built on the Medium
        /// interval.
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
        /// through its matching property setter.
        /// </summary>
        private AlvoRia.ParameterData _currentFanMode;

        /// <summary>
        /// Fields are grouped to match the property order: settings, measured flows and speeds,
        /// positions, then DIP switch and version.
        /// </summary>
        private AlvoRia.ParameterData _currentSettingInletFlow;
        private AlvoRia.ParameterData _currentSettingExhaustFlow;

        private AlvoRia.ParameterData _currentInletFlow;
        private AlvoRia.ParameterData _currentExhaustFlow;
        private AlvoRia.ParameterData _currentInletFanSpeed;
        private AlvoRia.ParameterData _currentExhaustFanSpeed;

        private AlvoRia.ParameterData _currentPerilexPosition;
        private AlvoRia.ParameterData _currentSwitchPosition;
        private AlvoRia.ParameterData _currentContact1Position;
        private AlvoRia.ParameterData _currentContact2Position;

        private AlvoRia.ParameterData _currentDipswitchValue;
        private AlvoRia.ParameterData _currentSoftwareVersion;

        /// <summary>
        /// The status, heater, temperature, filter, pressure and counter fields, in the same order
        /// as their properties.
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
        private AlvoRia.ParameterData _currentPressureInlet;
        private AlvoRia.ParameterData _currentPressureExhaust;
        /// <summary>
        /// An added entry needs a field here, an assignment in InitParameterData and a property
        /// pair; a field without the assignment stays null.
        /// </summary>
        private AlvoRia.ParameterData _currentEBusSyncGenErrorCount;
    }
}
