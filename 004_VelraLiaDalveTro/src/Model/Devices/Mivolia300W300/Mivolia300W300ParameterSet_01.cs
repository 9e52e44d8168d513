/*
 * Builds the parameter-set description for one controller model. The constructor fills the header
 * fields it inherits from WTWParameterFileHeader, then fills the Parameters list with one
 * WTWParameterDefinition per parameter id. The extension argument picks the Basic set of 15
 * definitions or the Plus set of 41; the Plus-only definitions are inserted as two blocks between
 * the shared ones. The factory-defaults flag only decides whether each definition gets its five
 * appliance figures through SetApplianceData before it is added; ids, keys, units, scales and
 * order stay the same either way. The string constants are description keys, and their trailing
 * comments list the id followed by the five figures passed for it.
 */
using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300W300
{
    /// <summary>
    /// Each instance describes a single model with controller code 22, and all of its content is
    /// fixed in the constructor. Adding a parameter therefore means a new key constant, a new
    /// definition block and an updated count constant.
    /// </summary>
    public class Mivolia300W300ParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>
        /// Equals the number of Parameters.Add calls made when the extension is Basic: ten in the
        /// first shared block, three after the first Plus-only block and two at the end.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;                // Basic
        /// <summary>
        /// Equals the Basic 15 plus the 17 definitions for ids 10 to 26 and the 9 for ids 52 to 60
        /// that only a non-Basic extension adds; keep it in step with those two blocks.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;                 // Sense/Net
        /// <summary>
        /// Written to ControllerCode for both variants, so only ControllerType, ParameterCount and
        /// the description tell Basic and Plus apart.
        /// </summary>
        public const byte CONTROLLER_CODE = 22;
        /// <summary>
        /// Written to ControllerType only when the extension is exactly ExtensionType.Basic.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;               // Basic
        /// <summary>
        /// Used for every extension other than Basic, so any further ExtensionType value also gets
        /// this type and the 41-parameter list.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;                // Sense, CO2Sens, SCOP/Net
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 10105;

        /// <summary>
        /// The value is a lookup key, not display text. The trailing figures are the id followed by
        /// the five arguments the constructor passes to SetApplianceData, in the same order.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";       // 33, 50, 0, 50, 50, 50
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";       // 1, 100, 50, 300, 5, 100
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";       // 2, 150, 50, 300, 5, 150
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";       // 3, 225, 50, 300, 5, 225
        /// <summary>
        /// The "/0.1 degr" note matches the 0.1 scale given to this definition. The stored 220
        /// therefore reads as 22.0 degrees, and 150 to 350 as 15.0 to 35.0.
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";      // 4, 220, 150, 350, 5, 220 /0.1 degr
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";     // 48, 20, 0, 50, 5, 20 /0.1 degr
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";      // 27, 0, 0, 2, 1, 0
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";            // 7, 0, 0, 1, 1, 0
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";    // 8, 1, 0, 1, 1, 1
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";    // 9, 0, -100, 100, 1, 0

        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";  // 10, 0, 0, 2, 1, 0
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";      // 11, 210, 150, 300, 5, 210 / 0.1 degr
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";      // 12, 0, 0, 4, 1, 0
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";      // 13, 0, 0, 100, 5, 0 / 0.1 Volt
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";      // 14, 100, 0, 100, 5, 100 / 0.1 Volt
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";    // 15, 0, 0, 4, 1, 0
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";          // 16, 5, 0, 7, 1, 5
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";      // 17, 5, 0, 7, 1, 5
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";      // 18, 1, 0, 4, 1, 1
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";      // 19, 0, 0, 100, 5, 0 / 0.1 Volt
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";      // 20, 100, 0, 100, 5, 100 / 0.1 Volt
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";    // 21, 0, 0, 4, 1, 0
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";          // 22, 5, 0, 7, 1, 5
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";      // 23, 5, 0, 7, 1, 5
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";            // 24, 0, 0, 1, 1, 0
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";     // 25, 50, 0, 100, 5, 50 / 0.1 degr
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";     // 26, 250, 150, 400, 5, 250 / 0.1 degr

        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";              // 50, 0, 0, 1, 1, 0
        /// <summary>
        /// Its second figure is -2; only this parameter and P09 have figures that go below zero.
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";      // 51, 0, -2, 2, 1, 0

        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";  // 29, 10, 0, 100, 5, 10

        /// <summary>
        /// All four sensors share the same figures, 400 and 1200 within 400 to 2000. Each lower and
        /// each upper limit is its own id and gets its own definition.
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";   // 52, 400, 400, 2000, 25, 400
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";   // 53, 1200, 400, 2000, 25, 1200
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";   // 54, 400, 400, 2000, 25, 400
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";   // 55, 1200, 400, 2000, 25, 1200
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";   // 56, 400, 400, 2000, 25, 400
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";   // 57, 1200, 400, 2000, 25, 1200
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";   // 58, 400, 400, 2000, 25, 400
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";   // 59, 1200, 400, 2000, 25, 1200
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";       // 60, 0, 0, 1, 1, 0

        /// <summary>
        /// Belongs to the read-only pair that the constructor adds last. Its figures, 90 to 110
        /// with 100 at both ends, go with the Percentage unit.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";  // 63, 100, 90, 110, 1, 100
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";    // 64, 1, 0, 1, 1, 1


        /// <summary>
        /// The variant is chosen only by comparing argExtension with ExtensionType.Basic.
        /// argFactoryDefaults decides whether appliance figures are filled in here. Either way, the
        /// list ends with exactly as many entries as the ParameterCount set for that variant.
        /// </summary>
        public Mivolia300W300ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Uses local clock time at construction, so two sets built from the same arguments
            // still differ in this stamp.
            DateTimeStamp = System.DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only Basic takes this branch; every other extension value goes to the Plus branch.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;                 // Basic
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "Mivolia 300-W300 (B)";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;                  // Plus
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "Mivolia 300-W300 (P)";
            }
            // Description starts equal to the variant's default text, for example "Mivolia
            // 300-W300 (B)" for Basic.
            Description = DefaultDescription;
            // Read / Write parameters
            WTWParameterDefinition parameterDefinition = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // The definition already carries its id, key, unit and scale. When argFactoryDefaults
            // is false it is added without appliance figures, in the state the
            // WTWParameterDefinition constructor leaves it.
            if (argFactoryDefaults)
            {
                // For id 33 the figures are 50, 0, 50, 50, 50: the second and third span 0 to 50,
                // and the first and last are equal. Every SetApplianceData call in this
                // constructor has matching first and last figures.
                parameterDefinition.SetApplianceData(50, 0, 50, 50, 50);
            }
            // Definitions are added in a fixed sequence that is not id order. Id 33 comes first,
            // and 48 and 27 sit between 4 and 7, so a parameter's index in Parameters is not its
            // id.
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the 50 to 300 range in M3PerHour at scale 1.0; their
                // first and last figures rise 100, 150, 225.
                parameterDefinition.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(parameterDefinition);
            // With scale 0.1 and DegrCelcius, the figures 220, 150 and 350 read as 22.0, 15.0 and
            // 35.0 degrees.
            parameterDefinition = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(220, 150, 350, 5, 220);
            }
            Parameters.Add(parameterDefinition);
            // The hysteresis uses the same 0.1 scale, so 20 reads as 2.0 degrees within 0.0 to
            // 5.0.
            parameterDefinition = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(parameterDefinition);
            // Mode-style parameters use NoUnit, scale 1.0 and false as the last argument, with
            // small integer figures, here 0 to 2.
            parameterDefinition = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parameterDefinition);
            // Last of the ten shared definitions at the start, so the list holds indices 0 to 9
            // here for either variant.
            parameterDefinition = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // A second figure of -100 and a third of 100 give a range symmetric around the
                // stored 0.
                parameterDefinition.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(parameterDefinition);

            // This block is inserted mid-list, so in Plus every later definition moves 17 places.
            // For example, id 50 is at index 10 for Basic but 27 for Plus.
            if (argExtension != ExtensionType.Basic)    // Only for Plus applications
            {
                parameterDefinition = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);
                // Voltage with scale 0.1: raw 0 to 100 reads as 0.0 to 10.0 volts. Input 2, at ids
                // 19 and 20, repeats the same figures.
                parameterDefinition = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameterDefinition);
                // The id is taken from PARAMETER_COUNT_BASIC, whose value 15 is this parameter's
                // id as P15_CN1_COUPLING records. Changing that count constant would also change
                // the id used here.
                parameterDefinition = new WTWParameterDefinition(PARAMETER_COUNT_BASIC, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // The inlet and exhaust settings of both connectors take figures 0 to 7, with
                    // 5 as both first and last figure.
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Input 2's mode has 1 as first and last figure where input 1's has 0;
                    // otherwise the two input groups share their figures.
                    parameterDefinition.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    // At scale 0.1, 250 within 150 to 400 reads as 25.0 within 15.0 to 40.0
                    // degrees, while the minimum at id 25 spans 0.0 to 10.0.
                    parameterDefinition.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(parameterDefinition);
            }
            // These three definitions are shared again after the first Plus-only block, at indices
            // 10 to 12 for Basic and 27 to 29 for Plus.
            parameterDefinition = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameterDefinition);
            // Passes true as the last argument despite NoUnit, as does every other definition here
            // whose second figure is negative.
            parameterDefinition = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(parameterDefinition);
            // Percentage at scale 1.0, so the stored 10 lies within 0 to 100 as is.
            parameterDefinition = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(10, 0, 100, 5, 10);
            }
            Parameters.Add(parameterDefinition);

            // This second Plus-only block holds nine CO2 definitions, ids 52 to 60. It moves the
            // read-only pair to indices 39 and 40 for Plus, instead of 13 and 14 for Basic.
            if (argExtension != ExtensionType.Basic)    // Only for Plus applications
            {
                parameterDefinition = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // PPM at scale 1.0, so 400 is used unscaled; the fourth figure, 25, is the
                    // same for all eight limits.
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);
                parameterDefinition = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);
                // A 0 or 1 switch, added last in the Plus-only block after the four limit pairs.
                parameterDefinition = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameterDefinition);
            }

            // Read only parameters
            parameterDefinition = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            // Both read-only definitions are added last for either variant, after all read/write
            // ones, and are built with the same argument pattern as those.
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(parameterDefinition);
            parameterDefinition = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            }
            // After this add the list holds 15 definitions for Basic or 41 for Plus, matching the
            // ParameterCount set at the top.
            Parameters.Add(parameterDefinition);
        }
    }
}
