/*
 * Builds the parameter list for one controller, choosing a Basic or Plus layout from the extension
 * type and optionally loading appliance data into each entry. The constructor first fills the
 * header fields inherited from WTWParameterFileHeader: timestamp, controller code and type,
 * parameter count and description. It then appends WTWParameterDefinition objects to the inherited
 * Parameters list in a fixed order that is not sorted by parameter number. Two blocks of entries
 * are added only for non-Basic extensions, and the rest are shared by both layouts. The count
 * constants must match how many entries each branch of the constructor adds.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

using ApplianceCommon = VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Model.Devices.RenoventElan300 {
    public class RenoventElan300ParameterSet_02 : WTWParameterFileHeader {
        /// <summary>
        /// Must equal the number of entries the Basic path adds: 11 shared entries before the first
        /// Plus-only block, 3 between the blocks and 1 at the end, so 11 + 3 + 1 = 15. Adding or
        /// removing a definition without updating this leaves ParameterCount out of step with
        /// Parameters.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;
        /// <summary>
        /// Plus count: the 15 shared entries plus 17 in the first non-Basic block and 9 in the
        /// second, so 15 + 17 + 9 = 41.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;

        /// <summary>
        /// Written into ControllerCode for both layouts. Only ControllerType differs between Basic
        /// and Plus.
        /// </summary>
        public const byte CONTROLLER_CODE = 0x18;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        /// <summary>
        /// Paired bounds that differ by one. Nothing in this constructor reads them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 0x0000296E;
        public const uint VALID_LAST_VERSION = 0x0000296F;


        /// <summary>
        /// Each key's numeric prefix matches the number passed to its WTWParameterDefinition below:
        /// P33_FLOW_MODE_0 goes with 33 and P01_FLOW_MODE_1 with 1. Flow mode 0 is numbered 33 yet
        /// is added first.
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


        /// <summary>
        /// Keys from here through P26 are used only inside the first non-Basic block of the
        /// constructor.
        /// </summary>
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


        /// <summary>
        /// These CO2 keys, and P60 below them, are used only in the second non-Basic block.
        /// </summary>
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


        /// <summary>
        /// argFactoryDefaults only decides whether SetApplianceData is called on each definition.
        /// The same definitions are added either way, so ParameterCount stays correct in both
        /// cases.
        /// </summary>
        public RenoventElan300ParameterSet_02(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) {
            // Local time from DateTime.Now, taken when the object is constructed.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // This is an exact match on Basic. Every other ExtensionType value gets the Plus type,
            // count and description.
            if(argExtension == ApplianceCommon.ExtensionType.Basic) {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "WTW Renovent Elan 300 Basic";
            } else {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "WTW Renovent Elan 300 Plus";
            }
            // Description starts out equal to the default text chosen in the branch above.
            Description = DefaultDescription;

            // The constructor's leading number matches the key's prefix, and the third argument is
            // false in every call here. The fifth argument is 0.1 for every Celsius and voltage
            // entry and 1 otherwise. In every SetApplianceData call in this constructor, the first
            // and last arguments are equal and the first lies between the second and third. Here
            // 70 sits at the top of 0..70.
            WTWParameterDefinition parameterDefinition = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Without factory defaults the definition is added bare, with no appliance data set.
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(70, 0, 70, 70, 70);
            }
            // The order of the Add calls sets the order of Parameters. Moving a block changes that
            // order, even though each entry carries its own number.
            Parameters.Add(parameterDefinition);


            // Flow modes 1 to 3 share the range 70..300 with a fourth argument of 5. Mode 0's
            // fourth argument is 70, equal to the top of its whole range.
            parameterDefinition = new WTWParameterDefinition(1, P01_FLOW_MODE_1,false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(100, 70, 300, 5, 100);
            }
            Parameters.Add(parameterDefinition);


            parameterDefinition = new WTWParameterDefinition(2, P02_FLOW_MODE_2,false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(150, 70, 300, 5, 150);
            }
            Parameters.Add(parameterDefinition);


            parameterDefinition = new WTWParameterDefinition(3, P03_FLOW_MODE_3,false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(225, 70, 300, 5, 225);
            }
            Parameters.Add(parameterDefinition);


            // Both bypass entries use the Celsius unit with the 0.1 factor. The bypass temperature
            // starts at 240 within 150..350.
            parameterDefinition = new WTWParameterDefinition(4, P04_BYPASS_TEMP,false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(parameterDefinition);


            parameterDefinition = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST,false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(parameterDefinition);


            // Mode-style entries use NoUnit, factor 1, a fourth argument of 1 and a false final
            // flag. This one allows 0, 1 or 2.
            parameterDefinition = new WTWParameterDefinition(27, P27_BYPASS_MODE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            parameterDefinition = new WTWParameterDefinition(7, P07_CV_WTW,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            // Unlike the neighbouring mode entries, this one starts at 1 rather than 0, within
            // 0..1.
            parameterDefinition = new WTWParameterDefinition(8, P08_UNBALANCE_MODE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parameterDefinition);


            // One of two entries in the set whose lower bound is negative: -50..50, starting at 0.
            // The other is P51.
            parameterDefinition = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW,false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, -50, 50, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            parameterDefinition = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            // First Plus-only block: 17 definitions numbered 10 through 26 in ascending order. The
            // whole block is skipped for Basic.
            if(argExtension != ApplianceCommon.ExtensionType.Basic) {
                parameterDefinition = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(parameterDefinition);


                // The only Celsius entry in this block besides the two EWT temperatures. It starts
                // at 210 within 150..300.
                parameterDefinition = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP,false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(12, P12_INPUT1_MODE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);


                // Voltage entries share the range 0..100 with factor 0.1. VMIN starts at the
                // bottom of that range (0) and VMAX at the top (100).
                parameterDefinition = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameterDefinition);


                // Coupling entries for both CN channels allow 0..4 and start at 0.
                parameterDefinition = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);


                // Inlet and exhaust entries for both CN channels start at 5 within 0..7.
                parameterDefinition = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);


                // Input 2 mode starts at 1, while input 1 mode starts at 0. Both allow 0..4.
                parameterDefinition = new WTWParameterDefinition(18, P18_INPUT2_MODE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(24, P24_EWT_MODE,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameterDefinition);


                // EWT min starts at 50 within 0..100, and EWT max starts at 250 within 150..400.
                // Because the two ranges do not overlap, these bounds keep the min below the max.
                parameterDefinition = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN,false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX,false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(parameterDefinition);
            }

            // Shared again: these three entries are added for both layouts, between the two
            // Plus-only blocks.
            parameterDefinition = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            // The only NoUnit entry with a true final flag. Its range, -2..2, is the other
            // negative one.
            parameterDefinition = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(parameterDefinition);


            // A percentage in 0..100 with a fourth argument of 5, starting at 10.
            parameterDefinition = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL,false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(10, 0, 100, 5, 10);
            }
            Parameters.Add(parameterDefinition);


            // Second Plus-only block: four lower/upper pairs numbered 52 to 59 plus the activation
            // entry 60, 9 definitions in all.
            if(argExtension != ApplianceCommon.ExtensionType.Basic) {
                parameterDefinition = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    // Lower limits start at 400 and upper limits at 1200. Both limits of each pair
                    // use the same range, 400..2000, with a fourth argument of 25.
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameterDefinition);


                parameterDefinition = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT,false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameterDefinition);


                // The activation entry starts at 0 within 0..1.
                parameterDefinition = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED,false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if(argFactoryDefaults) {
                    parameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameterDefinition);
            }


            // Added last for both layouts, so it is the final entry: 15 of 15 for Basic and 41 of
            // 41 for Plus. It is a percentage in 90..110 with a fourth argument of 1, starting at
            // 100.
            parameterDefinition = new WTWParameterDefinition(63, P63_FLOW_CORRECTION,false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if(argFactoryDefaults) {
                parameterDefinition.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(parameterDefinition);
        }
    }
}
