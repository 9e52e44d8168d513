namespace VelraLia.DalveTro.Model.Devices.Sky150
{
    using static VelraLia.DalveTro.Common.ApplianceCommon;
    using VelraLia.DalveTro.Model.ParameterSet;
    using System;

    /// <summary>
    /// ParameterSet_03 for the Sky150 appliance series.
    /// </summary>
    public class Sky150ParameterSet_03 : WTWParameterFileHeader
    {
        /// <summary>
        /// Number of parameters for the basic version.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 13;
        /// <summary>
        /// Number of parameters for version with extensions.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 39;

        ///<summary>
        /// Controller code for Sky150.
        ///</summary>
        public const byte CONTROLLER_CODE = 0x14; // 20
        ///<summary>
        /// Controller type code for Sky150 basic.
        ///</summary>
        public const byte CONTROLLER_TYPE_BASIC = 0x21; // 33
        ///<summary>
        /// Controller type code for Sky150 plus (with extensions).
        ///</summary>
        public const byte CONTROLLER_TYPE_PLUS = 0x22; // 34
        ///<summary>
        /// First version number of the parameter set that is valid for Sky150.
        ///</summary>
        public const uint VALID_FIRST_VERSION = 10606;
        ///<summary>
        /// Last version number of the parameter set that is valid for Sky150.
        ///</summary>
        public const uint VALID_LAST_VERSION = 10607;
        ///<summary>
        /// Parameter 33 identifier for flow in mode 0.
        ///</summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        ///<summary>
        /// Parameter 1 identifier for flow in mode 1.
        ///</summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        ///<summary>
        /// Parameter 2 identifier for flow in mode 2.
        ///</summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        ///<summary>
        /// Parameter 3 identifier for flow in mode 3.
        ///</summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        ///<summary>
        /// Parameter 4 identifier for the temperature needed to decide the bypass free flow temperature. 
        ///</summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        ///<summary>
        /// Parameter 48 identifier for the temperature hysteresis for the free flow temperature.
        ///</summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        ///<summary>
        /// Parameter 27 identifier defining the bypass mode.
        ///</summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        ///<summary>
        /// Parameter 7 identifier defining the CO2 settings.
        ///</summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        ///<summary>
        /// Parameter 8 identifier defining if the appliance is used in balance mode.
        ///</summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        ///<summary>
        /// Parameter 9 identifier defining the unbalance flow.
        ///</summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        ///<summary>
        /// Parameter 10 identifier defining the extra heater type.
        ///</summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        ///<summary>
        /// Parameter 11 identifier defining the postheater temperature.
        ///</summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        ///<summary>
        /// Parameter 12 identifier to define the input 1 mode.
        ///</summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        ///<summary>
        /// Parameter 13 identifier  defining the minimum voltage for input 1.
        ///</summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        ///<summary>
        /// Parameter 14 identifier  defining the maximum voltage for input 1.
        ///</summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        ///<summary>
        /// Parameter 15 identifier coupled for CN1.
        ///</summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        ///<summary>
        /// Parameter 16 identifier for the CN1 inlet.
        ///</summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        ///<summary>
        /// Parameter 17 identifier for the CN1 exhaust.
        ///</summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        ///<summary>
        /// Parameter 18 identifier to define the input 2 mode.
        ///</summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        ///<summary>
        /// Parameter 19 identifier defining the minimum voltage for input 2.
        ///</summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        ///<summary>
        /// Parameter 20 identifier defining the maximum voltage for input 2.
        ///</summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        ///<summary>
        /// Parameter 21 identifier coupled for CN2.
        ///</summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        ///<summary>
        /// Parameter 22 identifier for the CN2 inlet.
        ///</summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        ///<summary>
        /// Parameter 23 identifier for the CN2 exhaust.
        ///</summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        ///<summary>
        /// Parameter 24 identifier for the EWT mode.
        ///</summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        ///<summary>
        /// Parameter 25 identifier for the EWT minimum temperature [°C].
        ///</summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        ///<summary>
        /// Parameter 26 identifier for the EWT maximum temperature [°C].
        ///</summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        ///<summary>
        /// Parameter 50 identifier defining if the RHT sensor is used.
        ///</summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        ///<summary>
        /// Parameter 51 identifier defining the sensitivity of the RHT sensor.
        ///</summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        ///<summary>
        /// Parameter 52 identifier defining the wanted CO2 value of sensor 1, lower limit.
        ///</summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        ///<summary>
        /// Parameter 53 identifier defining the wanted CO2 value of sensor 1, upper limit.
        ///</summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        ///<summary>
        /// Parameter 54 identifier defining the wanted CO2 value of sensor 2, lower limit.
        ///</summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        ///<summary>
        /// Parameter 55 identifier defining the wanted CO2 value of sensor 2, upper limit.
        ///</summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        ///<summary>
        /// Parameter 56 identifier defining the wanted CO2 value of sensor 3, lower limit.
        ///</summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        ///<summary>
        /// Parameter 57 identifier defining the wanted CO2 value of sensor 3, upper limit.
        ///</summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        ///<summary>
        /// Parameter 58 identifier defining the wanted CO2 value of sensor 4, lower limit.
        ///</summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        ///<summary>
        /// Parameter 59 identifier defining the wanted CO2 value of sensor 4, upper limit.
        ///</summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        ///<summary>
        /// Parameter 60 identifier defining which CO2 sensors are present in the system.
        ///</summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        ///<summary>
        /// Parameter 63 identifier defining the wanted Flow Correction.
        ///</summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>
        /// Constructor of a Sky150 ParameterSet_03.
        /// </summary>
        /// <param name="argExtension">Description for the appliance.</param>
        /// <param name="argFactoryDefaults">If false, the default values will be set to 0 or 1.</param>
        public Sky150ParameterSet_03(ExtensionType argExtension, bool argFactoryDefaults)
        {
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-/FWL-F-150 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-/FWL-F-150 Excellent";
            }
            Description = DefaultDescription;

            WTWParameterDefinition parameter = new WTWParameterDefinition(
                 33, // Parameter id
                 P33_FLOW_MODE_0, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.M3PerHour,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(30, 0, 50, 30, 30);
            }

            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 1, // Parameter id
                 P01_FLOW_MODE_1, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.M3PerHour,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(75, 30, 150, 5, 75);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 2, // Parameter id
                 P02_FLOW_MODE_2, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.M3PerHour,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(100, 30, 150, 5, 100);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 3, // Parameter id
                 P03_FLOW_MODE_3, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.M3PerHour,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(125, 30, 150, 5, 125);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 4, // Parameter id
                 P04_BYPASS_TEMP, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.DegrCelcius,
                 0.1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 48, // Parameter id
                 P48_BYPASS_TEMP_HYST, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                WTWParameterDefinition.UnitType.DegrCelcius,
                 0.1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 27, // Parameter id
                 P27_BYPASS_MODE, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.NoUnit,
                 1, // Increment 
                 false); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                7, // Parameter id
                P07_CV_WTW, // Description key
                false, // Not a factory parameter (with slider in service tool)
                WTWParameterDefinition.UnitType.NoUnit,
                1, // Increment 
                false); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 8, // Parameter id
                P08_UNBALANCE_MODE, // Description key
                false, // Not a factory parameter (with slider in service tool)
                WTWParameterDefinition.UnitType.NoUnit,
                 1, // Increment 
                 false); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 9, // Parameter id
                 P09_UNBALANCE_FLOW, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.M3PerHour,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(0, -50, 50, 1, 0);
            }
            Parameters.Add(parameter);

            if (argExtension != ExtensionType.Basic)
            {
                parameter = new WTWParameterDefinition(
                    10, // Parameter id
                    P10_EXTRA_HEATER_TYPE, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    11, // Parameter id
                    P11_POSTHEATER_TEMP, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    12, // Parameter id
                    P12_INPUT1_MODE, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    13, // Parameter id
                    P13_INPUT1_VMIN, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    14, // Parameter id
                    P14_INPUT1_VMAX, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    15, // Parameter id
                    P15_CN1_COUPLING, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    16, // Parameter id
                    P16_CN1_INLET, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    17, // Parameter id
                    P17_CN1_EXHAUST, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    18, // Parameter id
                    P18_INPUT2_MODE, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    19, // Parameter id
                    P19_INPUT2_VMIN, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    20, // Parameter id
                    P20_INPUT2_VMAX, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.Voltage,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    21, // Parameter id
                    P21_CN2_COUPLING, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    22, // Parameter id
                    P22_CN2_INLET, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    23, // Parameter id
                    P23_CN2_EXHAUST, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    24, // Parameter id
                    P24_EWT_MODE, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.NoUnit,
                    1, // Increment 
                    false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    25, // Parameter id
                    P25_EWT_TEMP_MIN, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                    26, // Parameter id
                    P26_EWT_TEMP_MAX, // Description key
                    false, // Not a factory parameter (with slider in service tool)
                    WTWParameterDefinition.UnitType.DegrCelcius,
                    0.1, // Increment 
                    true); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(parameter);
            }

            parameter = new WTWParameterDefinition(
                 50, // Parameter id
                 P50_RHTSENSOR_PRESENT, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.NoUnit,
                 1, // Increment 
                 false); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(
                 51, // Parameter id
                 P51_RHTSENSOR_SENSITIVITY, // Description key
                 false, // Not a factory parameter (with slider in service tool)
                 WTWParameterDefinition.UnitType.NoUnit,
                 1, // Increment 
                 true); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(parameter);

            if (argExtension != ExtensionType.Basic)
            {
                parameter = new WTWParameterDefinition(
                     52, // Parameter id
                     P52_CO2_SENSOR_1_LOWER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     53, // Parameter id
                     P53_CO2_SENSOR_1_UPPER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     54, // Parameter id
                     P54_CO2_SENSOR_2_LOWER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     55, // Parameter id
                     P55_CO2_SENSOR_2_UPPER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     56, // Parameter id
                     P56_CO2_SENSOR_3_LOWER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     57, // Parameter id
                     P57_CO2_SENSOR_3_UPPER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     58, // Parameter id
                     P58_CO2_SENSOR_4_LOWER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     59, // Parameter id
                     P59_CO2_SENSOR_4_UPPER_LIMIT, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.PPM,
                     1, // Increment 
                     false); // Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parameter);

                parameter = new WTWParameterDefinition(
                     60, // Parameter id
                     P60_CO2_SENSORS_ACTIVATED, // Description key
                     false, // Not a factory parameter (with slider in service tool)
                     WTWParameterDefinition.UnitType.NoUnit,
                     1,// Increment 
                     false);// Is progressing
                if (argFactoryDefaults)
                {
                    parameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parameter);
            }

            parameter = new WTWParameterDefinition(
                63, // Parameter id
                P63_FLOW_CORRECTION,
                false, // Not a factory parameter (with slider in service tool)
                WTWParameterDefinition.UnitType.Percentage,
                1, // Increment 
                false); // Is progressing
            if (argFactoryDefaults)
            {
                parameter.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(parameter);
        }
    }
}
