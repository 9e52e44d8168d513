/*
 * Builds the parameter-set header for one controller family. The constructor stamps the creation
 * time and sets controller code 18. It then picks a controller type, parameter count and default
 * description from the extension, and appends WTWParameterDefinition entries to the inherited
 * Parameters list. A Basic extension yields 14 definitions and any other value yields 40, matching
 * the two count constants; the 26 extra entries sit in two blocks guarded by the same non-Basic
 * test. When factory defaults are requested, each definition gets five appliance-data values after
 * it is constructed and before it is added.
 */
using System;

using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;



namespace VelraLia.DalveTro.Model.Devices.Sky300
{
    /// <summary>
    /// Every member this class declares is a constant except the constructor, which fills the
    /// inherited header members and the Parameters list once. A new instance is therefore complete
    /// as soon as construction returns, with no later setup call.
    /// </summary>
    public class Sky300ParameterSet_04 : WTWParameterFileHeader
    {
        /// <summary>
		/// total items in header
		/// </summary>
		public const int PARAMETER_COUNT_BASIC  = 14;
		/// <summary>
		/// total items in header
		/// </summary>
		public const int PARAMETER_COUNT_PLUS = 40;


        /// <summary>
        /// This parameter number is the controller code (SWS-ID)
        /// </summary>
        public const byte CONTROLLER_CODE = 18;

        /// <summary>
        /// identify the controller software for basic and plus
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        /// <summary>
        /// The constructor picks this for any extension other than Basic, so a newly added
        /// ExtensionType value would also be labelled Plus and receive the 40-entry list.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// starting controller versions which are valid for replacement
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10606; // V 01.06.06
		/// <summary>
		/// last controller versions which are valid for replacement
		/// </summary>
        public const uint VALID_LAST_VERSION = 10607; // V 01.06.07

		/// <summary>
		/// parameter description
		/// </summary>
		public const string P33_FLOW_MODE_0              = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Each key is passed as the second argument of exactly one WTWParameterDefinition below.
        /// The number after P matches that definition's first constructor argument, for example P09
        /// with 9. The number itself is passed separately, so renaming a constant changes only the
        /// key text's label, not which parameter it describes.
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        /// <summary>
        /// Used by the first temperature entry, which passes 0.1 as its factor where the flow
        /// entries pass 1.0.
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        /// <summary>
        /// Parameter 48 is the sixth entry added, after 4 and before 27, so list position does not
        /// follow parameter number.
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        /// <summary>
        /// Parameters 27, 7, 8 and 9 are added in that order, right after 48. Anything reading
        /// Parameters by index sees this order, not ascending numbers.
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        /// <summary>
        /// Parameter 49 is the last entry added for both extensions before the first Plus-only
        /// block begins.
        /// </summary>
        public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
        /// <summary>
        /// The keys from P10 to P26 appear only inside the first Plus-only block, so a Basic set
        /// carries no definition that uses them.
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        /// <summary>
        /// The connector 1 keys (coupling, inlet, exhaust) are mirrored by the connector 2 keys
        /// further down. Their definitions receive identical factory data.
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        /// <summary>
        /// The three EWT keys close the first Plus-only block as parameters 24, 25 and 26.
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        /// <summary>
        /// P50 and P51 are added for every extension, between the two Plus-only blocks, so they sit
        /// at different list indexes in Basic and Plus.
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        /// <summary>
        /// The keys from P52 to P59 form four lower/upper pairs, one pair per sensor, all inside
        /// the second Plus-only block.
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        /// <summary>
        /// Parameter 60 is the last entry of the second Plus-only block.
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        /// <summary>
        /// Parameter 63 is added last for every extension, so it is always the final entry of the
        /// list.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>
        /// argExtension decides both the header fields and which definitions are appended.
        /// argFactoryDefaults only decides whether SetApplianceData runs on each definition, not
        /// which definitions exist. The list length is therefore 14 or 40 whichever value
        /// argFactoryDefaults has.
        /// </summary>
        public Sky300ParameterSet_04(ExtensionType argExtension, bool argFactoryDefaults)
            : base()
        {

            // DateTime.Now gives local time, not UTC, taken at the moment this object is built.
            this.DateTimeStamp = DateTime.Now;

            // Basic and Plus both use code 18; only ControllerType, set below, tells them apart.
            this.ControllerCode = CONTROLLER_CODE;

            // This is an exact match on Basic; every other value takes the else branch. The two
            // later blocks use the matching != Basic test, so type, count and list contents always
            // agree.
            if (argExtension == ExtensionType.Basic)
            {
                this.ControllerType = CONTROLLER_TYPE_BASIC;
                // 14 equals the entries added outside the Plus-only blocks: 11 before the first
                // block, 2 between the blocks and the flow correction at the end. Adding a common
                // definition means raising both count constants.
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-F-300 Excellent";
            }
            else
            {
                // Any non-Basic extension is treated as Plus here and again in both later guarded
                // blocks.
                this.ControllerType = CONTROLLER_TYPE_PLUS;
                // 40 = 14 common entries + 17 in the first Plus-only block (parameters 10 to 26) +
                // 9 in the second (parameters 52 to 60). A definition added to or removed from
                // either block must be matched by a change to this constant.
                ParameterCount = PARAMETER_COUNT_PLUS;
                // The Plus text is the Basic text with a suffix, so the two descriptions share the
                // same leading model name.
                DefaultDescription = "CWL-F-300 Excellent mit Zusatzfunktionen";
            }

            // Description starts with the same text as DefaultDescription, which was chosen above
            // by extension.
            Description = DefaultDescription;
            /// 
            /// P1: Flow rate Level 0
            /// 
            WTWParameterDefinition headerParameter = new WTWParameterDefinition(33,
                                                                                P33_FLOW_MODE_0,
                                                                                false,
                                                                                WTWParameterDefinition.UnitType.M3PerHour, 
                                                                                1.0, 
                                                                                true);
            
            // With factory defaults off, the definition is still added, holding whatever appliance
            // data its constructor leaves.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and fifth
                // arguments are equal and the second and third bracket them. Here 50 sits at the
                // top of 0..50. The fourth argument here is 50, not the 5 the other flow levels
                // pass.
                headerParameter.SetApplianceData(50, 0, 50, 50, 50);
            }
        
