using VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC400
{
    public class Mivolia300WH32SC400ParameterSet_02 : FlairBaseParameterSet_02
    {
        public const byte CONTROLLER_CODE = 85;

        public const uint VALID_FIRST_VERSION = 10111;
        public const uint VALID_LAST_VERSION = 99999;

        public const int PARAMETER_COUNT_BASIC = 36;
        public const int PARAMETER_COUNT_PLUS = 36;

        #region Constructors and Destructor

        public Mivolia300WH32SC400ParameterSet_02(ExtensionType argExtension, bool argFactoryDefaults)
        {
            DateTimeStamp = DateTime.Now;

            ControllerCode = CONTROLLER_CODE;
            ParameterCount = PARAMETER_COUNT_BASIC; // Current parameter count set to the Basic value. 
                                                    // Needed for automatic value masking

            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = 33;
            }
            else
            {
                ControllerType = 34;
            }

            DefaultDescription = "Mivolia 300-W H32S C400";
            Description = DefaultDescription;

            WTWParameterDefinition lParameterDefinition;

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB033_FLOW_PRESET_0, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB001_FLOW_PRESET_1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(100, 50, 400, 5, 100);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB002_FLOW_PRESET_2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(200, 50, 400, 5, 200);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB003_FLOW_PRESET_3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(300, 50, 400, 5, 300);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB008_UNBALANCE_MODE, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB009_UNBALANCE_FLOW, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 200, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB074_FLOW_OFFSET_INLET, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB075_FLOW_OFFSET_EXHAUST, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB064_SWITCH_DEFAULT_POSITION, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB027_BYPASS_MODE, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB005_BYPASS_TEMP_FROM_OUTSIDE, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(100, 70, 150, 1, 100);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB048_BYPASS_TEMP_HYST, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB076_BYPASS_BOOST_MODE, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB077_BYPASS_BOOST_FLOW_PRESET, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(3, 0, 3, 1, 3);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB078_FROST_START_TEMPERATURE, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, -15, 15, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB098_FROST_MIN_INLET_TEMPERATURE, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(100, 70, 220, 5, 100);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB079_FILTER_DAYS_BEFORE_WARNING, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(365, 1, 365, 1, 365);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB010_EXTERNAL_PREHEATER_MODE, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB030_EXTERNAL_POSTHEATER_MODE, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB011_POSTHEATER_TEMP, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(210, 150, 300, 5, 210);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB060_CO2_SENSORS_ACTIVATED, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB052_CO2_SENSOR_1_LOWER_LIMIT, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB053_CO2_SENSOR_1_UPPER_LIMIT, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB054_CO2_SENSOR_2_LOWER_LIMIT, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB055_CO2_SENSOR_2_UPPER_LIMIT, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB056_CO2_SENSOR_3_LOWER_LIMIT, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB057_CO2_SENSOR_3_UPPER_LIMIT, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB058_CO2_SENSOR_4_LOWER_LIMIT, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB059_CO2_SENSOR_4_UPPER_LIMIT, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB050_RHTSENSOR_PRESENT, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB051_RHTSENSOR_SENSITIVITY, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB007_CV_WTW, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB097_SIGNAL_OUTPUT_MODE, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 3, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB165_EXTERNALFAN_ENABLE, PB165_EXTERNALFAN_ENABLE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB166_EXTERNALFAN_VMIN, PB166_EXTERNALFAN_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(10, 0, 100, 1, 10);
            }
            Parameters.Add(lParameterDefinition);

            lParameterDefinition = new WTWParameterDefinition(WTWParameterId.PB167_EXTERNALFAN_VMAX, PB167_EXTERNALFAN_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameterDefinition.SetApplianceData(10, 0, 100, 1, 10);
            }
            Parameters.Add(lParameterDefinition);
        }

        #endregion
    }
}
