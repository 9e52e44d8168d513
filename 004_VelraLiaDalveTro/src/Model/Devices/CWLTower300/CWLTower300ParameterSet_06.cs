/*
 * Builds the parameter list for one controller model by filling inherited header fields and then
 * appending a fixed sequence of parameter definitions to the inherited Parameters collection. The
 * extension argument only picks the controller type byte, because the parameter count and
 * description come out the same on both branches. When factory defaults are requested, each
 * definition gets a five-value data call before it is added; otherwise the definitions are added
 * without it. The string constants serve as the description keys of those definitions, and the
 * number in each constant's name matches the parameter number passed with it.
 */
using VelraLia.DalveTro.Common;
using System;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300
{
    /// <summary>
    /// The base header owns ControllerCode, ControllerType, ParameterCount, the descriptions, the
    /// time stamp and the Parameters collection, and this class only assigns or appends to them.
    /// </summary>
    public class CWLTower300ParameterSet_06 : ParameterSet.WTWParameterFileHeader
    {
        /// <summary>
        /// Both counts are 45, which is also the number of definitions the constructor adds for
        /// either extension. Adding or removing a definition below means updating the constant that
        /// the chosen branch stores in ParameterCount.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 45;
        public const int PARAMETER_COUNT_PLUS = 45;
        /// <summary>
        /// Stored in ControllerCode for every extension, so only the type byte that follows tells
        /// Basic (33) apart from any other extension (34).
        /// </summary>
        public const byte CONTROLLER_CODE = 23;
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;
        /// <summary>
        /// The bounds, 10806 and 99999, are public constants and the constructor does not read
        /// them. Whatever compares a version against them decides whether the ends count as inside.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10806;
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Each key is passed as the description argument of one definition below. The P-number in
        /// the constant name equals the parameter number given with it: P33_FLOW_MODE_0 goes with
        /// 33 and P01_FLOW_MODE_1 with 01. Renumbering one side means checking the other.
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
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>
        /// These are declared in the order 63, 64, 69, 65 to 68, which is also the order in which
        /// the constructor adds their definitions.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        /// <summary>
        /// The extension chooses the controller type byte, and argFactoryDefaults decides whether
        /// SetApplianceData runs on each definition. With argFactoryDefaults false the list still
        /// receives all 45 entries, only without that data.
        /// </summary>
        public CWLTower300ParameterSet_06(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Taken from the local clock at construction, so it records when this object was
            // built.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only ExtensionType.Basic takes this branch; every other extension value falls into
            // the else branch and gets type 34.
            if(argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-T-300 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-T-300 Excellent";
            }
            // Must come after the branch, since DefaultDescription is assigned only inside it;
            // Description starts out equal to that default.
            Description = DefaultDescription;
            // The first definition added is number 33, so position in Parameters follows insertion
            // order and not parameter number. Index 0 holds parameter 33 and index 1 holds
            // parameter 01.
            ParameterSet.WTWParameterDefinition lParam = new ParameterSet.WTWParameterDefinition(33, P33_FLOW_MODE_0, false, ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);
 
            // The same step repeats for every definition. Data is set on the object before
            // Parameters.Add, and lParam is then pointed at a fresh instance, so later calls never
            // alter an entry that is already in the list.
            if(argFactoryDefaults == true)
            {
                // In every SetApplianceData call in this constructor, the first and fifth
                // arguments are equal and lie between the second and third. Here 50 sits at the
                // top of 0 to 50, and the fourth argument is also 50.
                lParam.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(lParam);

            // The three flow definitions after mode 0 share the bounds 50 to 300 and a fourth
            // argument of 5. Their first values rise 100, 150, 225 from mode 1 to mode 3.
            lParam = new ParameterSet.WTWParameterDefinition(01, P01_FLOW_MODE_1, false, ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(02, P02_FLOW_MODE_2, false, ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(03, P03_FLOW_MODE_3, false, ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(lParam);

            // Temperature and voltage entries pass 0.1 where flow and count entries pass 1. Their
            // data is still given as whole numbers, such as 240 within 150 to 350 here.
            lParam = new ParameterSet.WTWParameterDefinition(04, P04_BYPASS_TEMP, false, ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(lParam);

            // The hysteresis entry pairs with the bypass temperature above, using the same unit
            // and 0.1 factor, a range of 0 to 50 and a first value of 20.
            lParam = new ParameterSet.WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(lParam);

            // The final constructor flag is true only for the flow, temperature, voltage,
            // unbalance-flow and RHT sensitivity entries. NoUnit entries such as this one
            // otherwise take false and small ranges like 0 to 2.
            lParam = new ParameterSet.WTWParameterDefinition(27, P27_BYPASS_MODE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(7, P07_CV_WTW, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(lParam);

            // This is the only flow entry whose range crosses zero, running from -100 to 100
            // around a first value of 0. The other flow entries start at 0 or 50.
            lParam = new ParameterSet.WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(210, 150, 300, 5, 210);
            }
            Parameters.Add(lParam);

            // Input 1 mode, its two voltage bounds, and the CN1 coupling, inlet and exhaust
            // entries (12 to 17) form a block. The same block repeats for input 2 and CN2 (18 to
            // 23).
            lParam = new ParameterSet.WTWParameterDefinition(12, P12_INPUT1_MODE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(lParam);

            // Input 1's VMIN and VMAX share the range 0 to 100 with fourth argument 5. VMIN starts
            // at the bottom (0) and VMAX at the top (100), so by default the pair spans the whole
            // range.
            lParam = new ParameterSet.WTWParameterDefinition(13, P13_INPUT1_VMIN, false, ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 100, 5, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(14, P14_INPUT1_VMAX, false, ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(100, 0, 100, 5, 100);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(15, P15_CN1_COUPLING, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(16, P16_CN1_INLET, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(17, P17_CN1_EXHAUST, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(lParam);

            // This entry differs from its input 1 counterpart only in starting at 1 instead of 0.
            // All other input 2 and CN2 data repeats the input 1 and CN1 data value for value.
            lParam = new ParameterSet.WTWParameterDefinition(18, P18_INPUT2_MODE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1, 0, 4, 1, 1);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(19, P19_INPUT2_VMIN, false, ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 100, 5, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(20, P20_INPUT2_VMAX, false, ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(100, 0, 100, 5, 100);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(21, P21_CN2_COUPLING, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 4, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(22, P22_CN2_INLET, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(23, P23_CN2_EXHAUST, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(5, 0, 7, 1, 5);
            }
            Parameters.Add(lParam);

            // The EWT mode is an on/off style entry with range 0 to 1, followed by its two
            // temperature limits.
            lParam = new ParameterSet.WTWParameterDefinition(24, P24_EWT_MODE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParam);

            // The EWT minimum can reach at most 100 and the EWT maximum at least 150. Any pair of
            // values inside these ranges therefore keeps the minimum below the maximum; the
            // defaults 50 and 250 are one example.
            lParam = new ParameterSet.WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(50, 0, 100, 5, 50);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(250, 150, 400, 5, 250);
            }
            Parameters.Add(lParam);
            
            // The RHT sensor presence entry has range 0 to 1. The sensitivity entry after it is
            // centred on 0 within -2 to 2.
            lParam = new ParameterSet.WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, true);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(lParam);

            // The four CO2 sensors each get a lower and an upper limit with identical data: range
            // 400 to 2000, fourth argument 25, and first values 400 and 1200. Because both limits
            // share one range, the ranges alone do not keep the lower limit below the upper; only
            // the defaults are ordered.
            lParam = new ParameterSet.WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(400, 400, 2000, 25, 400);
            }
            Parameters.Add(lParam);

            lParam = new ParameterSet.WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            Parameters.Add(lParam);

            // This entry closes the sensor group. With it, numbers 50 to 60 add eleven definitions
            // after the twenty-seven of the first group.
            lParam = new ParameterSet.WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(lParam);



            // This is the only Percentage entry. Its first value of 100 sits in the middle of 90
            // to 110, moving by a fourth argument of 1.
            lParam = new ParameterSet.WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, ParameterSet.WTWParameterDefinition.UnitType.Percentage, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(lParam);

            // Together with the unbalance mode entry, this is one of two NoUnit entries whose
            // range is 0 to 1 with a first value of 1 instead of 0.
            lParam = new ParameterSet.WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(lParam);

            // Added after 64 and before 65, matching the constant declaration order. It is one of
            // two entries whose range starts at 1, the other being the slave address.
            lParam = new ParameterSet.WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(90, 1, 365, 1, 90);
            }
            Parameters.Add(lParam);

            // This is the only entry in the list whose fourth argument is 2 rather than a value
            // shared by its neighbours. Its range is 0 to 3 with a first value of 1.
            lParam = new ParameterSet.WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1, 0, 3, 2, 1);
            }
            Parameters.Add(lParam);

            // The range 1 to 247 is the unicast slave address range of the Modbus standard. The
            // first value is 11.
            lParam = new ParameterSet.WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(11, 1, 247, 1, 11);
            }
            Parameters.Add(lParam);

            // The speed and parity entries store small integer selections, 0 to 7 and 0 to 3,
            // starting at 3 and 1.
            lParam = new ParameterSet.WTWParameterDefinition(67, P67_MODBUS_SPEED, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(3, 0, 7, 1, 3);
            }
            Parameters.Add(lParam);

            // This is the last Add. After it, Parameters holds 45 entries (27 + 11 + 7), which
            // equals the ParameterCount stored on either branch.
            lParam = new ParameterSet.WTWParameterDefinition(68, P68_MODBUS_PARITY, false, ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults == true)
            {
                lParam.SetApplianceData(1, 0, 3, 1, 1);
            }
            Parameters.Add(lParam);
        }
    }
}
