/*
 * Builds the parameter-set header and ordered parameter list for one controller model, choosing
 * between a 16-entry and a 42-entry layout from the extension type passed in. The constructor
 * first fills header fields inherited from WTWParameterFileHeader, then appends
 * WTWParameterDefinition entries to the inherited Parameters collection in a fixed order, with two
 * blocks that only non-Basic extensions receive. When factory defaults are requested, each entry
 * also gets five numeric values through SetApplianceData; otherwise the same entries are added
 * without them. The count written into ParameterCount has to agree with the number of entries
 * appended, so adding or removing a definition means changing the matching constant too.
 */
using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    public class Excellent180ParameterSet_04 : WTWParameterFileHeader
    {
        /// <summary>
        /// 16 is 11 entries before the first conditional block, plus 3 (parameters 50, 51 and 29),
        /// plus 2 (parameters 63 and 64), which is exactly what the Basic path appends.
        /// </summary>
        public const Int32 PARAMETER_COUNT_BASIC = 16;
        /// <summary>
        /// 42 is the 16 Basic entries plus the 17 definitions numbered 10 to 26 plus the 9 numbered
        /// 52 to 60, which is exactly what the non-Basic path appends.
        /// </summary>
        public const Int32 PARAMETER_COUNT_PLUS = 42;

        /// <summary>
        /// ControllerCode gets this value for both extension types; only ControllerType and
        /// ParameterCount differ between the two layouts.
        /// </summary>
        public const Byte CONTROLLER_CODE = 0x15;
        public const Byte CONTROLLER_TYPE_BASIC = 33;
        public const Byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// A pair of version bounds published with this parameter set, with the first (10608) below
        /// the last (10706).
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10608;
        public const UInt32 VALID_LAST_VERSION = 10706;

        /// <summary>
        /// Each key's P-number prefix matches the first argument of the WTWParameterDefinition that
        /// uses it. For example, P33_FLOW_MODE_0 goes with 33, so the flow-mode keys for modes 0 to
        /// 3 map to parameters 33, 1, 2 and 3.
        /// </summary>
        public const String P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const String P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const String P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const String P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const String P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const String P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const String P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const String P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const String P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const String P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        public const String P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
        public const String P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const String P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        public const String P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const String P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const String P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        public const String P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const String P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const String P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        public const String P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const String P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const String P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        public const String P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const String P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const String P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        public const String P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const String P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const String P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        public const String P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const String P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const String P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        /// <summary>
        /// The eight CO2 limit keys and P60 below are used only inside the second non-Basic block.
        /// </summary>
        public const String P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const String P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const String P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const String P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const String P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const String P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const String P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const String P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const String P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        /// <summary>
        /// P63 and P64 are used by the final two entries, which every extension type receives.
        /// </summary>
        public const String P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const String P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>
        /// Basic gives the 16-entry set. Any other ExtensionType value takes the Plus branch and
        /// both extra blocks, because every test compares only against Basic. argFactoryDefaults
        /// affects what each entry holds, never how many entries there are.
        /// </summary>
        public Excellent180ParameterSet_04(ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults)
        {
            // Stamped with the local time of construction, not with a value taken from any input.
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = CONTROLLER_CODE;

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

            // Description is seeded from DefaultDescription, so right after construction both hold
            // the same text.
            this.Description = this.DefaultDescription;

            // Parameter 33 is appended before parameter 1, so Parameters follows insertion order
            // rather than numeric order. A caller reading Parameters by position finds 33 at index
            // 0.
            WTWParameterDefinition parameterDefinition = new WTWParameterDefinition(33, P33_FLOW_MODE_0,
                false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Without factory defaults, no SetApplianceData call is made on the definition. In
            // every call in this constructor, the first and fifth arguments are equal and the
            // first lies within the second and third; here 50 sits at the top of the 0 to 50 span.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(50, 0, 50, 50, 50);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Flow modes 1 to 3 share the span 50 to 180 and a fourth value of 5. They differ only
            // in the first and fifth values: 75, 100 and 150.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(75, 50, 180, 5, 75);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(100, 50, 180, 5, 100);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(150, 50, 180, 5, 150);
            this.Parameters.Add(parameterDefinition);

            // Temperature entries pair DegrCelcius with a factor of 0.1, while their integer
            // values run into the hundreds, e.g. 240 within 150 to 350.
            parameterDefinition = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(240, 150, 350, 5, 240);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // The hysteresis uses the same unit and factor as the bypass temperature, with 20
            // inside a 0 to 50 span.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(27, P27_BYPASS_MODE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // This NoUnit entry passes factor 1 and false as its last flag, and takes values from
            // 0 to 2.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(7, P07_CV_WTW, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Unlike the CV entry before it, parameter 8 starts at the top of its 0 to 1 span, at
            // 1.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Parameter 9 is the only flow entry whose span goes below zero: -50 to 50, starting
            // at 0.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, -50, 50, 1, 0);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(parameterDefinition);

            // The first extra block holds 17 definitions, numbered 10 to 26, appended only when
            // argExtension is not Basic. They land between parameter 49 and parameter 50 in
            // Parameters.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                parameterDefinition = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                // Post-heater temperature follows the same 0.1-factor pattern, with 210 inside the
                // span 150 to 300.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(210, 150, 300, 5, 210);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(12, P12_INPUT1_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // Input 1 uses parameters 12 to 17. Input 2 repeats the same layout at 18 to 23
                // with identical values, except that its mode starts at 1 instead of 0.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                // The two Voltage entries for an input share the span 0 to 100 and a fourth value
                // of 5. VMin starts at 0 and VMax at 100, the two ends of that span.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(15, P15_CN1_COUPLING, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(16, P16_CN1_INLET, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // Inlet and exhaust entries for each coupling start at 5 within a 0 to 7 span.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(18, P18_INPUT2_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // Input 2 mode starts at 1, the one value that differs from input 1's mode
                // definition.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(1, 0, 4, 1, 1);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(21, P21_CN2_COUPLING, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(22, P22_CN2_INLET, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(24, P24_EWT_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // EWT mode is a 0 to 1 NoUnit entry starting at 0.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(50, 0, 100, 5, 50);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                // The spans of parameters 25 (0 to 100) and 26 (150 to 400) do not overlap. With
                // factory defaults, 25 starts at 50 and 26 at 250.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(250, 150, 400, 5, 250);
                this.Parameters.Add(parameterDefinition);
            }

            // These three entries are appended for every extension type. For Basic they follow
            // directly after 49; otherwise they follow after 26.
            parameterDefinition = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            this.Parameters.Add(parameterDefinition);

            // Parameter 51 is NoUnit yet passes true as its last flag, and its span of -2 to 2 is
            // centred on its starting value of 0.
            parameterDefinition = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            // Backlight level is a Percentage starting at 10 within 0 to 100, with a fourth value
            // of 5.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(10, 0, 100, 5, 10);
            this.Parameters.Add(parameterDefinition);

            // The second extra block holds 9 definitions, numbered 52 to 60, again appended only
            // when argExtension is not Basic.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                parameterDefinition = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                // Each of the four sensors gets a lower-limit and an upper-limit entry with the
                // same span of 400 to 2000 and a fourth value of 25. The lower limit starts at
                // 400, the bottom of the span, and the upper limit at 1200.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                this.Parameters.Add(parameterDefinition);

                parameterDefinition = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // The activation entry closes the CO2 block as a 0 to 1 NoUnit value starting at
                // 0.
                if (argFactoryDefaults) parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                this.Parameters.Add(parameterDefinition);
            }

            // Both extension types end with parameters 63 and 64, so these are the last two
            // entries in Parameters in every case. Parameter 63 is a Percentage spanning 90 to 110
            // and starting at 100.
            parameterDefinition = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(100, 90, 110, 1, 100);
            this.Parameters.Add(parameterDefinition);

            parameterDefinition = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Parameter 64 takes 0 or 1 and starts at 1, the upper end of its span.
            if (argFactoryDefaults) parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            this.Parameters.Add(parameterDefinition);
        }
    }
}
