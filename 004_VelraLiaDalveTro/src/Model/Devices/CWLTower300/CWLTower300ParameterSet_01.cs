/*
 * Builds the parameter set for one controller of the appliance. The constructor fills the header
 * fields it inherits from WTWParameterFileHeader: timestamp, controller code and type, parameter
 * count and description. It then appends twenty-nine WTWParameterDefinition entries to the
 * inherited Parameters. The basic and plus variants differ only in the controller type byte, while
 * count, description and entries are identical. Each entry gets its number, a description key from
 * the string constants, a unit and a factor; SetApplianceData loads five values into it only when
 * factory defaults are requested.
 */
using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300 {
    /// <summary>
    /// Parameter set definition for the CWL-Tower 300.
    /// </summary>
    public class CWLTower300ParameterSet_01 : WTWParameterFileHeader {
        // parameter counts
        public const int PARAMETER_COUNT_BASIC = 29;
        public const int PARAMETER_COUNT_PLUS = 29;

        // controller code & controller specific parameters
        public const byte CONTROLLER_CODE = 23;
        /// <summary>
        /// The constructor writes one of these two bytes to ControllerType. They are the only
        /// values that tell a basic set built here from a plus set.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;

        // software version range
        public const uint VALID_FIRST_VERSION = 10603;
        /// <summary>
        /// First and last version are both 10603, so the range spans one single value.
        /// </summary>
        public const uint VALID_LAST_VERSION = 10603;


        // common parameters
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Each constant is a description key handed to one definition as its second constructor
        /// argument. The digits after P match the number passed as the first argument, so
        /// P33_FLOW_MODE_0 goes with parameter 33 and P01_FLOW_MODE_1 with parameter 1.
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

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="argExtension">controller type, basic or plus</param>
        /// <param name="argFactoryDefaults">flag for initialization with factory default <code>true</code> or zero <code>false</code></param>
        public CWLTower300ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) {
            // The set is stamped with the local time of construction from DateTime.Now. Nothing
            // else in this class changes the stamp afterwards.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Any extension value other than Basic takes the plus branch, not only Plus itself.
            if (argExtension == ApplianceCommon.ExtensionType.Basic) {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                // Both branches assign the same text, so the description does not show which
                // variant was built; only ControllerType does.
                DefaultDescription = "CWL-T-300 Excellent";
            }
            else { // plus
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-T-300 Excellent";
            }
            // Description starts out equal to the default text for whichever branch ran.
            Description = DefaultDescription;

            // Each definition follows one shape: number, description key, a false flag, unit,
            // factor and a trailing flag. In this constructor the factor is 1 for flows, 0.1 for
            // temperatures and voltages, and 1.0 for unitless entries.
            WTWParameterDefinition parameter710 = new WTWParameterDefinition(
                33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // The factory-defaults flag only decides whether SetApplianceData is called. The
            // definition is added to Parameters either way, so a set built without defaults still
            // receives all 29 entries.
            if (argFactoryDefaults) {
                // In every call in this constructor the first and fifth arguments are equal, and
                // the first lies between the second and third inclusive. Here 50 with bounds 0 and
                // 50 sits at the top. This entry is also the only one whose fourth argument is 50
                // rather than 5 or 1.
                parameter710.SetApplianceData(50, 0, 50, 50, 50);
            }
            // The Add calls run in the order 33, 1, 2, 3, 4, 48, 27, 7 through 26, 50, 51. Nothing
            // here sorts the entries by number.
            Parameters.Add(parameter710);

            // Flow modes 1 to 3 share the 50 and 300 bounds and a fourth argument of 5. Their
            // first values rise from mode to mode: 100, 150 and 225.
            WTWParameterDefinition parameter713 = new WTWParameterDefinition(
                1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) {
                parameter713.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(parameter713);

            WTWParameterDefinition parameter693 = new WTWParameterDefinition(
                2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) {
                parameter693.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(parameter693);

            WTWParameterDefinition parameter685 = new WTWParameterDefinition(
                3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) {
                parameter685.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(parameter685);

            // Bypass temperature is followed directly by its hysteresis, number 48, although their
            // numbers are far apart. Both use DegrCelcius with factor 0.1.
            WTWParameterDefinition parameter716 = new WTWParameterDefinition(
                4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) {
                parameter716.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(parameter716);

            WTWParameterDefinition parameter996 = new WTWParameterDefinition(
                48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) {
                parameter996.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(parameter996);

            // Unitless mode selectors use factor 1.0 and a false trailing flag. Their bounds are
            // small integers, 0 to 2 for this one, and their fourth argument is 1.
            WTWParameterDefinition parameter28 = new WTWParameterDefinition(
                27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter28.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(parameter28);

            WTWParameterDefinition parameter7 = new WTWParameterDefinition(
                7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter7.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter7);

            WTWParameterDefinition parameter8 = new WTWParameterDefinition(
                8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter8.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parameter8);

            WTWParameterDefinition parameter9 = new WTWParameterDefinition(
                9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) {
                // Unbalance flow is the only flow entry with a negative second argument. With -100
                // and 100 as its bounds, its first value of 0 sits midway.
                parameter9.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(parameter9);

            WTWParameterDefinition parameter11 = new WTWParameterDefinition(
                10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter11.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(parameter11);

            WTWParameterDefinition parameter12 = new WTWParameterDefinition(
                11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) {
                parameter12.SetApplianceData(210, 150, 300, 5, 210);
            }
            Parameters.Add(parameter12);

            // Input 1 and input 2 are each built from the same six definitions: mode, VMin, VMax,
            // coupling, inlet and exhaust. They use numbers 12 to 17 and 18 to 23. In factory data
            // they differ only in the mode, which is 0 for input 1 and 1 for input 2.
            WTWParameterDefinition parameter998_d15 = new WTWParameterDefinition(
                12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter998_d15.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(parameter998_d15);

            // VMin and VMax both take 0 and 100 as their second and third arguments. Their first
            // values are 0 and 100, so the defaults sit at the two ends of the shared range.
            WTWParameterDefinition parameter1014_d16 = new WTWParameterDefinition(
                13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) {
                parameter1014_d16.SetApplianceData(0, 0, 100, 5, 0);
            }
            Parameters.Add(parameter1014_d16);

            WTWParameterDefinition parameter1005_d17 = new WTWParameterDefinition(
                14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) {
                parameter1005_d17.SetApplianceData(100, 0, 100, 5, 100);
            }
            Parameters.Add(parameter1005_d17);

            WTWParameterDefinition parameter998_d22 = new WTWParameterDefinition(
                15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter998_d22.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(parameter998_d22);

            WTWParameterDefinition parameter1002_d23 = new WTWParameterDefinition(
                16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter1002_d23.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(parameter1002_d23);

            WTWParameterDefinition parameter1003_d24 = new WTWParameterDefinition(
                17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter1003_d24.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(parameter1003_d24);

            WTWParameterDefinition parameter998_d26 = new WTWParameterDefinition(
                18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                // This 1 is the only point where the input 2 block departs from the input 1 block
                // above it.
                parameter998_d26.SetApplianceData(1, 0, 4, 1, 1);
            }
            Parameters.Add(parameter998_d26);

            WTWParameterDefinition parameter1014_d27 = new WTWParameterDefinition(
                19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) {
                parameter1014_d27.SetApplianceData(0, 0, 100, 5, 0);
            }
            Parameters.Add(parameter1014_d27);

            WTWParameterDefinition parameter1005_d28 = new WTWParameterDefinition(
                20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) {
                parameter1005_d28.SetApplianceData(100, 0, 100, 5, 100);
            }
            Parameters.Add(parameter1005_d28);

            WTWParameterDefinition parameter998_d35 = new WTWParameterDefinition(
                21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter998_d35.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(parameter998_d35);

            WTWParameterDefinition parameter1002_d36 = new WTWParameterDefinition(
                22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter1002_d36.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(parameter1002_d36);

            WTWParameterDefinition parameter1003_d37 = new WTWParameterDefinition(
                23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter1003_d37.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(parameter1003_d37);

            // EWT mode is a selector from 0 to 1 and is followed by its minimum and maximum
            // temperatures, with defaults 50 and 250. The two temperature entries have bounds 0 to
            // 100 and 150 to 400, so their ranges do not overlap.
            WTWParameterDefinition parameter998_d41 = new WTWParameterDefinition(
                24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter998_d41.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter998_d41);

            WTWParameterDefinition parameter18 = new WTWParameterDefinition(
                25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) {
                parameter18.SetApplianceData(50, 0, 100, 5, 50);
            }
            Parameters.Add(parameter18);

            WTWParameterDefinition parameter17 = new WTWParameterDefinition(
                26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) {
                parameter17.SetApplianceData(250, 150, 400, 5, 250);
            }
            Parameters.Add(parameter17);

            WTWParameterDefinition parameter50 = new WTWParameterDefinition(
                50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) {
                parameter50.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter50);

            // Sensitivity is the only NoUnit entry whose trailing flag is true. It is also one of
            // only two entries with a negative second argument, -2 here and -100 for unbalance
            // flow.
            WTWParameterDefinition parameter51 = new WTWParameterDefinition(
                51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults) {
                parameter51.SetApplianceData(0, -2, 2, 1, 0);
            }
            // This is the twenty-ninth Add, which matches both PARAMETER_COUNT constants. Any
            // further definition needs those counts raised along with it.
            Parameters.Add(parameter51);
        }
    }
}
