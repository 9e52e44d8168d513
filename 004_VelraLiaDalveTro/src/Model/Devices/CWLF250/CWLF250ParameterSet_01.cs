/*
 * Builds the parameter layout for one controller model in two flavours, basic and extended, as a
 * header object whose inherited Parameters list is filled entirely in the constructor. The
 * constructor stamps the time, sets the shared controller code, then chooses the type byte,
 * expected parameter count and default description from the extension argument. It then appends
 * one WTWParameterDefinition per parameter in a fixed order; the extended flavour inserts two
 * extra blocks into the basic sequence. When factory defaults are requested, each definition also
 * receives its appliance data before it is added. The string constants are the name keys handed to
 * each definition.
 */
namespace VelraLia.DalveTro.Model.Devices.CWLF250
{
  using System;
  using static VelraLia.DalveTro.Common.ApplianceCommon;
  using VelraLia.DalveTro.Model.ParameterSet;

  /// <summary>
  /// Declares only constants and a constructor, so every value set here lands in members inherited
  /// from WTWParameterFileHeader: DateTimeStamp, ControllerCode, ControllerType, ParameterCount,
  /// Description, DefaultDescription and the Parameters list.
  /// </summary>
  public class CWLF250ParameterSet_01 : WTWParameterFileHeader
  {
    #region Public constants

    /// <summary>
    /// Matches what the basic path adds: seven flow and balance entries (33, 1, 2, 3, 7, 8, 9),
    /// three sensor and backlight entries (50, 51, 29) and three trailing entries (63, 64, 69), so
    /// 7 + 3 + 3 = 13. Changing a shared definition means changing both counts.
    /// </summary>
    public const int PARAMETER_COUNT_BASIC = 13;

    /// <summary>
    /// Basic 13, plus 17 entries numbered 10 to 26, plus 9 CO2 entries numbered 52 to 60, gives 13
    /// + 17 + 9 = 39. It is stored in ParameterCount, so it must stay equal to what the constructor
    /// adds for any non-basic extension.
    /// </summary>
    public const int PARAMETER_COUNT_PLUS = 39;

    /// <summary>
    /// Written to ControllerCode for both flavours; only ControllerType tells the basic and
    /// extended layouts apart.
    /// </summary>
    public const byte CONTROLLER_CODE = 0x2D;

    public const byte CONTROLLER_TYPE_BASIC = 0x21;

    /// <summary>
    /// Used for every extension value other than ExtensionType.Basic, because the constructor tests
    /// only for Basic.
    /// </summary>
    public const byte CONTROLLER_TYPE_PLUS = 0x22;

    public const uint VALID_FIRST_VERSION = 10806;

    public const uint VALID_LAST_VERSION = 99999;

    #endregion

    #region Public fieldnames

    /// <summary>
    /// Where the constructor pairs a key with a number, the key's Pnn prefix equals that number,
    /// for example P33_FLOW_MODE_0 with 33 and P01_FLOW_MODE_1 with 1. Renaming a key changes the
    /// name passed to its definition.
    /// </summary>
    public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

    public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

    public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

    public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

    public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

    public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

    public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

    public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

    public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

    public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

    public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

    public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

    public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

    public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

    public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

    public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

    public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

    public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

    public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

    public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

    public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

    public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

    public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

    public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

    public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

    public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

    public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

    public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

    public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

    public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

    public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

    public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

    public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

    public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

    public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

    public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

    public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

    public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

    public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

    public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

    public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

    public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";

    public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";

    public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";

    public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";

    public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";
    #endregion

