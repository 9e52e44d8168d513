/*
 * Builds one fixed parameter set for a single controller model. The constructor stamps the set
 * with the local time, fills in the controller code, parameter count, controller type and
 * description, then adds 36 parameter definitions to the inherited Parameters list in the order
 * written. When factory defaults are requested, each definition also gets five numbers through
 * SetApplianceData before it is added; otherwise it is added without them. The extension argument
 * changes only the controller type and nothing in the parameter list.
 */
using System.ComponentModel;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC325
{
    /// <summary>
    /// Adds no members beyond constants and a constructor, so everything else a caller uses comes
    /// from FlairBaseParameterSet_02.
    /// </summary>
    public class Mivolia300WH32SC325ParameterSet_02 : FlairBaseParameterSet_02
    {
        #region Constructors

        /// <summary>
        /// Assigned to ControllerCode in the constructor, so every instance carries this value
        /// whichever extension is chosen.
        /// </summary>
        public const byte CONTROLLER_CODE = 80;
        /// <summary>
        /// Public version bounds kept next to the controller code; the constructor here does not
        /// read them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10111;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Matches the 36 definitions the constructor adds. The constructor assigns this to
        /// ParameterCount for both extensions, so adding or removing a definition means updating
        /// this count as well.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 36;
        /// <summary>
        /// Holds the same value as the basic count; the constructor does not read it.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 36;

        /// <summary>
        /// The base parameterless constructor runs before this body, so Parameters must already
        /// exist when the Add calls below run.
        /// </summary>
        public Mivolia300WH32SC325ParameterSet_02(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // DateTime.Now gives local time, not UTC, so two sets built in different time zones at
            // the same moment get different stamps.
            DateTimeStamp = System.DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // The basic count is used even when the extension is not Basic, so ParameterCount is
            // 36 in either case.
            ParameterCount = PARAMETER_COUNT_BASIC;
            // Only Basic gives type 33; every other ExtensionType value, including any added to
            // the enum later, falls to 34.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = 33;
            }
            else
            {
                ControllerType = 34;
            }
            DefaultDescription = "Mivolia 300-W H32S C325";
            // Description starts equal to DefaultDescription, so both hold the same text after
            // construction.
            Description = DefaultDescription;

            // One local is reused for all definitions. Each assignment creates a new object, so
            // the setup of one parameter never touches an object that is already in the list.
            WTWParameterDefinition param;
            // The hex identifier equals the number in the constant's name for every definition
            // here, for example 0x21 is 33 for PB033. Definitions are added in the order written,
            // not sorted by identifier, which is why 0x21 comes before 0x01.
            param = new WTWParameterDefinition(0x21, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Without factory defaults the definition is added without SetApplianceData, so it
            // keeps whatever state its constructor gives it. In every call below, the first and
            // fifth arguments are equal and the first lies between the second and third; here 50
            // lies between 0 and 50.
            if (argFactoryDefaults)
            {
                param.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(param);
            // Presets 1 to 3 share the arguments 50, 325 and 5 and differ only in the first and
            // fifth arguments: 100, 150 and 250.
            param = new WTWParameterDefinition(0x01, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(100, 50, 325, 5, 100);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x02, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(150, 50, 325, 5, 150);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x03, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(250, 50, 325, 5, 250);
            }
            Parameters.Add(param);
            // Two-state settings such as this one pass 0 and 1 as the second and third arguments
            // and a 1 as the fourth.
            param = new WTWParameterDefinition(0x08, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(param);
            // This is the first definition that passes 0.1 instead of 1 in the fifth constructor
            // argument. Its second and third arguments are 0 and 200.
            param = new WTWParameterDefinition(0x09, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 200, 1, 0);
            }
            Parameters.Add(param);
            // The inlet and exhaust offsets have identical definitions and are the first ones
            // whose second argument is negative, running from -150 to 150.
            param = new WTWParameterDefinition(0x4A, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x4B, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x40, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(param);
            // The third argument is 2 here, giving three whole values from 0 to 2 instead of the
            // two used by the other mode settings.
            param = new WTWParameterDefinition(0x1B, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(param);
            // For this definition the first argument, 100, lies between 70 and 150, with a fourth
            // argument of 1.
            param = new WTWParameterDefinition(0x05, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(100, 70, 150, 1, 100);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x30, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x4C, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            // The first argument is 3, which is also its third argument, so it starts at the top
            // of the 0 to 3 span.
            param = new WTWParameterDefinition(0x4D, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(3, 0, 3, 1, 3);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x4E, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, -15, 15, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x62, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(100, 70, 220, 5, 100);
            }
            Parameters.Add(param);
            // Here the first argument equals the third, so it starts at 365, the top of the 1 to
            // 365 span.
            param = new WTWParameterDefinition(0x4F, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(365, 1, 365, 1, 365);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x0A, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x1E, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x0B, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(210, 150, 300, 5, 210);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x3C, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            // The eight limits for sensors 1 to 4 share 400, 2000 and 25 as their second to fourth
            // arguments. Lower limits start at 400 and upper limits at 1200, and 1200 minus 400
            // equals 800, an exact multiple of 25.
            param = new WTWParameterDefinition(0x34, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x35, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x36, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x37, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x38, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x39, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x3A, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x3B, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x32, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            // Its span of -2 to 2 straddles zero. Like other definitions with negative second
            // arguments, it passes true as the last constructor argument.
            param = new WTWParameterDefinition(0x33, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x07, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0x61, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 3, 1, 0);
            }
            Parameters.Add(param);
            // The three definitions with identifiers 0xA5 to 0xA7 are the last ones added, so they
            // end the list.
            param = new WTWParameterDefinition(0xA5, PB165_EXTERNALFAN_ENABLE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(param);
            param = new WTWParameterDefinition(0xA6, PB166_EXTERNALFAN_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(10, 0, 100, 1, 10);
            }
            Parameters.Add(param);
            // Uses the same five numbers as the previous definition, so both start at 10 with the
            // same 0 to 100 span.
            param = new WTWParameterDefinition(0xA7, PB167_EXTERNALFAN_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(10, 0, 100, 1, 10);
            }
            // This is the 36th Add, so after construction the list length equals ParameterCount.
            Parameters.Add(param);
        }

        #endregion
    }
}
