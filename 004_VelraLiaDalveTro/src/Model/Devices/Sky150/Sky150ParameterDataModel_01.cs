/*
 * Holds one shared table of the live readings a service tool polls from the Sky150 unit, each
 * built as a ParameterData from a label key, a unit text, a polling rate and a bus address string.
 * The single object is created lazily by Instance, and its private constructor fills every field
 * through InitParameterData, so every property is already set before any caller can reach it.
 * Callers read entries through the properties, and because only one object exists, replacing an
 * entry through a setter changes it for every other user of Instance. The version, rate and unit
 * constants are shared by all the entries built here.
 */
using VelraLia.AlvoRia;

  namespace VelraLia.DalveTro.Model.Devices.Sky150
  {
    public class Sky150ParameterDataModel_01 
    {
      #region SingletonInstantiation      
      /// <summary>
      /// Stays null until the first read of Instance, so nothing is built until a caller asks for
      /// it.
      /// </summary>
      private static Sky150ParameterDataModel_01 instance = null;
      /// <summary>
      /// Being private, this constructor can only run through Instance, which keeps the table to a
      /// single object per process.
      /// </summary>
      private Sky150ParameterDataModel_01()
      {
        // Filling the fields inside the constructor means Instance never hands out an object whose
        // ParameterData fields are still null.
        InitParameterData();
      }

      public static Sky150ParameterDataModel_01 Instance
      {
        get
        {
          // Only the first call finds null and builds the object; every later call returns that
          // same object, so state set through the setters persists across callers.
          if (instance == null)
          {
            instance = new Sky150ParameterDataModel_01();
          }
          return instance;
        }                    
      }
      #endregion

      #region Constants.

      //.........................
      //              main control                            01
      //.........................

      public const uint VALID_FIRST_VERSION         = 01_05_04;
      /// <summary>
      /// With the digit separators these are plain decimal numbers, 01_05_04 being 10504 and
      /// 01_06_03 being 10603, since a leading zero does not make an octal literal in C#. Compared
      /// as numbers they keep version order only while each two-digit group stays below 100:
      /// 01_05_10 is 10510, which falls inside the range, and 01_07_00 is 10700, which falls above
      /// it.
      /// </summary>
      public const uint VALID_LAST_VERSION          = 01_06_03;

      //.........................
      //                   update rate
      //.........................

      public const ushort UpdateRateStatic        = 60;
      /// <summary>
      /// Under these names a smaller number is called faster, so 1 (VeryFast) is the most frequent
      /// rate and 60 (Static) the least; the number reads as a spacing between polls rather than a
      /// count per period.
      /// </summary>
      public const ushort UpdateRateSlow          = 10;
      public const ushort UpdateRateMedium        = 5;
      public const ushort UpdateRateFast          = 2;
      public const ushort UpdateRateVeryFast      = 1;

      //.........................
      //                    unit
      //.........................

      public const string UnitEmpty               = "";
      /// <summary>
      /// UnitEmpty is used for entries whose value is a mode, state, position, switch setting or
      /// count and so has no unit to show beside it.
      /// </summary>
      public const string UnitM3PH                = "m3/h";
      public const string UnitRPM                 = "rpm";
      public const string UnitVolt                = "V";
      public const string UnitDegreesCelsius      = "°C";
      public const string UnitPercentage          = "%";
      public const string UnitPascal              = "Pa";

      #endregion

      /// <summary>
      /// One ParameterData per reading; each is assigned once in InitParameterData and afterwards
      /// changes only if a caller uses the matching setter.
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

      //.........................
      //             init parameter data
      //.........................

      private void InitParameterData()
      {
        // Every entry gets its own address string, and none of them repeats; two entries given the
        // same address would poll the same reading under two labels. Readings that change quickly,
        // such as actual flows, fan speeds and switch inputs, use UpdateRateFast, while settings
        // use UpdateRateSlow.
        _currentFanMode               = new ParameterData("parameterDescriptionFanMode",                  UnitEmpty, UpdateRateFast,     "40220101");  
        // The inlet and exhaust flow settings are polled at the slow rate, while the actual flows
        // just below use the fast rate, so a changed setting can show up later than its effect on
        // the measured flow.
        _currentSettingInletFlow      = new ParameterData("parameterDescriptionInletFlowSetting",         UnitM3PH,  UpdateRateSlow,     "40220109");
        _currentSettingExhaustFlow    = new ParameterData("parameterDescriptionExhaustFlowSetting",       UnitM3PH,  UpdateRateSlow,     "4022010A");
        _currentInletFlow             = new ParameterData("parameterDescriptionActualInletFlow",          UnitM3PH,  UpdateRateFast,     "4022010B");
        _currentExhaustFlow           = new ParameterData("parameterDescriptionActualExhaustFlow",        UnitM3PH,  UpdateRateFast,     "4022010C");     
        _currentInletFanSpeed         = new ParameterData("parameterDescriptionActualInletfanSpeed",      UnitRPM,   UpdateRateFast,     "40220102");
        _currentExhaustFanSpeed       = new ParameterData("parameterDescriptionActualExhaustfanSpeed",    UnitRPM,   UpdateRateFast,     "40220103");

        // Perilex, switch and contact positions are polled fast so a change at an input shows up
        // quickly; the dipswitch value changes less often and uses the slow rate.
        _currentPerilexPosition       = new ParameterData("parameterDescriptionPerilexPosition",          UnitEmpty, UpdateRateFast,     "40220105");
        _currentSwitchPosition        = new ParameterData("parameterDescriptionSwitchPosition",           UnitEmpty, UpdateRateFast,     "40220106");
        _currentContact1Position      = new ParameterData("parameterDescriptionContact1Position",         UnitEmpty, UpdateRateFast,     "4022011B");
        _currentContact2Position      = new ParameterData("parameterDescriptionContact2Position",         UnitEmpty, UpdateRateFast,     "4022011C");
        _currentDipswitchValue        = new ParameterData("parameterDescriptionDipswitchValue",           UnitEmpty, UpdateRateSlow,     "40220104");
        // The software version uses UpdateRateStatic, the largest value, because it stays the same
        // while the tool is connected.
        _currentSoftwareVersion       = new ParameterData("parameterDescriptionSoftwareVersion",          UnitEmpty, UpdateRateStatic,   "40220100");
        
        // Bypass, heater and fan states poll fast, while the EWT and frost states use the medium
        // rate; the heater power entries carry a percentage unit and the status entries carry
        // none.
        _currentBypassStatus          = new ParameterData("parameterDescriptionBypassStatus",             UnitEmpty,           UpdateRateFast,     "4022010E");
        _currentBypassCurrent         = new ParameterData("parameterDescriptionBypassCurrent",            UnitEmpty,           UpdateRateFast,     "4022010D");
        _currentPreheaterStatus       = new ParameterData("parameterDescriptionPreheaterStatus",          UnitEmpty,           UpdateRateFast,     "4022010F");
        _currentPreheaterPower        = new ParameterData("parameterDescriptionPreheaterPower",           UnitPercentage,      UpdateRateFast,     "40220110");
        _currentPostheaterStatus      = new ParameterData("parameterDescriptionPostheaterStatus",         UnitEmpty,           UpdateRateFast,     "4022011D");
        _currentPostheaterPower       = new ParameterData("parameterDescriptionPostheaterPower",          UnitPercentage,      UpdateRateFast,     "4022011E");
        _currentEWTStatus             = new ParameterData("parameterDescriptionEWTStatus",                UnitEmpty,           UpdateRateMedium,   "4022011F");
        _currentFrostStatus           = new ParameterData("parameterDescriptionFrostStatus",              UnitEmpty,           UpdateRateMedium,   "40220116");
        _currentFanStatus             = new ParameterData("parameterDescriptionFanStatus",                UnitEmpty,           UpdateRateFast,     "40220111");
        // Temperatures and relative humidity change slowly and use the medium rate, which keeps
        // bus traffic lower than polling them fast.
        _currentInsideTemperature     = new ParameterData("parameterDescriptionInsideTemperature",        UnitDegreesCelsius,  UpdateRateMedium,   "40220107");
        _currentOutsideTemperature    = new ParameterData("parameterDescriptionOutsideTemperature",       UnitDegreesCelsius,  UpdateRateMedium,   "40220108");
        _currentOptionTemperature     = new ParameterData("parameterDescriptionOptionTemperature",        UnitDegreesCelsius,  UpdateRateMedium,   "4022011A");
        // This entry is exposed as CurrentFilterStatus but passes the filter notification label
        // key, so the text shown to the user comes from that key.
        _currentFilterStatus          = new ParameterData("parameterDescriptionFilterNotification",       UnitEmpty,           UpdateRateSlow,     "40220118");
        _currentRelativeHumidity      = new ParameterData("parameterDescriptionRelativeHumidity",         UnitPercentage,      UpdateRateMedium,   "40220120");
        _currentHumidityBoostState    = new ParameterData("parameterDescriptionHumidityBoostState",       UnitEmpty,           UpdateRateSlow,     "40220121");
        // Inlet and exhaust pressures are in pascal and polled fast alongside the flows.
        _currentPressureInlet         = new ParameterData("parameterDescriptionActualInletPressure",      UnitPascal,          UpdateRateFast,     "40220114");
        _currentPressureExhaust       = new ParameterData("parameterDescriptionActualExhaustPressure",    UnitPascal,          UpdateRateFast,     "40220115");
        // The eBus sync error count is a plain number with no unit, polled at the medium rate.
        _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors",        UnitEmpty,           UpdateRateMedium,   "40220164");
      }

      //.........................
      //                                 properties
      //.........................

      public ParameterData CurrentFanMode
      {
        get { return _currentFanMode; }
        set { _currentFanMode = value; }
      }

      /// <summary>
      /// All properties follow one pattern: the getter returns the field filled in
      /// InitParameterData and the setter replaces it outright; nothing checks for null or copies
      /// the value, so a replaced entry is what every later reader of Instance sees.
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
      /// Returns the entry polled at the static rate; its value is not compared here against
      /// VALID_FIRST_VERSION or VALID_LAST_VERSION.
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

      /// <summary>
      /// Written across several lines, but it behaves the same as the other properties: a direct
      /// read and a direct replace of the field.
      /// </summary>
      public ParameterData CurrentPressureExhaust
      {
        get
        {
          return _currentPressureExhaust;
        }
        set
        {
          _currentPressureExhaust = value;
        }
      }

      /// <summary>
      /// The last entry in the table; a new reading needs a field, a line in InitParameterData with
      /// an address not used elsewhere, and a property like this one.
      /// </summary>
      public ParameterData CurrentEBusSyncGenErrorCount
      {
        get { return _currentEBusSyncGenErrorCount; }
        set { _currentEBusSyncGenErrorCount = value; }
      }
    }
  }
