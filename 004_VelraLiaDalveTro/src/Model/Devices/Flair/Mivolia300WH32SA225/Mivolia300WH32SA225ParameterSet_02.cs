/*
 * Builds the parameter table for one appliance model: the constructor stamps the set, fixes its
 * controller code and parameter count, picks a controller type from the extension argument, and
 * then appends 36 WTWParameterDefinition entries to the inherited Parameters collection in a fixed
 * order. Each entry gets a numeric identifier, the matching constant from ApplianceCommon, a unit,
 * a factor of 1.0 or 0.1 and a per-entry boolean. Only when factory defaults are requested does an
 * entry also receive five appliance-data values before it is added. All the work happens in the
 * constructor, so an instance is fully populated once construction returns.
 */
using System;
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SA225
{
    /// <summary>
    /// Adds only constants and a constructor to FlairBaseParameterSet_02; every property it
    /// assigns, including Parameters, comes from that base type.
    /// </summary>
    public class Mivolia300WH32SA225ParameterSet_02 : FlairBaseParameterSet_02
    {
        /// <summary>
        /// Stored into ControllerCode by the constructor; because the constant is a byte, any new
        /// value must stay within 0 to 255.
        /// </summary>
        public const byte CONTROLLER_CODE = 81;
        /// <summary>
        /// Public version bounds, 10111 to 99999, exposed for callers; the constructor below does
        /// not consult them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10111;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Both counts are 36, matching the 36 Add calls in the constructor. ParameterCount is
        /// always taken from the basic constant, so a PLUS set also reports 36. Adding or removing
        /// an entry without changing these constants breaks that match.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 36;
        public const int PARAMETER_COUNT_PLUS = 36;

        /// <summary>
        /// argExtension affects only ControllerType, and argFactoryDefaults only decides whether
        /// SetApplianceData runs. The identifiers, units and order of the entries are the same for
        /// every combination of the two arguments.
        /// </summary>
        public Mivolia300WH32SA225ParameterSet_02(Common.ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) :
            base()
        {
            // Local clock time at the moment of construction, not UTC, set before any other
            // member.
            DateTimeStamp = DateTime.Now;

            ControllerCode = CONTROLLER_CODE;
            ParameterCount = PARAMETER_COUNT_BASIC;
            
            // Only ExtensionType.Basic yields 33; any other value of the enum, not just a plus
            // variant, falls into the else branch and yields 34.
            if (argExtension == Common.ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = 33;    // BASIC
            }
            else
            {
                ControllerType = 34;    // PLUS
            }

            // Description starts as the same string as DefaultDescription, so the two read alike
            // until something later assigns Description.
            DefaultDescription = "Mivolia 300-W H32S A225";
            Description = DefaultDescription;

            // One local is reused for every entry. Each block assigns a new object to it, so
            // reassigning it after an Add leaves entries already in Parameters unchanged.
            WTWParameterDefinition oParameterDef;

            // Identifier 33 is appended first, ahead of 1, so the list follows the order of this
            // code rather than numeric order. Arguments are the identifier, the matching
            // ApplianceCommon constant, a false flag shared by all 36 entries, the unit, the scale
            // factor and a boolean that varies from entry to entry.
            oParameterDef = new WTWParameterDefinition(33,
                PB033_FLOW_PRESET_0,
                false,
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0d,
                true);

            // When factory defaults are not wanted, SetApplianceData is skipped and the definition
            // keeps only what its constructor gave it.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this class the first and fifth values are
                // equal and lie between the second and third. Here 50 sits at the top of the 0 to
                // 50 span.
                oParameterDef.SetApplianceData(50, 0, 50, 50, 50);
            }

            // Add runs whether or not defaults were applied, so the number of entries never
            // depends on argFactoryDefaults.
            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(1,
                PB001_FLOW_PRESET_1,
                false,
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0d,
                true);

            if (argFactoryDefaults)
            {
                // The three flow presets that follow share the span 50 to 325 and a fourth value
                // of 5, and differ only in their starting value: 100, 150 and 250.
                oParameterDef.SetApplianceData(100, 50, 325, 5, 100);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(2,
                PB002_FLOW_PRESET_2,
                false,
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0d,
                true);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(150, 50, 325, 5, 150);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(3,
                PB003_FLOW_PRESET_3,
                false,
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0d,
                true);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(250, 50, 325, 5, 250);
            }

            Parameters.Add(oParameterDef);

            // A two-state setting with factor 1.0, whose appliance data spans only 0 to 1.
            oParameterDef = new WTWParameterDefinition(8,
                PB008_UNBALANCE_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(oParameterDef);

            // The first entry in the list that uses a 0.1 factor, with a span of 0 to 200 that
            // starts at 0.
            oParameterDef = new WTWParameterDefinition(9,
                PB009_UNBALANCE_FLOW,
                false,
                WTWParameterDefinition.UnitType.Percentage,
                0.1d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 200, 1, 0);
            }

            Parameters.Add(oParameterDef);

            /* Flow offset parameters */
            oParameterDef = new WTWParameterDefinition(74,
                PB074_FLOW_OFFSET_INLET,
                false,
                WTWParameterDefinition.UnitType.Percentage,
                0.1d,
                true);

            // The inlet and exhaust offsets receive identical data, -150 to 150 centred on 0, so a
            // change to one usually belongs in the other as well.
            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, -150, 150, 1, 0);
            }

            Parameters.Add(oParameterDef);

            /* Flow offset parameters */
            oParameterDef = new WTWParameterDefinition(75,
                PB075_FLOW_OFFSET_EXHAUST,
                false,
                WTWParameterDefinition.UnitType.Percentage,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, -150, 150, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(64,
                PB064_SWITCH_DEFAULT_POSITION,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(oParameterDef);

            // The span 0 to 2 gives three possible values, unlike the two-state switches around
            // it.
            oParameterDef = new WTWParameterDefinition(27,
                PB027_BYPASS_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(5,
                PB005_BYPASS_TEMP_FROM_OUTSIDE,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // The starting value 100 lies inside the span 70 to 150, and the fourth value is
                // 1.
                oParameterDef.SetApplianceData(100, 70, 150, 1, 100);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(48,
                PB048_BYPASS_TEMP_HYST,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // Unlike the neighbouring temperature entries, this one uses 5 as its fourth
                // value, with 20 inside the span 0 to 50.
                oParameterDef.SetApplianceData(20, 0, 50, 5, 20);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(76,
                PB076_BYPASS_BOOST_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(77,
                PB077_BYPASS_BOOST_FLOW_PRESET,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                // The starting value 3 is also the top of the span 0 to 3.
                oParameterDef.SetApplianceData(3, 0, 3, 1, 3);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(78,
                PB078_FROST_START_TEMPERATURE,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // The only degree entry in the set whose span reaches below zero: -15 to 15,
                // starting at 0.
                oParameterDef.SetApplianceData(0, -15, 15, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(98,
                PB098_FROST_MIN_INLET_TEMPERATURE,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // It shares the lower bound 70 with the entry for identifier 5 but reaches
                // further, up to 220, with 5 as its fourth value.
                oParameterDef.SetApplianceData(100, 70, 220, 5, 100);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(79,
                PB079_FILTER_DAYS_BEFORE_WARNING,
                false,
                WTWParameterDefinition.UnitType.Day,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                // The starting value 365 is also the maximum, and the minimum is 1, so a value of
                // zero lies outside the span.
                oParameterDef.SetApplianceData(365, 1, 365, 1, 365);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(10,
                PB010_EXTERNAL_PREHEATER_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(30,
                PB030_EXTERNAL_POSTHEATER_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(11,
                PB011_POSTHEATER_TEMP,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // A span of 150 to 300 starting at 210; this entry and identifier 98 both use 5 as
                // the fourth value.
                oParameterDef.SetApplianceData(210, 150, 300, 5, 210);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(60,
                PB060_CO2_SENSORS_ACTIVATED,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            // Sensors 1 to 4 use identifiers 52 to 59 in lower/upper pairs. Every lower limit
            // starts at 400 and every upper limit at 1200, all within 400 to 2000 with 25 as the
            // fourth value.
            oParameterDef = new WTWParameterDefinition(52,
                PB052_CO2_SENSOR_1_LOWER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(400, 400, 2000, 25, 400);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(53,
                PB053_CO2_SENSOR_1_UPPER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(54,
                PB054_CO2_SENSOR_2_LOWER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(400, 400, 2000, 25, 400);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(55,
                PB055_CO2_SENSOR_2_UPPER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(56,
                PB056_CO2_SENSOR_3_LOWER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(400, 400, 2000, 25, 400);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(57,
                PB057_CO2_SENSOR_3_UPPER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(58,
                PB058_CO2_SENSOR_4_LOWER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(400, 400, 2000, 25, 400);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(59,
                PB059_CO2_SENSOR_4_UPPER_LIMIT,
                false,
                WTWParameterDefinition.UnitType.PPM,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }

            Parameters.Add(oParameterDef);

            // A two-state presence setting, 0 to 1, starting at 0.
            oParameterDef = new WTWParameterDefinition(50,
                PB050_RHTSENSOR_PRESENT,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(51,
                PB051_RHTSENSOR_SENSITIVITY,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                true);

            if (argFactoryDefaults)
            {
                // The trailing boolean is true and the span runs from -2 to 2, with the starting
                // value 0 in the middle.
                oParameterDef.SetApplianceData(0, -2, 2, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(7,
                PB007_CV_WTW,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(97,
                PB097_SIGNAL_OUTPUT_MODE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                // A span of 0 to 3 gives four possible values, starting at 0.
                oParameterDef.SetApplianceData(0, 0, 3, 1, 0);
            }

            Parameters.Add(oParameterDef);

            // Identifiers 165 to 167 are the highest in the set and are appended last.
            oParameterDef = new WTWParameterDefinition(165,
                PB165_EXTERNALFAN_ENABLE,
                false,
                WTWParameterDefinition.UnitType.NoUnit,
                1.0d,
                false);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(166,
                PB166_EXTERNALFAN_VMIN,
                false,
                WTWParameterDefinition.UnitType.Voltage,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                // Voltage with a 0.1 factor. The minimum and maximum entries receive identical
                // data, 10 within 0 to 100, so both start equal.
                oParameterDef.SetApplianceData(10, 0, 100, 1, 10);
            }

            Parameters.Add(oParameterDef);

            oParameterDef = new WTWParameterDefinition(167,
                PB167_EXTERNALFAN_VMAX,
                false,
                WTWParameterDefinition.UnitType.Voltage,
                0.1d,
                true);

            if (argFactoryDefaults)
            {
                oParameterDef.SetApplianceData(10, 0, 100, 1, 10);
            }

            // By this point the constructor has appended 36 entries, the same figure it stored in
            // ParameterCount.
            Parameters.Add(oParameterDef);
        }
    }
}
