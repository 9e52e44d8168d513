/*
 * Builds one fixed catalogue of ParameterData entries for the CWL F250 unit and shares it through
 * a single Instance. The first read of Instance runs the private constructor, which calls
 * InitParameterData to fill every backing field, so no entry exists before that first read. Each
 * entry is built from four parts: a label key, one of the unit constants, one of the update-rate
 * constants and an address string. Callers then read or replace single entries through the paired
 * properties. Every holder of Instance sees the same objects, and sees any replacement made
 * through a setter.
 */
namespace VelraLia.DalveTro.Model.Devices.CWLF250
{
    using VelraLia.AlvoRia;

    /// <summary>
    /// This class contains all parameter data for the CWL F250.
    /// </summary>
    public class CWLF250ParameterDataModel_01
    {
        /// <summary>
        /// Lazily created object behind Instance. It stays null until the first get, and nothing in
        /// this class sets it back to null, so the constructor, and with it InitParameterData, runs
        /// at most once through Instance.
        /// </summary>
        private static CWLF250ParameterDataModel_01 instance;

        // The release version numbers of this device software for which this tool is compatible
        public const uint VALID_FIRST_VERSION = 10809;
        /// <summary>
        /// Both bounds are const, so their values are copied into every assembly that reads them at
        /// compile time. Changing them means rebuilding those callers as well, not only this one.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        // Update rates
        public const ushort UpdateRateStatic = 60;
        /// <summary>
        /// The values fall from Static (60) to VeryFast (1) in the same order as the names, so a
        /// larger value marks a reading that is refreshed less often. InitParameterData gives
        /// Static only to the software version entry and uses Fast, Medium and Slow for everything
        /// else.
        /// </summary>
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        // Units
        public const string UnitEmpty = "";
        /// <summary>
        /// Unit strings are attached to the entries exactly as written here. Entries that report a
        /// mode, position, status or count take UnitEmpty instead of a physical unit.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        /// <summary>
        /// UnitPPM is used only by the four CO2 sensor value entries.
        /// </summary>
        public const string UnitPPM = "PPM";
        #region private variables
        /// <summary>
        /// There is one backing field per reading, 39 in all. Each is assigned exactly once in
        /// InitParameterData and afterwards only through its property setter, so none is null when
        /// the constructor returns.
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
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;
        #endregion
        /// <summary>
        /// The constructor is private so Instance is the only way to get an object. The whole
        /// catalogue is built here, before Instance hands the object to its first caller.
        /// </summary>
        private CWLF250ParameterDataModel_01()
        {
            InitParameterData();
        }

