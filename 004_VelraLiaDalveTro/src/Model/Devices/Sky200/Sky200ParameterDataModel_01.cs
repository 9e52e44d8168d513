/*
 * Builds one shared, lazily created set of ParameterData readings for the Sky200 unit and exposes
 * each reading through a get/set property. The first read of Instance runs the private
 * constructor, which calls InitParameterData to create every reading from a description key, a
 * unit constant, an update-rate constant and an address string. Later reads of Instance return
 * that same object, so every caller sees the same readings, including any that a setter has
 * replaced. The version bounds, rate constants and unit strings are public so outside code can use
 * the same values as the readings built here.
 */
using VelraLia.AlvoRia;
using System;

namespace VelraLia.DalveTro.Model.Devices.Sky200
{
    public class Sky200ParameterDataModel_01
    {
        /// <summary>
        /// Holds the one object that Instance hands out; it stays null until Instance is first
        /// read, and nothing in this class clears it again.
        /// </summary>
        private static Sky200ParameterDataModel_01 instance = null;

        /// <summary>
        /// Version bounds exposed as constants; nothing in this class compares a version against
        /// them, so any range check is done by the code that reads them.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION        = 10702;
        public const UInt32 VALID_LAST_VERSION         = 99999;

        /// <summary>
        /// Rate values passed as the third ParameterData argument, ordered from Static (60) down to
        /// VeryFast (1); readings named as live values, such as fan mode and actual flows, get the
        /// smaller numbers, and only the software version gets 60.
        /// </summary>
        public const UInt16 UpdateRateStatic           = 60;
        public const UInt16 UpdateRateSlow             = 10;
        public const UInt16 UpdateRateMedium           = 5;
        public const UInt16 UpdateRateFast             = 2;
        public const UInt16 UpdateRateVeryFast         = 1;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument; UnitEmpty goes to modes,
        /// positions, states and counts, which therefore carry no unit text.
        /// </summary>
        public const String UnitEmpty                  = "";
        public const String UnitM3PH                   = "m3/h";
        public const String UnitRPM                    = "rpm";
        public const String UnitVolt                   = "V";
        /// <summary>
        /// Contains a non-ASCII degree sign, so the source file must be saved in an encoding that
        /// keeps it for the unit text to come out right.
        /// </summary>
        public const String UnitDegreesCelsius         = "°C";
        public const String UnitPercentage             = "%";
        /// <summary>
        /// Declared with the lowercase string keyword, which is the same System.String type as the
        /// String constants above.
        /// </summary>
        public const string UnitPascal                 = "Pa";
        public const string UnitPPM                    = "PPM";

        #region Parameter data for Packet 1.

        /// <summary>
        /// Backing fields for every reading; each is filled once by InitParameterData and
        /// afterwards changes only through its property setter, which the property regions below
        /// group by packaging number.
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

        /// <summary>
        /// The property region calls this group Packaging 2, although the field region around it
        /// still calls everything Packet 1.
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

        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// Four CO2 sensors, each a status field followed by a value field, in the same order as
        /// their lines in InitParameterData.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;

        #endregion Parameter data for Packet 1.

        /// <summary>
        /// Private, so Instance is the only way to get an object; calling InitParameterData here
        /// means every property already returns a ParameterData by the time Instance first hands
        /// the object out.
        /// </summary>
        private Sky200ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Creates the object on the first read and returns the stored one on every later read, so
        /// all callers share one set of readings.
        /// </summary>
        public static Sky200ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Sky200ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Creates a new ParameterData for every field, passing the key, unit, update rate and
        /// address string in that order. It is called only from the constructor, so it runs once
        /// for the shared object; running it again would replace every reading and leave callers
        /// holding the objects they read before.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode gets UpdateRateFast (2), while the inlet and exhaust flow settings below
            // get UpdateRateSlow (10), so set points carry a larger rate value than the actual
            // flows and fan speeds.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            // These two keys write "fan" in lowercase, unlike the other keys; because the key is a
            // plain string, changing its spelling makes it a different key.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            // The dipswitch value is the only reading in the first group given UpdateRateSlow
            // besides the two flow settings.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");

            // The software version is the only reading built with UpdateRateStatic (60).
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // Address strings do not follow field order: bypass current is created after bypass
            // status but takes the address string just before it.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            // The field and property say FilterStatus but the key handed to ParameterData is
            // parameterDescriptionFilterNotification; the key string, not the field name, is what
            // the reading carries.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");

            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");

            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");

            // The bus error count uses UnitEmpty and UpdateRateMedium (5), like the other count
            // and state readings that change more slowly than the flows.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            // Each sensor's status and value take neighbouring address strings, status first, and
            // all eight use UpdateRateMedium; only the value readings carry UnitPPM.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");

        }

        #region Properties

        #region Packaging 1.

        /// <summary>
        /// Pattern for every property below: the getter returns the stored object, and the setter
        /// replaces it with no check, so a null assignment is stored and later readers of the
        /// property get null.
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

        #endregion Packaging 1.

        #region Packaging 2.

        /// <summary>
        /// Returns the only reading created with UpdateRateStatic, so code that polls by rate would
        /// refresh it least often of all readings here.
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
        /// Returns the reading created with the FilterNotification key and UpdateRateSlow.
        /// </summary>
        public ParameterData CurrentFilterStatus
        {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }
        #endregion Packaging 2.

        #region Packaging 5.

        /// <summary>
        /// Relative humidity uses UnitPercentage like the heater powers, while the boost state
        /// beside it uses UnitEmpty and UpdateRateSlow.
        /// </summary>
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

        #endregion Packaging 5.

        #region Packaging 6.

        /// <summary>
        /// Both pressure readings carry UnitPascal and UpdateRateFast, the same rate as the actual
        /// flows they sit beside.
        /// </summary>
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

        #endregion Packaging 6.

        #region Packaging 9.

        /// <summary>
        /// The only reading under Packaging 9; replacing it through the setter does not change the
        /// bus error count the unit reports, only which object this property returns.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        #endregion Packaging 9.

        #region Packaging 10.

        /// <summary>
        /// Status and value for each CO2 sensor are separate ParameterData objects, so replacing
        /// one through its setter leaves the other in place.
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
        /// Last property; a new reading needs a field, a line in InitParameterData and a property
        /// like these, otherwise its property returns null.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value
        {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }


        #endregion Packaging 10.

        #endregion Properties
    }
}
