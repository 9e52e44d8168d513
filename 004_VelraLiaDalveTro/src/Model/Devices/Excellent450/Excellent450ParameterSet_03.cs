using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent450
{
    /// <summary>
    /// Part of the WTWParameterset file model collection
    /// Contains all parameterset definitions for Excellent 450
    /// </summary>
    public class Excellent450ParameterSet_03 : WTWParameterFileHeader
    {
        #region Constants

        /// <summary>
        /// Parameter count for the Excellent 450 "Basic" controller type
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;
        /// <summary>
        /// Parameter count for the Excellent 450 "Plus" controller type
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;
        /// <summary>
        /// Id of the controller
        /// </summary>
        public const byte CONTROLLER_CODE = 25;
        /// <summary>
        /// Id of the controller type "Basic"
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        /// <summary>
        /// Id of the controller type "Plus"
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;
        /// <summary>
        /// Version of the start of the Excellent 450 range
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10608;
        /// <summary>
        /// Version of the end of the Excellent 450 range
        /// </summary>
        public const uint VALID_LAST_VERSION = 10706;
        // parameter definitions
        /// <summary>
        /// Parameter definition of ventilation mode 0
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Parameter definition of ventilation mode 1
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        /// <summary>
        /// Parameter definition of ventilation mode 2
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        /// <summary>
        /// Parameter definition of ventilation mode 3
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        /// <summary>
        /// Parameter definition of the bypass activation temperature
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        /// <summary>
        /// Parameter definition of the bypass hysteresis temperature
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        /// <summary>
        /// Parameter definition of the bypass operation mode
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        /// <summary>
        /// Parameter definition of the CV/WTW output mode
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        /// <summary>
        /// Parameter definition of the unbalance mode
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        /// <summary>
        /// Parameter definition of the flow unbalance in m3/h
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        /// <summary>
        /// Parameter definition of the additional heater type
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        /// <summary>
        /// Parameter definition of the additional heater activation temperature
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        /// <summary>
        /// Parameter definition of the CN1 input mode
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        /// <summary>
        /// Parameter definition of the CN1 input voltage minimum
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        /// <summary>
        /// Parameter definition of the CN1 input voltage maximum
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        /// <summary>
        /// Parameter definition of the CN1 input coupling mode
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        /// <summary>
        /// Parameter definition of the CN1 input inlet ventilation setting
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        /// <summary>
        /// Parameter definition of the CN1 input exhaust ventilation setting
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        /// <summary>
        /// Parameter definition of the CN2 input mode
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        /// <summary>
        /// Parameter definition of the CN2 input voltage minimum
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        /// <summary>
        /// Parameter definition of the CN2 input voltage maximum
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        /// <summary>
        /// Parameter definition of the CN2 input coupling mode
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        /// <summary>
        /// Parameter definition of the CN2 input inlet ventilation setting
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        /// <summary>
        /// Parameter definition of the CN2 input exhaust ventilation setting
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        /// <summary>
        /// Parameter definition of the EWT mode
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        /// <summary>
        /// Parameter definition of the EWT minumum temperature
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        /// <summary>
        /// Parameter definition of the EWT maximum temperature
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        /// <summary>
        /// Parameter definition of the RHT sensor present flag
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        /// <summary>
        /// Parameter definition of the RHT sensor sensitivity 
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        /// <summary>
        /// Parameter definition of the display light level 
        /// </summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        /// <summary>
        /// Parameter definition of the C02 sensor 1 activation level
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 1 deactivation level
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 2 activation level
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 2 deactivation level
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 3 activation level
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 3 deactivation level
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 4 activation level
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        /// <summary>
        /// Parameter definition of the C02 sensor 4 deactivation level
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        /// <summary>
        /// Parameter definition of the C02 sensors present
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        /// <summary>
        /// Parameter definition of the flow correction factor
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        /// <summary>
        /// Parameter definition of the  default switch position
        /// </summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        #endregion

        #region Public functions
        /// <summary>
        /// Constructor of the Excellent450ParameterSet object
        /// </summary>
        /// <param name="argExtension">Controller extension type</param>
        /// <param name="argFactoryDefaults">Factory defaults</param>
        public Excellent450ParameterSet_03(ApplianceCommon.ExtensionType argExtension,
            Boolean argFactoryDefaults)
        {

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
            
                
                
            WTWParameterDefinition l_parameter = new WTWParameterDefinition(33,
                    P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(50, 0, 50, 50, 50);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(1,
                    P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(100, 50, 450, 5, 100);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(2,
                    P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(200, 50, 450, 5, 200);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(3,
                    P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(300, 50, 450, 5, 300);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(4,
                    P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(240, 150, 350, 5, 240);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(48,
                P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                l_parameter.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(l_parameter);

            l_parameter = new WTWParameterDefinition(27,
                    P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(7,
                    P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(8,
                    P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(1, 0, 1, 1, 1);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(9,
                    P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(0, -100, 100, 1, 0);
                }
                Parameters.Add(l_parameter);
                if (argExtension != ApplianceCommon.ExtensionType.Basic)
                {
                    l_parameter = new WTWParameterDefinition(10,
                        P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 2, 1, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(11,
                        P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(210, 150, 300, 5, 210);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(12,
                        P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 4, 1, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(13,
                        P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 100, 5, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(14,
                        P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(100, 0, 100, 5, 100);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(15,
                        P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 4, 1, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(16,
                        P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(5, 0, 7, 1, 5);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(17,
                        P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(5, 0, 7, 1, 5);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(18,
                        P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(1, 0, 4, 1, 1);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(19,
                        P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 100, 5, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(20,
                        P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(100, 0, 100, 5, 100);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(21,
                        P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 4, 1, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(22,
                        P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(5, 0, 7, 1, 5);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(23,
                        P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(5, 0, 7, 1, 5);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(24,
                        P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 1, 1, 0);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(25,
                        P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(50, 0, 100, 5, 50);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(26,
                        P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(250, 150, 400, 5, 250);
                    }
                    Parameters.Add(l_parameter);
                }
                l_parameter = new WTWParameterDefinition(50,
                    P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(51,
                    P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(0, -2, 2, 1, 0);
                }
                Parameters.Add(l_parameter);

                l_parameter = new WTWParameterDefinition(29,
                    P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
                if (argFactoryDefaults)
                {
                    l_parameter.SetApplianceData(10, 0, 100, 5, 10);
                }
                Parameters.Add(l_parameter);
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {

                    l_parameter = new WTWParameterDefinition(52,
                        P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(400, 400, 2000, 25, 400);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(53,
                        P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(54,
                        P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(400, 400, 2000, 25, 400);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(55,
                        P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(56,
                        P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(400, 400, 2000, 25, 400);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(57,
                        P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(58,
                        P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(400, 400, 2000, 25, 400);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(59,
                        P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                    }
                    Parameters.Add(l_parameter);

                    l_parameter = new WTWParameterDefinition(60,
                        P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                    if (argFactoryDefaults)
                    {
                        l_parameter.SetApplianceData(0, 0, 1, 1, 0);
                    }
                    Parameters.Add(l_parameter);
                }
            l_parameter = new WTWParameterDefinition(63,
                       P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                l_parameter.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(l_parameter);
            l_parameter = new WTWParameterDefinition(64,
                P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                l_parameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(l_parameter);
        }
        #endregion
    }
}
