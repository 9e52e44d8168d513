/*
 * Builds, on first request, one shared set of ParameterData objects for the unit's readable
 * values. Each object gets a description key string, a unit constant, one of five update-rate
 * constants and its own code string. The private constructor runs InitParameterData, so every
 * field is filled before Instance hands the object out. Every later Instance call returns that
 * same object. Callers read or replace single entries through the matching Current properties: a
 * replacement is seen by anyone who asks the singleton afterwards, while references taken earlier
 * still point at the old object.
 */
using VelraLia.AlvoRia;
using VelraLia.TorreZo;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300
{
    public class CWLTower300ParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first Instance read and nothing in
        /// this class resets it afterwards.
        /// </summary>
        private static CWLTower300ParameterDataModel_01 instance;
        /// <summary>
        /// The first and last bounds hold the same value, so the range they describe is exactly one
        /// version wide.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10603;
        public const uint VALID_LAST_VERSION = 10603;
        /// <summary>
        /// Five rate levels, falling from 60 for Static to 1 for VeryFast; each parameter takes one
        /// of them as its third constructor argument. Only the software version uses Static, while
        /// changing readings such as flows, fan speeds, pressures and heater power use Fast.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument; the mode, position, switch,
        /// status, version and counter parameters all receive UnitEmpty.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";

        // Parameters
        private ParameterData _currentFanMode;
		/// <summary>
		/// The two flow settings are polled at UpdateRateSlow, while the measured flows on the next
		/// lines use UpdateRateFast, so a setting and its actual flow are separate objects with
		/// different rates.
		/// </summary>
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
        /// Each parameter field has exactly one assignment in InitParameterData and one property
        /// below, so adding a parameter means touching all three places.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// Private, so Instance is the only way to get an object; running InitParameterData here
        /// means no property returns null unless a caller has set it to null.
        /// </summary>
        private CWLTower300ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Get Instance of CWLTower300ParameterDataModel_01
        /// </summary>
        public static CWLTower300ParameterDataModel_01 Instance
        {
            get
            {
                // First read builds the object and fills every field; every later read skips this
                // branch and returns the same reference.
                if (instance == null)
                {
                    instance = new CWLTower300ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Runs only from the constructor, once per object, and fills each field with a new
        /// ParameterData whose arguments are a description key, unit, update rate and code string,
        /// in that order. Each assignment stands alone, so the order of the lines, which does not
        /// follow the code strings, has no effect.
        /// </summary>
        private void InitParameterData()
        {
            // Every code string passed in this method is different, so no two parameters share
            // one.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The software version is the only parameter on UpdateRateStatic, the largest rate
            // value.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // Bypass current is polled at the same Fast rate as the bypass status on the line
            // above.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            // The three temperatures share UnitDegreesCelsius and UpdateRateMedium.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
            // Both pressures use UnitPascal and UpdateRateFast, matching the measured flows and
            // fan speeds.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // The bus sync error counter has no unit and polls at UpdateRateMedium, like the
            // temperatures and humidity.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
        }

        // Properties
        public ParameterData CurrentFanMode
        {
            get => _currentFanMode;
            set => _currentFanMode = value;
        }

		/// <summary>
		/// Each property hands back its field unchanged; the setter stores any value, null
		/// included, without checks, and code that cached the previous object keeps reading that
		/// one.
		/// </summary>
		public ParameterData CurrentSettingInletFlow
		{
			get => _currentSettingInletFlow;
			set => _currentSettingInletFlow = value;
		}

		public ParameterData CurrentSettingExhaustFlow
		{
			get => _currentSettingExhaustFlow;
			set => _currentSettingExhaustFlow = value;
		}

        /// <summary>
        /// Measured inlet flow, created with UnitM3PH and UpdateRateFast, unlike the Slow setting
        /// above.
        /// </summary>
        public ParameterData CurrentInletFlow
        {
            get => _currentInletFlow;
            set => _currentInletFlow = value;
        }

        public ParameterData CurrentExhaustFlow
        {
            get => _currentExhaustFlow;
            set => _currentExhaustFlow = value;
        }

        /// <summary>
        /// Fan speed properties return the objects built with UnitRPM; both are polled at
        /// UpdateRateFast.
        /// </summary>
        public ParameterData CurrentInletFanSpeed
        {
            get => _currentInletFanSpeed;
            set => _currentInletFanSpeed = value;
        }

        public ParameterData CurrentExhaustFanSpeed
        {
            get => _currentExhaustFanSpeed;
            set => _currentExhaustFanSpeed = value;
        }

        /// <summary>
        /// Switch and contact positions carry UnitEmpty and UpdateRateFast.
        /// </summary>
        public ParameterData CurrentSwitchPosition
        {
            get => _currentSwitchPosition;
            set => _currentSwitchPosition = value;
        }

        public ParameterData CurrentContact1Position
        {
            get => _currentContact1Position;
            set => _currentContact1Position = value;
        }

        public ParameterData CurrentContact2Position
        {
            get => _currentContact2Position;
            set => _currentContact2Position = value;
        }

        /// <summary>
        /// Dipswitch value is polled at UpdateRateSlow, slower than the switch and contact
        /// positions above it.
        /// </summary>
        public ParameterData CurrentDipswitchValue
        {
            get => _currentDipswitchValue;
            set => _currentDipswitchValue = value;
        }

        /// <summary>
        /// Replacing this object affects the only parameter built with UpdateRateStatic.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get => _currentSoftwareVersion;
            set => _currentSoftwareVersion = value;
        }
        /// <summary>
        /// From here on the properties follow the same plain get and set pattern. The class raises
        /// no change notification, so a WPF binding to one of them is not told when its object is
        /// swapped.
        /// </summary>
        public ParameterData CurrentBypassStatus
        {
            get => _currentBypassStatus;
            set => _currentBypassStatus = value;
        }
        public ParameterData CurrentBypassCurrent
        {
            get => _currentBypassCurrent;
            set => _currentBypassCurrent = value;
        }
        /// <summary>
        /// Heater status and heater power are separate objects, the power ones built with
        /// UnitPercentage; both pairs use UpdateRateFast.
        /// </summary>
        public ParameterData CurrentPreheaterStatus
        {
            get => _currentPreheaterStatus;
            set => _currentPreheaterStatus = value;
        }
        public ParameterData CurrentPreheaterPower
        {
            get => _currentPreheaterPower;
            set => _currentPreheaterPower = value;
        }
        public ParameterData CurrentPostheaterStatus
        {
            get => _currentPostheaterStatus;
            set => _currentPostheaterStatus = value;
        }
        public ParameterData CurrentPostheaterPower
        {
            get => _currentPostheaterPower;
            set => _currentPostheaterPower = value;
        }
        /// <summary>
        /// EWT and frost status are the two status values polled at UpdateRateMedium rather than
        /// Fast.
        /// </summary>
        public ParameterData CurrentEWTStatus
        {
            get => _currentEWTStatus;
            set => _currentEWTStatus = value;
        }
        public ParameterData CurrentFrostStatus
        {
            get => _currentFrostStatus;
            set => _currentFrostStatus = value;
        }
        public ParameterData CurrentFanStatus
        {
            get => _currentFanStatus;
            set => _currentFanStatus = value;
        }
        /// <summary>
        /// The three temperature properties return objects with UnitDegreesCelsius and
        /// UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentInsideTemperature
        {
            get => _currentInsideTemperature;
            set => _currentInsideTemperature = value;
        }
        public ParameterData CurrentOutsideTemperature
        {
            get => _currentOutsideTemperature;
            set => _currentOutsideTemperature = value;
        }
        public ParameterData CurrentOptionTemperature
        {
            get => _currentOptionTemperature;
            set => _currentOptionTemperature = value;
        }
        /// <summary>
        /// Filter status was built with UpdateRateSlow and the description key
        /// parameterDescriptionFilterNotification.
        /// </summary>
        public ParameterData CurrentFilterStatus
        {
            get => _currentFilterStatus;
            set => _currentFilterStatus = value;
        }
        /// <summary>
        /// Relative humidity uses UnitPercentage and UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentRelativeHumidity
        {
            get => _currentRelativeHumidity;
            set => _currentRelativeHumidity = value;
        }
        public ParameterData CurrentHumidityBoostState
        {
            get => _currentHumidityBoostState;
            set => _currentHumidityBoostState = value;
        }
        /// <summary>
        /// Inlet and exhaust pressure properties return the two UnitPascal objects polled at
        /// UpdateRateFast.
        /// </summary>
        public ParameterData CurrentPressureInlet
        {
            get => _currentPressureInlet;
            set => _currentPressureInlet = value;
        }
        public ParameterData CurrentPressureExhaust
        {
            get => _currentPressureExhaust;
            set => _currentPressureExhaust = value;
        }
        /// <summary>
        /// Error counter object created last in InitParameterData, with UnitEmpty and
        /// UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get => _currentEBusSyncGenErrorCount;
            set => _currentEBusSyncGenErrorCount = value;
        }
    }
}
