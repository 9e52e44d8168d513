/*
 * Builds the in-memory parameter set for one controller variant. The constructor first fills the
 * inherited header fields (timestamp, controller code and type, parameter count and description).
 * It then appends one WTWParameterDefinition per device parameter to the inherited Parameters
 * collection. A Basic extension gets 19 entries; any other extension gets the same 19 plus 26 from
 * two guarded blocks, matching the two count constants. The factory-defaults flag only decides
 * whether each definition gets SetApplianceData before it is added; the entries and their order
 * stay the same either way.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    /// <summary>
    /// Derives from WTWParameterFileHeader, whose DateTimeStamp, ControllerCode, ControllerType,
    /// ParameterCount, Description, DefaultDescription and Parameters members are all set by the
    /// constructor below.
    /// </summary>
    public class Excellent400ParameterSet_06 : WTWParameterFileHeader
    {
        /// <summary>
        /// 19 equals the definitions added outside the two non-Basic blocks: ten before the first
        /// block, three between the blocks and six after the second.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 19;
        /// <summary>
        /// 45 is 19 plus the 17 entries of the first non-Basic block (P10 to P26) and the 9 of the
        /// second (P52 to P60). ParameterCount is taken from these constants rather than counted,
        /// so adding or removing a definition on either path needs the matching constant changed.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 45;

        /// <summary>
        /// Written to ControllerCode for both variants; only ControllerType tells them apart.
        /// </summary>
        public const byte CONTROLLER_CODE = 0x11;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        public const uint VALID_FIRST_VERSION = 10801;
        public const uint VALID_LAST_VERSION = 10805;


        /// <summary>
        /// Each key's Pnn prefix matches the number passed as the first argument of the definition
        /// that uses it. For example, P33_FLOW_MODE_0 goes with number 33, which is added before
        /// numbers 1 to 3.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";


        // Unbalancering and heater-versions
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        // Analog Inputs
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        // Contoltunnel-1
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        // Analog Inputs
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        // Contoltunnel-2
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        // Heater Control
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        // RH
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        // Apperance
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";


        // CO2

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
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";


        // Modus bus

        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";
        /// <summary>
        /// Any extension other than Basic takes the Plus values here and in both later guarded
        /// blocks, so a new extension value would receive the full 45-entry set.
        /// </summary>
        public Excellent400ParameterSet_06(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {

            // Local wall-clock time at construction (DateTime.Now, not UTC), whether or not
            // factory defaults are applied.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            if (argExtension.Equals(ApplianceCommon.ExtensionType.Basic))
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                // Both branches set the same text, so the description does not show the variant;
                // ControllerType and ParameterCount do.
                DefaultDescription = "CWL-400 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-400 Excellent";
            }
            // Description starts as a copy of the default text, so at this point the two are
            // equal.
            Description = DefaultDescription;




            // Flow mode 0 is the first entry added. Every definition here passes false as its
            // third argument. The fifth argument is 0.1 for temperature and voltage entries and 1
            // otherwise. The sixth is true for every M3PerHour, DegrCelcius and Voltage entry and
            // for P51, and false for the rest.
            WTWParameterDefinition p33 = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            // In every SetApplianceData call the first and last arguments are equal, and the
            // second and third bracket them. Here the bounds are 0 and 50, and the fourth
            // argument, 50, spans that whole range, unlike the 5 used by the other flow modes.
            // When argFactoryDefaults is false, a definition is added with only what its
            // constructor set.
            if (argFactoryDefaults) { p33.SetApplianceData(50, 0, 50, 50, 50); }
            Parameters.Add(p33);



            WTWParameterDefinition p01 = new WTWParameterDefinition(01, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            // Flow modes 1 to 3 share bounds 50 and 400 and fourth argument 5. They differ only in
            // their first and last values (100, 200, 300), so the three start in ascending order.
            if (argFactoryDefaults) { p01.SetApplianceData(100, 50, 400, 5, 100); }
            Parameters.Add(p01);


            WTWParameterDefinition p02 = new WTWParameterDefinition(02, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults) { p02.SetApplianceData(200, 50, 400, 5, 200); }
            Parameters.Add(p02);


            WTWParameterDefinition p03 = new WTWParameterDefinition(03, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults) { p03.SetApplianceData(300, 50, 400, 5, 300); }
            Parameters.Add(p03);



            WTWParameterDefinition p04 = new WTWParameterDefinition(04, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults) { p04.SetApplianceData(240, 150, 350, 5, 240); }
            Parameters.Add(p04);


            // The hysteresis is its own definition with bounds 0 to 50; nothing here ties its
            // value to the bypass temperature.
            WTWParameterDefinition p48 = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults) { p48.SetApplianceData(20, 0, 50, 5, 20); }
            Parameters.Add(p48);



            // Mode-type entries use NoUnit, factor 1 and false as the last argument; bypass mode
            // allows 0 to 2.
            WTWParameterDefinition p27 = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p27.SetApplianceData(0, 0, 2, 1, 0); }
            Parameters.Add(p27);




            WTWParameterDefinition p07 = new WTWParameterDefinition(07, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p07.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(p07);


            // Unbalance mode starts at 1, the top of its 0 to 1 range, while P07 above starts at
            // 0.
            WTWParameterDefinition p08 = new WTWParameterDefinition(08, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p08.SetApplianceData(1, 0, 1, 1, 1); }
            Parameters.Add(p08);


            // Unbalance flow is the only M3PerHour entry with a negative lower bound: -100 to 100
            // around 0, with fourth argument 1.
            WTWParameterDefinition p09 = new WTWParameterDefinition(09, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults) { p09.SetApplianceData(0, -100, 100, 1, 0); }
            Parameters.Add(p09);


            // Same test as the constructor's first branch. This block adds the 17 definitions P10
            // to P26, so a Basic set never contains them.
            if (!argExtension.Equals(ApplianceCommon.ExtensionType.Basic))
            {
                WTWParameterDefinition p10 = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p10.SetApplianceData(0, 0, 2, 1, 0); }
                Parameters.Add(p10);



                // The postheater temperature is bounded 150 to 300 with start value 210; it is
                // added even when P10 stays at 0.
                WTWParameterDefinition p11 = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults) { p11.SetApplianceData(210, 150, 300, 5, 210); }
                Parameters.Add(p11);



                // Inputs 1 and 2 are built the same way: a mode from 0 to 4, then two Voltage
                // entries bounded 0 to 100. The one difference is that the input 1 mode starts at
                // 0 and the input 2 mode at 1.
                WTWParameterDefinition p12 = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p12.SetApplianceData(0, 0, 4, 1, 0); }
                Parameters.Add(p12);


                // Each voltage limit is bounded only by its own 0 to 100 range; the constructor
                // does not relate VMin to VMax.
                WTWParameterDefinition p13 = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults) { p13.SetApplianceData(0, 0, 100, 5, 0); }
                Parameters.Add(p13);


                WTWParameterDefinition p14 = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults) { p14.SetApplianceData(100, 0, 100, 5, 100); }
                Parameters.Add(p14);



                // Tunnels 1 and 2 repeat the same three definitions: coupling 0 to 4 starting at
                // 0, then inlet and exhaust 0 to 7 each starting at 5.
                WTWParameterDefinition p15 = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p15.SetApplianceData(0, 0, 4, 1, 0); }
                Parameters.Add(p15);


                WTWParameterDefinition p16 = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p16.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(p16);


                WTWParameterDefinition p17 = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p17.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(p17);



                WTWParameterDefinition p18 = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p18.SetApplianceData(1, 0, 4, 1, 1); }
                Parameters.Add(p18);


                WTWParameterDefinition p19 = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults) { p19.SetApplianceData(0, 0, 100, 5, 0); }
                Parameters.Add(p19);


                WTWParameterDefinition p20 = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults) { p20.SetApplianceData(100, 0, 100, 5, 100); }
                Parameters.Add(p20);



                WTWParameterDefinition p21 = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p21.SetApplianceData(0, 0, 4, 1, 0); }
                Parameters.Add(p21);


                WTWParameterDefinition p22 = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p22.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(p22);


                WTWParameterDefinition p23 = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p23.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(p23);



                // The EWT mode is a 0 to 1 switch starting at 0, followed by its two temperature
                // limits.
                WTWParameterDefinition p24 = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p24.SetApplianceData(0, 0, 1, 1, 0); }
                Parameters.Add(p24);




                // The EWT minimum (0 to 100) and maximum (150 to 400) have bounds that do not
                // overlap, so any pair inside them has the minimum below the maximum.
                WTWParameterDefinition p25 = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults) { p25.SetApplianceData(50, 0, 100, 5, 50); }
                Parameters.Add(p25);




                WTWParameterDefinition p26 = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults) { p26.SetApplianceData(250, 150, 400, 5, 250); }
                Parameters.Add(p26);
            }






            // The RH entries are added for every extension, between the two non-Basic blocks. In a
            // Plus set they follow P26; in a Basic set they follow P09.
            WTWParameterDefinition p50 = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p50.SetApplianceData(0, 0, 1, 1, 0); }
            Parameters.Add(p50);


            // Sensitivity is the only NoUnit entry with true as its last argument, and its range
            // -2 to 2 is centred on its start value 0.
            WTWParameterDefinition p51 = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);

            if (argFactoryDefaults) { p51.SetApplianceData(0, -2, 2, 1, 0); }
            Parameters.Add(p51);



            // The backlight is a Percentage from 0 to 100 with fourth argument 5, starting at 10.
            WTWParameterDefinition p29 = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);

            if (argFactoryDefaults) { p29.SetApplianceData(10, 0, 100, 5, 10); }
            Parameters.Add(p29);



            // Second non-Basic block: nine CO2 definitions, eight limits followed by the
            // activation flag.
            if (!argExtension.Equals(ApplianceCommon.ExtensionType.Basic))
            {
                // All four sensors share bounds 400 to 2000 and fourth argument 25. Lower limits
                // start at 400, the bottom of the range, and upper limits at 1200, so each pair
                // starts ordered.
                WTWParameterDefinition p52 = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p52.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(p52);

                WTWParameterDefinition p53 = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p53.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(p53);

                WTWParameterDefinition p54 = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p54.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(p54);

                WTWParameterDefinition p55 = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p55.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(p55);

                WTWParameterDefinition p56 = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p56.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(p56);

                WTWParameterDefinition p57 = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p57.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(p57);

                WTWParameterDefinition p58 = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p58.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(p58);

                WTWParameterDefinition p59 = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults) { p59.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(p59);

                // The activation flag is a 0 to 1 switch starting at 0 and is the last entry of
                // the non-Basic CO2 block.
                WTWParameterDefinition p60 = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults) { p60.SetApplianceData(0, 0, 1, 1, 0); }
                Parameters.Add(p60);
            }



                // Flow correction is a Percentage held between 90 and 110 around 100, with fourth
                // argument 1. It is added for every extension.
                WTWParameterDefinition p63 = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);

            if (argFactoryDefaults) { p63.SetApplianceData(100, 90, 110, 1, 100); }
            Parameters.Add(p63);



            // The switch default position is a 0 to 1 value starting at 1.
            WTWParameterDefinition p64 = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p64.SetApplianceData(1, 0, 1, 1, 1); }
            Parameters.Add(p64);



            // The Modbus entries are the last four in every variant. The interface takes fourth
            // argument 2 on a 0 to 3 range starting at 1, the only definition whose fourth
            // argument is 2.
            WTWParameterDefinition p65 = new WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p65.SetApplianceData(1, 0, 3, 2, 1); }
            Parameters.Add(p65);


            // 1 to 247 is the range of individual slave addresses in the Modbus protocol; the
            // start value is 11.
            WTWParameterDefinition p66 = new WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p66.SetApplianceData(11, 1, 247, 1, 11); }
            Parameters.Add(p66);


            // Speed is bounded 0 to 7 and starts at 3, with fourth argument 1.
            WTWParameterDefinition p67 = new WTWParameterDefinition(67, P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults) { p67.SetApplianceData(3, 0, 7, 1, 3); }
            Parameters.Add(p67);


            WTWParameterDefinition p68 = new WTWParameterDefinition(68, P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);

            // P68 is the last entry added. If Parameters was empty on entry, it now holds exactly
            // ParameterCount definitions for either variant.
            if (argFactoryDefaults) { p68.SetApplianceData(1, 0, 3, 1, 1); }
            Parameters.Add(p68);
        }
    }
}
