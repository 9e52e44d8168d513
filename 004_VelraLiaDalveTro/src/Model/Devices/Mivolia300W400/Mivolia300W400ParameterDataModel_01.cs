/*
 * Keeps one lazily built catalogue of ParameterData descriptors for a unit's live readings. The
 * first read of Instance runs the private constructor, which calls InitParameterData once to build
 * every descriptor; every later caller gets that same object. Each descriptor is built from a
 * label key, one of the unit constants, one of the refresh-interval constants and an
 * eight-character hex address, and it is exposed through a property with both getter and setter.
 * The class holds no read or refresh logic of its own. It only supplies the descriptors and the
 * shared constants that other code reads.
 */
using System;

using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300W400
{
    /// <summary>
    /// Singleton catalogue of reading descriptors. The constructor is private, so Instance is the
    /// only way to get an object, and every caller shares its fields.
    /// </summary>
    public class Mivolia300W400ParameterDataModel_01
    {
        #region attributes and properties
        /// <summary>
        /// Backing field for Instance. It stays null until the first get, and once set it is never
        /// reset in this class.
        /// </summary>
        private static Mivolia300W400ParameterDataModel_01 instance = null;

        /// <summary>
        /// Public bounds of a software version range, kept beside the descriptors. Nothing in this
        /// class compares against them.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Refresh intervals passed to every descriptor, from Static (60) down to VeryFast (1). As
        /// an example, with both values in the same unit, the software version at 60 is refreshed
        /// once for every 30 refreshes of a fan speed at 2.
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Unit strings given to the descriptors. UnitEmpty goes to readings that are states,
        /// positions, switch values or counts, where no physical unit is attached.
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
        /// One field per reading. Each is filled once in InitParameterData and is only replaced
        /// after that through its matching property setter.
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

        #region constructor
        /// <summary>
        /// Private so that no second catalogue with its own descriptors can be created. Building
        /// all fields here means they are assigned before Instance returns the object for the first
        /// time.
        /// </summary>
        private Mivolia300W400ParameterDataModel_01()
        {
            InitParameterData();
        }
        #endregion

        #region private methods
        #region initialization
        /// <summary>
        /// Builds every descriptor with its constructor arguments in the same order: label key,
        /// unit, refresh interval, address. The statements follow the field groups, not the address
        /// order, so each address must be checked against its own line. All addresses here are
        /// distinct, and a new reading should get one not already in use.
        /// </summary>
        private void InitParameterData()
        {
            // Mode and other state readings that change quickly use UpdateRateFast, so they
            // refresh as often as the measured flows and fan speeds.
            _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");

            // Flow settings change less often than the measured flows below, so they use
            // UpdateRateSlow (10) instead of UpdateRateFast (2).
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");

            // Measured inlet and exhaust flows use the same unit as the settings above, so a
            // display can show each setting and its measured flow side by side.
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");

            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");

            _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");

            _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");

            _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
            _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");

            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");

            // The software version is the only descriptor on UpdateRateStatic, the longest
            // interval, since it is the reading expected to change least during a session.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");

            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
            // Bypass current is built with UnitEmpty, so no unit string is shown beside its value.
            _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");

            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");

            _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
            _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");

            // EWT and frost states use UpdateRateMedium, between the fast state readings and the
            // slow filter and dipswitch readings.
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");

            _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");

            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");

            // The field and property are named FilterStatus, but the label key refers to a filter
            // notification. Both names point to this one descriptor.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");

            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");

            _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
            _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");

            // Counter reading with no unit, refreshed at the medium interval like the
            // temperatures.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");

            // The four CO2 sensors each have a status descriptor and a value descriptor on
            // consecutive addresses, both at the medium interval. Only the value descriptors carry
            // UnitPPM.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");

            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");

            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");

            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
        }
        #endregion
        #endregion

        #region public methods
        /// <summary>
        /// Lazy accessor. On the first call instance is null, so the constructor builds every
        /// descriptor. Each later call returns the stored object without rebuilding it.
        /// </summary>
        public static Mivolia300W400ParameterDataModel_01 Instance
        {
            get
            {
                // The null check is the only guard on creation. Once this branch has run, the same
                // instance is returned for the rest of the process.
                if (instance == null)
                {
                    instance = new Mivolia300W400ParameterDataModel_01();
                }

                return instance;
            }
        }
        #endregion
        #region properties
        /// <summary>
        /// Each property returns its backing field directly. A setter replaces the descriptor for
        /// every later reader of Instance, but code that already fetched the old descriptor keeps
        /// using it.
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
        public ParameterData CurrentInsideTemperature { get => _currentInsideTemperature; set => _currentInsideTemperature = value; }
        public ParameterData CurrentOutsideTemperature { get => _currentOutsideTemperature; set => _currentOutsideTemperature = value; }
        public ParameterData CurrentOptionTemperature { get => _currentOptionTemperature; set => _currentOptionTemperature = value; }
        /// <summary>
        /// Exposes the descriptor built from the filter-notification label key.
        /// </summary>
        public ParameterData CurrentFilterStatus { get => _currentFilterStatus; set => _currentFilterStatus = value; }
        public ParameterData CurrentRelativeHumidity { get => _currentRelativeHumidity; set => _currentRelativeHumidity = value; }
        public ParameterData CurrentHumidityBoostState { get => _currentHumidityBoostState; set => _currentHumidityBoostState = value; }
        public ParameterData CurrentPressureInlet { get => _currentPressureInlet; set => _currentPressureInlet = value; }
        public ParameterData CurrentPressureExhaust { get => _currentPressureExhaust; set => _currentPressureExhaust = value; }
        /// <summary>
        /// Exposes the unitless counter descriptor. Replacing it through the setter changes what
        /// every later reader of Instance sees.
        /// </summary>
        public ParameterData CurrentEBusSyncGenErrorCount { get => _currentEBusSyncGenErrorCount; set => _currentEBusSyncGenErrorCount = value; }
        public ParameterData CurrentCO2Sensor1Status { get => _currentCO2Sensor1Status; set => _currentCO2Sensor1Status = value; }
        public ParameterData CurrentCO2Sensor1Value { get => _currentCO2Sensor1Value; set => _currentCO2Sensor1Value = value; }
        public ParameterData CurrentCO2Sensor2Status { get => _currentCO2Sensor2Status; set => _currentCO2Sensor2Status = value; }
        public ParameterData CurrentCO2Sensor2Value { get => _currentCO2Sensor2Value; set => _currentCO2Sensor2Value = value; }
        public ParameterData CurrentCO2Sensor3Status { get => _currentCO2Sensor3Status; set => _currentCO2Sensor3Status = value; }
        public ParameterData CurrentCO2Sensor3Value { get => _currentCO2Sensor3Value; set => _currentCO2Sensor3Value = value; }
        public ParameterData CurrentCO2Sensor4Status { get => _currentCO2Sensor4Status; set => _currentCO2Sensor4Status = value; }
        /// <summary>
        /// Last of the CO2 pairs. A new reading needs its own field, a line in InitParameterData
        /// and a property here, or it stays unset or unreachable.
        /// </summary>
        public ParameterData CurrentCO2Sensor4Value { get => _currentCO2Sensor4Value; set => _currentCO2Sensor4Value = value; }
        #endregion
    }
}
