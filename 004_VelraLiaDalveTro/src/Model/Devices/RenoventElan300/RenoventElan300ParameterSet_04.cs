/*
 * Builds the parameter list for one controller model in two variants, Basic and Plus. The
 * constructor fills the header fields inherited from WTWParameterFileHeader: time, controller code
 * and type, parameter count and description. It then appends one WTWParameterDefinition per
 * parameter to Parameters, in a fixed order. The variant decides the header values and whether two
 * blocks of extra definitions are appended. argFactoryDefaults only decides whether each
 * definition also gets a SetApplianceData call, so both settings of that flag give the same
 * entries in the same order.
 */
namespace VelraLia.DalveTro.Model.Devices.RenoventElan300
{
    using System;

    using VelraLia.DalveTro.Common;
    using static VelraLia.DalveTro.Common.ApplianceCommon;
    using VelraLia.DalveTro.Model.ParameterSet;

    /// <summary>
    /// Holds only public constants and one constructor. Parameters is never assigned here, so the
    /// base class must supply a non-null collection before the first Add call runs.
    /// </summary>
    public class RenoventElan300ParameterSet_04 : WTWParameterFileHeader
    {
        /// <summary>
        /// Must equal the number of Add calls reached on the Basic path. That path adds 11
        /// definitions before the first variant check, 3 between the two checks and 6 after the
        /// second, so 11 + 3 + 6 = 20. Adding or removing a shared definition means changing both
        /// counts.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 20;
        /// <summary>
        /// Plus adds 17 definitions in the first conditional block (numbers 10 to 26) and 9 in the
        /// second (52 to 60) to the 20 shared ones: 20 + 17 + 9 = 46.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 46;
        /// <summary>
        /// Stored as ControllerCode for both variants. Only the controller type, count and
        /// description differ between them.
        /// </summary>
        public const byte CONTROLLER_CODE = 24;
        /// <summary>
        /// 0x21 is 33 in decimal, so the Basic and Plus type bytes are 33 and 34, one apart.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 34;
        /// <summary>
        /// With the next constant, these are the first and last numbers of a version range, 10801
        /// to 10805, published as public constants of the set.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10801;
        public const uint VALID_LAST_VERSION = 10805;
        /// <summary>
        /// Each key constant carries in its name the parameter number it is paired with in the
        /// constructor: P33_FLOW_MODE_0 goes with number 33, P01_FLOW_MODE_1 with 1, and so on. The
        /// constants are listed in the order the definitions are appended, not by number.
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
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        /// <summary>
        /// Any extension value other than ExtensionType.Basic takes the Plus path, both for the
        /// header fields and for the two conditional blocks. With argFactoryDefaults false, each
        /// definition is added with only what its constructor received and no appliance data.
        /// </summary>
        public RenoventElan300ParameterSet_04(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Takes local time at construction through DateTime.Now, not UTC.
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = CONTROLLER_CODE;
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                this.ControllerType = CONTROLLER_TYPE_BASIC;
                this.ParameterCount = PARAMETER_COUNT_BASIC;
                this.DefaultDescription = "WTW Renovent Elan 300 Basic";
            }
            else
            {
                // Reached for every non-Basic extension, so any value other than Basic is treated
                // as Plus and gets 46 parameters.
                this.ControllerType = CONTROLLER_TYPE_PLUS;
                this.ParameterCount = PARAMETER_COUNT_PLUS;
                this.DefaultDescription = "WTW Renovent Elan 300 Plus";
            }

            // Description starts out equal to the chosen default string. Assigning a new
            // Description later leaves DefaultDescription unchanged.
            this.Description = this.DefaultDescription;

            // Create parameter definitions
            WTWParameterDefinition wtwParamDef = new WTWParameterDefinition((byte)33, RenoventElan300ParameterSet_04.P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Every entry follows the same pattern: build a definition from its number, key, unit,
            // a factor of 1 or 0.1 and two flags; give it appliance data only when factory
            // defaults are requested; then append it. The variable gets a new object each time, so
            // each list entry is a separate definition.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and last arguments
                // are equal and lie between the second and third. This entry stands out because
                // its fourth argument, 70, covers the whole 0 to 70 gap, while the other three
                // flow modes pass 5 over 70 to 300.
                wtwParamDef.SetApplianceData(70, 0, 70, 70, 70);
            }
            this.Parameters.Add(wtwParamDef);

            wtwParamDef = new WTWParameterDefinition((byte)1, RenoventElan300ParameterSet_04.P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(100, 70, 300, 5, 100);
            }
            this.Parameters.Add(wtwParamDef);

