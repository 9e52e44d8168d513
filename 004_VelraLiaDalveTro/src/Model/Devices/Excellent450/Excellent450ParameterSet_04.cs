using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;
using System.Windows;

namespace VelraLia.DalveTro.Model.Devices.Excellent450
{
    /// <summary>
    /// Header for parameters of Excellent450.
    /// </summary>
    public class Excellent450ParameterSet_04 : WTWParameterFileHeader
    {
        #region fields, properties and constants

        public const Int32 PARAMETER_COUNT_BASIC = 19;
        public const Int32 PARAMETER_COUNT_PLUS = 45;

        /// <summary>
        /// controller code
        /// </summary>
        public const byte CONTROLLER_CODE = 25;

        /// <summary>
        /// controller type basic version
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;

        /// <summary>
        /// controller type plus version
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// First valid application version
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10801;

        /// <summary>
        /// Last valid application version
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 10805;

        // mode ventilation and flow settings

        /// <summary>
        /// the description of parameter P33 wtw parameter number P33 value: system off (in [m3/h])
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

        /// <summary>
        /// the description of parameter P01 wtw parameter number P01 value: demand controlled (in [m3/h])
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

        /// <summary>
        /// the description of parameter P02 wtw parameter number P02 value: basic ventilation
        ///(in [m3/h])
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

        /// <summary>
        /// the description of parameter P03 wtw parameter number P03 value: automode (in [m3/h])
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

        /// <summary>
        /// the description of parameter P04 wtw parameter number P04 value: indoor temperature when the bypass will open (in [°C])
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

        /// <summary>
        /// the description of parameter P48 wtw parameter number P48 value: hysteresis of the indoor temperature (in [°C])
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

        /// <summary>
        /// the description of parameter P27 wtw parameter number P27 value: automatic control of the bypass flap
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        /// <summary>
        /// the description of parameter P07 wtw parameter number P07 value: operation mode WTW balanced ventilation
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>
        /// the description of parameter P08 wtw parameter number P08 value: unbalance mode
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

        /// <summary>
        /// the description of parameter P09 wtw parameter number P09 value: unbalanced air flow (in [m3/h])
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// the description of parameter P10 wtw parameter number P10 value: 0:no extra heater 1: pulse width modulated 2: distinct relay
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

        /// <summary>
        /// the description of parameter P11 wtw parameter number P11 value: outside temperature when extra heater will start (in [°C])
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>
        /// the description of parameter P12 wtw parameter number P12 value: 0:off, 1:Control Node, 2:DI binary, 3:Winter RV (Winter comfort), 4:Analog voltage
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

        /// <summary>
        /// the description of parameter P13 wtw parameter number P13 value: minimum voltage of analog voltage input 1
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

        /// <summary>
        /// the description of parameter P14 wtw parameter number P14 value: maximum voltage of analog voltage input 1
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        /// <summary>
        /// the description of parameter P15 wtw parameter number P15 value: 0:failure 1:FENRATRA 252 node 2:Modbus Master 3:Modbus Slave 4:CO2 sensor
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

        /// <summary>
        /// the description of parameter P16 wtw parameter number P16 value: %FanSpeed (default) 1:m3/h 2:Pa 3:l/s 4:%Comfort 5:°C 6:30kPa Pressure 7:300Pa Pressure (only used when Modbus Coupling is selected)
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

        /// <summary>
        /// the description of parameter P17 wtw parameter number P17 value: %FanSpeed (default) 1:m3/h 2:Pa 3:l/s 4:%Comfort 5:°C 6:30kPa Pressure 7:300Pa Pressure (only used when Modbus Coupling is selected)
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        /// <summary>
        /// the description of parameter P18 wtw parameter number P18 value: 0:off, 1:Control Node, 2:DI binary, 3:Winter RV (Winter comfort), 4:Analog voltage
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

        /// <summary>
        /// the description of parameter P19 wtw parameter number P19 value: minimum voltage of analog voltage input 2
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

        /// <summary>
        /// the description of parameter P20 wtw parameter number P20 value: maximum voltage of analog voltage input 2
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>
        /// the description of parameter P21 wtw parameter number P21 value: 0:failure 1:FENRATRA 252 node 2:Modbus Master 3:Modbus Slave 4:CO2 sensor
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