    /// <summary>
    /// Only ExtensionType.Basic selects the basic layout; any other value selects the extended one,
    /// here and in both later != Basic checks. argFactoryDefaults only decides whether
    /// SetApplianceData runs; the same definitions are added either way, so ParameterCount holds in
    /// both cases.
    /// </summary>
    public CWLF250ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
    {
      // DateTime.Now gives local clock time at the moment the object is built.
      this.DateTimeStamp = DateTime.Now;
      this.ControllerCode = CONTROLLER_CODE;

      if (argExtension == ExtensionType.Basic)
      {
        this.ControllerType = CONTROLLER_TYPE_BASIC;
        this.ParameterCount = PARAMETER_COUNT_BASIC;
        this.DefaultDescription = "CWL-F-250";
      }
      else
      {
        this.ControllerType = CONTROLLER_TYPE_PLUS;
        this.ParameterCount = PARAMETER_COUNT_PLUS;
        this.DefaultDescription = "CWL-F-250 具有附加功能";
      }

      // Copies the default text chosen above, so both properties read the same right after
      // construction.
      this.Description = DefaultDescription;

      // Definition 1: flow rate
      byte argument33 = 33;
      // Flow mode 0 is added first although its number is 33; the Parameters list follows this add
      // order, not the parameter numbers.
      var p33 = new WTWParameterDefinition
      (
        argument33,
        P33_FLOW_MODE_0,
        false,
        WTWParameterDefinition.UnitType.M3PerHour,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        // In every SetApplianceData call in this constructor the first and fifth arguments are
        // equal, and the first lies between the second and third. A factory-default set therefore
        // starts at its factory value; here that value is 50, between 0 and 50.
        p33.SetApplianceData(50, 0, 50, 50, 50);
      }
      this.Parameters.Add(p33);

      // Definition 2: flow rate
      byte argument01 = 1;
      var p01 = new WTWParameterDefinition
      (
        argument01,
        P01_FLOW_MODE_1,
        false,
        WTWParameterDefinition.UnitType.M3PerHour,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        // Flow modes 1, 2 and 3 share bounds of 50 and 300, with defaults that rise 100, 150, 225
        // from mode 1 to mode 3.
        p01.SetApplianceData(/* value */100, 50, 300, 5, /* factory */100);
      }
      this.Parameters.Add(p01);

      // Definition 3: flow rate
      byte argument02 = 2;
      var p02 = new WTWParameterDefinition
      (
        argument02,
        P02_FLOW_MODE_2,
        false,
        WTWParameterDefinition.UnitType.M3PerHour,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        p02.SetApplianceData(/* value */150, 50, 300, 5, /* factory */150);
      }
      this.Parameters.Add(p02);

      // Definition 4: flow rate
      byte argument03 = 3;
      var p03 = new WTWParameterDefinition
      (
        argument03,
        P03_FLOW_MODE_3,
        false,
        WTWParameterDefinition.UnitType.M3PerHour,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        p03.SetApplianceData(/* value */225, 50, 300, 5, /* factory */225);
      }
      this.Parameters.Add(p03);

      // Definition 7: CV or WTW
      byte argument07 = 7;
      var p07 = new WTWParameterDefinition
      (
        argument07,
        P07_CV_WTW,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Two-state setting: 0 and 1 are the only values between its bounds, and both the value
        // and the factory value are 0.
        p07.SetApplianceData(0, 0, 1, 1, 0);
      }
      this.Parameters.Add(p07);

      // Definition 8: Unbalance on/off
      byte argument08 = 8;
      var p08 = new WTWParameterDefinition
      (
        argument08,
        P08_UNBALANCE_MODE,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Unlike definition 7, this two-state setting defaults to 1.
        p08.SetApplianceData(1, 0, 1, 1, 1);
      }
      this.Parameters.Add(p08);

      // Definition 9: Unbalance flow rate
      byte argument09 = 9;
      var p09 = new WTWParameterDefinition
      (
        argument09,
        P09_UNBALANCE_FLOW,
        false,
        WTWParameterDefinition.UnitType.M3PerHour,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        // Bounds of -100 and 100 around a default of 0; this is the only flow-rate definition
        // whose lower argument is negative.
        p09.SetApplianceData(0, -100, 100, 1, 0);
      }
      this.Parameters.Add(p09);

      // First extended-only block: 17 definitions numbered 10 to 26, inserted between unbalance
      // flow (9) and the sensor entry (50). Keep PARAMETER_COUNT_PLUS in step with it.
      if (argExtension != ExtensionType.Basic)
      {
        // Definition 10: Extra heater type
        byte argument10 = 10;
        var p10 = new WTWParameterDefinition
        (
          argument10,
          P10_EXTRA_HEATER_TYPE,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p10.SetApplianceData(0, 0, 2, 1, 0);
        }
        this.Parameters.Add(p10);

        // Definition 11: postheater temperature
        byte argument11 = 11;
        var p11 = new WTWParameterDefinition
        (
          argument11,
          P11_POSTHEATER_TEMP,
          false,
          WTWParameterDefinition.UnitType.DegrCelcius,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          // With factor 0.1 and a degree unit, raw 210 reads as 21.0 °C, and the bounds 150 to 300
          // as 15.0 to 30.0 °C. This matches the 250 = 25 °C note on definition 26.
          p11.SetApplianceData(210, 150, 300, 5, 210);
        }
        this.Parameters.Add(p11);

        // Definition 12: Mode external input 1
        byte argument12 = 12;
        var p12 = new WTWParameterDefinition
        (
          argument12,
          P12_INPUT1_MODE,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p12.SetApplianceData(0, 0, 4, 1, 0);
        }
        this.Parameters.Add(p12);

        // Definition 13: Voltage minimum external input
        byte argument13 = 13;
        var p13 = new WTWParameterDefinition
        (
          argument13,
          P13_INPUT1_VMIN,
          false,
          WTWParameterDefinition.UnitType.Voltage,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          // Voltage inputs also use factor 0.1, so raw 0 to 100 spans 0.0 to 10.0 V. Input 1
          // defaults to that full span: 0 here and 100 in definition 14.
          p13.SetApplianceData(0, 0, 100, 5, 0);
        }
        this.Parameters.Add(p13);

        // Definition 14: Voltage maximum external input 1
        byte argument14 = 14;
        var p14 = new WTWParameterDefinition
        (
          argument14,
          P14_INPUT1_VMAX,
          false,
          WTWParameterDefinition.UnitType.Voltage,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          p14.SetApplianceData(100, 0, 100, 5, 100);
        }
        this.Parameters.Add(p14);

        // Definition 15: CN1 coupling
        byte argument15 = 15;
        var p15 = new WTWParameterDefinition
        (
          argument15,
          P15_CN1_COUPLING,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          // Both CN couplings (15 and 21) take 0 to 4 with default 0.
          p15.SetApplianceData(0, 0, 4, 1, 0);
        }
        this.Parameters.Add(p15);

        // Definition 16: CN1 inlet function
        byte argument16 = 16;
        var p16 = new WTWParameterDefinition
        (
          argument16,
          P16_CN1_INLET,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          // All four CN inlet and exhaust functions (16, 17, 22, 23) take 0 to 7 and default to 5.
          p16.SetApplianceData(5, 0, 7, 1, 5);
        }
        this.Parameters.Add(p16);

        // Definition 17: CN1 exhaust function
        byte argument17 = 17;
        var p17 = new WTWParameterDefinition
        (
          argument17,
          P17_CN1_EXHAUST,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p17.SetApplianceData(5, 0, 7, 1, 5);
        }
        this.Parameters.Add(p17);

        // Definition 18: Mode external input 2
        byte argument18 = 18;
        var p18 = new WTWParameterDefinition
        (
          argument18,
          P18_INPUT2_MODE,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          // Input 2 mode defaults to 1, while input 1 mode (definition 12) defaults to 0; both
          // allow 0 to 4.
          p18.SetApplianceData(1, 0, 4, 1, 1);
        }
        this.Parameters.Add(p18);

        // Definition 19: Voltage minimum external input 2
        byte argument19 = 19;
        var p19 = new WTWParameterDefinition
        (
          argument19,
          P19_INPUT2_VMIN,
          false,
          WTWParameterDefinition.UnitType.Voltage,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          // Input 2 repeats input 1's voltage setup: raw 0 to 100, or 0.0 to 10.0 V, with defaults
          // 0 and 100.
          p19.SetApplianceData(0, 0, 100, 5, 0);
        }
        this.Parameters.Add(p19);

        // Definition 20: Voltage maximum external input 2
        byte argument20 = 20;
        var p20 = new WTWParameterDefinition
        (
          argument20,
          P20_INPUT2_VMAX,
          false,
          WTWParameterDefinition.UnitType.Voltage,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          p20.SetApplianceData(100, 0, 100, 5, 100);
        }
        this.Parameters.Add(p20);

        // Definition 21: CN2 coupling
        byte argument21 = 21;
        var p21 = new WTWParameterDefinition
        (
          argument21,
          P21_CN2_COUPLING,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p21.SetApplianceData(0, 0, 4, 1, 0);
        }
        this.Parameters.Add(p21);

        // Definition 22: CN2 inlet function
        byte argument22 = 22;
        var p22 = new WTWParameterDefinition
        (
          argument22,
          P22_CN2_INLET,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p22.SetApplianceData(5, 0, 7, 1, 5);
        }
        this.Parameters.Add(p22);

        // Definition 23: CN2 exhaust function
        byte argument23 = 23;
        var p23 = new WTWParameterDefinition
        (
          argument23,
          P23_CN2_EXHAUST,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p23.SetApplianceData(5, 0, 7, 1, 5);
        }
        this.Parameters.Add(p23);

        // Definition 24: Enthalpic Heat Exchanger mode
        byte argument24 = 24;
        var p24 = new WTWParameterDefinition
        (
          argument24,
          P24_EWT_MODE,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p24.SetApplianceData(0, 0, 1, 1, 0);
        }
        this.Parameters.Add(p24);

        // Definition 25: Minimum EWT temperature
        byte argument25 = 25;
        var p25 = new WTWParameterDefinition
        (
          argument25,
          P25_EWT_TEMP_MIN,
          false,
          WTWParameterDefinition.UnitType.DegrCelcius,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          // Raw 50 at factor 0.1 is 5.0 °C, between 0.0 and 10.0 °C. The maximum below defaults to
          // 25.0 °C, between 15.0 and 40.0 °C, so the two defaults are 20 °C apart.
          p25.SetApplianceData(50, 0, 100, 5, 50);
        }
        this.Parameters.Add(p25);

        // Definition 26: Maximum EWT temperature
        byte argument26 = 26;
        var p26 = new WTWParameterDefinition
        (
          argument26,
          P26_EWT_TEMP_MAX,
          false,
          WTWParameterDefinition.UnitType.DegrCelcius,
          0.1,
          true
        );
        if (argFactoryDefaults)
        {
          /* default 25°C */
          p26.SetApplianceData(250, 150, 400, 5, 250);
        }
        this.Parameters.Add(p26);
      }

      // Passes an int constant where the other definitions pass a byte local. C# converts a
      // constant int to byte implicitly when its value fits, as 50 does.
      const int PARAM50 = 50;
      // Definition 27: RHT sensor present
      var p50 = new WTWParameterDefinition
      (
        PARAM50,
        P50_RHTSENSOR_PRESENT,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Two-state flag defaulting to 0; definition 51 below holds the sensitivity that goes with
        // it.
        p50.SetApplianceData(0, 0, 1, 1, 0);
      }
      this.Parameters.Add(p50);

      // Definition 28: RHT sensor sensitivity
      byte argument51 = 51;
      var p51 = new WTWParameterDefinition
      (
        argument51,
        P51_RHTSENSOR_SENSITIVITY,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        true
      );
      if (argFactoryDefaults)
      {
        // Symmetric setting: -2 to 2 around a default of 0, and the last constructor argument is
        // true, like the other definitions that allow negative values.
        p51.SetApplianceData(0, -2, 2, 1, 0);
      }
      this.Parameters.Add(p51);

      // Definition 35: Backlight level
      byte argument29 = 29;
      // Added after entries 50 and 51 despite its lower number 29. It is one of the two percentage
      // definitions, defaulting to 10 between 0 and 100.
      var p29 = new WTWParameterDefinition
      (
        argument29,
        P29_BACKLIGHT_LEVEL,
        false,
        WTWParameterDefinition.UnitType.Percentage,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        p29.SetApplianceData(/* value */10, 0, 100, 5, /* factory */10);
      }
      this.Parameters.Add(p29);

      // Second extended-only block: four CO2 sensors, each with a lower and upper limit (52 to
      // 59), then the activation flag 60, for 9 more entries that close the extended middle
      // section.
      if (argExtension != ExtensionType.Basic)
      {

        // Definition 44: CO2 sensor 1 lower limit
        byte argument52 = 52;
        var p52 = new WTWParameterDefinition
        (
          argument52,
          P52_CO2_SENSOR_1_LOWER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          // All eight CO2 limits share bounds of 400 and 2000 ppm. Lower limits default to 400 and
          // upper limits to 1200, so each pair starts 800 ppm apart.
          p52.SetApplianceData(/* value */400, 400, 2000, 25, /* factory */400);
        }
        this.Parameters.Add(p52);

        // Definition 45: CO2 sensor 1 upper limit
        byte argument53 = 53;
        var p53 = new WTWParameterDefinition
        (
          argument53,
          P53_CO2_SENSOR_1_UPPER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p53.SetApplianceData(/* value */1200, 400, 2000, 25, /* factory */1200);
        }
        this.Parameters.Add(p53);

        // Definition 46: CO2 sensor 2 lower limit
        byte argument54 = 54;
        var p54 = new WTWParameterDefinition
        (
          argument54,
          P54_CO2_SENSOR_2_LOWER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p54.SetApplianceData(/* value */400, 400, 2000, 25, /* factory */400);
        }
        this.Parameters.Add(p54);

        // Definition 47: CO2 sensor 2 upper limit
        byte argument55 = 55;
        var p55 = new WTWParameterDefinition
        (
          argument55,
          P55_CO2_SENSOR_2_UPPER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p55.SetApplianceData(/* value */1200, 400, 2000, 25, /* factory */1200);
        }
        this.Parameters.Add(p55);

        // Definition 48: CO2 sensor 3 lower limit
        byte argument56 = 56;
        var p56 = new WTWParameterDefinition
        (
          argument56,
          P56_CO2_SENSOR_3_LOWER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p56.SetApplianceData(/* value */400, 400, 2000, 25, /* factory */400);
        }
        this.Parameters.Add(p56);

        // Definition 49: CO2 sensor 3 upper limit
        byte argument57 = 57;
        var p57 = new WTWParameterDefinition
        (
          argument57,
          P57_CO2_SENSOR_3_UPPER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p57.SetApplianceData(/* value */1200, 400, 2000, 25, /* factory */1200);
        }
        this.Parameters.Add(p57);

        // Definition 50: CO2 sensor 4 lower limit
        byte argument58 = 58;
        var p58 = new WTWParameterDefinition
        (
          argument58,
          P58_CO2_SENSOR_4_LOWER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p58.SetApplianceData(/* value */400, 400, 2000, 25, /* factory */400);
        }
        this.Parameters.Add(p58);

        // Definition 51: CO2 sensor 4 upper limit
        byte argument59 = 59;
        var p59 = new WTWParameterDefinition
        (
          argument59,
          P59_CO2_SENSOR_4_UPPER_LIMIT,
          false,
          WTWParameterDefinition.UnitType.PPM,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          p59.SetApplianceData(/* value */1200, 400, 2000, 25, /* factory */1200);
        }
        this.Parameters.Add(p59);

        // Definition 52: CO2 sensors activated
        const int PARAM60 = 60;
        // A byte local initialised from an int const compiles because 60 is a constant within byte
        // range; a non-constant int would need a cast.
        byte argument60 = PARAM60;
        var p60 = new WTWParameterDefinition
        (
          argument60,
          P60_CO2_SENSORS_ACTIVATED,
          false,
          WTWParameterDefinition.UnitType.NoUnit,
          1.0,
          false
        );
        if (argFactoryDefaults)
        {
          // Activation flag defaulting to 0, like the other two-state entries in this constructor.
          p60.SetApplianceData(0, 0, 1, 1, 0);
        }
        this.Parameters.Add(p60);
      }

      // Definition 61: Flow correction
      byte argument63 = 63;
      var p63 = new WTWParameterDefinition
      (
        argument63,
        P63_FLOW_CORRECTION,
        false,
        WTWParameterDefinition.UnitType.Percentage,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Percentage setting centred on 100, with bounds of 90 and 110 and a default of 100.
        p63.SetApplianceData(/* value */100, 90, 110, 1, /* factory */100);
      }
      this.Parameters.Add(p63);

      // Definition 62: Switch default position
      byte argument64 = 64;
      var p64 = new WTWParameterDefinition
      (
        argument64,
        P64_SWITCH_DEFAULT_POSITION,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Two-state switch defaulting to 1, the upper of its two values.
        p64.SetApplianceData(/* value */1, 0, 1, 1, /* factory */1);
      }
      this.Parameters.Add(p64);

      // Definition 67: Maximum remaining filter days before warning message
      byte argument69 = 69;
      var p69 = new WTWParameterDefinition
      (
        argument69,
        P69_MAX_FILTER_DAYS,
        false,
        WTWParameterDefinition.UnitType.NoUnit,
        1.0,
        false
      );
      if (argFactoryDefaults)
      {
        // Last definition in both flavours, so the list ends here at 13 or 39 entries. Day count
        // between 1 and 365, defaulting to 90, with no unit.
        p69.SetApplianceData(90, 1, 365, 1, 90);
      }
      this.Parameters.Add(p69);
    }
  }
}
