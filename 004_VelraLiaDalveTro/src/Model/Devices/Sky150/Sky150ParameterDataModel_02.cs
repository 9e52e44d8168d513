/*
 * Defines the live-reading catalogue for one ventilation-unit model as a single shared object,
 * with constants for unit versions, refresh intervals and unit strings. The first read of Instance
 * builds the object, and its constructor fills every reading entry in InitParameterData. Each
 * entry is a ParameterData built from a label key, a unit string, a refresh interval and an
 * eight-character hex bus address. After that, callers reach the readings only through the
 * Current… properties. Those properties have public setters, so an entry replaced by one caller is
 * what every other caller of Instance sees from then on.
 */
using VelraLia.AlvoRia;
using VelraLia.TorreZo;
using System;

namespace VelraLia.DalveTro.Model.Devices.Sky150
{
    /// <summary>
    /// Holds one ParameterData per reading; nothing outside this class can construct it, so all
    /// code shares the object returned by Instance.
    /// </summary>
    public class Sky150ParameterDataModel_02
    {
        /// <summary>
        /// Stays null until Instance is first read, and is never reset afterwards, so the whole
        /// catalogue is built once per process.
        /// </summary>
        private static Sky150ParameterDataModel_02 instance;
        /// <summary>
        /// VALID_FIRST_VERSION and VALID_LAST_VERSION are a pair of uint bounds, 10604 and 99999;
        /// the first is below the last.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;
        /// <summary>
        /// Refresh intervals passed to ParameterData: a larger value means a longer interval, from
        /// 60 for Static down to 1 for VeryFast. The readings built here use only Static, Slow,
        /// Medium and Fast.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;
        public const UInt16 UpdateRateMedium = 5;
        public const UInt16 UpdateRateFast = 2;
        public const UInt16 UpdateRateVeryFast = 1;
        /// <summary>
        /// Unit strings handed to ParameterData; UnitEmpty is used for modes, positions, status
        /// flags and counts that carry no physical unit.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitPPM = "PPM";

        /// <summary>
        /// Builds the catalogue through InitParameterData. Until that call returns, every backing
        /// field is null, so it must run before Instance hands the object out.
        /// </summary>
        private Sky150ParameterDataModel_02()
        {
            InitParameterData();
        }

