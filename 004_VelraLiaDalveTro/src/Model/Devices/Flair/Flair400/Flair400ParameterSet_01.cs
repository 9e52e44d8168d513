/*
 * Builds the parameter catalogue for one controller model. The constructor stamps the creation
 * time and sets the controller code, type, count and description. It then creates 57
 * WTWParameterDefinition objects and appends each one to the inherited Parameters collection. Each
 * definition pairs a numeric identifier with a named constant, a unit type, a scaling factor from
 * the private UNIT_STEP constants and a trailing flag. Only when argFactoryDefaults is true does
 * each definition also get five integers through SetApplianceData; argExtension affects nothing
 * but ControllerType.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair400
{
  /// <summary>
  /// Parameter set for controller code 85, layered on FlairBaseParameterSet_01, whose constructor
  /// runs first so Parameters already exists when the first Add is made.
  /// </summary>
  public class Flair400ParameterSet_01 : FlairBaseParameterSet_01
  {
    /// <summary>
    /// Declared const, so the value 85 is compiled into any caller that reads it; the constructor
    /// copies it into ControllerCode.
    /// </summary>
    public const byte CONTROLLER_CODE = 85;

    /// <summary>
    /// Public lower and upper version bounds exposed as constants next to CONTROLLER_CODE; the
    /// constructor itself does not read them.
    /// </summary>
    public const UInt32 VALID_FIRST_VERSION = 10101;
    public const UInt32 VALID_LAST_VERSION = 20105;

    /// <summary>Correction factors (steps) of the units used below.</summary>
    private const double UNIT_STEP_1 = 1.0;
    /// <summary>
    /// Raw integers below are paired with these factors; for example 220 with UNIT_STEP_0_1_DEG
    /// gives 220 × 0.1 = 22.0, and 150 with UNIT_STEP_0_1_PERCENT gives 15.0.
    /// </summary>
    private const double UNIT_STEP_0_1_DEG = 0.1;
    private const double UNIT_STEP_0_1_PERCENT = 0.1;
    private const double UNIT_STEP_0_1_VOLT = 0.1;

    /// <summary>
    /// argExtension only chooses ControllerType; argFactoryDefaults decides whether every
    /// definition gets SetApplianceData before it is added.
    /// </summary>
    public Flair400ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        : base()
    {
      // Local clock time at construction, so two sets built at different moments carry different
      // stamps even with identical contents.
      this.DateTimeStamp = DateTime.Now;

      ControllerCode = CONTROLLER_CODE;

      // The constructor appends exactly 57 definitions below, so adding or removing one means
      // changing this count to keep it in step.
      ParameterCount = 57;

      // Only ExtensionType.Basic gives 33; every other ExtensionType value falls to the else
      // branch and gives 34.
      if (argExtension == ExtensionType.Basic)
      {
        ControllerType = 33;
      }
      else
      {
        ControllerType = 34;
      }

      DefaultDescription = "CWL-2-400";
      // Description starts as a copy of the default; reassigning Description later leaves
      // DefaultDescription unchanged because strings are immutable.
      Description = DefaultDescription;

      // The first constructor argument always matches the number in the constant's name (33 with
      // PB033). Definitions are appended in this written order, not sorted by number: 33 comes
      // before 1, and 115 before 114. The third argument is false in every definition here.
      WTWParameterDefinition parameterDefinition = new WTWParameterDefinition(33, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, UNIT_STEP_1, true);
      // In every SetApplianceData call in this constructor the first and fifth arguments are equal
      // and lie between the second and third, e.g. 50 within 0..400.
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(50, 0, 400, 5, 50);

      // The variable is reassigned to a fresh object before each later Add, so definitions already
      // added are not touched by the reuse.
      this.Parameters.Add(parameterDefinition);

      // Presets 1 to 3 share the range 50..400 with fourth argument 5; only preset 0 above starts
      // at 0. Their defaults 100, 200 and 300 rise with the preset number.
      parameterDefinition = new WTWParameterDefinition(1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, UNIT_STEP_1, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(100, 50, 400, 5, 100);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, UNIT_STEP_1, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(200, 50, 400, 5, 200);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, UNIT_STEP_1, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(300, 50, 400, 5, 300);

      this.Parameters.Add(parameterDefinition);

      // A 0..1 range with default 1; the same pattern of a two-valued setting recurs for many
      // NoUnit definitions below.
      parameterDefinition = new WTWParameterDefinition(8, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);

      this.Parameters.Add(parameterDefinition);


      // Uses a percentage factor of 0.1 but a trailing flag of false, unlike the two offsets after
      // it; 0..200 scales to 0..20.0.
      parameterDefinition = new WTWParameterDefinition(9, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, UNIT_STEP_0_1_PERCENT, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 200, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // Symmetric signed range: -150..150 × 0.1 gives -15.0..15.0, default 0.0. The exhaust offset
      // below uses the same figures.
      parameterDefinition = new WTWParameterDefinition(74, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, UNIT_STEP_0_1_PERCENT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, -150, 150, 1, 0);

      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(75, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, UNIT_STEP_0_1_PERCENT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, -150, 150, 1, 0);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(64, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);

      this.Parameters.Add(parameterDefinition);


      // Three values 0..2, default 0, one more than the two-valued modes around it.
      parameterDefinition = new WTWParameterDefinition(27, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // 220, 150..350 at 0.1 give 22.0 within 15.0..35.0. The outside threshold below spans
      // 7.0..15.0, so the two ranges meet only at 15.0.
      parameterDefinition = new WTWParameterDefinition(4, PB004_BYPASS_TEMP_FROM_INSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(220, 150, 350, 5, 220);

      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(5, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(100, 70, 150, 5, 100);

      this.Parameters.Add(parameterDefinition);


      // 20 within 0..50 at 0.1 gives 2.0 within 0.0..5.0.
      parameterDefinition = new WTWParameterDefinition(48, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(20, 0, 50, 5, 20);

      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(76, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // Range 0..3 spans four values, as many as the four flow-preset definitions at the top;
      // default 3.
      parameterDefinition = new WTWParameterDefinition(77, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(3, 0, 3, 1, 3);

      this.Parameters.Add(parameterDefinition);

      // Small signed range: -15..15 × 0.1 gives -1.5..1.5, default 0.0, with fourth argument 1
      // rather than the 5 used by the other temperatures.
      parameterDefinition = new WTWParameterDefinition(78, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, -15, 15, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // 100 within 70..220 at 0.1 gives 10.0 within 7.0..22.0.
      parameterDefinition = new WTWParameterDefinition(98, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(100, 70, 220, 5, 100);
      this.Parameters.Add(parameterDefinition);

      // Unit Day with factor 1, so 90 reads as 90 days within 1..365; the minimum of 1 keeps zero
      // out of range.
      parameterDefinition = new WTWParameterDefinition(79, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(90, 1, 365, 1, 90);
      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(10, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(30, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // 210 within 150..300 at 0.1 gives 21.0 within 15.0..30.0.
      parameterDefinition = new WTWParameterDefinition(11, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(210, 150, 300, 5, 210);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(60, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);


      // The four CO2 sensors share one pattern: lower and upper limits both span 400..2000 with
      // fourth argument 25, defaulting to 400 and 1200.
      parameterDefinition = new WTWParameterDefinition(52, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);

      this.Parameters.Add(parameterDefinition);

      // Both ranges fully overlap, so a lower limit above the upper one is within range; only the
      // defaults keep 400 below 1200.
      parameterDefinition = new WTWParameterDefinition(53, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(54, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(55, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(56, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(57, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(58, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(59, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(50, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
      this.Parameters.Add(parameterDefinition);


      // The only NoUnit definition with a signed range, -2..2, and the only NoUnit one whose
      // trailing flag is true.
      parameterDefinition = new WTWParameterDefinition(51, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
      this.Parameters.Add(parameterDefinition);


      parameterDefinition = new WTWParameterDefinition(7, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      // Three values 0..2, default 1.
      parameterDefinition = new WTWParameterDefinition(128, PB128_RS485_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1, 0, 2, 1, 1);
      this.Parameters.Add(parameterDefinition);


      // Range 1..247 matches the unicast slave addresses allowed by the Modbus standard; default
      // 20.
      parameterDefinition = new WTWParameterDefinition(65, PB065_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(20, 1, 247, 1, 20);

      this.Parameters.Add(parameterDefinition);

      // Eight values 0..7, default 4; parity below takes three values 0..2, default 1.
      parameterDefinition = new WTWParameterDefinition(66, PB066_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(4, 0, 7, 1, 4);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(67, PB067_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(1, 0, 2, 1, 1);

      this.Parameters.Add(parameterDefinition);


      // Four values 0..3, default 0.
      parameterDefinition = new WTWParameterDefinition(97, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 3, 1, 0);
      this.Parameters.Add(parameterDefinition);


      // Each of the two switch inputs gets four definitions in the same order: mode 0..1, function
      // 0..4, then inlet and exhaust fan settings 0..8, all defaulting to 0.
      parameterDefinition = new WTWParameterDefinition(12, PP012_SW_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(15, PP015_SW_INPUT1_FUNCTION, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(16, PP016_SW_INPUT1_INLET_FAN, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 8, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(17, PP017_SW_INPUT1_EXHAUST_FAN, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 8, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(18, PP018_SW_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(21, PP021_SW_INPUT2_FUNCTION, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(22, PP022_SW_INPUT2_INLET_FAN, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 8, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(23, PP023_SW_INPUT2_EXHAUST_FAN, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 8, 1, 0);
      this.Parameters.Add(parameterDefinition);

      // Both analog input modes are appended before their voltage limits, not interleaved with
      // them.
      parameterDefinition = new WTWParameterDefinition(112, PP112_ANA_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(113, PP113_ANA_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
      this.Parameters.Add(parameterDefinition);

      // Voltage at 0.1: 0..100 scales to 0.0..10.0 with fourth argument 5; the minimum defaults to
      // 0.0.
      parameterDefinition = new WTWParameterDefinition(13, PP013_ANA_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, UNIT_STEP_0_1_VOLT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
      this.Parameters.Add(parameterDefinition);

      // The maximum defaults to 100, or 10.0. Minimum and maximum share the full 0..100 range, so
      // nothing here forces the minimum below the maximum.
      parameterDefinition = new WTWParameterDefinition(14, PP014_ANA_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, UNIT_STEP_0_1_VOLT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(19, PP019_ANA_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, UNIT_STEP_0_1_VOLT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
      this.Parameters.Add(parameterDefinition);

      parameterDefinition = new WTWParameterDefinition(20, PP020_ANA_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, UNIT_STEP_0_1_VOLT, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
      this.Parameters.Add(parameterDefinition);

      // Two-valued mode 0..1, default 0, for the group of definitions that follows.
      parameterDefinition = new WTWParameterDefinition(24, PP024_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      // 50 within 0..100 at 0.1 gives 5.0 within 0.0..10.0.
      parameterDefinition = new WTWParameterDefinition(25, PP025_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(50, 0, 100, 5, 50);

      this.Parameters.Add(parameterDefinition);

      // 250 within 150..400 gives 25.0 within 15.0..40.0. Because the minimum tops out at 10.0 and
      // this starts at 15.0, any in-range pair keeps the minimum below the maximum.
      parameterDefinition = new WTWParameterDefinition(26, PP026_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, UNIT_STEP_0_1_DEG, true);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(250, 150, 400, 5, 250);
      this.Parameters.Add(parameterDefinition);

      // Added before 114, so the output definition comes last in the collection.
      parameterDefinition = new WTWParameterDefinition(115, PP115_EWT_VALVE_DEFAULT_POS, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);

      this.Parameters.Add(parameterDefinition);

      // Four values 0..3, default 0; this is the 57th and final definition, matching
      // ParameterCount.
      parameterDefinition = new WTWParameterDefinition(114, PP114_EWT_VALVE_OUTPUT, false, WTWParameterDefinition.UnitType.NoUnit, UNIT_STEP_1, false);
      if (argFactoryDefaults)
        parameterDefinition.SetApplianceData(0, 0, 3, 1, 0);
      this.Parameters.Add(parameterDefinition);
    }
  }
}
