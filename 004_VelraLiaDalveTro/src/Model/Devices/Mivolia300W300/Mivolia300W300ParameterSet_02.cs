/*
 * Builds the parameter table for a Mivolia300-W300 controller inside a single constructor, by
 * setting the inherited header fields and filling the inherited Parameters list. The extension
 * argument picks one of two controller types and decides how many entries are appended. Basic gets
 * 15, and any other extension value gets 41; these totals match PARAMETER_COUNT_BASIC and
 * PARAMETER_COUNT_PLUS. Each entry is a new WTWParameterDefinition built from a parameter number,
 * one of the description-key constants declared below, a unit, a factor and a flag. Entries are
 * appended in a fixed order that is not numeric. When factory defaults are requested, each entry
 * also receives five values through SetApplianceData before it is added; otherwise it is added
 * with only its constructor arguments.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;
using System.Windows;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300W300
{
    /// <summary>
    /// Descends from WTWParameterFileHeader, whose members DateTimeStamp, ControllerCode,
    /// ControllerType, ParameterCount, DefaultDescription, Description and Parameters are all set
    /// or filled by the constructor below. The public constants expose the controller identifiers,
    /// the two counts, the version bounds and the description keys without needing an instance;
    /// each description key is passed as the second argument of one WTWParameterDefinition.
    /// </summary>
    public class Mivolia300W300ParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Number of parameters in Mivolia300-W300 basic parameter set
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;

        /// <summary>
        /// Number of parameters in Mivolia300-W300 plus parameter set
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;

        /// <summary>
        /// Controller code for Mivolia300-W300 (22)
        /// </summary>
        public const byte CONTROLLER_CODE = 22;

        /// <summary>
        /// Controller type for Mivolia300-W300, version 1 (33).
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;

        /// <summary>
        /// Controller type for Mivolia300-W300, version 2.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// First valid parameterset version
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10106;

        /// <summary>
        /// Last valid parameterset version
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Parameter description for 33 (P33) FlowMode0
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

        /// <summary>
        /// Parameter description for 01 (P01) FlowMode1
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

        /// <summary>
        /// Parameter description for 02 (P02) FlowMode2
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

        /// <summary>
        /// Parameter description for 03 (P03) FlowMode3
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

        /// <summary>
        /// Parameter description for 04 (P04) BypassTemp
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

        /// <summary>
        /// hysteris Parameter(48) for bypass
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

        /// <summary>
        /// Parameter description for 27 (P27) BypassMode
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        /// <summary>
        /// Parameter description for 07 (P07) CVWTWMode
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>
        /// Parameter description for 08 (P08) UnbalanceMode
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

        /// <summary>
        /// Parameter description for 09 (P09) UnbalanceFlow
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// Parameter description for 10 (P10) extra heater type
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

        /// <summary>
        /// Parameter description for 11 (P11) SetPostheaterTemp
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>
        /// Parameter description for 12 (P12) Input1Mode
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

        /// <summary>
        /// Parameter description for 13 (P13) input1VoltageMin
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

        /// <summary>
        /// Parameter description for 14 (P14) input1VoltageMax
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        /// <summary>
        /// Parameter description for 15 (P15) CN1 coupling
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

        /// <summary>
        /// Parameter description for 16 (P16) refelv/Ra
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

        /// <summary>
        /// Parameter description for 17 (P17) Ka/abluft
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        /// <summary>
        /// Parameter description for 18 (P18) Input2Mode
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

        /// <summary>
        /// Parameter description for 19 (P19) input2VoltageMin
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

        /// <summary>
        /// Parameter description for 20 (P20) input2VoltageMax
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>
        /// Parameter description for 21 (P21) CN2 coupling
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

        /// <summary>
        /// Parameter description for 22 (P22) zuluft
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

        /// <summary>
        /// Parameter description for 23 (P23) Fortluft.
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        /// <summary>
        /// Parameter description for 24 (P24) EWT Mode.
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

        /// <summary>
        /// Parameter description for 25 (P25) EWT temp min.
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

        /// <summary>
        /// Parameter description for 26 (P26) EWT temp max.
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// Parameter description for 50 (P50) RHT sensor present
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

        /// <summary>
        /// Parameter description for 51 (P51) RHT sensor sensitvity
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>
        /// Parameter description for 29 (P29) display backlight level
        /// </summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        /// <summary>
        /// Parameter description for 52 (P52) CO2 Sensor 1 lower limit.
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

        /// <summary>
        /// Parameter description for 53 (P53) CO2 Sensor 1 upper limit.
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

        /// <summary>
        /// Parameter description for 54(P54) CO2 Sensor 2 lower limit.
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

        /// <summary>
        /// Parameter description for 55 (P55) CO2 Sensor 2 upper limit.
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

        /// <summary>
        /// Parameter description for 56 (P56) CO2 Sensor 3 lower limit.
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

        /// <summary>
        /// Parameter description for 57 (P57) CO2 Sensor 3 upper limit.
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

        /// <summary>
        /// Parameter description for 58 (P58) CO2 Sensor 4 lower limit.
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

        /// <summary>
        /// Parameter description for 59 (P59) CO2 Sensor 4 upper limit.
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>
        /// Parameter description for 60 (P60) CO2 Sensors activated.
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>
        /// Parameter description for 63 (P63) flow Correction
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>
        /// Parameter description for 64 (P64) position of switch to decide one direct or switced on. 
        /// </summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>
        /// Sets the header fields first and then appends each definition in turn, reusing the
        /// single objParameter variable. Each step assigns it a new instance, optionally seeds it
        /// and adds it, so the list holds a distinct object per entry. argExtension chooses the
        /// header values and whether the two extension-only blocks run. argFactoryDefaults chooses
        /// whether SetApplianceData is called on each entry. The two count constants equal the
        /// number of Add calls for each path, so adding or removing an entry means changing the
        /// matching constant with it.
        /// </summary>
        public Mivolia300W300ParameterSet_02(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Stamped with the local clock reading at construction, so two sets built at different
            // moments differ here even when every parameter matches.
            DateTimeStamp = DateTime.Now;

            // The controller code is the same for both extensions; only ControllerType,
            // ParameterCount and the description text tell them apart.
            ControllerCode = CONTROLLER_CODE;

            // Only the exact Basic value takes this branch. Every other ExtensionType value, not
            // only a Plus one, is treated as the extended variant here and in both later extension
            // checks, which test for "not Basic".
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                // Basic maps to type 33, one below the type used for every other extension.
                ControllerType = CONTROLLER_TYPE_BASIC;
                // 15 is the number of Add calls made when both extension-only blocks are skipped.
                // That is ten flow, bypass and balance entries (P33 to P09), the RHT pair and the
                // backlight, then flow correction and switch position.
                ParameterCount = PARAMETER_COUNT_BASIC;
                // The (B) and (P) suffixes are the only difference between the two default
                // descriptions.
                DefaultDescription = "Mivolia 300-W300 (B)";
            }
            else
            {
                // Any non-Basic extension, whatever its value, receives type 34.
                ControllerType = CONTROLLER_TYPE_PLUS;
                // 41 is the 15 common entries plus 17 from the first extension block (P10 through
                // P26) plus 9 from the CO2 block (P52 through P60).
                ParameterCount = PARAMETER_COUNT_PLUS;
                // Paired with the (B) text above, so the default description alone shows which
                // branch was taken.
                DefaultDescription = "Mivolia 300-W300 (P)";
            }

            // Description starts equal to the default text chosen in the branch above; the two are
            // separate members, so Description can later differ from DefaultDescription.
            Description = DefaultDescription;

            // define all parameters exactly according to controller

            WTWParameterDefinition objParameter = new WTWParameterDefinition(33,
                                                                             P33_FLOW_MODE_0,
                                                                             false,
                                                                             WTWParameterDefinition.UnitType.M3PerHour,
                                                                             1.0,
                                                                             true);

            // Without factory defaults the definition is added with only what its constructor
            // received. The same shape repeats for every entry below: a guard around
            // SetApplianceData, then an unconditional Add.
            if (argFactoryDefaults == true)
            {
                // In every SetApplianceData call of this constructor, the first and fifth values
                // are equal and the first lies between the second and third inclusive. Here 50
                // sits at the top of 0 to 50, and the fourth value, 50, equals the whole width of
                // that range.
                objParameter.SetApplianceData(50, 0, 50, 50, 50);
            }

            // P33 is added first although its number is above those of the flow entries that
            // follow it. The list order therefore follows this code rather than the parameter
            // numbers, and anything reading Parameters by position sees this order.
            Parameters.Add(objParameter);

            // P01 to P03 share the M3PerHour unit, factor 1.0, a true last argument and the same
            // second to fourth values: 50, 300 and 5. Only their first and fifth values rise, from
            // 100 to 150 to 225.
            objParameter = new WTWParameterDefinition(01,
                                                      P01_FLOW_MODE_1,
                                                      false,
                                                      WTWParameterDefinition.UnitType.M3PerHour,
                                                      1.0,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // 100 lies within 50 to 300 and is 50 above the lower bound, ten times the fourth
                // value 5.
                objParameter.SetApplianceData(100, 50, 300, 5, 100);
            }

            // Second entry in the list; P01 follows P33 in both extensions.
            Parameters.Add(objParameter);

            objParameter = new WTWParameterDefinition(02,
                                                      P02_FLOW_MODE_2,
                                                      false,
                                                      WTWParameterDefinition.UnitType.M3PerHour,
                                                      1.0,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // 150 is 100 above the lower bound of 50, twenty times the fourth value 5.
                objParameter.SetApplianceData(150, 50, 300, 5, 150);
            }

            // Third entry in the list for both extensions.
            Parameters.Add(objParameter);

            objParameter = new WTWParameterDefinition(03,
                                                      P03_FLOW_MODE_3,
                                                      false,
                                                      WTWParameterDefinition.UnitType.M3PerHour,
                                                      1.0,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // 225 is 175 above 50, thirty-five times 5, and still 75 below the upper bound of
                // 300.
                objParameter.SetApplianceData(225, 50, 300, 5, 225);
            }

            Parameters.Add(objParameter);

            // Every DegrCelcius and Voltage entry passes factor 0.1, and every other entry passes
            // 1.0. The temperature entries are P04, P48, P11, P25 and P26; the voltage entries are
            // P13, P14, P19 and P20.
            objParameter = new WTWParameterDefinition(04,
                                                      P04_BYPASS_TEMP,
                                                      false,
                                                      WTWParameterDefinition.UnitType.DegrCelcius,
                                                      0.1,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // 200 is the midpoint of the bounds 100 and 300.
                objParameter.SetApplianceData(200, 100, 300, 5, 200);
            }

            Parameters.Add(objParameter);

            // P48 is placed directly after P04 rather than in numeric order, which keeps the two
            // bypass temperature entries next to each other in the list.
            objParameter = new WTWParameterDefinition(48,
                                                      P48_BYPASS_TEMP_HYST,
                                                      false,
                                                      WTWParameterDefinition.UnitType.DegrCelcius,
                                                      0.1,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // 20 lies within 0 to 50 and is four times the fourth value 5.
                objParameter.SetApplianceData(20, 0, 50, 5, 20);
            }

            Parameters.Add(objParameter);

            // This entry and the other NoUnit entries pass factor 1.0, and all of them except P51
            // pass false as the last argument. Its seeded bounds are 0 to 2 with fourth value 1,
            // so the integers 0, 1 and 2 fall inside them.
            objParameter = new WTWParameterDefinition(27,
                                                      P27_BYPASS_MODE,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

            if (argFactoryDefaults == true)
            {
                objParameter.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(objParameter);

            // P07 and P08 both have bounds 0 to 1 and fourth value 1, but P07 is seeded at 0 and
            // P08 at 1.
            objParameter = new WTWParameterDefinition(07,
                                                      P07_CV_WTW,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

            if (argFactoryDefaults == true)
            {
                // Seeded at the lower bound 0.
                objParameter.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(objParameter);

            objParameter = new WTWParameterDefinition(08,
                                                      P08_UNBALANCE_MODE,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

            if (argFactoryDefaults == true)
            {
                // Seeded at the upper bound 1, like P64 at the end of the list.
                objParameter.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(objParameter);

            // P09 is the only M3PerHour entry with a negative lower bound. Its range runs from
            // -100 to 100 with 0 in the middle, and like the other M3PerHour entries it passes
            // true as the last argument.
            objParameter = new WTWParameterDefinition(09,
                                                      P09_UNBALANCE_FLOW,
                                                      false,
                                                      WTWParameterDefinition.UnitType.M3PerHour,
                                                      1.0,
                                                      true);

            if (argFactoryDefaults == true)
            {
                objParameter.SetApplianceData(0, -100, 100, 1, 0);
            }

            // Tenth entry. For Basic, the next entry added is P50, because the block below is
            // skipped.
            Parameters.Add(objParameter);


            // Everything in this block, P10 through P26, is skipped for Basic. Its 17 entries
            // account for most of the 26 by which PARAMETER_COUNT_PLUS exceeds
            // PARAMETER_COUNT_BASIC; the CO2 block supplies the other 9.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // Inside this block the numbers run strictly from 10 to 26 in order, unlike the
                // common entries around it.
                objParameter = new WTWParameterDefinition(10,
                                                      P10_EXTRA_HEATER_TYPE,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

                if (argFactoryDefaults == true)
                {
                    // Same bounds and value as P27, 0 to 2 seeded at 0.
                    objParameter.SetApplianceData(0, 0, 2, 1, 0);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(11,
                                                          P11_POSTHEATER_TEMP,
                                                          false,
                                                          WTWParameterDefinition.UnitType.DegrCelcius,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // 210 lies within 150 to 300. This entry uses DegrCelcius and factor 0.1, like
                    // P04.
                    objParameter.SetApplianceData(210, 150, 300, 5, 210);

                }

                Parameters.Add(objParameter);

                // Input 1 is described by three entries: P12, then P13 and P14 named as voltage
                // min and max. Input 2 repeats the same shape with P18 to P20. Each voltage pair
                // is seeded with bounds 0 to 100, the min entry at 0 and the max entry at 100.
                objParameter = new WTWParameterDefinition(12,
                                                          P12_INPUT1_MODE,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Bounds 0 to 4 with value 0. P18 has the same bounds but starts at 1.
                    objParameter.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(13,
                                                          P13_INPUT1_VMIN,
                                                          false,
                                                          WTWParameterDefinition.UnitType.Voltage,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // Seeded at the bottom of 0 to 100, while P14 is seeded at the top, so the
                    // pair starts spanning the whole range.
                    objParameter.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(objParameter);


                objParameter = new WTWParameterDefinition(14,
                                                          P14_INPUT1_VMAX,
                                                          false,
                                                          WTWParameterDefinition.UnitType.Voltage,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // 100 equals the upper bound, mirroring P13 at the lower bound.
                    objParameter.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(objParameter);

                // P15 to P17 mirror P21 to P23 value for value. The coupling entry is seeded 0
                // within 0 to 4, and the two entries after it are seeded 5 within 0 to 7.
                objParameter = new WTWParameterDefinition(15,
                                                          P15_CN1_COUPLING,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    objParameter.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(16,
                                                          P16_CN1_INLET,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // 5 lies within 0 to 7; P17, P22 and P23 use the same five values.
                    objParameter.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(17,
                                                          P17_CN1_EXHAUST,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    objParameter.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(18,
                                                          P18_INPUT2_MODE,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Input 2's mode starts at 1, unlike input 1's mode at 0, although both have
                    // bounds 0 to 4.
                    objParameter.SetApplianceData(1, 0, 4, 1, 1);
                }

                Parameters.Add(objParameter);


                objParameter = new WTWParameterDefinition(19,
                                                          P19_INPUT2_VMIN,
                                                          false,
                                                          WTWParameterDefinition.UnitType.Voltage,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // Same seeding as P13: 0 within 0 to 100.
                    objParameter.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(objParameter);


                objParameter = new WTWParameterDefinition(20,
                                                          P20_INPUT2_VMAX,
                                                          false,
                                                          WTWParameterDefinition.UnitType.Voltage,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // Same seeding as P14: 100, the top of 0 to 100.
                    objParameter.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(objParameter);



                objParameter = new WTWParameterDefinition(21,
                                                          P21_CN2_COUPLING,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Same values as P15: 0 within 0 to 4.
                    objParameter.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(22,
                                                          P22_CN2_INLET,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Same values as P16: 5 within 0 to 7.
                    objParameter.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(23,
                                                          P23_CN2_EXHAUST,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Same values as P17; this completes the CN2 trio.
                    objParameter.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(objParameter);


                // P24 has bounds 0 to 1. The two EWT temperature entries after it are added
                // whatever value P24 holds, since nothing here depends on it.
                objParameter = new WTWParameterDefinition(24,
                                                          P24_EWT_MODE,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    objParameter.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(objParameter);

                // ewt temp min max

                objParameter = new WTWParameterDefinition(25,
                                                          P25_EWT_TEMP_MIN,
                                                          false,
                                                          WTWParameterDefinition.UnitType.DegrCelcius,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // 50 is the midpoint of 0 to 100.
                    objParameter.SetApplianceData(50, 0, 100, 5, 50);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(26,
                                                          P26_EWT_TEMP_MAX,
                                                          false,
                                                          WTWParameterDefinition.UnitType.DegrCelcius,
                                                          0.1,
                                                          true);

                if (argFactoryDefaults == true)
                {
                    // 250 lies within 150 to 400. P26's lower bound of 150 is above P25's upper
                    // bound of 100, so the seeded ranges of the two EWT entries never overlap.
                    objParameter.SetApplianceData(250, 150, 400, 5, 250);
                }

                // Last entry of the first extension block; a Plus list now holds 27 entries.
                Parameters.Add(objParameter);

            }


            // rhtSensorParameters

            objParameter = new WTWParameterDefinition(50,
                                                      P50_RHTSENSOR_PRESENT,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

            // The RHT pair and the backlight are common to both extensions. In a Plus list they
            // sit between P26 and the CO2 block, and in a Basic list they follow P09 directly.
            if (argFactoryDefaults == true)
            {
                objParameter.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(objParameter);

            objParameter = new WTWParameterDefinition(51,
                                                      P51_RHTSENSOR_SENSITIVITY,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      true);

            if (argFactoryDefaults == true)
            {
                // P51's range runs from -2 to 2 around 0. It is the only NoUnit entry that passes
                // true as the last argument.
                objParameter.SetApplianceData(0, -2, 2, 1, 0);
            }

            Parameters.Add(objParameter);

            // display backlight

            objParameter = new WTWParameterDefinition(29,
                                                      P29_BACKLIGHT_LEVEL,
                                                      false,
                                                      WTWParameterDefinition.UnitType.Percentage,
                                                      1.0,
                                                      false);

            if (argFactoryDefaults == true)
            {
                // Backlight is a Percentage entry seeded at 10, twice the fourth value 5, within 0
                // to 100.
                objParameter.SetApplianceData(10, 0, 100, 5, 10);
            }

            // Thirteenth entry for Basic, thirtieth for other extensions.
            Parameters.Add(objParameter);

            // co2

            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // sensor 1

                objParameter = new WTWParameterDefinition(52,
                                                          P52_CO2_SENSOR_1_LOWER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                // The CO2 block is the second extension-only section and adds 9 entries: a lower
                // and an upper limit entry for each of four sensors, then P60. Every limit entry
                // uses PPM, factor 1.0, bounds 400 to 2000 and fourth value 25.
                if (argFactoryDefaults == true)
                {
                    // 400 equals the lower bound, so each lower-limit entry starts at the bottom
                    // of its range.
                    objParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(53,
                                                          P53_CO2_SENSOR_1_UPPER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // 1200 is 800 above 400, thirty-two times the fourth value 25, and 800 below
                    // 2000.
                    objParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(objParameter);

                // sensor 2

                objParameter = new WTWParameterDefinition(54,
                                                          P54_CO2_SENSOR_2_LOWER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Sensors 2 to 4 repeat sensor 1's literals; each call carries its own copies,
                    // so changing one sensor's defaults leaves the others as they are.
                    objParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(55,
                                                          P55_CO2_SENSOR_2_UPPER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Upper limit seeded at 1200, as for sensor 1.
                    objParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(objParameter);

                // sensor 3

                objParameter = new WTWParameterDefinition(56,
                                                          P56_CO2_SENSOR_3_LOWER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Sensor 3's lower limit, with the same values as sensor 1.
                    objParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(57,
                                                          P57_CO2_SENSOR_3_UPPER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Sensor 3's upper limit, seeded at 1200.
                    objParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(objParameter);

                // sensor 4

                objParameter = new WTWParameterDefinition(58,
                                                          P58_CO2_SENSOR_4_LOWER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Sensor 4's lower limit, with the same values as sensor 1.
                    objParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(objParameter);

                objParameter = new WTWParameterDefinition(59,
                                                          P59_CO2_SENSOR_4_UPPER_LIMIT,
                                                          false,
                                                          WTWParameterDefinition.UnitType.PPM,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    // Sensor 4's upper limit, seeded at 1200; eight limit entries are now in the
                    // list.
                    objParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(objParameter);


                // P60 closes the CO2 block with bounds 0 to 1, seeded at 0.
                objParameter = new WTWParameterDefinition(60,
                                                          P60_CO2_SENSORS_ACTIVATED,
                                                          false,
                                                          WTWParameterDefinition.UnitType.NoUnit,
                                                          1.0,
                                                          false);

                if (argFactoryDefaults == true)
                {
                    objParameter.SetApplianceData(0, 0, 1, 1, 0);
                }

                // A Plus list now holds 39 entries, leaving the two common entries below.
                Parameters.Add(objParameter);
            }

            // flow correction

            objParameter = new WTWParameterDefinition(63,
                                                      P63_FLOW_CORRECTION,
                                                      false,
                                                      WTWParameterDefinition.UnitType.Percentage,
                                                      1.0,
                                                      false);

            if (argFactoryDefaults == true)
            {
                // 100 sits 10 from each bound of 90 to 110, with fourth value 1.
                objParameter.SetApplianceData(100, 90, 110, 1, 100);
            }

            // Penultimate entry for both extensions.
            Parameters.Add(objParameter);

            // switch position

            objParameter = new WTWParameterDefinition(64,
                                                      P64_SWITCH_DEFAULT_POSITION,
                                                      false,
                                                      WTWParameterDefinition.UnitType.NoUnit,
                                                      1.0,
                                                      false);

            // Tests the bool directly instead of comparing with true; for a bool both forms behave
            // the same.
            if (argFactoryDefaults)
            {
                // Seeded at 1, the top of 0 to 1, like P08.
                objParameter.SetApplianceData(1, 0, 1, 1, 1);
            }

            // Last Add for both paths. The list now holds 15 entries for Basic and 41 otherwise,
            // matching the ParameterCount set at the start.
            Parameters.Add(objParameter);

        }
    }
}
