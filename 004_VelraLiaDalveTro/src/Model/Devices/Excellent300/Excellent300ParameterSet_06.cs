using VelraLia.DalveTro.Model.ParameterSet;
using System;
using static VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition;

namespace VelraLia.DalveTro.Model.Devices.Excellent300
{
    public class Excellent300ParameterSet_06 : WTWParameterFileHeader
    {
        public const int PARAMETER_COUNT_BASIC = 20;
        public const int PARAMETER_COUNT_PLUS = 46;

        public const byte CONTROLLER_CODE = 0x16;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        public const uint VALID_FIRST_VERSION = 10806;
        public const uint VALID_LAST_VERSION = 99999;

        #region ParameterDefinitions

        /// <summary>
        /// No. 33: Set speed major ventilation mode 0 (absent).
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

        /// <summary>
        /// No. 1: Set speed major ventilation mode 1.
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

        /// <summary>
        /// No. 2: Set speed major ventilation mode 2.
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

        /// <summary>
        /// No. 3: Set speed major ventilation mode boost.
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

        /// <summary>
        /// No. 4: Setpoint temperature bypass to outside.
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

        /// <summary>
        /// No. 48: Hysterese temperature bypass.
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

        /// <summary>
        /// No. 27: Control bypass damper by temperature, RH_sensor or CO2.
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        /// <summary>
        /// No. 7: Heat recovery from supply and extract air only (CV) or additionally from groundwater exchanger (WTW).
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>
        /// No. 8: Activating unbalanced mode.
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

        /// <summary>
        /// No. 9: Set offset unbalanced supply and extract air flow.
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// No. 10: Select extra heater or extender output.
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

        /// <summary>
        /// No. 11: Setpoint temperature post heater
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>
        /// No. 12: Control input 1
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

        /// <summary>
        /// No. 13: Set input 1 0% speed level.
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

        /// <summary>
        /// No. 14: Set input 1 100% speed level.
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        /// <summary>
        /// No. 15: Set coupling 1 for input 1 control.
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

        /// <summary>
        /// No. 16: End point for supply air when coupling 1 is used.
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

        /// <summary>
        /// No. 17: End point for extract air when coupling 1 is used.
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        /// <summary>
        /// No. 18: Control input 2
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

        /// <summary>
        /// No. 19: Set input 2 0% speed level.
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

        /// <summary>
        /// No. 20: Set input 2 100% speed level.
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>
        /// No. 21: Set coupling 2 for input 2 control.
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

        /// <summary>
        /// No. 22: End point for supply air when coupling 2 is used.
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

        /// <summary>
        /// No. 23: End point for extract air when coupling 2 is used.
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        /// <summary>
        /// No. 24: Antifreeze protection of heat exchanger: by controlling fan speed (flow), or by controlling the pre heater (temp).
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

        /// <summary>
        /// No. 25: Setpoint temperature antifreeze protection by controlling fan speed (flow).
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

        /// <summary>
        /// No. 26: Setpoint temperature antifreeze protection by controlling preheater (temp).
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// No. 50: Activate relative humidity sensor.
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

        /// <summary>
        /// No. 51: Setpoint sensor sensitivity.
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>
        /// No. 29: Choose backlight level.
        /// </summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        /// <summary>
        /// No. 52: Set CO2 sensor 1 lower limit when WTW should respond.
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

        /// <summary>
        /// No. 53: Set CO2 sensor 1 upper limit when WTW should ventilate with maximum capacity.
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

        /// <summary>
        /// No. 54: Set CO2 sensor 2 lower limit when WTW should respond.
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

        /// <summary>
        /// No. 55: Set CO2 sensor 2 upper limit when WTW should ventilate with maximum capacity.
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

        /// <summary>
        /// No. 56: Set CO2 sensor 3 lower limit when WTW should respond.
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

        /// <summary>
        /// No. 57: Set CO2 sensor 3 upper limit when WTW should ventilate with maximum capacity.
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

        /// <summary>
        /// No. 58: Set CO2 sensor 4 lower limit when WTW should respond.
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

        /// <summary>
        /// No. 59: Set CO2 sensor 4 upper limit when WTW should ventilate with maximum capacity.
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>
        /// No. 60: Choose for which of the available CO2 sensors reports should be shown on the Human Machine Interface dislay/touchscreen.
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>
        /// No. 63: Set correction of airflow.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>
        /// No. 64: Set the desired position of the basket switch on the Human Machine Interface.
        /// </summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>
        /// No. 69: Set the number of days that the filters may be used before a warning is given to replace.
        /// </summary>
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";

        /// <summary>
        /// No. 65: Choose which Modbus RTU service (sensor, master, or slave) should be activated for communication with Modbus external devices.
        /// </summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";

        /// <summary>
        /// No. 66: Set the Modbus Slave Address of the WTW unit.
        /// </summary>
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";

        /// <summary>
        /// No. 67: Set the communication speed.
        /// </summary>
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";

        /// <summary>
        /// No. 68: Choose if parity should be off, odd, or even.
        /// </summary>
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        #endregion

        public Excellent300ParameterSet_06(Common.ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults) : base()
        {
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            if (argExtension == Common.ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-300 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-300 Excellent";
            }
            Description = DefaultDescription;

            WTWParameterDefinition paramDef = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(50, 0, 50, 50, 50);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(100, 50, 300, 5, 100);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(150, 50, 300, 5, 150);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(225, 50, 300, 5, 225);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(240, 150, 350, 5, 240);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(20, 0, 50, 5, 20);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(7, P07_CV_WTW, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(0, -100, 100, 1, 0);
            Parameters.Add(paramDef);
            if (argExtension != Common.ApplianceCommon.ExtensionType.Basic)
            {
                paramDef = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 2, 1, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(210, 150, 300, 5, 210);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(16, P16_CN1_INLET, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(1, 0, 4, 1, 1);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(22, P22_CN2_INLET, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(24, P24_EWT_MODE, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(50, 0, 100, 5, 50);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) paramDef.SetApplianceData(250, 150, 400, 5, 250);
                Parameters.Add(paramDef);
            }
            paramDef = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults) paramDef.SetApplianceData(0, -2, 2, 1, 0);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(10, 0, 100, 5, 10);
            Parameters.Add(paramDef);
            if (argExtension != Common.ApplianceCommon.ExtensionType.Basic)
            {
                paramDef = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(paramDef);
                paramDef = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) paramDef.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(paramDef);
            }
            paramDef = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(100, 90, 110, 1, 100);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(90, 1, 365, 1, 90);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(1, 0, 3, 2, 1);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(11, 1, 247, 1, 11);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(67, P67_MODBUS_SPEED, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(3, 0, 7, 1, 3);
            Parameters.Add(paramDef);
            paramDef = new WTWParameterDefinition(68, P68_MODBUS_PARITY, false, UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) paramDef.SetApplianceData(1, 0, 3, 1, 1);
            Parameters.Add(paramDef);
        }
    }
    

}