            // Parameter 33 is the first entry in the list. The first eleven entries are 33, 1, 2,
            // 3, 4, 48, 27, 7, 8, 9 and 49, in that order.
            this.Parameters.Add(headerParameter);

            /// 
            /// P1: Flow rate Level 1
            /// 
            headerParameter = new WTWParameterDefinition(1,
                                                   P01_FLOW_MODE_1,
                                                   false,
                                                   WTWParameterDefinition.UnitType.M3PerHour, 
                                                   1.0, 
                                                   true);
            // headerParameter now refers to a newly constructed object, so the entry added just
            // above is not touched by the call below. Calling SetApplianceData before the
            // reassignment would change the previous entry instead.
            if (argFactoryDefaults)
            {
                // Flow levels 1 to 3 share the 50..300 bracket with fourth argument 5. Their
                // factory values rise through 100, 150 and 225.
                headerParameter.SetApplianceData(100, 50, 300, 5, 100);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P1: Flow rate Level 2
            /// 
            headerParameter = new WTWParameterDefinition(2,
                                                   P02_FLOW_MODE_2,
                                                   false,
                                                   WTWParameterDefinition.UnitType.M3PerHour, 
                                                   1.0, 
                                                   true);
            if (argFactoryDefaults)
            {
                // Level 2 factory value 150, same bracket as level 1.
                headerParameter.SetApplianceData(150, 50, 300, 5, 150);
            }
            this.Parameters.Add(headerParameter);
                
            /// 
            /// P1: Flow rate Level 3
            /// 
              headerParameter = new WTWParameterDefinition(3,
                                                   P03_FLOW_MODE_3,
                                                   false,
                                                   WTWParameterDefinition.UnitType.M3PerHour, 
                                                   1.0, 
                                                   true);
            if (argFactoryDefaults)
            {
                // Level 3 factory value 225 is the highest of the flow levels but stays below the
                // 300 ceiling.
                headerParameter.SetApplianceData(225, 50, 300, 5, 225);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P2: Bypass temperature 
            /// 
            headerParameter = new WTWParameterDefinition(4,
                                                   P04_BYPASS_TEMP,
                                                   false,
                                                   WTWParameterDefinition.UnitType.DegrCelcius,
                                                   0.1,
                                                   true);
            if (argFactoryDefaults)
            {
                // The raw numbers 240, 150 and 350 are given as integers; this definition's 0.1
                // factor, not these arguments, is what differs from the flow entries.
                headerParameter.SetApplianceData(240, 150, 350, 5, 240);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P3: Bypass temperature hysteresis   
            /// 
            headerParameter = new WTWParameterDefinition(48,
                                                   P48_BYPASS_TEMP_HYST,
                                                   false,
                                                   WTWParameterDefinition.UnitType.DegrCelcius,
                                                   0.1,
                                                   true);
            if (argFactoryDefaults)
            {
                // The hysteresis also uses factor 0.1, with a factory value of 20 inside 0..50.
                headerParameter.SetApplianceData(20, 0, 50, 5, 20);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P4: By-Pass dynamic/static switching
            /// 
            headerParameter = new WTWParameterDefinition(27,
                                                   P27_BYPASS_MODE,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // The NoUnit selectors here pass factor 1.0 and false as the last constructor
                // argument. This one ranges over 0..2 with fourth argument 1, giving a
                // three-valued setting.
                headerParameter.SetApplianceData(0, 0, 2, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P5: Cross Flow / WTW
            /// 
            headerParameter = new WTWParameterDefinition(7,
                                                   P07_CV_WTW,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // The 0..1 bracket with a factory value of 0 makes this a two-valued setting.
                headerParameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P6: Unbalance control operating mode 
            /// 
            headerParameter = new WTWParameterDefinition(8,
                                                   P08_UNBALANCE_MODE,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // Unlike most two-valued entries in this constructor, this one's factory value is
                // 1, the top of its 0..1 bracket.
                headerParameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P7: Unbalance flow 
            /// 
            headerParameter = new WTWParameterDefinition(9,
                                                   P09_UNBALANCE_FLOW,
                                                   false,
                                                   WTWParameterDefinition.UnitType.M3PerHour, 
                                                   1.0, 
                                                   true);
            if (argFactoryDefaults)
            {
                // This is the only flow entry whose bracket goes below zero (-100..100, centred on
                // 0). Like the other M3PerHour entries, it passes true as the last constructor
                // argument.
                headerParameter.SetApplianceData(0, -100, 100, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P8: Preheater present
            /// 
            headerParameter = new WTWParameterDefinition(49,
                                                   P49_PREHEATER_PRESENT,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // The preheater flag is 0..1 with factory value 0; it is the eleventh common
                // entry.
                headerParameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// Only add plus parameters when Plus is selected
            /// 
            if (argExtension != ExtensionType.Basic)
            {
                /// 
                /// P9: Extra heater type
                /// 
                headerParameter = new WTWParameterDefinition(10,
                                                       P10_EXTRA_HEATER_TYPE,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                // Start of the first Plus-only block, which adds 17 definitions numbered 10
                // through 26 in ascending order.
                if (argFactoryDefaults)
                {
                    // A three-valued selector over 0..2, the same shape as the bypass mode.
                    headerParameter.SetApplianceData(0, 0, 2, 1, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P10: Positive temperature limit for HE+
                /// 
                headerParameter = new WTWParameterDefinition(11,
                                                       P11_POSTHEATER_TEMP,
                                                       false,
                                                       WTWParameterDefinition.UnitType.DegrCelcius, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // Factory value 210 inside 150..300, with factor 0.1 like the bypass
                    // temperature.
                    headerParameter.SetApplianceData(210, 150, 300, 5, 210);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P11: Input 1 mode
                /// 
                headerParameter = new WTWParameterDefinition(12,
                                                       P12_INPUT1_MODE,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Input 1 mode ranges over 0..4 with factory value 0, whereas input 2 mode
                    // below starts at 1.
                    headerParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P12: Input 1 Vmin
                /// 
                headerParameter = new WTWParameterDefinition(13,
                                                       P13_INPUT1_VMIN,
                                                       false,
                                                       WTWParameterDefinition.UnitType.Voltage, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // The voltage entries use factor 0.1 and bracket 0..100. Vmin's factory value
                    // is the bottom of the bracket (0).
                    headerParameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P13: Input 1 Vmax
                /// 
                headerParameter = new WTWParameterDefinition(14,
                                                       P14_INPUT1_VMAX,
                                                       false,
                                                       WTWParameterDefinition.UnitType.Voltage, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // Vmax's factory value is the top of the bracket (100), so factory Vmin and
                    // Vmax together span the whole 0..100 range.
                    headerParameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P14: CN 1 coupling
                /// 
                headerParameter = new WTWParameterDefinition(15,
                                                       P15_CN1_COUPLING,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Connector 1 and connector 2 coupling receive identical data: 0..4 with
                    // factory value 0.
                    headerParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P15: CO1_CONN_1
                /// 
                headerParameter = new WTWParameterDefinition(16,
                                                       P16_CN1_INLET,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // The inlet and exhaust entries of both connectors use factory value 5 inside
                    // 0..7.
                    headerParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P16: CO1_CONN_2
                /// 
                headerParameter = new WTWParameterDefinition(17,
                                                       P17_CN1_EXHAUST,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Same data as the connector 1 inlet.
                    headerParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P17: Input 2 mode
                /// 
                headerParameter = new WTWParameterDefinition(18,
                                                       P18_INPUT2_MODE,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // This differs from input 1 mode only in its factory value of 1.
                    headerParameter.SetApplianceData(1, 0, 4, 1, 1);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P18: Input 2 Vmin
                /// 
                headerParameter = new WTWParameterDefinition(19,
                                                       P19_INPUT2_VMIN,
                                                       false,
                                                       WTWParameterDefinition.UnitType.Voltage, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // Same voltage data as input 1 Vmin.
                    headerParameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P19: Input 2 Vmax
                /// 
                headerParameter = new WTWParameterDefinition(20,
                                                       P20_INPUT2_VMAX,
                                                       false,
                                                       WTWParameterDefinition.UnitType.Voltage, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // Same voltage data as input 1 Vmax, so input 2 also defaults to the full
                    // 0..100 span.
                    headerParameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P20: CN 2 coupling
                /// 
                headerParameter = new WTWParameterDefinition(21,
                                                       P21_CN2_COUPLING,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Identical to the connector 1 coupling data.
                    headerParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P21: CO2_CONN_1
                /// 
                headerParameter = new WTWParameterDefinition(22,
                                                       P22_CN2_INLET,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Identical to the connector 1 inlet data.
                    headerParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P22: CO2_CONN_2
                /// 
                headerParameter = new WTWParameterDefinition(23,
                                                       P23_CN2_EXHAUST,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Identical to the connector 1 exhaust data.
                    headerParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P23: EWT mode
                /// 
                headerParameter = new WTWParameterDefinition(24,
                                                       P24_EWT_MODE,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // EWT mode is two-valued (0..1); the minimum and maximum temperatures follow
                    // with factor 0.1.
                    headerParameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P24: EWT temp min
                /// 
                headerParameter = new WTWParameterDefinition(25,
                                                       P25_EWT_TEMP_MIN,
                                                       false,
                                                       WTWParameterDefinition.UnitType.DegrCelcius, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // The minimum has factory value 50 inside 0..100.
                    headerParameter.SetApplianceData(50, 0, 100, 5, 50);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P25: EWT temp max
                /// 
                headerParameter = new WTWParameterDefinition(26,
                                                       P26_EWT_TEMP_MAX,
                                                       false,
                                                       WTWParameterDefinition.UnitType.DegrCelcius, 
                                                       0.1, 
                                                       true);
                if (argFactoryDefaults)
                {
                    // The maximum has factory value 250 inside 150..400. This bracket starts above
                    // the top of the minimum's 0..100 bracket, so any in-range maximum exceeds any
                    // in-range minimum.
                    headerParameter.SetApplianceData(250, 150, 400, 5, 250);
                }
                // Ends the first Plus-only block. Without it, the Plus count of 40 would be 17 too
                // high.
                this.Parameters.Add(headerParameter);
            }

            /// 
            /// P26: RHT sensor present
            /// 
            headerParameter = new WTWParameterDefinition(50,
                                                   P50_RHTSENSOR_PRESENT,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // Added for both extensions, so parameter 50 is the twelfth entry in a Basic set
                // and the twenty-ninth in a Plus set.
                headerParameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// P27: RHT sensitivity
            /// 
            headerParameter = new WTWParameterDefinition(51,
                                                   P51_RHTSENSOR_SENSITIVITY,
                                                   false,
                                                   WTWParameterDefinition.UnitType.NoUnit, 
                                                   1.0, 
                                                   true);
            if (argFactoryDefaults)
            {
                // This is the only NoUnit entry passing true as the last constructor argument. Its
                // bracket is -2..2, centred on factory value 0.
                headerParameter.SetApplianceData(0, -2, 2, 1, 0);
            }
            this.Parameters.Add(headerParameter);

            /// 
            /// Only add plus parameters when Plus is selected
            /// 
            if (argExtension != ExtensionType.Basic)
            {
                /// 
                /// P28: C02 - Sensor 1 lower limit
                /// 
                headerParameter = new WTWParameterDefinition(52,
                                                       P52_CO2_SENSOR_1_LOWER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // The PPM entries use factor 1.0 and fourth argument 25. Each lower limit's
                    // factory value is 400, the floor of its bracket.
                    headerParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P29: C02 - Sensor 1 upper limit
                /// 
                headerParameter = new WTWParameterDefinition(53,
                                                       P53_CO2_SENSOR_1_UPPER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Each upper limit's factory value is 1200, 800 above the paired lower limit.
                    // Both limits share the 400..2000 bracket, so these numbers do not encode any
                    // ordering between them.
                    headerParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P30: C02 - Sensor 2 lower limit
                /// 
                headerParameter = new WTWParameterDefinition(54,
                                                       P54_CO2_SENSOR_2_LOWER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 2 lower limit; same data as sensor 1.
                    headerParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P31: C02 - Sensor 2 upper limit
                /// 
                headerParameter = new WTWParameterDefinition(55,
                                                       P55_CO2_SENSOR_2_UPPER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 2 upper limit; same data as sensor 1.
                    headerParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P32: C02 - Sensor 3 lower limit
                /// 
                headerParameter = new WTWParameterDefinition(56,
                                                       P56_CO2_SENSOR_3_LOWER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 3 lower limit; same data again.
                    headerParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P33: C02 - Sensor 3 upper limit
                /// 
                headerParameter = new WTWParameterDefinition(57,
                                                       P57_CO2_SENSOR_3_UPPER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 3 upper limit; same data again.
                    headerParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P34: C02 - Sensor 4 lower limit
                /// 
                headerParameter = new WTWParameterDefinition(58,
                                                       P58_CO2_SENSOR_4_LOWER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 4 lower limit; same data again.
                    headerParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P35: C02 - Sensor 4 upper limit
                /// 
                headerParameter = new WTWParameterDefinition(59,
                                                       P59_CO2_SENSOR_4_UPPER_LIMIT,
                                                       false,
                                                       WTWParameterDefinition.UnitType.PPM, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // Sensor 4 upper limit; same data again, so all four sensors share identical
                    // factory limits.
                    headerParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(headerParameter);

                /// 
                /// P36: C02 Sensors Activated
                /// 
                headerParameter = new WTWParameterDefinition(60,
                                                       P60_CO2_SENSORS_ACTIVATED,
                                                       false,
                                                       WTWParameterDefinition.UnitType.NoUnit, 
                                                       1.0, 
                                                       false);
                if (argFactoryDefaults)
                {
                    // A two-valued flag over 0..1, with factory value 0.
                    headerParameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                // Closes the second Plus-only block. Its 9 entries (parameters 52 to 60), together
                // with the 17 from the first block, raise the list from 14 to 40.
                this.Parameters.Add(headerParameter);
            }

            /// 
            /// Flow Correction
            /// 
            headerParameter = new WTWParameterDefinition(63,
                                                   P63_FLOW_CORRECTION,
                                                   false,
                                                   WTWParameterDefinition.UnitType.Percentage, 
                                                   1.0, 
                                                   false);
            if (argFactoryDefaults)
            {
                // Factory value 100 sits in the middle of 90..110, ten either side, with fourth
                // argument 1.
                headerParameter.SetApplianceData(100, 90, 110, 1, 100);
            }
            // Added for both extensions, this is zero-based index 13 of 14 in Basic and index 39
            // of 40 in Plus.
            this.Parameters.Add(headerParameter);
        }


    }
}
