/*
 * Holds one shared set of live-reading descriptors, each a ParameterData built from a label key, a
 * unit string, a refresh rate and a hex data address. The first read of Instance runs the private
 * constructor, which calls InitParameterData to fill every field, so a caller that goes through
 * Instance always gets a fully populated object. Callers then read or replace single descriptors
 * through the properties. Because there is only one instance, a replacement made by one caller is
 * what every later caller sees.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300C
{
    /// <summary>
    /// The class is not static, but its only constructor is private, so outside code can reach an
    /// object only through the Instance property.
    /// </summary>
    public class Mivolia300CParameterDataModel_01
    {
        /// <summary>
        /// Null until Instance is first read; after that it keeps the same object for the life of
        /// the process, since nothing in this class sets it back to null.
        /// </summary>
        private static Mivolia300CParameterDataModel_01 instance;

        /// <summary>
        /// Public uint constants: C# copies const values into every assembly that reads them, so
        /// changing 10101 or 99999 reaches other assemblies only once those are rebuilt.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        //update rate
        public const ushort UpdateRateStatic = 60;  //static values no reloead needed
        /// <summary>
        /// Going by the comments beside these rates, a smaller number means a more frequent
        /// refresh, from 1 for every value update up to 60 for values that need no reload; every
        /// reading below takes one of these five values.
        /// </summary>
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;       //4-5 times per second
        public const ushort UpdateRateFast = 2;         //2 times per second
        public const ushort UpdateRateVeryFast = 1;     //every value update

        //Units
        public const string UnitEmpty = "";
        /// <summary>
        /// Unit strings go straight into each ParameterData as its second argument; status,
        /// position, count and version readings all take UnitEmpty instead.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// The literal holds a non-ASCII degree sign, so the source file's text encoding must keep
        /// that character intact for the unit to come through.
        /// </summary>
        public const string UnitDegreesCelsius = "°C"; //celsius sign
        public const string UnitPercentage = "%"; //Percentage
        public const string UnitPascal = "Pa"; //Pascal
        /// <summary>
        /// Only the four CO2 value readings use this unit.
        /// </summary>
        public const string UnitPPM = "PPM"; //PPM

        //parameter data
        private ParameterData _currentFanMode;

        /// <summary>
        /// Flow settings and measured flows come in inlet/exhaust pairs: the settings refresh at
        /// UpdateRateSlow, while the measured flows refresh at UpdateRateFast.
        /// </summary>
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

        /// <summary>
        /// The only reading given UpdateRateStatic.
        /// </summary>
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
        /// Grouped with the pressure fields, but its data address ends in 64, the only one in this
        /// set above 2F.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// Four CO2 sensors, each with a status field followed by a value field.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;

        // Set Private default constructor
        private Mivolia300CParameterDataModel_01()
        {
            // InitParameterData must run here, before Instance hands the object out; without it
            // every property would return null until some caller assigned it.
            InitParameterData();
        }

        /// <summary>
        /// Creation is lazy, on the first get rather than at type load. For example, the first call
        /// finds instance null, constructs the object and fills all readings. A second call skips
        /// the branch and returns that same object.
        /// </summary>
        public static Mivolia300CParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Mivolia300CParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each statement passes its arguments in the order named by the column header below. All
        /// data addresses are eight-character hex strings, and no two readings share one.
        /// Declaration order does not follow address order.
        /// </summary>
        private void InitParameterData()
        {
            //                                              description                     , unit      , rate              , dataname       
            _currentFanMode = new ParameterData     ("parameterDescriptionFanMode",           UnitEmpty,    UpdateRateFast      ,"40220101");

            // Settings use addresses ending 09 and 0A; the measured flows after them use 0B and
            // 0C.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            // The fan speeds use addresses ending 02 and 03, lower than the flows declared above
            // them, so position in this list says nothing about address.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            // Perilex, switch and both contact positions are unitless and fast. The contacts use
            // 1B and 1C, which come right after the option temperature's 1A.
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition  = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            // Refreshed at UpdateRateSlow, the same rate as the flow settings.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");

            // Uses address 00, the lowest in the set, together with the rate whose comment says no
            // reload is needed.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");

            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // The bypass current's address 0D comes before the bypass status at 0E, although it is
            // declared after it.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D"); 

            // Both heaters follow the same pattern: a unitless status and a power in percent, both
            // fast. The pre-heater uses 0F and 10; the post-heater uses 1D and 1E.
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");

            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");

            // These two statuses refresh at UpdateRateMedium, unlike the bypass, heater and fan
            // statuses, which use UpdateRateFast.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");

            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            // All three temperatures are in degrees Celsius at the medium rate. Inside and outside
            // use 07 and 08, while the option temperature sits apart at 1A.
            _currentInsideTemperature  = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            // The label key says FilterNotification, while the field and property say
            // FilterStatus, so a search for one name will not find the other.
            _currentFilterStatus  = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");

            // The humidity value refreshes at the medium rate and its boost state at the slow
            // rate, on adjacent addresses 20 and 21.
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");

            // Inlet and exhaust pressures are in Pa at the fast rate, on addresses 14 and 15.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // The label key ends in SyncGenErrors, while the field and property end in
            // SyncGenErrorCount.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            // Each sensor's status takes an even final address byte and its value the next odd
            // one. For example, sensor 1 is 28/29 and sensor 4 is 2E/2F. All eight readings use
            // the medium rate, and only the values carry PPM.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value  = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value  = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value  = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value  = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }

        #region getter/setter
        /// <summary>
        /// Every property below is a plain get/set over its backing field, with no check and no
        /// change event. Assigning null stores null, and every later reader of Instance gets it,
        /// because nothing runs InitParameterData again.
        /// </summary>
        public ParameterData CurrentFanMode
        {
            get { return _currentFanMode; }
            set { _currentFanMode = value; }
        }

        /// <summary>
        /// Returns the same object each time, so changes a caller makes on the returned
        /// ParameterData are shared with all other callers.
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
        /// Replacing this descriptor does not touch VALID_FIRST_VERSION or VALID_LAST_VERSION;
        /// those stay constants.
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

        /// <summary>
        /// Backed by the descriptor whose label key reads FilterNotification.
        /// </summary>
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
        /// Exposes the descriptor at address 64, which sits apart from the rest.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        /// <summary>
        /// The CO2 properties keep the fields' status-then-value order for each sensor, from 1 to
        /// 4.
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
        /// Last reading. Adding another one takes a field, a constructor line in InitParameterData
        /// and a matching property like these three parts here.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value
        {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }
        #endregion
    }
}
