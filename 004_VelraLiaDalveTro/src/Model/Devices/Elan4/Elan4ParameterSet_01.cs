/*
 * Builds the parameter table for an Elan4 controller. The constructor first fills inherited header
 * fields: description, timestamp, controller code and type, and parameter count. It then creates
 * one WTWParameterDefinition per setting and adds each to the inherited Parameters collection. The
 * extension argument changes only the controller type byte and count, so every extension gets the
 * same definitions in the same order. The factory-defaults flag decides whether each definition
 * also receives its numbers through SetApplianceData before it is added. Temperatures are held as
 * integer tenths of a degree with a 0.1 scale, so a stored 300 reads as 30.0 °C.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Elan4
{
    /// <summary>
    /// Data struct for ELAN4 Parameterfile
    /// ParameterFileType : Elan4
    /// ParameterFileVersion : 01
    /// ParameterFileTypeVersion for ELAN4 is 10104
    /// </summary>
    public class Elan4ParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>
        /// All three counts are 24, so the extension branch in the constructor writes the same
        /// ParameterCount whichever branch runs; only the controller type byte differs.
        /// </summary>
        public const int PARAMETER_COUNT_NOSUBTYPE = 24;
        public const int PARAMETER_COUNT_BASIC = 24;
        public const int PARAMETER_COUNT_PLUS = 24;
        /// <summary>
        /// Written to ControllerCode for every instance, whatever extension is passed.
        /// </summary>
        public const byte CONTROLLER_CODE = 38;
        /// <summary>
        /// The three type bytes are consecutive (112, 113, 114) and are picked by the extension
        /// argument: None, Basic, and any other value, in that order.
        /// </summary>
        public const byte CONTROLLER_TYPE_NOSUBTYPE = 112;
        public const byte CONTROLLER_TYPE_BASIC = 113;
        public const byte CONTROLLER_TYPE_PLUS = 114;

        /// <summary>
        /// Matches the ParameterFileTypeVersion 10104 given in the class summary; together with
        /// VALID_LAST_VERSION it gives a uint lower and upper bound.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Each description string is passed as the second constructor argument of exactly one
        /// definition. The hex number in the constant name equals the numeric id passed first, e.g.
        /// P0x0C goes with id 12.
        /// </summary>
        private const string P0x01_CONTROL_FLOW_MINIMUM = @"parameterSetDescriptionControlFlowMinimum";
        private const string P0x02_CONTROL_FLOW_MAXIMUM = @"parameterSetDescriptionControlFlowMaximum";
        private const string P0x03_CONTROL_FLOW_COOLING = @"parameterSetDescriptionControlFlowCooling";
        private const string P0x04_CONTROL_START_TEMP10 = @"parameterSetDescriptionControlStartTemp10";
        private const string P0x05_CONTROL_END_TEMP10 = @"parameterSetDescriptionControlEndTemp10";
        private const string P0x06_FAN_START_TEMP10 = @"parameterSetDescriptionFanStartTemp10";
        private const string P0x07_FAN_OFF_TEMP10 = @"parameterSetDescriptionFanOffTemp10";
        private const string P0x08_FAN_START_TEMP_HYST10 = @"parameterSetDescriptionFanStartTempHyst10";
        private const string P0x09_VENTILATION_PROGRAM = @"parameterSetDescriptionVentilationProgram";
        private const string P0x0A_FROST_LIMIT_ONE_TEMP10 = @"parameterSetDescriptionFrostLimitOneTemp10";
        private const string P0x0B_FROST_LIMIT_TWO_TEMP10 = @"parameterSetDescriptionFrostLimitTwoTemp10";
        private const string P0x0C_FROST_TEMP_HYST10 = @"parameterSetDescriptionFrostTempHyst10";

        /// <summary>
        /// The CO2 limit block uses ids 0x34 to 0x3B (52 to 59), alternating lower and upper limit
        /// per sensor, starting with sensor 1.
        /// </summary>
        private const string P0x34_CO2_SENSOR_1_LOWER_LIMIT = @"parameterSetDescriptionCO2Sensor1LowerLimit";
        private const string P0x35_CO2_SENSOR_1_UPPER_LIMIT = @"parameterSetDescriptionCO2Sensor1UpperLimit";
        private const string P0x36_CO2_SENSOR_2_LOWER_LIMIT = @"parameterSetDescriptionCO2Sensor2LowerLimit";
        private const string P0x37_CO2_SENSOR_2_UPPER_LIMIT = @"parameterSetDescriptionCO2Sensor2UpperLimit";
        private const string P0x38_CO2_SENSOR_3_LOWER_LIMIT = @"parameterSetDescriptionCO2Sensor3LowerLimit";
        private const string P0x39_CO2_SENSOR_3_UPPER_LIMIT = @"parameterSetDescriptionCO2Sensor3UpperLimit";
        private const string P0x3A_CO2_SENSOR_4_LOWER_LIMIT = @"parameterSetDescriptionCO2Sensor4LowerLimit";
        private const string P0x3B_CO2_SENSOR_4_UPPER_LIMIT = @"parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>
        /// Sensor address ids 0x61 to 0x64 (97 to 100) follow the same sensor order as the limit
        /// pairs.
        /// </summary>
        private const string P0x61_CO2_SENSOR_1_ADDRESS = @"parameterSetDescriptionCO2Sensor1Address";
        private const string P0x62_CO2_SENSOR_2_ADDRESS = @"parameterSetDescriptionCO2Sensor2Address";
        private const string P0x63_CO2_SENSOR_3_ADDRESS = @"parameterSetDescriptionCO2Sensor3Address";
        private const string P0x64_CO2_SENSOR_4_ADDRESS = @"parameterSetDescriptionCO2Sensor4Address";

        /// <summary>
        /// These five constants are listed in the order their definitions are added: 0xD0, 0x70,
        /// 0x3C, 0xD3, 0xD2. That order is not ascending, and the constructor keeps it rather than
        /// sorting by id.
        /// </summary>
        private const string P0xD0_EBUS_GROUP_NUMBER = @"parameterSetDescriptionEBusGroupNumber";
        private const string P0x70_MASTER_WTW_EBUS_GROUP = @"parameterSetDescriptionMasterWTWeBusGroup";
        private const string P0x3C_CO2_SENSORS_ACTIVATED = @"parameterSetDescriptionCO2SensorsActivated";
        private const string P0xD3_BACKLIGHT_LEVEL = @"parameterSetDescriptionBacklightLevel";
        private const string P0xD2_HEARTBEAT_TIMEOUT = @"parameterSetDescriptionHeartBeatTimeout";

        /// <summary>
        /// argExtension selects only ControllerType and ParameterCount. argFactoryDefaults decides
        /// whether each definition gets its numbers via SetApplianceData. The set of definitions,
        /// their ids, units and scales are the same in every case.
        /// </summary>
        public Elan4ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Set first so that Description can be copied from it once the controller fields are
            // filled in.
            DefaultDescription = @"Elan 4";
            // Local time at construction, so instances built at different moments carry different
            // stamps even with identical arguments.
            DateTimeStamp = System.DateTime.Now;

            ControllerCode = CONTROLLER_CODE;
            // Example: ExtensionType.Basic gives type 113 and count 24. Any value other than None
            // or Basic falls through to the final branch and gives 114.
            if (argExtension == ExtensionType.None)
            {
                ControllerType = CONTROLLER_TYPE_NOSUBTYPE;
                ParameterCount = (uint)PARAMETER_COUNT_NOSUBTYPE;
            }
            else if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = (uint)PARAMETER_COUNT_BASIC;
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                // No cast is needed here. The int constant is a non-negative constant expression,
                // so C# converts it to uint implicitly, with the same result as the explicit casts
                // in the other branches.
                ParameterCount = PARAMETER_COUNT_PLUS;
            }
            // Both Description and DefaultDescription end up as "Elan 4" right after construction.
            Description = DefaultDescription;
            /* minimum debiet 10 to 100 %, default 20%, step size 1% */
            WTWParameterDefinition aIntUnit1 = new WTWParameterDefinition(1,
                                                P0x01_CONTROL_FLOW_MINIMUM,
                                                false,
                                                WTWParameterDefinition.UnitType.Percentage,
                                                1.0,
                                                false);
            // When argFactoryDefaults is false the definition is still added, but without this
            // call. It enters Parameters with whatever state its constructor alone gives it.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and last arguments
                // are equal. The second and third match the range stated in the preceding comment,
                // and the fourth matches the step. Here that is 20, range 10 to 100, step 1.
                aIntUnit1.SetApplianceData(20, 10, 100, 1, 20);
            }
            // Entries are appended in the order they are built, so the position of each definition
            // in Parameters follows this constructor's sequence.
            Parameters.Add(aIntUnit1);
            /* maximum debiet 10 to 100 %, default 65%, step size 1% */
            WTWParameterDefinition aIntUnit2 = new WTWParameterDefinition(2,
                                                P0x02_CONTROL_FLOW_MAXIMUM,
                                                false,
                                                WTWParameterDefinition.UnitType.Percentage,
                                                1.0,
                                                false);
            // Same pattern as the minimum flow: percentage with scale 1.0, so stored numbers are
            // whole percent.
            if (argFactoryDefaults)
            {
                // Default 65 % sits above the minimum's default of 20 %; both use the same 10 to
                // 100 bounds.
                aIntUnit2.SetApplianceData(65, 10, 100, 1, 65);
            }
            Parameters.Add(aIntUnit2);
            /* maximum debiet cooling 10 to 100 %, default 80%, step size 1% */
            WTWParameterDefinition aIntUnit3 = new WTWParameterDefinition(3,
                                                P0x03_CONTROL_FLOW_COOLING,
                                                false,
                                                WTWParameterDefinition.UnitType.Percentage,
                                                1.0,
                                                false);
            if (argFactoryDefaults)
            {
                // Cooling default 80 % is the highest of the three flow defaults (20, 65, 80).
                aIntUnit3.SetApplianceData(80, 10, 100, 1, 80);
            }
            Parameters.Add(aIntUnit3);
            /* control start temperature 0 to 100 DegCel, default 30 DegCel, step size 0,5 DegCel */
            WTWParameterDefinition aIntUnit4 = new WTWParameterDefinition(4,
                                                P0x04_CONTROL_START_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            // The last constructor argument is true for every DegrCelcius definition in this file
            // and false for all the others.
            if (argFactoryDefaults)
            {
                // With scale 0.1 these are tenths of a degree: 300 × 0.1 = 30.0 °C default, bounds
                // 0 and 1000 give 0 to 100 °C, and step 5 gives 0.5 °C.
                aIntUnit4.SetApplianceData(300, 0, 1000, 5, 300);
            }
            Parameters.Add(aIntUnit4);
            /* control end temperature 0 to 100 DegCel, default 60 DegCel, step size 0,5 DegCel */
            WTWParameterDefinition aIntUnit5 = new WTWParameterDefinition(5,
                                                P0x05_CONTROL_END_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // 600 tenths is 60.0 °C, above the 30.0 °C start default; start and end share the
                // same 0 to 1000 bounds.
                aIntUnit5.SetApplianceData(600, 0, 1000, 5, 600);
            }
            Parameters.Add(aIntUnit5);
            /* fan start temperature 0 to 100 DegCel, default 30 DegCel, step size 0,5 DegCel */
            WTWParameterDefinition aIntUnit6 = new WTWParameterDefinition(6,
                                                P0x06_FAN_START_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // Same numbers as the control start temperature: 300 tenths = 30.0 °C.
                aIntUnit6.SetApplianceData(300, 0, 1000, 5, 300);
            }
            Parameters.Add(aIntUnit6);
            /* fan off temperature 0 to 100 DegCel, default 25 DegCel, step size 0,5 DegCel */
            WTWParameterDefinition aIntUnit7 = new WTWParameterDefinition(7,
                                                P0x07_FAN_OFF_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // 250 tenths = 25.0 °C, which is 5 °C below the fan start default of 30.0 °C.
                aIntUnit7.SetApplianceData(250, 0, 1000, 5, 250);
            }
            Parameters.Add(aIntUnit7);
            /* fan start temperature hysteresis 0 to 5 DegCel; step size 0,1 DegCel */
            WTWParameterDefinition aIntUnit8 = new WTWParameterDefinition(8,
                                                P0x08_FAN_START_TEMP_HYST10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // Hysteresis uses step 1, i.e. 0.1 °C, unlike the 0.5 °C step of the absolute
                // temperatures. The default of 10 tenths is 1.0 °C, and the upper bound of 50 is
                // 5.0 °C.
                aIntUnit8.SetApplianceData(10, 0, 50, 1, 10);
            }
            Parameters.Add(aIntUnit8);
            /* ventilation program 0 to 2, default 0 */
            WTWParameterDefinition aIntUnit9 = new WTWParameterDefinition(9,
                                                P0x09_VENTILATION_PROGRAM,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            // A plain integer selector with scale 1.0 and no unit, so the stored number is the
            // program value itself.
            if (argFactoryDefaults)
            {
                // Allowed values are 0, 1 and 2; the factory value is 0.
                aIntUnit9.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(aIntUnit9);
            /* frost protection temperature limit 1   -20 to 30 DegCel, step size 0.5 DegCel    */
            WTWParameterDefinition aIntUnit10 = new WTWParameterDefinition(10,
                                                P0x0A_FROST_LIMIT_ONE_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // These are the only temperatures here with a negative lower bound: -200 tenths =
                // -20.0 °C up to 300 = 30.0 °C. The default of 50 is 5.0 °C.
                aIntUnit10.SetApplianceData(50, -200, 300, 5, 50);
            }
            Parameters.Add(aIntUnit10);
            /* frost protection temperature limit 2   -20 to 30 DegCel, step size 0.5 DegCel    */
            WTWParameterDefinition aIntUnit11 = new WTWParameterDefinition(11,
                                                P0x0B_FROST_LIMIT_TWO_TEMP10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // The default of 0 tenths = 0.0 °C, 5 °C below limit 1's default, within the same
                // -20 to 30 °C bounds.
                aIntUnit11.SetApplianceData(0, -200, 300, 5, 0);
            }
            Parameters.Add(aIntUnit11);
            /* frost protection hysteresis 0 to 5 DegCel, step size 0.1 DegCel            */
            WTWParameterDefinition aIntUnit12 = new WTWParameterDefinition(12,
                                                P0x0C_FROST_TEMP_HYST10,
                                                false,
                                                WTWParameterDefinition.UnitType.DegrCelcius,
                                                0.1,
                                                true);
            if (argFactoryDefaults)
            {
                // 20 tenths = 2.0 °C default, adjustable in 0.1 °C steps up to 5.0 °C.
                aIntUnit12.SetApplianceData(20, 0, 50, 1, 20);
            }
            Parameters.Add(aIntUnit12);

            // Ids jump from 12 to 52 here; the id literal follows the hex in the constant name
            // rather than counting up. PPM with scale 1.0 means the stored number is the ppm value
            // itself.
            WTWParameterDefinition aIntUnit52 = new WTWParameterDefinition(52,
                                                P0x34_CO2_SENSOR_1_LOWER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor1 lower limit 400 to 2000 PPM, default 400, step size 25 PPM           */
            if (argFactoryDefaults)
            {
                // Value, lower bound and default are all 400. The range 400 to 2000 in steps of 25
                // gives (2000 - 400) / 25 + 1 = 65 possible values.
                aIntUnit52.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(aIntUnit52);
            WTWParameterDefinition aIntUnit53 = new WTWParameterDefinition(53,
                                                P0x35_CO2_SENSOR_1_UPPER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor1 upper limit 400 to 2000 PPM, default 1200, step size 25 PPM          */
            if (argFactoryDefaults)
            {
                // 1200 = 400 + 32 × 25, so the default lands on the 25 ppm grid; lower and upper
                // limits share identical 400 to 2000 bounds.
                aIntUnit53.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(aIntUnit53);
            WTWParameterDefinition aIntUnit54 = new WTWParameterDefinition(54,
                                                P0x36_CO2_SENSOR_2_LOWER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor2 lower limit 400 to 2000 PPM, default 400, step size 25 PPM           */
            if (argFactoryDefaults)
            {
                // Sensor 2's lower limit repeats sensor 1's numbers exactly.
                aIntUnit54.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(aIntUnit54);
            WTWParameterDefinition aIntUnit55 = new WTWParameterDefinition(55,
                                                P0x37_CO2_SENSOR_2_UPPER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor2 upper limit 400 to 2000 PPM, default 1200, step size 25 PPM            */
            if (argFactoryDefaults)
            {
                // Sensor 2's upper limit repeats sensor 1's numbers exactly: 1200 within 400 to
                // 2000, step 25.
                aIntUnit55.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(aIntUnit55);
            WTWParameterDefinition aIntUnit56 = new WTWParameterDefinition(56,
                                                P0x38_CO2_SENSOR_3_LOWER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor3 lower limit 400 to 2000 PPM, default 400, step size 25 PPM           */
            if (argFactoryDefaults)
            {
                // Sensor 3 lower limit, same numbers as sensors 1 and 2.
                aIntUnit56.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(aIntUnit56);
            WTWParameterDefinition aIntUnit57 = new WTWParameterDefinition(57,
                                                P0x39_CO2_SENSOR_3_UPPER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor3 upper limit 400 to 2000 PPM, default 1200, step size 25 PPM          */
            if (argFactoryDefaults)
            {
                // Sensor 3 upper limit, same numbers as the other upper limits.
                aIntUnit57.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(aIntUnit57);
            WTWParameterDefinition aIntUnit58 = new WTWParameterDefinition(58,
                                                P0x3A_CO2_SENSOR_4_LOWER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor4 lower limit 400 to 2000 PPM, default 400, step size 25 PPM           */
            if (argFactoryDefaults)
            {
                // Sensor 4 lower limit, same numbers as the other lower limits.
                aIntUnit58.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(aIntUnit58);
            WTWParameterDefinition aIntUnit59 = new WTWParameterDefinition(59,
                                                P0x3B_CO2_SENSOR_4_UPPER_LIMIT,
                                                false,
                                                WTWParameterDefinition.UnitType.PPM,
                                                1.0,
                                                false);
            /* CO2 sensor4 upper limit 400 to 2000 PPM, default 1200, step size 25 PPM          */
            if (argFactoryDefaults)
            {
                // The last CO2 limit; all four sensors end up with identical factory limits of 400
                // and 1200 ppm.
                aIntUnit59.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(aIntUnit59);
            WTWParameterDefinition aIntUnit97 = new WTWParameterDefinition(97,
                                                P0x61_CO2_SENSOR_1_ADDRESS,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* CO2 sensor1 address 0 to 0x1E (30), default 0x04, step size 1       */
            if (argFactoryDefaults)
            {
                // Factory addresses are 4, 5, 6 and 7 for sensors 1 to 4, so each sensor starts
                // with a distinct address; all four share the 0 to 30 bounds.
                aIntUnit97.SetApplianceData(4, 0, 30, 1, 4);
            }
            Parameters.Add(aIntUnit97);
            WTWParameterDefinition aIntUnit98 = new WTWParameterDefinition(98,
                                                P0x62_CO2_SENSOR_2_ADDRESS,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* CO2 sensor2 address 0 to 0x1E (30), default 0x05, step size 1       */
            if (argFactoryDefaults)
            {
                // Default 5, one above sensor 1's address.
                aIntUnit98.SetApplianceData(5, 0, 30, 1, 5);
            }
            Parameters.Add(aIntUnit98);
            WTWParameterDefinition aIntUnit99 = new WTWParameterDefinition(99,
                                                P0x63_CO2_SENSOR_3_ADDRESS,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* CO2 sensor3 address 0 to 0x1E (30), default 0x06, step size 1        */
            if (argFactoryDefaults)
            {
                // Default 6, one above sensor 2's address.
                aIntUnit99.SetApplianceData(6, 0, 30, 1, 6);
            }
            Parameters.Add(aIntUnit99);
            WTWParameterDefinition aIntUnit100 = new WTWParameterDefinition(100,
                                                P0x64_CO2_SENSOR_4_ADDRESS,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* CO2 sensor4 address 0 to 0x1E (30), default 0x07, step size 1      */
            if (argFactoryDefaults)
            {
                // Default 7, completing the 4 to 7 run of factory sensor addresses.
                aIntUnit100.SetApplianceData(7, 0, 30, 1, 7);
            }
            Parameters.Add(aIntUnit100);

            WTWParameterDefinition aIntUnit208 = new WTWParameterDefinition(208,
                                                P0xD0_EBUS_GROUP_NUMBER,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* eBus group number 1 to 8, default 1 */
            if (argFactoryDefaults)
            {
                // This range starts at 1, not 0 as the sensor addresses do; default and first
                // value are both 1.
                aIntUnit208.SetApplianceData(1, 1, 8, 1, 1);
            }
            Parameters.Add(aIntUnit208);
            WTWParameterDefinition aIntUnit112 = new WTWParameterDefinition(112,
                                                P0x70_MASTER_WTW_EBUS_GROUP,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* eBus group master 1 to 8, default 7 */
            if (argFactoryDefaults)
            {
                // The factory master group is 7 while the group number above defaults to 1; both
                // share the 1 to 8 range.
                aIntUnit112.SetApplianceData(7, 1, 8, 1, 7);
            }
            Parameters.Add(aIntUnit112);
            WTWParameterDefinition aIntUnit60 = new WTWParameterDefinition(60,
                                                P0x3C_CO2_SENSORS_ACTIVATED,
                                                false,
                                                WTWParameterDefinition.UnitType.NoUnit,
                                                1.0,
                                                false);
            /* CO2 sensors activated Parameter*/
            if (argFactoryDefaults)
            {
                // A range of 0 to 1 with step 1 leaves exactly two values, so this works as an
                // on/off setting with factory value 0.
                aIntUnit60.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(aIntUnit60);
            WTWParameterDefinition aIntUnit211 = new WTWParameterDefinition(211,
                                                P0xD3_BACKLIGHT_LEVEL,
                                                false,
                                                WTWParameterDefinition.UnitType.Percentage,
                                                1.0,
                                                false);
            /* Backlight level 0 to 100 %, default 70%, step size 5% */
            if (argFactoryDefaults)
            {
                // Step 5 on 0 to 100 gives 21 levels; 70 is 14 steps above 0.
                aIntUnit211.SetApplianceData(70, 0, 100, 5, 70);
            }
            Parameters.Add(aIntUnit211);

            WTWParameterDefinition aIntUnit210 = new WTWParameterDefinition(210,
                                    P0xD2_HEARTBEAT_TIMEOUT,
                                    false,
                                    WTWParameterDefinition.UnitType.Minutes,
                                    1.0,
                                    false);
            /* HeartBeat Timeout in minutes */
            if (argFactoryDefaults)
            {
                // Minutes unit with scale 1.0: default 15, range 0 to 60 in whole minutes, so 0 is
                // an allowed value.
                aIntUnit210.SetApplianceData(15, 0, 60, 1, 15);
            }
            // The heartbeat timeout is the final definition appended, so it is the last entry in
            // Parameters after construction.
            Parameters.Add(aIntUnit210);
        }
    }
}
