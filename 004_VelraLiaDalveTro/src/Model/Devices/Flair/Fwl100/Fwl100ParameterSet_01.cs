/*
 * Builds the parameter table for the FWL-100 controller. The constructor sets the identity fields
 * inherited from FlairBaseParameterSet_01 and picks a controller type from the extension. It then
 * appends one WTWParameterDefinition per setting to Parameters. Each definition gets its number, a
 * name constant from ApplianceCommon, a unit and a factor. SetApplianceData supplies five values
 * only when factory defaults are requested; otherwise the same definitions are added as their
 * constructor left them. Beyond the inherited fields, the class holds only three constants.
 */
using System;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair.Fwl100
{
    public class Fwl100ParameterSet_01 : FlairBaseParameterSet_01
    {
        /// <summary>
        /// Written to ControllerCode by the constructor, so every set built here carries 87.
        /// </summary>
        public const byte CONTROLLER_CODE = 87;
        /// <summary>
        /// Together with VALID_LAST_VERSION this bounds a span of version numbers for this set; the
        /// constructor below reads neither of them.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        #region Constructors and destructor
        /// <summary>
        /// argExtension only chooses ControllerType, while argFactoryDefaults decides whether each
        /// definition receives values through SetApplianceData before it is added.
        /// </summary>
        public Fwl100ParameterSet_01(Common.ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local clock time, taken once when the set is constructed.
            DateTimeStamp = System.DateTime.Now;
            ControllerCode = Fwl100ParameterSet_01.CONTROLLER_CODE;
            // Set as a literal rather than counted from the definitions added below.
            ParameterCount = 41;
            // Basic maps to 33; any other ExtensionType value falls to the default branch and
            // yields 34.
            switch(argExtension)
            {
                case Common.ApplianceCommon.ExtensionType.Basic:
                    ControllerType = 33;
                    break;
                default:
                    ControllerType = 34;
                    break;
            }
            DefaultDescription = "FWL-100";
            // Description starts as a copy of DefaultDescription, so the two begin identical.
            Description = DefaultDescription;

            // Add parameter definitions for Fwl-100
            WTWParameterDefinition param;

            // Definitions are added in this grouped order rather than by number, so 33 goes in
            // before 1. In every SetApplianceData call here, the first and fifth arguments are
            // equal and the first lies between the second and third. For this first preset, that
            // is 50 within 0 to 225.
            param = new WTWParameterDefinition(33, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { param.SetApplianceData(50, 0, 225, 5, 50); }
            Parameters.Add(param);
            // Presets 1 to 3 share the 50 to 225 span and a fourth argument of 5, with ascending
            // first values of 75, 100 and 150.
            param = new WTWParameterDefinition(1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { param.SetApplianceData(75, 50, 225, 5, 75); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { param.SetApplianceData(100, 50, 225, 5, 100); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { param.SetApplianceData(150, 50, 225, 5, 150); }
            Parameters.Add(param);

            // Two-state settings like this one span 0 to 1, with a fourth argument of 1 and the
            // unit NoUnit.
            param = new WTWParameterDefinition(8, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1, 0, 1, 1, 1); }
            Parameters.Add(param);
            // Raw span 0 to 200 with a fourth argument of 10 and a factor of 0.1, starting at 0.
            param = new WTWParameterDefinition(9, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 200, 10, 0); }
            Parameters.Add(param);
            // The inlet and exhaust offsets allow negative raw values from -150 to 150, centred on
            // a start of 0, and both pass true as the last constructor argument.
            param = new WTWParameterDefinition(74, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(0, -150, 150, 10, 0); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(75, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(0, -150, 150, 10, 0); }
            Parameters.Add(param);

            // Another two-state setting, starting at 1 rather than 0.
            param = new WTWParameterDefinition(64, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1, 0, 1, 1, 1); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(27, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Three-valued setting from 0 to 2, starting at 0.
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 2, 1, 0); }
            Parameters.Add(param);

            // Temperatures pair factor 0.1 with raw integers: 240 here sits between 150 and 350,
            // with a fourth argument of 5.
            param = new WTWParameterDefinition(4, PB004_BYPASS_TEMP_FROM_INSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(240, 150, 350, 5, 240); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(5, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(100, 70, 150, 5, 100); }
            Parameters.Add(param);
            // Raw span 0 to 50 with a fourth argument of 5, starting at 20.
            param = new WTWParameterDefinition(48, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(20, 0, 50, 5, 20); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(76, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            // Its 0 to 3 range covers the same four indices as the preset definitions at the top,
            // and it starts at the highest, 3.
            param = new WTWParameterDefinition(77, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(3, 0, 3, 1, 3); }
            Parameters.Add(param);
            // Unlike the other temperatures, this one spans -15 to 15 with a fourth argument of 1,
            // starting at 0.
            param = new WTWParameterDefinition(78, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(0, -15, 15, 1, 0); }
            Parameters.Add(param);

            // Counts days from 1 to 365, starting at 90.
            param = new WTWParameterDefinition(79, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(90, 1, 365, 1, 90); }
            Parameters.Add(param);

            param = new WTWParameterDefinition(10, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(30, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            // Raw span 150 to 300 with a fourth argument of 5, starting at 210.
            param = new WTWParameterDefinition(11, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { param.SetApplianceData(210, 150, 300, 5, 210); }
            Parameters.Add(param);

            // An activation flag is followed by four lower and upper limit pairs in PPM. Each
            // limit spans 400 to 2000 with a fourth argument of 25; every lower limit starts at
            // 400 and every upper at 1200. Nothing in this constructor checks that a lower limit
            // stays under its upper one.
            param = new WTWParameterDefinition(60, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(52, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(400, 400, 2000, 25, 400); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(53, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1200, 400, 2000, 25, 1200); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(54, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(400, 400, 2000, 25, 400); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(55, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1200, 400, 2000, 25, 1200); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(56, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(400, 400, 2000, 25, 400); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(57, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1200, 400, 2000, 25, 1200); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(58, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(400, 400, 2000, 25, 400); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(59, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1200, 400, 2000, 25, 1200); }
            Parameters.Add(param);

            // A presence flag comes first, then the sensitivity that goes with it.
            param = new WTWParameterDefinition(50, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            // Sensitivity runs from -2 to 2 around a start of 0.
            param = new WTWParameterDefinition(51, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults) { param.SetApplianceData(0, -2, 2, 1, 0); }
            Parameters.Add(param);

            // Values 0 to 9, starting at 0.
            param = new WTWParameterDefinition(6, PB006_CASCADE_SLAVE_ID, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 9, 1, 0); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(7, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(param);
            // Three-valued setting from 0 to 2, starting at 1.
            param = new WTWParameterDefinition(128, PB128_RS485_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1, 0, 2, 1, 1); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(65, PB065_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // 1 to 247 is the Modbus unicast address range; this definition starts at 20.
            if (argFactoryDefaults) { param.SetApplianceData(20, 1, 247, 1, 20); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(66, PB066_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Speed and parity are stored as small indices, 0 to 7 and 0 to 2, starting at 4 and 1
            // respectively.
            if (argFactoryDefaults) { param.SetApplianceData(4, 0, 7, 1, 4); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(67, PB067_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(1, 0, 2, 1, 1); }
            Parameters.Add(param);
            // Four-valued setting from 0 to 3, starting at 0.
            param = new WTWParameterDefinition(97, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(0, 0, 3, 1, 0); }
            Parameters.Add(param);

            // The low and high levels share the 20 to 95 span and start at 60 and 80; nothing here
            // keeps the low level below the high one.
            param = new WTWParameterDefinition(145, PB145_INTERNAL_RH_SENSOR_LOW_LEVEL, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(60, 20, 95, 1, 60); }
            Parameters.Add(param);
            param = new WTWParameterDefinition(146, PB146_INTERNAL_RH_SENSOR_HIGH_LEVEL, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { param.SetApplianceData(80, 20, 95, 1, 80); }
            // Last definition added; nothing follows it, so the constructor ends with the list
            // filled.
            Parameters.Add(param);
        }
        #endregion
    }
}
