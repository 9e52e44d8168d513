using System;
using System.Linq;
using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC325
{
    /// <summary>
    /// Description of Mivolia300WH32SC325
    /// </summary>
    public class Mivolia300WH32SC325ParameterSet_01 : FlairBaseParameterSet_01
    {
        #region Constants

        public const byte CONTROLLER_CODE = 80;

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 10110;

        public const int PARAMETER_COUNT_BASIC = 33;
        public const int PARAMETER_COUNT_PLUS = 33;

        #endregion

        #region C'tor

        /// <summary>
        /// Constructur Parameter set
        /// </summary>
        /// <param name="argExtension">Basic or Plus extention</param>
        /// <param name="argFactoryDefaults">Fill in the factory appliance data</param>
        public Mivolia300WH32SC325ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults) : base()
        {
            // Standard Description
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = CONTROLLER_CODE;
            this.ParameterCount = PARAMETER_COUNT_BASIC;

            // ControllerType: Basic = 33, Plus = 34
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = 33;
            }
            else
            {
                ControllerType = 34;
            }

            // Standard description
            DefaultDescription = "Mivolia 300-W H32S C325";
            Description = DefaultDescription;


            WTWParameterDefinition pd;

            // PB033, Flow preset 0; Operation (preset) value; is not datarecording
            pd = new WTWParameterDefinition(33, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(pd);

            // PB001, Flow preset 1; Operation (preset) value; is not datarecording
            pd = new WTWParameterDefinition(1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(100, 50, 325, 5, 100);
            }
            Parameters.Add(pd);

            // PB002, Flow preset 2; Operation (preset) value; is not datarecording
            pd = new WTWParameterDefinition(2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(150, 50, 325, 5, 150);
            }
            Parameters.Add(pd);

            // PB003, Flow preset 3; Operation (preset) value; is not datarecording
            pd = new WTWParameterDefinition(3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(250, 50, 325, 5, 250);
            }
            Parameters.Add(pd);

            // PB008, Unbalance mode; NON Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(8, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(pd);

            // PB009, Value balance flow; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(9, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 200, 1, 0);
            }
            Parameters.Add(pd);

            // PB074, Flow offset inlet; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(74, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(pd);

            // PB075, Flow offset exhaust; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(75, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, -150, 150, 1, 0);
            }
            Parameters.Add(pd);

            // PB064, Switch default position; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(64, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(pd);

            // PB027, Bypass mode; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(27, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(pd);

            // PB005, Bypass temp from outside; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(5, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(100, 70, 150, 1, 100);
            }
            Parameters.Add(pd);

            // PB048, Bypass temp hysteresis; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(48, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(pd);

            // PB076, Bypass Preset; Operation (configuration) parameter; is not datarecording
            pd =
                new WTWParameterDefinition(76, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB077, Bypass Boost Flow preset; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(77, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0,
                false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(3, 0, 3, 1, 3);
            }
            Parameters.Add(pd);

            // PB078, Frost start temperature; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(78, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, -15, 15, 1, 0);
            }
            Parameters.Add(pd);

            // PB098, Frost minimum inlet temperature; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(98, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius,
                0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(100, 70, 220, 5, 100);
            }
            Parameters.Add(pd);

            // PB079, Filter days before warning; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(79, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(365, 1, 365, 1, 365);
            }
            Parameters.Add(pd);

            // PB010, External preheater mode; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(10, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB030, External postheater mode; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(30, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB011, Post heater temp; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(11, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(210, 150, 300, 5, 210);
            }
            Parameters.Add(pd);

            // PB060, CO2 sensors activated; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(60, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB052, Lower limit CO2 sensor 1; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(52, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(pd);

            // PB053, Upper limit CO2 sensor 1; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(53, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(pd);

            // PB054, Lower limit CO2 sensor 2; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(54, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(pd);

            // PB055, Upper limit CO2 sensor 2; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(55, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(pd);

            // PB056, Lower limit CO2 sensor 3; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(56, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(pd);

            // PB057, Upper limit CO2 sensor 3; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(57, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(pd);

            // PB058, Lower limit CO2 sensor 4; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(58, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(pd);

            // PB059, Upper limit CO2 sensor 4; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(59, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(pd);

            // PB050, Rhtsensor present; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(50, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB051, Rhtsensor sensitivity; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(51, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(pd);

            // PB007, CV WTW; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(7, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(pd);

            // PB097, Signal output mode; Operation (configuration) parameter; is not datarecording
            pd = new WTWParameterDefinition(97, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // factory default, min, max, step, user default
                pd.SetApplianceData(0, 0, 3, 1, 0);
            }
            Parameters.Add(pd);
        }

        #endregion
    }
}
