/*
 * Builds, in its constructor, the list of setting definitions for one ventilation unit's
 * controller, as a WTWParameterFileHeader. It fills in the controller code, type, count,
 * description and timestamp first. The extension argument picks the variant: Basic gets 14
 * definitions, and anything else gets those 14 plus 26 more inserted in two blocks, 40 in all.
 * Each definition is created with its number, description key, unit and scale, then given its
 * appliance data through SetApplianceData only when factory defaults are requested, and then
 * appended to Parameters. The string constants at the end supply the description keys, one per
 * parameter number.
 */
using System;
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300C
{
    /// <summary>
    /// Definition of Mivolia 300-C parameter set (Basic and Plus).
    /// </summary>
    public class Mivolia300CParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both counts equal the number of Add calls the constructor makes. Basic makes 10 + 2 + 2
        /// = 14 unconditional calls, and the extended variant makes 14 + 17 (P10 to P26) + 9 (P52
        /// to P60) = 40. Adding or removing a definition means updating the matching count.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 14;
        public const int PARAMETER_COUNT_PLUS = 40;

        /// <summary>
        /// The controller code is shared by both variants; only the controller type below tells
        /// Basic (33) from the extended variant (34).
        /// </summary>
        public const byte CONTROLLER_CODE = 20;
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;

        public const uint VALID_FIRST_VERSION = 10106;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Fills in the header fields, then appends the definitions in a fixed order. argExtension
        /// decides which blocks are included. argFactoryDefaults decides whether each definition
        /// also receives its SetApplianceData values; otherwise it is added with only its number,
        /// key, unit, scale and flags.
        /// </summary>
        public Mivolia300CParameterSet_02(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Stamped with local time at construction, so two sets built from the same arguments
            // still differ in this field.
            DateTimeStamp = DateTime.Now;

            ControllerCode = CONTROLLER_CODE;

            // Only Basic takes this branch. Any other ExtensionType value falls into the else
            // branch and gets the extended type and count, and the same test further down admits
            // the extra blocks.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "Mivolia 300-C (B)";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "Mivolia 300-C (P)";
            }

            // Copied after the branch so it takes whichever default text was set above.
            this.Description = this.DefaultDescription;

            // One local is reused for every definition; each instance is added to Parameters
            // before the variable is pointed at the next new one, so no definition is dropped.
            WTWParameterDefinition def;

            // P 33.
            def = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call here the first and fifth arguments are equal and
                // lie between the second and third, e.g. 30 within 0 to 50 here.
                def.SetApplianceData(30, 0, 50, 30, 30);
            }

            // List order is insertion order, not numeric order: P33 is first, P48 sits between P04
            // and P27, and P50 and P51 follow the extended block. Code that walks Parameters by
            // position sees this order.
            this.Parameters.Add(def);

            // Flow settings use scale 1, so the raw value is the flow itself: factory 75 within 30
            // to 150, in steps of 5, gives (150 - 30) / 5 + 1 = 25 possible values.
            def = new WTWParameterDefinition(01, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(75, 30, 150, 5, 75);
            }

            this.Parameters.Add(def);

            def = new WTWParameterDefinition(02, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(100, 30, 150, 5, 100);
            }

            this.Parameters.Add(def);

            def = new WTWParameterDefinition(03, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(125, 30, 150, 5, 125);
            }

            this.Parameters.Add(def);

            // Temperatures are stored as tenths: with scale 0.1 the raw 200 corresponds to 20.0
            // °C, and the range 100 to 300 to 10.0 to 30.0 °C, moving by raw 5, i.e. 0.5 °C.
            def = new WTWParameterDefinition(04, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(200, 100, 300, 5, 200);
            }

            this.Parameters.Add(def);

            // Same tenths scaling: raw 20 is a 2.0 °C hysteresis, adjustable from 0.0 to 5.0 °C.
            def = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(20, 0, 50, 5, 20);
            }

            this.Parameters.Add(def);

            // Unitless selectors use scale 1 and false as the last flag; this one accepts raw 0, 1
            // or 2 with factory value 0.
            def = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(0, 0, 2, 1, 0);
            }

            this.Parameters.Add(def);

            def = new WTWParameterDefinition(07, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(0, 0, 1, 1, 0);
            }

            this.Parameters.Add(def);

            def = new WTWParameterDefinition(08, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(1, 0, 1, 1, 1);
            }

            this.Parameters.Add(def);

            // The only flow with a negative lower limit: -50 to 50 in steps of 1 around a factory
            // value of 0, so any code converting raw values for this setting has to keep the sign.
            def = new WTWParameterDefinition(09, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(0, -50, 50, 1, 0);
            }

            this.Parameters.Add(def);

            // The first extended block, P10 to P26 (17 definitions), is skipped for Basic; in list
            // order it sits between P09 and P50.
            if (argExtension != ExtensionType.Basic)
            {
                def = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 2, 1, 0);
                }

                this.Parameters.Add(def);

                // Raw 210 at scale 0.1 is 21.0 °C, within 15.0 to 30.0 °C.
                def = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(210, 150, 300, 5, 210);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 4, 1, 0);
                }

                this.Parameters.Add(def);

                // Voltages also use tenths: raw 0 to 100 spans 0.0 to 10.0 V. The VMin default 0
                // and the VMax default 100 at P14 cover the full span, and input 2 (P19, P20)
                // repeats the same figures.
                def = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 100, 5, 0);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(100, 0, 100, 5, 100);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 4, 1, 0);
                }

                this.Parameters.Add(def);

                // The inlet and exhaust selectors of both connectors, P16, P17, P22 and P23, share
                // the range 0 to 7 with factory value 5.
                def = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(5, 0, 7, 1, 5);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(5, 0, 7, 1, 5);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(1, 0, 4, 1, 1);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 100, 5, 0);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(100, 0, 100, 5, 100);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 4, 1, 0);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(5, 0, 7, 1, 5);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(5, 0, 7, 1, 5);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 1, 1, 0);
                }

                this.Parameters.Add(def);

                // Raw 50 is 5.0 °C within 0.0 to 10.0 °C, while the maximum at P26 ranges over
                // 15.0 to 40.0 °C. Because the two ranges do not overlap, any allowed minimum
                // stays below any allowed maximum.
                def = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(50, 0, 100, 5, 50);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(250, 150, 400, 5, 250);
                }

                this.Parameters.Add(def);
            }

            // P50 and P51 belong to both variants and are added after the extended block, so in a
            // Basic set they directly follow P09.
            def = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(0, 0, 1, 1, 0);
            }

            this.Parameters.Add(def);

            // A unitless value that still carries true as its last flag, like the flows and
            // temperatures; its range of -2 to 2 in steps of 1 gives five levels around 0.
            def = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(0, -2, 2, 1, 0);
            }

            this.Parameters.Add(def);

            // The second extended block, the nine CO2 definitions P52 to P60, is again included
            // for any variant other than Basic.
            if (argExtension != ExtensionType.Basic)
            {
                // Concentrations use PPM at scale 1. Every lower and upper limit shares the range
                // 400 to 2000 in steps of 25, which is (2000 - 400) / 25 + 1 = 65 values. For all
                // four sensors, lower limits default to 400 and upper limits to 1200.
                def = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(400, 400, 2000, 25, 400);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(400, 400, 2000, 25, 400);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(400, 400, 2000, 25, 400);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(400, 400, 2000, 25, 400);
                }

                this.Parameters.Add(def);

                def = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                this.Parameters.Add(def);

                // Closes the extended list; for an extended set P63 and P64 follow P60.
                def = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    def.SetApplianceData(0, 0, 1, 1, 0);
                }

                this.Parameters.Add(def);
            }

            // Percentage at scale 1: factory 100 with a window of 90 to 110, one point per step.
            def = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(100, 90, 110, 1, 100);
            }

            this.Parameters.Add(def);

            // The last definition in both variants, so it is the fourteenth element in a Basic set
            // and the fortieth in an extended one, matching the count constants.
            def = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                def.SetApplianceData(1, 0, 1, 1, 1);
            }

            this.Parameters.Add(def);
        }

        /// <summary>
        /// Description keys handed to each definition's constructor. The P-number in each constant
        /// name matches the number passed alongside it, which keeps the number-to-text pairing
        /// readable at each call.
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
        public const String P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const String P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const String P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const String P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const String P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const String P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const String P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const String P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const String P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const String P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const String P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        public const String P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const String P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
    }
}