        #region properties
        /// <summary>
        /// The first get creates the object and fills the catalogue; later gets return that same
        /// object. For example, two callers that each read Instance.CurrentFanMode receive the same
        /// ParameterData, so a change one of them makes to it is seen by the other.
        /// </summary>
        public static CWLF250ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CWLF250ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Creates a fresh ParameterData for every field, always passing the label key, unit,
        /// update rate and address in that order. Each assignment stands alone and no entry refers
        /// to another, so the order of the statements carries no meaning. No two entries share an
        /// address string.
        /// </summary>
        private void InitParameterData()
        { 
        _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty,
        UpdateRateFast, "40220101");
        // The two setting entries hold the configured inlet and exhaust flows and refresh at the
        // Slow rate. The actual-flow entries that follow use the Fast rate, even though they share
        // the m3/h unit.
        _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH,
        UpdateRateSlow, "40220109");
        _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH,
        UpdateRateSlow, "4022010A");
        _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH,
        UpdateRateFast, "4022010B");
        _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH,
        UpdateRateFast, "4022010C");
        // Both fan speeds are in rpm at the Fast rate, the same rate as the flows, switch
        // positions, bypass and heater entries.
        _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM,
        UpdateRateFast, "40220102");
        _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM,
        UpdateRateFast, "40220103");
        _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty,
        UpdateRateFast, "40220105");
        _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty,
        UpdateRateFast, "40220106");
        _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty,
        UpdateRateFast, "4022011B");
        _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty,
        UpdateRateFast, "4022011C");
        // The dipswitch value takes the Slow rate, like the flow settings and the filter
        // notification.
        _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty,
        UpdateRateSlow, "40220104");
        // This is the only entry built with UpdateRateStatic, the largest rate value in the class.
        _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty,
        UpdateRateStatic, "40220100");
        _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty,
        UpdateRateFast, "4022010E");
        _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty,
        UpdateRateFast, "4022010D");
        _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty,
        UpdateRateFast, "4022010F");
        _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage,
        UpdateRateFast, "40220110");
        _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty,
        UpdateRateFast, "4022011D");
        _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage,
        UpdateRateFast, "4022011E");
        // The EWT and frost statuses, the temperatures, relative humidity, the error count and all
        // CO2 entries share the Medium rate.
        _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty,
        UpdateRateMedium, "4022011F");
        _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty,
        UpdateRateMedium, "40220116");
        _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty,
        UpdateRateFast, "40220111");
        // All three temperatures use the °C unit and the Medium rate.
        _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius,
        UpdateRateMedium, "40220107");
        _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius,
        UpdateRateMedium, "40220108");
        _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius,
        UpdateRateMedium, "4022011A");
        _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty,
        UpdateRateSlow, "40220118");
        _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage,
        UpdateRateMedium, "40220120");
        _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty,
        UpdateRateSlow, "40220121");
        _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal,
        UpdateRateFast, "40220114");
        _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal,
        UpdateRateFast, "40220115");
        _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty,
        UpdateRateMedium, "40220164");
        // Each of the four CO2 sensors gets a unitless status entry and a value entry in PPM,
        // built one after the other as a pair.
        _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty,
        UpdateRateMedium, "40220128");
        _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM,
        UpdateRateMedium, "40220129");
        _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty,
        UpdateRateMedium, "4022012A");
        _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM,
        UpdateRateMedium, "4022012B");
        _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty,
        UpdateRateMedium, "4022012C");
        _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM,
        UpdateRateMedium, "4022012D");
        _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty,
        UpdateRateMedium, "4022012E");
        _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM,
        UpdateRateMedium, "4022012F");
        }
    
       /// <summary>
       /// Every property returns or replaces its backing field directly, with no null check and no
       /// change notification. A replacement is therefore visible to every holder of Instance, but
       /// no listener is told about it.
       /// </summary>
       public ParameterData CurrentFanMode
       {
           get { return _currentFanMode; }
           set { _currentFanMode = value; }
       }

       /// <summary>
       /// The two setting properties expose the configured flows. They are separate from
       /// CurrentInletFlow and CurrentExhaustFlow, which expose the actual flows.
       /// </summary>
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
       /// This property returns the entry built with UpdateRateStatic. A setter that replaces it
       /// also replaces that rate, unless the new ParameterData carries the same one.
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

       /// <summary>
       /// The three temperature properties expose the °C entries built at the Medium rate.
       /// </summary>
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
       /// This property exposes a unitless count entry refreshed at the Medium rate.
       /// </summary>
       public ParameterData CurrentEBusSyncGenErrorCount
       {
           get { return _currentEBusSyncGenErrorCount; }
           set { _currentEBusSyncGenErrorCount = value; }
       }

       /// <summary>
       /// The CO2 properties come in status/value pairs for sensors 1 to 4, in the same order as
       /// their construction in InitParameterData.
       /// </summary>
       public ParameterData CurrentCO2Sensor1Status
       {
           get { return _currentCO2Sensor1Status; }
           set { _currentCO2Sensor1Status = value; }
       }

       public ParameterData CurrentCO2Sensor1Value
       {
           get { return _currentCO2Sensor1Value; }
           set { _currentCO2Sensor1Value = value; }
       }

       public ParameterData CurrentCO2Sensor2Status
       {
           get { return _currentCO2Sensor2Status; }
           set { _currentCO2Sensor2Status = value; }
       }

       public ParameterData CurrentCO2Sensor2Value
       {
           get { return _currentCO2Sensor2Value; }
           set { _currentCO2Sensor2Value = value; }
       }

       public ParameterData CurrentCO2Sensor3Status
       {
           get { return _currentCO2Sensor3Status; }
           set { _currentCO2Sensor3Status = value; }
       }

       public ParameterData CurrentCO2Sensor3Value
       {
           get { return _currentCO2Sensor3Value; }
           set { _currentCO2Sensor3Value = value; }
       }

       public ParameterData CurrentCO2Sensor4Status
       {
           get { return _currentCO2Sensor4Status; }
           set { _currentCO2Sensor4Status = value; }
       }

       /// <summary>
       /// This is the last of the eight CO2 entries. The class keeps no list of its entries, so
       /// adding a reading needs a backing field, an assignment in InitParameterData and a property
       /// like these.
       /// </summary>
       public ParameterData CurrentCO2Sensor4Value
       {
           get { return _currentCO2Sensor4Value; }
           set { _currentCO2Sensor4Value = value; }
       }
        #endregion
    }
}