            wtwParamDef = new WTWParameterDefinition((byte)2, RenoventElan300ParameterSet_04.P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(150, 70, 300, 5, 150);
            }
            this.Parameters.Add(wtwParamDef);

            wtwParamDef = new WTWParameterDefinition((byte)3, RenoventElan300ParameterSet_04.P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(225, 70, 300, 5, 225);
            }
            this.Parameters.Add(wtwParamDef);

            // Temperature and voltage definitions pass 0.1 as the factor, while flow, percentage
            // and ppm definitions pass 1. Their appliance data stay whole numbers, such as 240
            // within 150 to 350.
            wtwParamDef = new WTWParameterDefinition((byte)4, RenoventElan300ParameterSet_04.P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(240, 150, 350, 5, 240);
            }
            this.Parameters.Add(wtwParamDef);

            wtwParamDef = new WTWParameterDefinition((byte)48, RenoventElan300ParameterSet_04.P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(20, 0, 50, 5, 20);
            }
            this.Parameters.Add(wtwParamDef);

            // Choice-type entries use NoUnit, a factor of 1, false as the final flag, a fourth
            // argument of 1 and a small range starting at 0, here 0 to 2.
            wtwParamDef = new WTWParameterDefinition((byte)27, RenoventElan300ParameterSet_04.P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, 0, 2, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)7, RenoventElan300ParameterSet_04.P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)8, RenoventElan300ParameterSet_04.P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(1, 0, 1, 1, 1);
            }
            this.Parameters.Add(wtwParamDef);
            
            // One of only two entries whose range goes below zero, -50 to 50 around a value of 0;
            // the other is the sensitivity entry, -2 to 2. Both pass true as the final constructor
            // argument.
            wtwParamDef = new WTWParameterDefinition((byte)9, RenoventElan300ParameterSet_04.P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, -50, 50, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);

            wtwParamDef = new WTWParameterDefinition((byte)49, RenoventElan300ParameterSet_04.P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);
            
            // First Plus-only block: 17 definitions numbered 10 to 26, inserted between number 49
            // and number 50. This moves every later entry back 17 places; number 50 sits at
            // zero-based position 11 in Basic and 28 in Plus.
            if ((argExtension != ApplianceCommon.ExtensionType.Basic))
            {
                wtwParamDef = new WTWParameterDefinition((byte)10, RenoventElan300ParameterSet_04.P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 2, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                // Same unit, factor and fourth argument as the bypass temperature, with range 150
                // to 300 and value 210.
                wtwParamDef = new WTWParameterDefinition((byte)11, RenoventElan300ParameterSet_04.P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(210, 150, 300, 5, 210);
                }
                this.Parameters.Add(wtwParamDef);
                
                // Input 1 (numbers 12 to 17) and input 2 (18 to 23) each get a mode, a minimum and
                // a maximum voltage, and coupling, inlet and exhaust entries, in the same order.
                // Their appliance data match except for the mode value: 0 for input 1 and 1 for
                // input 2.
                wtwParamDef = new WTWParameterDefinition((byte)12, RenoventElan300ParameterSet_04.P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                // Both voltage limits range from 0 to 100 with a fourth argument of 5. VMin takes
                // the bottom of that range as its value and VMax the top.
                wtwParamDef = new WTWParameterDefinition((byte)13, RenoventElan300ParameterSet_04.P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 100, 5, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)14, RenoventElan300ParameterSet_04.P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(100, 0, 100, 5, 100);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)15, RenoventElan300ParameterSet_04.P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                // Inlet and exhaust entries for both inputs share the range 0 to 7 and the value
                // 5.
                wtwParamDef = new WTWParameterDefinition((byte)16, RenoventElan300ParameterSet_04.P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)17, RenoventElan300ParameterSet_04.P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)18, RenoventElan300ParameterSet_04.P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(1, 0, 4, 1, 1);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)19, RenoventElan300ParameterSet_04.P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 100, 5, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)20, RenoventElan300ParameterSet_04.P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(100, 0, 100, 5, 100);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)21, RenoventElan300ParameterSet_04.P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 4, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)22, RenoventElan300ParameterSet_04.P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)23, RenoventElan300ParameterSet_04.P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(5, 0, 7, 1, 5);
                }
                this.Parameters.Add(wtwParamDef);
                
                // EWT entries are a two-choice mode plus a minimum and a maximum temperature.
                // Their ranges, 0 to 100 and 150 to 400, do not overlap, so the minimum's value of
                // 50 stays below the maximum's value of 250.
                wtwParamDef = new WTWParameterDefinition((byte)24, RenoventElan300ParameterSet_04.P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)25, RenoventElan300ParameterSet_04.P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(50, 0, 100, 5, 50);
                }
                this.Parameters.Add(wtwParamDef);
                
                wtwParamDef = new WTWParameterDefinition((byte)26, RenoventElan300ParameterSet_04.P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(250, 150, 400, 5, 250);
                }
                this.Parameters.Add(wtwParamDef);
            }
            
            // Back to entries shared by both variants. In Basic these follow straight after number
            // 49.
            wtwParamDef = new WTWParameterDefinition((byte)50, RenoventElan300ParameterSet_04.P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);
            
            // Although NoUnit, this entry passes true as its final argument, like the other entry
            // with a negative lower bound.
            wtwParamDef = new WTWParameterDefinition((byte)51, RenoventElan300ParameterSet_04.P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(0, -2, 2, 1, 0);
            }
            this.Parameters.Add(wtwParamDef);
            
            // Percentage unit with a factor of 1 and a fourth argument of 5 over 0 to 100; the
            // value is 10.
            wtwParamDef = new WTWParameterDefinition((byte)29, RenoventElan300ParameterSet_04.P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(10, 0, 100, 5, 10);
            }
            this.Parameters.Add(wtwParamDef);

            // Second Plus-only block: four CO2 sensors, each with a lower and an upper limit, then
            // one activation flag, so 4 × 2 + 1 = 9 definitions. Every lower limit has the value
            // 400 and every upper limit 1200, both within 400 to 2000, with a fourth argument of
            // 25.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                wtwParamDef = new WTWParameterDefinition((byte)52, RenoventElan300ParameterSet_04.P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)53, RenoventElan300ParameterSet_04.P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)54, RenoventElan300ParameterSet_04.P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)55, RenoventElan300ParameterSet_04.P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)56, RenoventElan300ParameterSet_04.P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)57, RenoventElan300ParameterSet_04.P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)58, RenoventElan300ParameterSet_04.P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(400, 400, 2000, 25, 400);
                }
                this.Parameters.Add(wtwParamDef);

                wtwParamDef = new WTWParameterDefinition((byte)59, RenoventElan300ParameterSet_04.P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                this.Parameters.Add(wtwParamDef);

                // Two-choice entry with value 0; it closes the Plus-only part of the list.
                wtwParamDef = new WTWParameterDefinition((byte)60, RenoventElan300ParameterSet_04.P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    wtwParamDef.SetApplianceData(0, 0, 1, 1, 0);
                }
                this.Parameters.Add(wtwParamDef);
            }
            
            // These six shared entries close the list. In Basic they take zero-based positions 14
            // to 19, and in Plus positions 40 to 45.
            wtwParamDef = new WTWParameterDefinition((byte)63, RenoventElan300ParameterSet_04.P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                // The narrowest percentage range in the set, 90 to 110 around 100, with a fourth
                // argument of 1.
                wtwParamDef.SetApplianceData(100, 90, 110, 1, 100);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)64, RenoventElan300ParameterSet_04.P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(1, 0, 1, 1, 1);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)65, RenoventElan300ParameterSet_04.P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // The only NoUnit entry whose fourth argument is 2 rather than 1, over a range of
                // 0 to 3 with value 1.
                wtwParamDef.SetApplianceData(1, 0, 3, 2, 1);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)66, RenoventElan300ParameterSet_04.P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // The bounds 1 and 247 match the unicast slave address range of the Modbus
                // protocol; the value is 11.
                wtwParamDef.SetApplianceData(11, 1, 247, 1, 11);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)67, RenoventElan300ParameterSet_04.P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Speed and parity are given as small indexes: 0 to 7 with value 3 here, and 0 to
                // 3 with value 1 in the next entry.
                wtwParamDef.SetApplianceData(3, 0, 7, 1, 3);
            }
            this.Parameters.Add(wtwParamDef);
            
            wtwParamDef = new WTWParameterDefinition((byte)68, RenoventElan300ParameterSet_04.P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                wtwParamDef.SetApplianceData(1, 0, 3, 1, 1);
            }
            // The constructor never compares Parameters.Count with ParameterCount. The two match
            // only because the branches above add exactly 20 or 46 entries.
            this.Parameters.Add(wtwParamDef);
        }
    }
}
