/*
 * Keeps one shared set of ParameterData objects, one per live reading of the ventilation unit,
 * which callers reach through the lazily created Instance property. The private constructor runs
 * InitParameterData before the reference is stored, so every reading object already exists when
 * the first caller sees the model. Each reading is built from a display text key, one of the unit
 * string constants, one of the update-rate constants and its own bus address string. The reading
 * is then exposed through a paired get/set property. All callers get the same model and, through
 * it, the same ParameterData references, so the readings are shared state across the whole
 * program.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300
{
   /// <summary>
   /// The model holds exactly one ParameterData per reading for its whole life. Every field is
   /// created in InitParameterData and changes only when a caller assigns a different object
   /// through the matching public setter.
   /// </summary>
   public class CWLTower300ParameterDataModel_02
   {
      // Singleton instance
      private static CWLTower300ParameterDataModel_02 instance;
      // Machine data versions
      public const uint VALID_FIRST_VERSION = 10604;
      /// <summary>
      /// These are const fields, so their values are copied into any referencing code at compile
      /// time. Changing the version bounds therefore requires rebuilding every assembly that uses
      /// them, not just this one.
      /// </summary>
      public const uint VALID_LAST_VERSION = 99999;
      // Message update rates
      public const ushort UpdateRateStatic = 60;
      /// <summary>
      /// The rates run from 60 down to 1, and a larger number is a longer refresh interval. In this
      /// model UpdateRateStatic is given only to the software version, while UpdateRateFast serves
      /// most fan, flow, pressure, bypass and heater readings.
      /// </summary>
      public const ushort UpdateRateSlow = 10;
      public const ushort UpdateRateMedium = 5;
      public const ushort UpdateRateFast = 2;
      public const ushort UpdateRateVeryFast = 1;
      // Units for measurement values
      public const string UnitEmpty = "";
      /// <summary>
      /// Units are plain display strings handed to each ParameterData. UnitPPM goes only to the
      /// four CO2 sensor values, and UnitEmpty goes to statuses, positions, the dipswitch value,
      /// the software version and the error count.
      /// </summary>
      public const string UnitM3PH = "m3/h";
      public const string UnitRPM = "rpm";
      public const string UnitVolt = "V";
      /// <summary>
      /// The degree sign is a non-ASCII character. The source file's encoding must be preserved
      /// when editing, or the unit text shown with the three temperature readings will change.
      /// </summary>
      public const string UnitDegreesCelsius = "°C";
      public const string UnitPercentage = "%";
      public const string UnitPascal = "Pa";
      public const string UnitPPM = "PPM";

      // Current data of the machine
      private ParameterData _currentFanMode;
      /// <summary>
      /// The two setting fields hold configured flows and are refreshed at UpdateRateSlow. The two
      /// actual-flow fields that follow are refreshed at UpdateRateFast.
      /// </summary>
      private ParameterData _currentSettingInletFlow;
      private ParameterData _currentSettingExhaustFlow;
      private ParameterData _currentInletFlow;
      private ParameterData _currentExhaustFlow;
      private ParameterData _currentInletFanSpeed;
      private ParameterData _currentExhaustFanSpeed;
      /// <summary>
      /// The switch and the two contact positions are all refreshed at UpdateRateFast and carry no
      /// unit.
      /// </summary>
      private ParameterData _currentSwitchPosition;
      private ParameterData _currentContact1Position;
      private ParameterData _currentContact2Position;
      private ParameterData _currentDipswitchValue;
      /// <summary>
      /// The software version is the only reading created with UpdateRateStatic, the longest
      /// interval in this model.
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
      /// The error count is refreshed at UpdateRateMedium and has no unit.
      /// </summary>
      private ParameterData _currentEBusSyncGenErrorCount;
      /// <summary>
      /// Each of the four CO2 sensors has a status reading and a value reading, all at
      /// UpdateRateMedium. Only the value readings carry UnitPPM.
      /// </summary>
      private ParameterData _currentCO2Sensor1Status;
      private ParameterData _currentCO2Sensor1Value;
      private ParameterData _currentCO2Sensor2Status;
      private ParameterData _currentCO2Sensor2Value;
      private ParameterData _currentCO2Sensor3Status;
      private ParameterData _currentCO2Sensor3Value;
      private ParameterData _currentCO2Sensor4Status;
      private ParameterData _currentCO2Sensor4Value;

      /// <summary>
      /// The constructor is private, so Instance is the only way to obtain the model.
      /// </summary>
      private CWLTower300ParameterDataModel_02()
      {
         // This call must run here, because without it every field, and so every property getter,
         // would return null.
         InitParameterData();
      }

      #region Properties

      /// <summary>
      /// Singleton
      /// </summary>
      public static CWLTower300ParameterDataModel_02 Instance
      {
         // The first read builds the model and later reads return the stored reference. The
         // instance field is assigned only inside this getter and is never reset to null, so the
         // same readings live for the rest of the process.
         get
         {
            if (instance == null)
            {
               instance = new CWLTower300ParameterDataModel_02();
            }
            return instance;
         }
      }

      /// <summary>
      /// Initial parameter data for every parameter available in the machine.
      ///
      /// Contains setting name, unit and update rate for sending telegram.
      /// </summary>
      private void InitParameterData()
      {
         // Each call fixes the text key, unit, rate and address of one reading. No two calls here
         // share an address string, so each reading maps to its own bus address. Adding a reading
         // needs a new field, a new call here and a matching property below.
         _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty,
            UpdateRateFast, "40220101");
         _currentSettingInletFlow = new ParameterData(
            "parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
         _currentSettingExhaustFlow = new ParameterData(
            "parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
         _currentInletFlow = new ParameterData(
            "parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
         _currentExhaustFlow = new ParameterData(
            "parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
         _currentInletFanSpeed = new ParameterData(
            "parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
         _currentExhaustFanSpeed = new ParameterData(
            "parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
         _currentSwitchPosition = new ParameterData(
            "parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
         _currentContact1Position = new ParameterData(
            "parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
         _currentContact2Position = new ParameterData(
            "parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
         // The dipswitch value is refreshed at UpdateRateSlow, unlike the switch and contact
         // positions above it.
         _currentDipswitchValue = new ParameterData(
            "parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
         _currentSoftwareVersion = new ParameterData(
            "parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
         _currentBypassStatus = new ParameterData(
            "parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
         _currentBypassCurrent = new ParameterData(
            "parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
         _currentPreheaterStatus = new ParameterData(
            "parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
         _currentPreheaterPower = new ParameterData(
            "parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
         _currentPostheaterStatus = new ParameterData(
            "parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
         _currentPostheaterPower = new ParameterData(
            "parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
         // The EWT and frost statuses use UpdateRateMedium, while the heater statuses and powers
         // above them use UpdateRateFast.
         _currentEWTStatus = new ParameterData(
            "parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
         _currentFrostStatus = new ParameterData(
            "parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
         _currentFanStatus = new ParameterData(
            "parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
         // All three temperatures use UnitDegreesCelsius and UpdateRateMedium.
         _currentInsideTemperature = new ParameterData(
            "parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
         _currentOutsideTemperature = new ParameterData(
            "parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
         _currentOptionTemperature = new ParameterData(
            "parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
         // The text key here says FilterNotification while the field and property say
         // FilterStatus. Searches for this reading's text must use the key as written.
         _currentFilterStatus = new ParameterData(
            "parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
         // Relative humidity is one of the readings that use UnitPercentage, alongside the two
         // heater power readings.
         _currentRelativeHumidity = new ParameterData(
            "parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
         _currentHumidityBoostState = new ParameterData(
            "parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
         // Both pressure readings are refreshed at UpdateRateFast with UnitPascal.
         _currentPressureInlet = new ParameterData(
            "parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
         _currentPressureExhaust = new ParameterData(
            "parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
         _currentEBusSyncGenErrorCount = new ParameterData(
         "parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
         // The CO2 readings are created in sensor order, status before value, for sensors one to
         // four.
         _currentCO2Sensor1Status = new ParameterData(
         "parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
         _currentCO2Sensor1Value = new ParameterData(
         "parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
         _currentCO2Sensor2Status = new ParameterData(
         "parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
         _currentCO2Sensor2Value = new ParameterData(
         "parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
         _currentCO2Sensor3Status = new ParameterData(
         "parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
         _currentCO2Sensor3Value = new ParameterData(
         "parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
         _currentCO2Sensor4Status = new ParameterData(
         "parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
         _currentCO2Sensor4Value = new ParameterData(
         "parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
      }

      /// <summary>
      /// Each property returns the stored object as it is. Assigning a new object makes every later
      /// reader through Instance see the replacement, while code that kept the earlier reference
      /// still holds the old object.
      /// </summary>
      public ParameterData CurrentFanMode
      {
         get => _currentFanMode;
         set => _currentFanMode = value;
      }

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

      public ParameterData CurrentDipswitchValue
      {
         get => _currentDipswitchValue;
         set => _currentDipswitchValue = value;
      }

      /// <summary>
      /// Setting this property swaps the software version object that every other part of the
      /// program reads through the shared model.
      /// </summary>
      public ParameterData CurrentSoftwareVersion
      {
         get => _currentSoftwareVersion;
         set => _currentSoftwareVersion = value;
      }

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
      /// The temperature properties expose the objects created with UnitDegreesCelsius in
      /// InitParameterData unless a setter has replaced them.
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

      public ParameterData CurrentFilterStatus
      {
         get => _currentFilterStatus;
         set => _currentFilterStatus = value;
      }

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
      /// The pressure properties follow the same pattern. None of the setters checks its value, so
      /// assigning null makes later reads return null.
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
      /// The error count and CO2 properties keep the same direct get/set pattern as the readings
      /// above them.
      /// </summary>
      public ParameterData CurrentEBusSyncGenErrorCount
      {
         get => _currentEBusSyncGenErrorCount;
         set => _currentEBusSyncGenErrorCount = value;
      }
      public ParameterData CurrentCO2Sensor1Status
      {
         get => _currentCO2Sensor1Status;
         set => _currentCO2Sensor1Status = value;
      }
      public ParameterData CurrentCO2Sensor1Value
      {
         get => _currentCO2Sensor1Value;
         set => _currentCO2Sensor1Value = value;
      }
      public ParameterData CurrentCO2Sensor2Status
      {
         get => _currentCO2Sensor2Status;
         set => _currentCO2Sensor2Status = value;
      }
      public ParameterData CurrentCO2Sensor2Value
      {
         get => _currentCO2Sensor2Value;
         set => _currentCO2Sensor2Value = value;
      }
      public ParameterData CurrentCO2Sensor3Status
      {
         get => _currentCO2Sensor3Status;
         set => _currentCO2Sensor3Status = value;
      }
      public ParameterData CurrentCO2Sensor3Value
      {
         get => _currentCO2Sensor3Value;
         set => _currentCO2Sensor3Value = value;
      }
      public ParameterData CurrentCO2Sensor4Status
      {
         get => _currentCO2Sensor4Status;
         set => _currentCO2Sensor4Status = value;
      }
      /// <summary>
      /// This is the last reading in the model. Any replacement assigned here is returned to all
      /// later callers of Instance, exactly as for the other setters.
      /// </summary>
      public ParameterData CurrentCO2Sensor4Value
      {
         get => _currentCO2Sensor4Value;
         set => _currentCO2Sensor4Value = value;
      }

      #endregion
   }
}
