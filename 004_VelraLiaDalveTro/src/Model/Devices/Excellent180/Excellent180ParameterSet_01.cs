/*
 * Builds the parameter layout for one controller family as a list of WTWParameterDefinition
 * entries on the WTWParameterFileHeader base, in a Basic or an extended variant. The constructor
 * fills the header fields first (timestamp, controller code and type, parameter count,
 * description) and then appends definitions in a fixed order, each keyed by a parameter number and
 * a description constant from this class. Whether an entry also receives appliance data depends
 * only on the factory-defaults flag, so both flag values yield the same list shape. ParameterCount
 * is set from a constant rather than counted, so it must stay equal to the number of Add calls for
 * each variant.
 */
using System;
using System.ComponentModel;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    /// <summary>
    /// The class keeps no fields of its own; everything the constructor sets lives in inherited
    /// members such as Parameters, ControllerType and ParameterCount.
    /// </summary>
    public class Excellent180ParameterSet_01 : WTWParameterFileHeader
    {
        #region Data
        /// <summary>
        /// Matches the entries added for Basic: four flow, three bypass, four in the
        /// constant-volume, unbalance and preheater group, two humidity and one backlight, so 4 + 3
        /// + 4 + 2 + 1 = 14.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 14;
        /// <summary>
        /// The non-Basic block adds seventeen entries: two heater entries, three for each input,
        /// three for each zone and three EWT entries. That gives 14 + 17 = 31.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 31;
        /// <summary>
        /// Written into ControllerCode for both variants; only ControllerType tells the Basic set
        /// (0x21) from the extended set (0x22).
        /// </summary>
        public const byte CONTROLLER_CODE = 0x15;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;
        /// <summary>
        /// The numbers pack a dotted version as major × 10000 + minor × 100 + patch, so 1.5.03
        /// gives 10000 + 500 + 3 = 10503 and 1.6.03 gives 10603. Compared as plain integers, later
        /// versions sort higher as long as minor and patch stay below 100.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10503;  //Version 1.5.03
        public const uint VALID_LAST_VERSION = 10603;   //Version 1.6.03
        #endregion

        #region Set Dependent Constants (Parameter Descriptions)
        /// <summary>
        /// Each constant's P-number prefix matches the parameter number passed with it to
        /// WTWParameterDefinition; for example, P33_FLOW_MODE_0 goes with 33. The string value is
        /// what each definition receives, so changing a value changes the text the definition
        /// carries, while renaming the constant does not.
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

        public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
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
        #endregion

        #region Constructor
        /// <summary>
        /// Create a new CWL-180-Excellente Parameter Set
        /// </summary>
        /// <param name="argExtension">the type of Parameter Set requested</param>
        /// <param name="argFactoryDefaults">should the set of given type contain factory default values?</param>
        public Excellent180ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // This is local time at construction, so two sets built at different moments differ
            // here even when their parameters are identical.
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = CONTROLLER_CODE;
            // Only Basic takes this branch. Every other ExtensionType value is treated as the
            // extended variant, both here and in the later check, so both tests must change
            // together if a new extension type needs its own layout.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                this.ControllerType = CONTROLLER_TYPE_BASIC;
                this.ParameterCount = PARAMETER_COUNT_BASIC;
                this.DefaultDescription = "CWL-180 Excellent";
            }
            else
            {
                this.ControllerType = CONTROLLER_TYPE_PLUS;
                this.ParameterCount = PARAMETER_COUNT_PLUS;
                this.DefaultDescription = "CWL-180 Excellent mit Zusatzfunktionen";
            }
            // Description starts equal to the variant's default text; later changes to Description
            // leave DefaultDescription as set here.
            this.Description = this.DefaultDescription;

            //Flow rates
            WTWParameterDefinition wtwPD =  new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Every entry follows the same pattern: create the definition, optionally attach data,
            // then add it. With the flag off the definition is still added, only without
            // SetApplianceData, so the list length still matches ParameterCount. In every
            // SetApplianceData call here, the first and fifth arguments are equal and the second
            // and third bracket them, for example 75 within 50..180 for flow mode 1.
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(50, 0, 50, 50, 50);
            // The order of Add calls sets the list order. That order follows the grouping comments
            // rather than the parameter numbers: 33 comes before 1, and 48 sits between 4 and 27.
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(75, 50, 180, 5, 75);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(100, 50, 180, 5, 100);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(150, 50, 180, 5, 150);
            this.Parameters.Add(wtwPD);

            //Bypass temperature
            wtwPD = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Temperature entries pair integer data with a 0.1 factor, so if the factor is applied
            // to the raw value, 240 reads as 24.0 °C and the span 150..350 as 15.0..35.0 °C.
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(240, 150, 350, 5, 240);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(20, 0, 50, 5, 20);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Discrete settings like this one use NoUnit, a factor of 1.0 and a small integer
            // span, here 0..2, which gives three values.
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, 0, 2, 1, 0);
            this.Parameters.Add(wtwPD);

            //Constant Volume Current / Unbalanced Air Current at WTW
            wtwPD = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(1, 0, 1, 1, 1);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Unlike the flow-mode entries, this flow value's data span, -50..50, is centred on 0.
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, -50, 50, 1, 0);
            this.Parameters.Add(wtwPD);
            wtwPD = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(wtwPD);

            // Entries in this block are inserted after parameter 49 and before parameter 50. The
            // extended list therefore differs from the Basic one in the middle, not only at the
            // end.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {   //Post Heater
                wtwPD = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 2, 1, 0);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(210, 150, 300, 5, 210);
                this.Parameters.Add(wtwPD);

                //Input 1
                wtwPD = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(wtwPD);
                // The voltage entries share the 0.1 factor, so the data span 0..100 reads as
                // 0.0..10.0 when scaled. VMax starts at the top of the span (100) and VMin at the
                // bottom (0), for both inputs.
                wtwPD = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 100, 5, 0);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(100, 0, 100, 5, 100);
                this.Parameters.Add(wtwPD);

                //Zone 1
                wtwPD = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(wtwPD);
                // The inlet and exhaust entries for both zones carry identical data, 5 within
                // 0..7, so the two zones start out configured alike.
                wtwPD = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(wtwPD);

                //Input 2
                wtwPD = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(1, 0, 4, 1, 1);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 100, 5, 0);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(100, 0, 100, 5, 100);
                this.Parameters.Add(wtwPD);

                //Zone 2
                wtwPD = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(wtwPD);

                // These EWT entries are the last of the extended block. The span for the minimum
                // (0..100) lies entirely below the span for the maximum (150..400), so the
                // defaults 50 and 250, which read as 5.0 and 25.0 °C scaled, cannot cross.
                wtwPD = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(0, 0, 1, 1, 0);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(50, 0, 100, 5, 50);
                this.Parameters.Add(wtwPD);
                wtwPD = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwPD.SetApplianceData(250, 150, 400, 5, 250);
                this.Parameters.Add(wtwPD);
            }

            //Relative Humidity Sensor
            wtwPD = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(wtwPD);
            // This entry and parameter 9 are the only ones whose data span goes below zero; here
            // it is -2..2 around 0.
            wtwPD = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(0, -2, 2, 1, 0);
            this.Parameters.Add(wtwPD);

            //Backlight level
            wtwPD = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults)
                wtwPD.SetApplianceData(10, 0, 100, 5, 10);
            this.Parameters.Add(wtwPD);
        }
        #endregion



    }
}