        /// <summary>
        /// the description of parameter P22 wtw parameter number P22 value: %FanSpeed (default) 1:m3/h 2:Pa 3:l/s 4:%Comfort 5:°C 6:30kPa Pressure 7:300Pa Pressure (only used when Modbus Coupling is selected)
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

        /// <summary>
        /// the description of parameter P23 wtw parameter number P23 value: %FanSpeed (default) 1:m3/h 2:Pa 3:l/s 4:%Comfort 5:°C 6:30kPa Pressure 7:300Pa Pressure (only used when Modbus Coupling is selected)
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        /// <summary>
        /// the description of parameter P24 wtw parameter number P24 value: mode earth water heat exchanger: 0:off, 1:on
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

        /// <summary>
        /// the description of parameter P25 wtw parameter number P25 value: minimum temperature of earth water heat exchanger
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

        /// <summary>
        /// the description of parameter P26 wtw parameter number P26 value: maximum temperature of earth water heat exchanger
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// the description of parameter P50 wtw parameter number P50 value: presence of RHT sensor
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

        /// <summary>
        /// the description of parameter P51 wtw parameter number P51 value: sensitivity of RHT sensor
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>
        /// the description of parameter P29 wtw parameter number P29 value: backlight LCD in [%]
        /// </summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        /// <summary>
        /// the description of parameter P52 wtw parameter number P52 value: indoor CO2 comfort limit of sensor 1 (in [PPM])
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

        /// <summary>
        /// the description of parameter P53 wtw parameter number P53 value: indoor CO2 set-point level for sensor 1 (in [PPM])
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

        /// <summary>
        /// the description of parameter P54 wtw parameter number P54 value: indoor CO2 comfort limit of sensor 2 (in [PPM])
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

        /// <summary>
        /// the description of parameter P55 wtw parameter number P55 value: indoor CO2 set-point level for sensor 2 (in [PPM])
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

        /// <summary>
        /// the description of parameter P56 wtw parameter number P56 value: indoor CO2 comfort limit of sensor 3 (in [PPM])
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

        /// <summary>
        /// the description of parameter P57 wtw parameter number P57 value: indoor CO2 set-point level for sensor 3 (in [PPM])
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

        /// <summary>
        /// the description of parameter P58 wtw parameter number P58 value: indoor CO2 comfort limit of sensor 4 (in [PPM])
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

        /// <summary>
        /// the description of parameter P59 wtw parameter number P59 value: indoor CO2 set-point level for sensor 4 (in [PPM])
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>
        /// the description of parameter P60 wtw parameter number P60 value: activation of CO2 Sensors in Demand Controlled Mode
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>
        /// the description of parameter P63 wtw parameter number P63 value: flow correction supply [%] and exhaust flow correction [%]
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>
        /// the description of parameter P64 wtw parameter number P64 value: Switch: default switch position 0:off 1:on , If other signal is present the active signal will be executed
        /// </summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>
        /// the description of parameter P65 wtw parameter number P65 value: Coupling port: Modbus Settings Modbus Interface 0:RS485 Master 1:RS485 Slave 2:RS232 Master 3:RS232 3:RS485 4-wire Slave
        /// </summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";

        /// <summary>
        /// the description of parameter P66 wtw parameter number P66 value: Modbus slave address (Options: 1- 247)
        /// </summary>
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";

        /// <summary>
        /// the description of parameter P67 wtw parameter number P67 value: 0:1200 1:2400 2:4800 3:9600, 4:19200, 5:38400, 6:57600, 7:76800  Only used when RS232 or RS485 Slave is selected
        /// </summary>
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";

        /// <summary>
        /// the description of parameter P68 wtw parameter number P68 value: Modbus parity 0:NONE, 1:ODD, 2:EVEN
        /// </summary>
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        #endregion fields, properties and constants

        #region methods

        /// <summary>
        /// Constructor. Creates the Excellent450 parameter set
        /// </summary>
        /// <param name="argExtension">extension type</param>
        /// <param name="argFactoryDefaults">generate parameter set with factory defaults</param>
        public Excellent450ParameterSet_04(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // header data
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;

            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-450 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-450 Excellent";
            }

            Description = DefaultDescription;

