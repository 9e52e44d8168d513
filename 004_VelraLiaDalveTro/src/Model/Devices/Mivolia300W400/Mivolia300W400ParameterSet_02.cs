/*
 * Builds the parameter list for the Mivolia 300-W400 controller in one of two layouts, chosen by
 * the extension type passed to the constructor. The constructor first fills the header fields
 * inherited from WTWParameterFileHeader: timestamp, controller code and type, parameter count and
 * descriptions. It then creates WTWParameterDefinition objects one at a time and appends each to
 * the inherited Parameters list in a fixed order. The Basic extension gets 15 definitions; any
 * other extension also gets two extra blocks, for 41 in all, and ParameterCount is set to match.
 * When argFactoryDefaults is true, each definition also receives five appliance-data values before
 * it is added.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300W400
{
    /// <summary>
    /// The header fields assigned in the constructor (DateTimeStamp, ControllerCode,
    /// ControllerType, ParameterCount, DefaultDescription, Description) and the Parameters list are
    /// not declared here, so they come from WTWParameterFileHeader.
    /// </summary>
    public class Mivolia300W400ParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Matches the number of definitions the constructor adds for Basic: 10 up to the first
        /// extension check, 3 after it and 2 at the end, so 10 + 3 + 2 = 15. Adding or removing a
        /// shared parameter means changing both count constants.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;///<Not Supported
        /// <summary>
        /// The Basic 15 plus the first extension block (IDs 0x0A to 0x1A, 17 entries) plus the
        /// second (IDs 0x34 to 0x3C, 9 entries) gives 15 + 17 + 9 = 41, the value stored in
        /// ParameterCount for every non-Basic extension.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;///<Supported
        /// <summary>
        /// Both variants share this code; only ControllerType and ParameterCount tell them apart in
        /// the header.
        /// </summary>
        public const byte CONTROLLER_CODE = 17;
        /// <summary>
        /// Assigned to ControllerType only when the extension is exactly Basic.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;///<Not Supported - Require controller type to be on termnal device
        public const byte CONTROLLER_TYPE_PLUS = 34;///<Supported

        /// <summary>
        /// Read against the version text in the comment, the number packs major, two-digit minor
        /// and two-digit patch as major*10000 + minor*100 + patch, so 1.01.06 gives 10000 + 100 + 6
        /// = 10106. Plain integer comparison therefore orders versions correctly while minor and
        /// patch stay below 100.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10106;///<Supported - Mivolia383: 1.01.06; FK: 2.52.02, 2.63.01, 2.76.00; LK: 4.11.11
        /// <summary>
        /// In the same packing, 99999 is the largest five-digit value, 9.99.99.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;///<Supported - undefined to 9.99.99 as default for APP increasing preventet

        // Parameter name constants - unique names to avoid clashes with other products
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// The number after P in each constant name is the decimal form of the ID passed with it to
        /// WTWParameterDefinition below. For example, P33 goes with 0x21 (33), P48 with 0x30 (48)
        /// and P64 with 0x40 (64).
        /// </summary>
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

        /// <summary>
        /// Precondition-free apart from the enum: argExtension equal to Basic selects the short
        /// layout, and every other value selects the long one. With argFactoryDefaults false, the
        /// same definitions are still created and added, but without appliance data.
        /// </summary>
        public Mivolia300W400ParameterSet_02(
            ApplianceCommon.ExtensionType argExtension,
            bool argFactoryDefaults
            )
        {
            //parameter set description stored in perference file
            DateTimeStamp = System.DateTime.Now;
            // DateTimeStamp above takes the local clock time at construction, so two instances
            // built at different moments differ in that field.
            ControllerCode = CONTROLLER_CODE;

            // Only an exact Basic match lands here. The later `!= Basic` checks use the same test,
            // so the header type, the count and the added blocks stay consistent for any enum
            // value.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                // The count is fixed here before any definition is added, so it depends on the
                // constant, not on Parameters.Count.
                ParameterCount = PARAMETER_COUNT_BASIC;
                // The (B) suffix marks the Basic text; the else branch uses (P).
                DefaultDescription = "Mivolia 300-W400 (B)";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "Mivolia 300-W400 (P)";
            }

            // Description starts as a copy of the variant text chosen above, so it must come after
            // the branch.
            Description = DefaultDescription;

            //Create a list of parameters
            WTWParameterDefinition msgParam = new WTWParameterDefinition(
                0x21,
                P33_FLOW_MODE_0,
                false,// is internal
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0,//Factor
                true // Is Readonly
                );

            //Set the values for the expert set
            if (argFactoryDefaults)
            {
                // Across every call in this constructor, the first and fifth arguments are equal
                // and the first lies between the second and third. Here that is 50 within 0..50,
                // with the fourth argument equal to the range width.
                msgParam.SetApplianceData(50, 0, 50, 50, 50);
            }

            // Each definition must be added before msgParam is reassigned, or it is lost. List
            // order follows this code, not the IDs: 0x21 goes in before 0x01, and 0x30 sits
            // between 0x04 and 0x1B.
            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x01,
                P01_FLOW_MODE_1,
                false,// is internal
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0,//Factor
                true // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the range 50..400 and fourth value 5, and differ only in
                // their first and fifth values: 100, 200 and 300.
                msgParam.SetApplianceData(100, 50, 400, 5, 100);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x02,
                P02_FLOW_MODE_2,
                false,// is internal
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0,//Factor
                true // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Same layout as mode 1, one hundred higher.
                msgParam.SetApplianceData(200, 50, 400, 5, 200);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x03,
                P03_FLOW_MODE_3,
                false,// is internal
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0,//Factor
                true // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Mode 3 at 300 leaves 100 between it and the top of the shared 400 range.
                msgParam.SetApplianceData(300, 50, 400, 5, 300);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x04,
                P04_BYPASS_TEMP,
                false,// is internal
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1,//Factor
                true // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Paired with factor 0.1, the raw numbers are tenths: 200 × 0.1 = 20.0 °C, inside
                // a range of 100..300, which is 10.0..30.0 °C.
                msgParam.SetApplianceData(200, 100, 300, 5, 200);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x30,
                P48_BYPASS_TEMP_HYST,
                false,// is internal
                WTWParameterDefinition.UnitType.DegrCelcius,
                0.1,//Factor
                true // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Raw 20 with factor 0.1 is 2.0 °C, inside 0.0..5.0 °C (raw 0..50).
                msgParam.SetApplianceData(20, 0, 50, 5, 20);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x1B,
                P27_BYPASS_MODE,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                false // Is Readonly

                );

            if (argFactoryDefaults)
            {
                // Three selectable values, 0 to 2, stepping by 1, starting at 0. Unlike the flow
                // and temperature entries above, this definition is created with the last argument
                // false.
                msgParam.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(0x07, P07_CV_WTW,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                false // Is Readonly

                );

            //Set the values for the expert set
            if (argFactoryDefaults)
            {
                // A two-value setting, 0 or 1, starting at 0.
                msgParam.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(msgParam);

            // P08 Unbalance Mode
            msgParam = new WTWParameterDefinition(0x08, P08_UNBALANCE_MODE,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                false // Is Readonly
                );
            if (argFactoryDefaults)
            {
                // Range 0..1 like the entry above, but starting at 1 instead of 0.
                msgParam.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(msgParam);

            // P09 Unbalance Flow
            msgParam = new WTWParameterDefinition(0x09, P09_UNBALANCE_FLOW,
                false, // is internal
                WTWParameterDefinition.UnitType.M3PerHour,
                1.0,//Factor
                true // Is Readonly
                );

            if (argFactoryDefaults)
            {
                // One of only two definitions with a negative lower bound (the other is RHT
                // sensitivity), so values from -100 to 100 around 0 must be accepted.
                msgParam.SetApplianceData(0, -100, 100, 1, 0);
            }

            Parameters.Add(msgParam);

            // First extension-only block: 17 definitions with consecutive IDs 0x0A through 0x1A,
            // skipped entirely for Basic.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // Extension PLUS specific parameters
                msgParam = new WTWParameterDefinition(0x0A, P10_EXTRA_HEATER_TYPE,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );

                if (argFactoryDefaults)
                {
                    // Three choices, 0 to 2, starting at 0.
                    msgParam.SetApplianceData(0, 0, 2, 1, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x0B, P11_POSTHEATER_TEMP,
                    false, // is internal
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // With factor 0.1, raw 210 is 21.0 °C, in a range of 150..300, which is
                    // 15.0..30.0 °C.
                    msgParam.SetApplianceData(210, 150, 300, 5, 210);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x0C, P12_INPUT1_MODE,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Input 1 mode takes five values, 0 to 4, starting at 0.
                    msgParam.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x0D, P13_INPUT1_VMIN,
                    false, // is internal
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // With factor 0.1, raw 0..100 is 0.0..10.0 V; the minimum voltage starts at
                    // the bottom of that range.
                    msgParam.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x0E, P14_INPUT1_VMAX,
                    false, // is internal
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // The maximum voltage starts at the top, 100 × 0.1 = 10.0 V, so the default
                    // pair spans the whole 0.0 to 10.0 V range.
                    msgParam.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x0F, P15_CN1_COUPLING,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Five coupling choices, 0 to 4, starting at 0; CN2 repeats this below.
                    msgParam.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x10, P16_CN1_INLET,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Inlet and exhaust for CN1 each take 0 to 7 and start at 5; the CN2 pair
                    // below uses the same numbers.
                    msgParam.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x11, P17_CN1_EXHAUST,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    msgParam.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x12, P18_INPUT2_MODE,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Same 0..4 range as input 1 mode, but input 2 starts at 1 instead of 0.
                    msgParam.SetApplianceData(1, 0, 4, 1, 1);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x13, P19_INPUT2_VMIN,
                    false, // is internal
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Input 2 voltage limits mirror input 1: raw 0 and 100, which is 0.0 and 10.0
                    // V with factor 0.1.
                    msgParam.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x14, P20_INPUT2_VMAX,
                    false, // is internal
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Upper limit of input 2 starts at raw 100, the top of its range.
                    msgParam.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x15, P21_CN2_COUPLING,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // CN2 coupling repeats the CN1 coupling values exactly.
                    msgParam.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x16, P22_CN2_INLET,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // CN2 inlet mirrors CN1 inlet: 0..7, starting at 5.
                    msgParam.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x17, P23_CN2_EXHAUST,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // CN2 exhaust mirrors CN1 exhaust: 0..7, starting at 5.
                    msgParam.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x18, P24_EWT_MODE,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Two-value mode, 0 or 1, starting at 0.
                    msgParam.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x19, P25_EWT_TEMP_MIN,
                    false, // is internal
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Raw 50 × 0.1 = 5.0 °C, inside 0.0..10.0 °C (raw 0..100).
                    msgParam.SetApplianceData(50, 0, 100, 5, 50);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(0x1A, P26_EWT_TEMP_MAX,
                    false, // is internal
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1,//Factor
                    true // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Raw 250 × 0.1 = 25.0 °C, inside 15.0..40.0 °C. Because the minimum entry
                    // tops out at 10.0 °C and this one starts at 15.0 °C, any in-range pair keeps
                    // the minimum below the maximum.
                    msgParam.SetApplianceData(250, 150, 400, 5, 250);
                }

                // Last entry of the first extension block, ID 0x1A; the next definitions are added
                // for both variants.
                Parameters.Add(msgParam);

            } // end if (argExtension != ApplianceCommon.ExtensionType.Basic)

            // EXPERT PARAMETERS under a 7th Level Password
            msgParam = new WTWParameterDefinition(
                0x32,
                P50_RHTSENSOR_PRESENT,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                false // Is Readonly
                );
            if (argFactoryDefaults)
            {
                // This and the next two definitions (0x32, 0x33, 0x1D) are added for Basic as
                // well, so they count toward its 15.
                msgParam.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x33,
                P51_RHTSENSOR_SENSITIVITY,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                true // Is Readonly
                );
            if (argFactoryDefaults)
            {
                // Five values from -2 to 2 in steps of 1, starting in the middle at 0.
                msgParam.SetApplianceData(0, -2, 2, 1, 0);
            }

            Parameters.Add(msgParam);

            msgParam = new WTWParameterDefinition(
                0x1D,
                P29_BACKLIGHT_LEVEL,
                false, // is internal
                WTWParameterDefinition.UnitType.Percentage,
                1.0,//Factor
                false // Is Readonly
                );

            if (argFactoryDefaults)
            {
                // Percentage from 0 to 100 in steps of 5, starting at 10.
                msgParam.SetApplianceData(10, 0, 100, 5, 10);
            }

            Parameters.Add(msgParam);

            // Second extension-only block: 9 definitions with consecutive IDs 0x34 through 0x3C,
            // again skipped for Basic.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // PLUS-Extension specific parameters
                msgParam = new WTWParameterDefinition(
                    0x34,
                    P52_CO2_SENSOR_1_LOWER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Each of the four sensors gets a lower and an upper definition with the same
                    // range, 400..2000 ppm, and the same fourth value, 25. The lower one starts at
                    // the bottom of the range.
                    msgParam.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x35,
                    P53_CO2_SENSOR_1_UPPER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // 1200 = 400 + 32 × 25, so the upper default lies on a multiple of the fourth
                    // value above the range minimum.
                    msgParam.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x36,
                    P54_CO2_SENSOR_2_LOWER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 2 lower limit repeats sensor 1 exactly.
                    msgParam.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x37,
                    P55_CO2_SENSOR_2_UPPER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 2 upper limit repeats sensor 1 exactly.
                    msgParam.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x38,
                    P56_CO2_SENSOR_3_LOWER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 3 lower limit uses the same numbers as sensors 1 and 2.
                    msgParam.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x39,
                    P57_CO2_SENSOR_3_UPPER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 3 upper limit uses the same numbers as sensors 1 and 2.
                    msgParam.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x3A,
                    P58_CO2_SENSOR_4_LOWER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 4 lower limit uses the same numbers as the other sensors.
                    msgParam.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x3B,
                    P59_CO2_SENSOR_4_UPPER_LIMIT,
                    false, // is internal
                    WTWParameterDefinition.UnitType.PPM,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Sensor 4 upper limit uses the same numbers as the other sensors.
                    msgParam.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(msgParam);

                msgParam = new WTWParameterDefinition(
                    0x3C,
                    P60_CO2_SENSORS_ACTIVATED,
                    false, // is internal
                    WTWParameterDefinition.UnitType.NoUnit,
                    1.0,//Factor
                    false // Is Readonly
                    );
                if (argFactoryDefaults)
                {
                    // Two-value setting, 0 or 1, starting at 0; this is the last definition of the
                    // second extension block.
                    msgParam.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(msgParam);

            }

            // This definition and the next one are added for both variants, closing the list.
            msgParam = new WTWParameterDefinition(
                0x3F,
                P63_FLOW_CORRECTION,
                false, // is internal
                WTWParameterDefinition.UnitType.Percentage,
                1.0,//Factor
                false // Is Readonly
                );

            if (argFactoryDefaults)
            {
                // Percentage from 90 to 110 in steps of 1, starting at 100, which allows a
                // correction of up to ten points either way.
                msgParam.SetApplianceData(100, 90, 110, 1, 100);
            }

            Parameters.Add(msgParam);
            // The previous definition has just been added, so reusing msgParam here is safe.
            msgParam = new WTWParameterDefinition(
                0x40,
                P64_SWITCH_DEFAULT_POSITION,
                false, // is internal
                WTWParameterDefinition.UnitType.NoUnit,
                1.0,//Factor
                false // Is Readonly
                );
            if (argFactoryDefaults)
            {
                // Two-value setting, 0 or 1, starting at 1.
                msgParam.SetApplianceData(1, 0, 1, 1, 1);
            }

            // Final Add. For Basic, the list now holds 15 entries; for other extensions it holds
            // 41, matching the ParameterCount set at the top.
            Parameters.Add(msgParam);
        }
    }
}
