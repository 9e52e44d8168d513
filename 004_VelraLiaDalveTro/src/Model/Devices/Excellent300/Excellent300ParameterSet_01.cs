/*
 * Builds the header fields and the ordered list of parameter definitions for one controller,
 * choosing a 13-entry layout or a 30-entry layout from the extension type passed in. The
 * constructor first fills the header fields inherited from WTWParameterFileHeader: timestamp,
 * controller code and type, parameter count and description. It then creates each
 * WTWParameterDefinition in turn and appends it to the inherited Parameters collection. A second
 * flag decides whether each definition also receives five fixed appliance values before it is
 * appended. The string constants are the description keys handed to the definitions, and the
 * number in each constant's name matches the parameter number it is paired with.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent300
{
    /// <summary>
    /// All of the work happens in the constructor, so an instance is complete as soon as it is
    /// constructed. Besides the constructor, the class declares only constants.
    /// </summary>
    public class Excellent300ParameterSet_01 : WTWParameterFileHeader
    {
        #region Constants
        /// <summary>
        /// Must equal the number of definitions the basic path appends. That is ten entries before
        /// the extension block plus three after it (50, 51, 29), giving 13. Adding or removing a
        /// definition without changing this leaves ParameterCount out of step with the Parameters
        /// list.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 13;
        /// <summary>
        /// The 13 shared entries plus the 17 added in the non-basic block (numbers 10 through 26)
        /// give 30. Both blocks must be kept in step with this value.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 30;
        /// <summary>
        /// The same controller code is written for both layouts. Only the type and the count tell
        /// the two layouts apart.
        /// </summary>
        public const byte CONTROLLER_CODE = 22;
        /// <summary>
        /// Written to ControllerType when the extension is Basic. CONTROLLER_TYPE_PLUS is written
        /// for every other extension value.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;
        /// <summary>
        /// Evaluates to 10502, and VALID_LAST_VERSION evaluates to 10603. Packing two numbers as
        /// first * 100 + second keeps numeric order the same as pair order only while the second
        /// number stays below 100.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 105 * 100 + 2;
        public const uint VALID_LAST_VERSION = 106 * 100 + 3;

        /// <summary>
        /// Description keys passed as the second constructor argument of each definition. The Pnn
        /// prefix is the paired parameter number, so P33_FLOW_MODE_0 goes with number 33 even
        /// though it describes the lowest flow mode.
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
        /// <summary>
        /// Number 50 and number 51 are appended after the extension block, so both layouts contain
        /// them.
        /// </summary>
        public const String P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const String P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const String P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Excellent300ParameterSet_01"/> class.
        /// </summary>
        /// <param name="argExtension">The arg extension.</param>
        /// <param name="argFactoryDefaults">if set to <c>true</c> [arg factory defaults].</param>
        public Excellent300ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
            : base()
        {
            // DateTime.Now returns local time, so two sets built at the same instant on machines
            // in different time zones carry different stamps.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Any extension value other than Basic takes the else branch. This matches the !=
            // Basic test that later adds the extra block, so type, count and list length agree for
            // every enum value.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                // Both branches assign the same text, so the description does not show which
                // layout was built. Only ControllerType and ParameterCount differ.
                DefaultDescription = "CWL-300 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-300 Excellent";
            }
            // Assigned after the branch, so Description starts out equal to whichever
            // DefaultDescription the branch set.
            Description = DefaultDescription;

            // One local is reused for every definition. Each object is appended before the
            // variable is given a new instance, so the list holds separate objects rather than one
            // shared reference.
            WTWParameterDefinition wtwParamDef;
            // 33
            wtwParamDef = new WTWParameterDefinition(33,
                                                     P33_FLOW_MODE_0,
                                                     false,
                                                     WTWParameterDefinition.UnitType.M3PerHour,
                                                     1.0,
                                                     true);
            // When argFactoryDefaults is false, the definition is appended with only what its
            // constructor set. The five appliance values are applied only for a factory-default
            // set.
            if (argFactoryDefaults)
            {
                // In every call in this constructor, the first and fifth arguments are equal and
                // lie between the second and third. Here the first, third and fifth are all 50 and
                // the fourth is also 50, whereas the other flow modes pass 5 as the fourth value.
                wtwParamDef.SetApplianceData(50, 0, 50, 50, 50);
            }
            // Append order is list order. Number 33 therefore comes first, ahead of numbers 1, 2
            // and 3.
            Parameters.Add(wtwParamDef);
            // 01
            wtwParamDef = new WTWParameterDefinition(1,
                                                     P01_FLOW_MODE_1,
                                                     false,
                                                     WTWParameterDefinition.UnitType.M3PerHour,
                                                     1.0,
                                                     true);
            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the second, third and fourth values (50, 300, 5). They
                // differ only in the first and fifth values, 100, 150 and 225, which rise with the
                // mode number.
                wtwParamDef.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(wtwParamDef);
            // 02
            wtwParamDef = new WTWParameterDefinition(2,
                                                     P02_FLOW_MODE_2,
                                                     false,
                                                     WTWParameterDefinition.UnitType.M3PerHour,
                                                     1.0,
                                                     true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(wtwParamDef);
            // 03
            wtwParamDef = new WTWParameterDefinition(3,
                                                     P03_FLOW_MODE_3,
                                                     false,
                                                     WTWParameterDefinition.UnitType.M3PerHour,
                                                     1.0,
                                                     true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(wtwParamDef);
            // 04
            wtwParamDef = new WTWParameterDefinition(4,
                                                     P04_BYPASS_TEMP,
                                                     false,
                                                     WTWParameterDefinition.UnitType.DegrCelcius,
                                                     0.1,
                                                     true);
            // Temperature and voltage definitions pass 0.1 as the factor, while flow and mode
            // definitions pass 1.0. The five appliance values are integers in every call,
            // including this one.
            if (argFactoryDefaults)
            {
                // The first value, 240, lies inside the range 150 to 350, and the fourth value is
                // 5, the same as the flow modes.
                wtwParamDef.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(wtwParamDef);

            // 48
            wtwParamDef = new WTWParameterDefinition(48,
                                                     P48_BYPASS_TEMP_HYST,
                                                     false,
                                                     WTWParameterDefinition.UnitType.DegrCelcius,
                                                     0.1,
                                                     true);
            if (argFactoryDefaults)
            {
                // Number 48 is appended straight after number 4 rather than in numeric order, so
                // list position and parameter number differ from here on.
                wtwParamDef.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(wtwParamDef);
            // 27
            wtwParamDef = new WTWParameterDefinition(27,
                                                     P27_BYPASS_MODE,
                                                     false,
                                                     WTWParameterDefinition.UnitType.NoUnit,
                                                     1.0,
                                                     false);
            if (argFactoryDefaults)
            {
                // Mode entries such as this one pass NoUnit, a 1.0 factor and false as the last
                // constructor argument. Their second-to-third ranges are small, here 0 to 2.
                wtwParamDef.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(wtwParamDef);
            // 07
            wtwParamDef = new WTWParameterDefinition(7,
                                                     P07_CV_WTW,
                                                     false,
                                                     WTWParameterDefinition.UnitType.NoUnit,
                                                     1.0,
                                                     false);
            if (argFactoryDefaults)
            {
                // Number 7 spans only 0 to 1, the same range used by 8, 24 and 50.
                wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(wtwParamDef);
            // 08
            wtwParamDef = new WTWParameterDefinition(8,
                                                     P08_UNBALANCE_MODE,
                                                     false,
                                                     WTWParameterDefinition.UnitType.NoUnit,
                                                     1.0,
                                                     false);
            if (argFactoryDefaults)
            {
                // Among the mode entries 27, 7 and 8, number 8 is the only one whose first and
                // fifth values are 1 rather than 0.
                wtwParamDef.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(wtwParamDef);
            // 09
            wtwParamDef = new WTWParameterDefinition(9,
                                                     P09_UNBALANCE_FLOW,
                                                     false,
                                                     WTWParameterDefinition.UnitType.M3PerHour,
                                                     1.0,
                                                     true);
            if (argFactoryDefaults)
            {
                // The second value is -100, so this range spans negative and positive values
                // around the first value 0. Only this entry and number 51 (-2 to 2) have a
                // negative second value.
                wtwParamDef.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(wtwParamDef);

            // Runs for every non-Basic extension. The 17 definitions numbered 10 to 26 appended
            // here are what raise the list from 13 to 30 entries. This test must stay the inverse
            // of the one at the top, or ParameterCount and the list length will disagree.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // 10
                wtwParamDef = new WTWParameterDefinition(10,
                                                         P10_EXTRA_HEATER_TYPE,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // The heater type takes the range 0 to 2, the same as the bypass mode at
                    // number 27.
                    wtwParamDef.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(wtwParamDef);
                // 11
                wtwParamDef = new WTWParameterDefinition(11,
                                                         P11_POSTHEATER_TEMP,
                                                         false,
                                                         WTWParameterDefinition.UnitType.DegrCelcius,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    // The post-heater temperature uses 210 inside 150 to 300. Its 0.1 factor and
                    // fourth value 5 are the same as the bypass temperature at number 4.
                    wtwParamDef.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(wtwParamDef);
                // 12
                wtwParamDef = new WTWParameterDefinition(12,
                                                         P12_INPUT1_MODE,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // Input 1 mode spans 0 to 4 with 0 for its first and fifth values.
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(wtwParamDef);

                // 13
                wtwParamDef = new WTWParameterDefinition(13,
                                                         P13_INPUT1_VMIN,
                                                         false,
                                                         WTWParameterDefinition.UnitType.Voltage,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    // The input 1 VMin and VMax entries share the range 0 to 100 and the fourth
                    // value 5. They differ only in the first and fifth values: 0 for the minimum
                    // and 100 for the maximum.
                    wtwParamDef.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(wtwParamDef);
                // 14
                wtwParamDef = new WTWParameterDefinition(14,
                                                         P14_INPUT1_VMAX,
                                                         false,
                                                         WTWParameterDefinition.UnitType.Voltage,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    // Here the first and fifth values equal the third value, 100, so this default
                    // sits at the top of its range.
                    wtwParamDef.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(wtwParamDef);
                // 15
                wtwParamDef = new WTWParameterDefinition(15,
                                                         P15_CN1_COUPLING,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // The coupling entries for CN1 and CN2 both use 0 to 4 with 0 for the first
                    // and fifth values.
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(wtwParamDef);
                // 16
                wtwParamDef = new WTWParameterDefinition(16,
                                                         P16_CN1_INLET,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // The inlet and exhaust entries for CN1 and CN2 all use the identical values
                    // (5, 0, 7, 1, 5).
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(wtwParamDef);
                // 17
                wtwParamDef = new WTWParameterDefinition(17,
                                                         P17_CN1_EXHAUST,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(wtwParamDef);
                // 18
                wtwParamDef = new WTWParameterDefinition(18,
                                                         P18_INPUT2_MODE,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // Input 2 mode sets its first and fifth values to 1, whereas input 1 mode at
                    // number 12 uses 0 over the same 0-to-4 range.
                    wtwParamDef.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(wtwParamDef);
                // 19
                wtwParamDef = new WTWParameterDefinition(19,
                                                         P19_INPUT2_VMIN,
                                                         false,
                                                         WTWParameterDefinition.UnitType.Voltage,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    // Numbers 19 and 20 repeat the values used for input 1 at numbers 13 and 14.
                    wtwParamDef.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(wtwParamDef);
                // 20
                wtwParamDef = new WTWParameterDefinition(20,
                                                         P20_INPUT2_VMAX,
                                                         false,
                                                         WTWParameterDefinition.UnitType.Voltage,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(wtwParamDef);
                // 21
                wtwParamDef = new WTWParameterDefinition(21,
                                                         P21_CN2_COUPLING,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(wtwParamDef);
                // 22
                wtwParamDef = new WTWParameterDefinition(22,
                                                         P22_CN2_INLET,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(wtwParamDef);
                // 23
                wtwParamDef = new WTWParameterDefinition(23,
                                                         P23_CN2_EXHAUST,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(wtwParamDef);
                // 24
                wtwParamDef = new WTWParameterDefinition(24,
                                                         P24_EWT_MODE,
                                                         false,
                                                         WTWParameterDefinition.UnitType.NoUnit,
                                                         1.0,
                                                         false);
                if (argFactoryDefaults)
                {
                    // The EWT mode is a 0-to-1 entry with 0 for its first and fifth values.
                    wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(wtwParamDef);
                // 25
                wtwParamDef = new WTWParameterDefinition(25,
                                                         P25_EWT_TEMP_MIN,
                                                         false,
                                                         WTWParameterDefinition.UnitType.DegrCelcius,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    // The EWT minimum uses 50 inside 0 to 100, and the maximum at number 26 uses
                    // 250 inside 150 to 400. The two ranges do not overlap, so any pair of values
                    // inside them keeps the minimum entry below the maximum entry.
                    wtwParamDef.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(wtwParamDef);
                // 26
                wtwParamDef = new WTWParameterDefinition(26,
                                                         P26_EWT_TEMP_MAX,
                                                         false,
                                                         WTWParameterDefinition.UnitType.DegrCelcius,
                                                         0.1,
                                                         true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(wtwParamDef);
            }
            // 50
            wtwParamDef = new WTWParameterDefinition(50,
                                                     P50_RHTSENSOR_PRESENT,
                                                     false,
                                                     WTWParameterDefinition.UnitType.NoUnit,
                                                     1.0,
                                                     false);
            // From here the entries are shared by both layouts again. Because they are appended
            // after the extension block, they come at the end of the 30-entry list rather than
            // straight after number 9.
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(wtwParamDef);
            // 51
            wtwParamDef = new WTWParameterDefinition(51,
                                                     P51_RHTSENSOR_SENSITIVITY,
                                                     false,
                                                     WTWParameterDefinition.UnitType.NoUnit,
                                                     1.0,
                                                     true);
            if (argFactoryDefaults)
            {
                // Sensitivity spans -2 to 2 and starts at 0. Like number 9, it passes true as the
                // last constructor argument while using NoUnit.
                wtwParamDef.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(wtwParamDef);
            // 29
            wtwParamDef = new WTWParameterDefinition(29,
                                                         P29_BACKLIGHT_LEVEL,
                                                         false,
                                                         WTWParameterDefinition.UnitType.Percentage,
                                                         1.0,
                                                         false);
            if (argFactoryDefaults)
            {
                // The backlight entry uses Percentage with a 1.0 factor, a range of 0 to 100, a
                // first and fifth value of 10 and a fourth value of 5.
                wtwParamDef.SetApplianceData(10, 0, 100, 5, 10);
            }
            // This is the last append. The list now holds 13 or 30 definitions, matching the
            // ParameterCount set at the top for the same extension value.
            Parameters.Add(wtwParamDef);
        }
        #endregion
    }
}