        /// <summary>
        /// Returns the shared catalogue, building it on the first read; every later read returns
        /// that same object and its current entries.
        /// </summary>
        public static Sky150ParameterDataModel_02 Instance
        {
            get
            {
                // Only the first read finds null here and runs the constructor; later reads go
                // straight to the return.
                if (instance == null)
                {
                    instance = new Sky150ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds every reading with the argument order label key, unit, refresh interval, bus
        /// address. The key decides which label the reading shows, and the address decides which
        /// value it carries. When adding a reading, give it a new field, a property and a line
        /// here. So far no two lines share an address.
        /// </summary>
        private void InitParameterData()
        {
            // Fan mode has no unit and refreshes at Fast (2). The inlet and exhaust flow settings
            // that follow use Slow (10), while the measured flows and fan speeds use Fast. An
            // address is written as hex text, so "4022010A" is a string, not a number.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
            // The Perilex, switch and two contact positions are plain state values with UnitEmpty,
            // all at the Fast rate.
            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
            // The software version is the only reading at UpdateRateStatic (60). Its address ends
            // in 00, the lowest suffix in this list.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // The bypass current entry is built with UnitEmpty, so nothing is shown next to its
            // value.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            // Pre-heater and post-heater power are the only percentage readings in this first
            // block. Their status entries beside them have no unit.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
            // The EWT and frost statuses refresh at Medium (5), unlike the other status flags in
            // this block, which use Fast.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");

            // The three temperatures use degrees Celsius at the Medium rate. The option
            // temperature's address ends in 1A, not next to the inside and outside ones, which end
            // in 07 and 08.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
            // The label key here reads FilterNotification, while the field and property say
            // FilterStatus, so search by the key string when matching this entry to its text.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
            // Relative humidity uses the percent unit at Medium, while the humidity boost state
            // has no unit and refreshes at Slow (10).
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
            // The inlet and exhaust pressures are in pascals at the Fast rate. Their addresses end
            // in 14 and 15.
            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
            // The eBus sync error count sits at address suffix 64, far past the other suffixes,
            // which run from 00 to 2F.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");


            // The four CO2 sensors each get a status and value pair. Status has no unit and value
            // is in PPM, all at Medium. Each pair's addresses are adjacent: 28/29, 2A/2B, 2C/2D,
            // 2E/2F.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }

        #region Selected object related variables
        /// <summary>
        /// The backing fields, one per reading, are filled only by InitParameterData or by a
        /// property setter. They are listed in the same groups and order as the constructor lines
        /// above.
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

        /// <summary>
        /// Each property reads or replaces its backing field directly. A setter accepts null or any
        /// ParameterData without checks, and the new object replaces the entry for every user of
        /// the shared instance.
        /// </summary>
        public ParameterData CurrentFanMode { get => _currentFanMode; set => _currentFanMode = value; }
        public ParameterData CurrentSettingInletFlow { get => _currentSettingInletFlow; set => _currentSettingInletFlow = value; }
        public ParameterData CurrentSettingExhaustFlow { get => _currentSettingExhaustFlow; set => _currentSettingExhaustFlow = value; }
        public ParameterData CurrentInletFlow { get => _currentInletFlow; set => _currentInletFlow = value; }
        public ParameterData CurrentExhaustFlow { get => _currentExhaustFlow; set => _currentExhaustFlow = value; }
        public ParameterData CurrentInletFanSpeed { get => _currentInletFanSpeed; set => _currentInletFanSpeed = value; }
        public ParameterData CurrentExhaustFanSpeed { get => _currentExhaustFanSpeed; set => _currentExhaustFanSpeed = value; }
        public ParameterData CurrentPerilexPosition { get => _currentPerilexPosition; set => _currentPerilexPosition = value; }
        public ParameterData CurrentSwitchPosition { get => _currentSwitchPosition; set => _currentSwitchPosition = value; }
        public ParameterData CurrentContact1Position { get => _currentContact1Position; set => _currentContact1Position = value; }
        public ParameterData CurrentContact2Position { get => _currentContact2Position; set => _currentContact2Position = value; }
        public ParameterData CurrentDipswitchValue { get => _currentDipswitchValue; set => _currentDipswitchValue = value; }
        public ParameterData CurrentSoftwareVersion { get => _currentSoftwareVersion; set => _currentSoftwareVersion = value; }
        public ParameterData CurrentBypassStatus { get => _currentBypassStatus; set => _currentBypassStatus = value; }
        public ParameterData CurrentBypassCurrent { get => _currentBypassCurrent; set => _currentBypassCurrent = value; }
        public ParameterData CurrentPreheaterStatus { get => _currentPreheaterStatus; set => _currentPreheaterStatus = value; }
        public ParameterData CurrentPreheaterPower { get => _currentPreheaterPower; set => _currentPreheaterPower = value; }
        public ParameterData CurrentPostheaterStatus { get => _currentPostheaterStatus; set => _currentPostheaterStatus = value; }
        public ParameterData CurrentPostheaterPower { get => _currentPostheaterPower; set => _currentPostheaterPower = value; }
        public ParameterData CurrentEWTStatus { get => _currentEWTStatus; set => _currentEWTStatus = value; }
        public ParameterData CurrentFrostStatus { get => _currentFrostStatus; set => _currentFrostStatus = value; }
        public ParameterData CurrentFanStatus { get => _currentFanStatus; set => _currentFanStatus = value; }

        /// <summary>
        /// The temperature, filter, humidity, pressure and error-count properties pass their values
        /// straight through, just like the group above.
        /// </summary>
        public ParameterData CurrentInsideTemperature { get => _currentInsideTemperature; set => _currentInsideTemperature = value; }
        public ParameterData CurrentOutsideTemperature { get => _currentOutsideTemperature; set => _currentOutsideTemperature = value; }
        public ParameterData CurrentOptionTemperature { get => _currentOptionTemperature; set => _currentOptionTemperature = value; }
        public ParameterData CurrentFilterStatus { get => _currentFilterStatus; set => _currentFilterStatus = value; }
        public ParameterData CurrentRelativeHumidity { get => _currentRelativeHumidity; set => _currentRelativeHumidity = value; }
        public ParameterData CurrentHumidityBoostState { get => _currentHumidityBoostState; set => _currentHumidityBoostState = value; }
        public ParameterData CurrentPressureInlet { get => _currentPressureInlet; set => _currentPressureInlet = value; }
        public ParameterData CurrentPressureExhaust { get => _currentPressureExhaust; set => _currentPressureExhaust = value; }
        public ParameterData CurrentEBusSyncGenErrorCount { get => _currentEBusSyncGenErrorCount; set => _currentEBusSyncGenErrorCount = value; }

        /// <summary>
        /// The CO2 properties come in status and value pairs for sensors 1 to 4. A new sensor needs
        /// both a status and a value entry to match the pattern used here.
        /// </summary>
        public ParameterData CurrentCO2Sensor1Status { get => _currentCO2Sensor1Status; set => _currentCO2Sensor1Status = value; }
        public ParameterData CurrentCO2Sensor1Value { get => _currentCO2Sensor1Value; set => _currentCO2Sensor1Value = value; }
        public ParameterData CurrentCO2Sensor2Status { get => _currentCO2Sensor2Status; set => _currentCO2Sensor2Status = value; }
        public ParameterData CurrentCO2Sensor2Value { get => _currentCO2Sensor2Value; set => _currentCO2Sensor2Value = value; }
        public ParameterData CurrentCO2Sensor3Status { get => _currentCO2Sensor3Status; set => _currentCO2Sensor3Status = value; }
        public ParameterData CurrentCO2Sensor3Value { get => _currentCO2Sensor3Value; set => _currentCO2Sensor3Value = value; }
        public ParameterData CurrentCO2Sensor4Status { get => _currentCO2Sensor4Status; set => _currentCO2Sensor4Status = value; }
        /// <summary>
        /// Sensor 4's value is the last reading. Its address, ending in 2F, closes the contiguous
        /// run of CO2 addresses.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value { get => _currentCO2Sensor4Value; set => _currentCO2Sensor4Value = value; }

        #endregion
    }
}
