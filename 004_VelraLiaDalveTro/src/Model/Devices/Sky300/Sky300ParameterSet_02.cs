/*
 * Builds the parameter list for one controller's parameter set file. It produces either a 13-entry
 * basic set or a 30-entry extended set. The constructor fills header fields inherited from
 * WTWParameterFileHeader (time stamp, controller code and type, parameter count and description).
 * It then creates one WTWParameterDefinition per parameter and appends each to the inherited
 * Parameters collection. When factory defaults are requested, each definition first receives five
 * numbers through SetApplianceData; otherwise definitions are added without them. The string
 * constants are the description keys handed to those definitions.
 */
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Sky300
{
    /// <summary>
    /// The Sky300ParameterSet_02 class represents a .wtw parameter set file for the CWL-F-300 Excellent.
    /// </summary>
    public class Sky300ParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Parameter count for basic parameter set (type 33).
        /// </summary>
        public const int PARAMETER_COUNT_BASIC         = 13;
        /// <summary>
        /// Parameter count for plus parameter set (type 34).
        /// </summary>
        public const int PARAMETER_COUNT_PLUS          = 30;
        /// <summary>
        /// Controller code of this parameter set.
        /// </summary>
        public const byte CONTROLLER_CODE              = 18;
        /// <summary>
        /// Controller type of the basic parameter set.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC        = 33;
        /// <summary>
        /// Controller type of the plus parameter set.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS         = 34;
        /// <summary>
        /// Valid first version of this parameter set.
        /// </summary>
        public const uint VALID_FIRST_VERSION          = 10502;
        /// <summary>
        /// Valid last version of this parameter set.
        /// </summary>
        public const uint VALID_LAST_VERSION           = 10603;
        /// <summary>
        /// Description of the parameters.
        /// </summary>
        public const string P33_FLOW_MODE_0            = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Each P-prefixed key carries a parameter id in its name, and the constructor passes it
        /// with that same id. The flow-mode-0 key is id 33 and is the first entry added.
        /// </summary>
        public const string P01_FLOW_MODE_1            = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2            = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3            = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP            = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST       = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE            = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW                 = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE         = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW         = "parameterSetDescriptionUnbalanceFlow";
        public const string P49_PREHEATER_PRESENT      = "parameterSetDescriptionPreheaterPresent";
        public const string P10_EXTRA_HEATER_TYPE      = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP        = "parameterSetDescriptionPostheaterTemp";
        public const string P12_INPUT1_MODE            = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN            = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX            = "parameterSetDescriptionInput1VMax";
        public const string P15_CN1_COUPLING           = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET              = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST            = "parameterSetDescriptionCN1Exhaust";
        public const string P18_INPUT2_MODE            = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN            = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX            = "parameterSetDescriptionInput2VMax";
        public const string P21_CN2_COUPLING           = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET              = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST            = "parameterSetDescriptionCN2Exhaust";
        public const string P24_EWT_MODE               = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN           = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX           = "parameterSetDescriptionEWTTempMax";
        public const string P50_RHTSENSOR_PRESENT      = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY  = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>
        /// Constructor of the Sky300ParameterSet_02.
        /// </summary>
        public Sky300ParameterSet_02(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // DateTime.Now is local time at construction, so two sets built from identical
            // arguments still differ in this stamp.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // add parameters
            if (argExtension == ExtensionType.Basic)
            {
                // Type 33 and count 13 must match what the constructor appends for Basic: 11
                // shared entries plus the two sensor entries at the end make 13.
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-F-300 Excellent";
            }
            else
            {
                // Every extension value other than Basic takes this branch. Count 30 is 11 shared
                // entries, plus 17 from the non-Basic block, plus the 2 sensor entries. Adding or
                // removing entries below requires changing the matching count constant.
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-F-300 Excellent mit Zusatzfunktionen";
            }
            // Set after the branch so Description picks up whichever default text was chosen.
            Description = DefaultDescription;
            // One variable is reused for every definition. Each instance is added to Parameters
            // before tDef is reassigned, so moving an Add below the next assignment would lose
            // that entry.
            WTWParameterDefinition tDef;
            // Arguments are the id, the description key, a flag that is false in every call here,
            // the unit and a factor. The factor is 1 for flow and selector entries and 0.1 for
            // temperature and voltage entries. The last flag is true for flow, temperature,
            // voltage, unbalance flow and sensitivity entries and false for mode and presence
            // selectors.
            tDef = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
            if (argFactoryDefaults)
            {
                // In every call in this constructor, the first and fifth arguments are equal and
                // lie between the second and third. Here 50 sits at the top of 0..50, and the
                // fourth argument is 50 rather than the 5 or 1 used everywhere else.
                tDef.SetApplianceData(50, 0, 50, 50, 50);
            }
            // Entries are appended in a fixed sequence, not sorted by id: 33, 1, 2, 3, 4, 48, 27,
            // 7, 8, 9, 49, then the optional block, then 50 and 51.
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the range 50..300 with fourth argument 5, and their
                // values ascend 100, 150, 225.
                tDef.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(tDef);
            // First entry with the 0.1 factor. The integers passed to SetApplianceData for it are
            // whole numbers such as 240, not fractions.
            tDef = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(tDef);
            // Hysteresis (id 48) is placed directly after bypass temperature (id 4), out of
            // numeric order. Its values 20 in 0..50 follow the same 0.1-factor pattern.
            tDef = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(tDef);
            // Selector entries use small integer ranges with fourth argument 1. Here the range is
            // 0..2, while the following CV and preheater selectors are 0..1.
            tDef = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
            if (argFactoryDefaults)
            {
                // Unlike the neighbouring 0..1 selectors, unbalance mode starts at 1 rather than
                // 0.
                tDef.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
            if (argFactoryDefaults)
            {
                // Unbalance flow is the only M3PerHour entry with a negative lower bound: the
                // range is -100..100 with value 0 in the middle.
                tDef.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
            if (argFactoryDefaults)
            {
                tDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(tDef);
            // The 17 entries with ids 10 through 26 are added only for non-Basic sets and keep
            // ascending id order. Removing any of them breaks the count of 30.
            if (argExtension != ExtensionType.Basic)
            {
                tDef = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // Without braces, only SetApplianceData depends on the flag. The Add on the next
                // line runs whether or not factory defaults were requested.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 2, 1, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                // Post-heater temperature uses factor 0.1 with 210 inside 150..300.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(210, 150, 300, 5, 210);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // Input mode selectors range 0..4. Input 1 starts at 0, while input 2 below starts
                // at 1.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                // Both voltage bounds for an input share the range 0..100 with factor 0.1. The
                // minimum starts at 0 and the maximum at 100, so the factory minimum never exceeds
                // the maximum.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // The coupling selectors for CN1 and CN2 both use 0..4 with value 0.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // Each CN inlet and exhaust entry uses the range 0..7 with value 5, for both CN1
                // and CN2.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // Unlike input 1, input 2's mode starts at 1 within the same 0..4 range.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(1, 0, 4, 1, 1);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                // Input 2 voltage bounds repeat input 1's values: 0 and 100 within 0..100.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
                // The EWT mode selector is a plain 0..1 switch starting at 0.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                // The EWT minimum range 0..100 and maximum range 150..400 do not overlap, so
                // factory values always keep the minimum below the maximum.
                if (argFactoryDefaults)
                    tDef.SetApplianceData(50, 0, 100, 5, 50);
                Parameters.Add(tDef);
                tDef = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    tDef.SetApplianceData(250, 150, 400, 5, 250);
                Parameters.Add(tDef);
            }
            // The two sensor entries sit outside the optional block, so both the basic and
            // extended sets end with ids 50 and 51.
            tDef = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false);
            if (argFactoryDefaults)
                tDef.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(tDef);
            tDef = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1d, true);
            // Sensitivity is the second signed range, -2..2 with value 0. Like unbalance flow, it
            // carries true in the last constructor argument.
            if (argFactoryDefaults)
                tDef.SetApplianceData(0, -2, 2, 1, 0);
            Parameters.Add(tDef);
        }
    }
}