            WTWParameterDefinition param = new WTWParameterDefinition(33,  P33_FLOW_MODE_0,        false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(50, 0, 50, 50, 50);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(1,  P01_FLOW_MODE_1,        false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(100, 50, 450, 5, 100);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(2,  P02_FLOW_MODE_2,        false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(200, 50, 450, 5, 200);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(3,  P03_FLOW_MODE_3,        false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(300, 50, 450, 5, 300);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(4,  P04_BYPASS_TEMP,        false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) param.SetApplianceData(240, 150, 350, 5, 240);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(48,  P48_BYPASS_TEMP_HYST,  false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) param.SetApplianceData(20, 0, 50, 5, 20);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(27,  P27_BYPASS_MODE,       false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(param);

            param = new WTWParameterDefinition(7,  P07_CV_WTW,             false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(8,  P08_UNBALANCE_MODE,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(9,  P09_UNBALANCE_FLOW,     false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(0, -100, 100, 1, 0);
            Parameters.Add(param);

            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                param = new WTWParameterDefinition(10,  P10_EXTRA_HEATER_TYPE,  false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 2, 1, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(11,  P11_POSTHEATER_TEMP,    false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(210, 150, 300, 5, 210);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(12,  P12_INPUT1_MODE,        false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(13,  P13_INPUT1_VMIN,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(14,  P14_INPUT1_VMAX,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(15,  P15_CN1_COUPLING,       false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(16,  P16_CN1_INLET,          false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(17,  P17_CN1_EXHAUST,        false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(18,  P18_INPUT2_MODE,        false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(1, 0, 4, 1, 1);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(19,  P19_INPUT2_VMIN,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(20,  P20_INPUT2_VMAX,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(21,  P21_CN2_COUPLING,       false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(22,  P22_CN2_INLET,          false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(23,  P23_CN2_EXHAUST,        false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(24,  P24_EWT_MODE,           false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(25,  P25_EWT_TEMP_MIN,       false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(50, 0, 100, 5, 50);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(26,  P26_EWT_TEMP_MAX,       false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) param.SetApplianceData(250, 150, 400, 5, 250);
                Parameters.Add(param);
            }

            param = new WTWParameterDefinition(50,  P50_RHTSENSOR_PRESENT,  false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(51,  P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults) param.SetApplianceData(0, -2, 2, 1, 0);
            Parameters.Add(param);

            param = new WTWParameterDefinition(29,  P29_BACKLIGHT_LEVEL,    false, WTWParameterDefinition.UnitType.Percentage, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(10, 0, 100, 5, 10);
            Parameters.Add(param);

            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                param = new WTWParameterDefinition(52,  P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(53,  P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(54,  P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(55,  P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(56,  P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(57,  P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(58,  P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(param);
                
                param = new WTWParameterDefinition(59,  P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(param);
                                
                param = new WTWParameterDefinition(60,  P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults) param.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(param);
            }

            param = new WTWParameterDefinition(63,  P63_FLOW_CORRECTION,           false, WTWParameterDefinition.UnitType.Percentage, 1.0);
            if (argFactoryDefaults) param.SetApplianceData(100, 90, 110, 1, 100);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(64,  P64_SWITCH_DEFAULT_POSITION,   false, WTWParameterDefinition.UnitType.NoUnit,   1.0);
            if (argFactoryDefaults) param.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(65,  P65_MODBUS_INTERFACE,          false, WTWParameterDefinition.UnitType.NoUnit,   1.0);
            if (argFactoryDefaults) param.SetApplianceData(1, 0, 3, 2, 1);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(66,  P66_MODBUS_SLAVE_ADDRESS,      false, WTWParameterDefinition.UnitType.NoUnit,   1.0);
            if (argFactoryDefaults) param.SetApplianceData(11, 1, 247, 1, 11);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(67,  P67_MODBUS_SPEED,              false, WTWParameterDefinition.UnitType.NoUnit,   1.0);
            if (argFactoryDefaults) param.SetApplianceData(3, 0, 7, 1, 3);
            Parameters.Add(param);
            
            param = new WTWParameterDefinition(68,  P68_MODBUS_PARITY,             false, WTWParameterDefinition.UnitType.NoUnit,   1.0);
            if (argFactoryDefaults) param.SetApplianceData(1, 0, 3, 1, 1);
            Parameters.Add(param);
        }

        #endregion
    }
}
