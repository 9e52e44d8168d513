/*
 * Builds the parameter table for one controller family in two variants, chosen by an extension
 * type, inside a single constructor. The constructor first fills the inherited header with the
 * current local time, controller code, type, expected parameter count and description. It then
 * creates WTWParameterDefinition objects in a fixed sequence and appends each to Parameters. A
 * Basic extension gets thirteen definitions, and any other extension value gets thirty, with
 * seventeen extra definitions inserted between the unbalance-flow entry and the sensor entries.
 * When factory defaults are requested, each definition is seeded through SetApplianceData before
 * it is added.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    /// <summary>
    /// Derives from WTWParameterFileHeader and sets its ControllerCode, ControllerType,
    /// ParameterCount, Description, DefaultDescription, DateTimeStamp and Parameters; beyond
    /// constants it declares nothing of its own.
    /// </summary>
    public class Excellent400ParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// These counts must match the Add calls each variant reaches: Basic runs ten calls before
        /// the branch and three after it (10 + 3 = 13), and Plus adds the seventeen in the branch
        /// (13 + 17 = 30). ParameterCount is assigned from these constants, not from
        /// Parameters.Count, so adding or removing a definition means updating the matching
        /// constant.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 13;
        public const int PARAMETER_COUNT_PLUS = 30;

        /// <summary>
        /// Written for both variants, so only ControllerType tells Basic from Plus.
        /// </summary>
        public const byte CONTROLLER_CODE = 17;

        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;

        public const uint VALID_FIRST_VERSION = 10502;
        public const uint VALID_LAST_VERSION = 10603;

        /// <summary>
        /// Description keys, each passed as the second argument to a WTWParameterDefinition; the
        /// number after P in the constant name matches the id passed as the first argument, e.g.
        /// P48_BYPASS_TEMP_HYST goes with id 48.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";                 // Hyst
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";                           // mode 0: earlier bypass enabled, mode 1: earlier bypass disabled
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";                                 // 0 - CV, 1 - WTW
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";                     // 0 - abs disb flow, 1 - rel. unb flow
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";                     // disb flow
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";                // 0: No heater, 1: pos.heater, 2: post heater
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";                   // post heater temperature
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";                           // Input1 function
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";                           // Input1 lo setting
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";                           // Input1 hi setting
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";                         // 0-nothing, 1-unbalance flow, 2-set abs supply flow, 3-set abs exhaust flow
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";                               // step id nr
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";                           // step id nr
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";                           // Input2 function
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";                           // Input2 lo setting
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";                           // Input2 hi setting
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";                         // 0-nothing, 1-unbalance flow, 2-set abs supply flow, 3-set abs exhaust flow
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";                               // step id nr
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";                           // step id nr
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";                                 // mode (0-off, 1-on)
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";                          // min outside temp
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";                          // max outside temp
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";                             // backlight level (percentage)


        /// <summary>
        /// When argFactoryDefaults is false, the same ids are added in the same order, but
        /// SetApplianceData is never called on them.
        /// </summary>
        public Excellent400ParameterSet_02(ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults)
        {
            // DateTime.Now is local time, so the stamp follows the clock and time zone of the
            // machine that creates the set.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;

            // Only Basic is tested, so every other ExtensionType value is built as Plus, both here
            // and at the later inequality check; the header fields and the parameter list
            // therefore agree.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-400 Excellent";
            }
            else
            {
                // Both branches assign the same default text, so the description does not tell the
                // variants apart.
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-400 Excellent";
            }

            // Description and DefaultDescription hold the same text right after construction.
            Description = DefaultDescription;

            // Id 33 is added first although it is the highest flow-mode id, so Parameters follows
            // the order of these Add calls, not id order. Its factory data also differs from modes
            // 1 to 3: the first, third and fifth arguments are all 50, and the fourth is 50
            // instead of 5.
            WTWParameterDefinition parameter = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(parameter);

            // Modes 1 to 3 share 50, 400 and 5 as the second to fourth arguments and differ only
            // in the first and fifth, which are equal within each call: 100, 200 and 300.
            parameter = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(100, 50, 400, 5, 100);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(200, 50, 400, 5, 200);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(300, 50, 400, 5, 300);
            }
            Parameters.Add(parameter);

            // Temperature entries pass 0.1 as the fifth constructor argument where flow entries
            // pass 1, yet the numbers given to SetApplianceData stay whole integers such as 240,
            // 150 and 350.
            parameter = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(parameter);

            // Id 48 sits directly after bypass temperature id 4 rather than in id order, because
            // its list position comes only from where this Add call stands.
            parameter = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(parameter);

            // For the mode switches 27, 7 and 8 the unit is NoUnit and the last constructor
            // argument is false, unlike the flow and temperature entries, which pass true.
            parameter = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                // Unlike the neighbouring switches, this one has 1 rather than 0 as both its first
                // and fifth arguments.
                parameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parameter);

            // Unbalance flow is one of two entries with a negative second argument (-100 here, -2
            // for id 51), which gives a range symmetric around its starting value of 0.
            parameter = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(parameter);

            // This is the header condition in inverted form, so ids 10 to 26 are added exactly
            // when ParameterCount was set to PARAMETER_COUNT_PLUS.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                parameter = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(parameter);

                // The input 1 and input 2 blocks repeat the same sequence of mode, low voltage,
                // high voltage, coupling, inlet and exhaust with identical data, except that input
                // 2's mode starts at 1 instead of 0.
                parameter = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                // Both voltage entries span 0 to 100; factory data puts the low entry at 0 and the
                // high entry at 100, the two ends of that span.
                parameter = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameter);

                // The minimum's range, 0 to 100, lies wholly below the maximum's range, 150 to
                // 400, so the factory minimum of 50 stays below the factory maximum of 250.
                parameter = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults == true)
                {
                    parameter.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(parameter);
            }

            // Both variants append ids 50, 51 and 29 after the branch, so in Basic they follow id
            // 9 directly and in Plus they follow id 26.
            parameter = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter);


            // Unlike id 50, this NoUnit entry passes true as its last constructor argument,
            // together with its signed range of -2 to 2.
            parameter = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(parameter);

            // This is the only Percentage entry and the last Add call, so it is the final element
            // in both variants; factory data starts it at 10 within 0 to 100.
            parameter = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults == true)
            {
                parameter.SetApplianceData(10, 0, 100, 5, 10);
            }
            Parameters.Add(parameter);
        }
    }
}
