/*
 * Builds the in-memory parameter set for one controller family. The constructor first fills the
 * inherited header fields (time stamp, controller code, controller type, parameter count and
 * description), then appends one WTWParameterDefinition per parameter to the inherited Parameters
 * list. The extension argument picks the variant: Basic gets 13 entries, and every other value
 * gets 39, with the extra 26 coming from two blocks that run only for non-Basic. The
 * factory-defaults flag decides, entry by entry, whether SetApplianceData is called with five
 * numbers before the entry is added. Most of the string constants are passed as the name of a
 * definition.
 */
namespace VelraLia.DalveTro.Model.Devices.CWLF350
{
    using VelraLia.DalveTro.Common;
    using static VelraLia.DalveTro.Common.ApplianceCommon;
    using VelraLia.DalveTro.Model.ParameterSet;
    using System;

    /// <summary>
    /// This class holds the actual parameter set values for the CWL-F-350.
    /// </summary>
    public class CWLF350ParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>Actual count of parameters present (not including header).</summary>
        public const int PARAMETER_COUNT_BASIC = 13;
        /// <summary>
        /// Equals the number of entries the constructor adds for a non-Basic extension. That is the
        /// 13 Basic entries, plus 17 from the first extra block (2 heater, 6 input 1, 6 input 2, 3
        /// EWT), plus 9 from the second (8 CO2 limits and the activation flag): 13 + 17 + 9 = 39.
        /// ParameterCount is taken from these constants, not from Parameters.Count, so both must be
        /// updated whenever a block is added to or removed from the constructor.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 39;

        /// <summary>Code of controller type this class represents.</summary>
        public const byte CONTROLLER_CODE = 0x2E;

        /// <summary>Controller type(s) this class represents.</summary>
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        /// <summary>
        /// The constructor writes this into ControllerType for every extension value other than
        /// Basic, while CONTROLLER_CODE is written for both variants.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        /// <summary>Range of valid software versions this class represents.</summary>
        public const uint VALID_FIRST_VERSION = 10806;
        public const uint VALID_LAST_VERSION = 99999;


        #region Parameter property names
        /// <summary>Name of flow level for mode 0 parameter; standby stop.</summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

        /// <summary>Name of flow level for mode 1 parameter;
        /// low level automatic/manual fan speed.</summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

        /// <summary>Name of flow level for mode 2 parameter;
        /// medium level automatic/manual fan speed.</summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

        /// <summary>Name of flow level for mode 3 parameter;
        /// high level automatic/manual fan speed.</summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

        /// <summary>Name of outside temp(C) for bypass operation parameter.</summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

        /// <summary>Name of temperature hysteresis for stable bypass
        /// operation parameter.</summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

        /// <summary>Name of bypass mode operation parameter.</summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        /// <summary>Name of CV-WTW 1 speed or 2 speeds parameter.</summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>Name of unbalance control mode parameter.</summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

        /// <summary>Name of unbalance flow parameter.</summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>Name of type of extra heater parameter.</summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

        /// <summary>Name of post heater temperature parameter.</summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>Name of input 1 mode parameter.</summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

        /// <summary>Name of input 1 minimal voltage parameter.</summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

        /// <summary>Name of input 1 maximal voltage parameter.</summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        /// <summary>Name of coupling 1 parameter.</summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

        /// <summary>Name of inlet value of coupling 1 parameter.</summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

        /// <summary>Name of exhaust value of coupling 1 parameter.</summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        /// <summary>Name of input 2 mode parameter.</summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

        /// <summary>Name of input 2 minimal voltage parameter.</summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

        /// <summary>Name of input 2 maximal voltage parameter.</summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>Name of coupling 2 parameter.</summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

        /// <summary>Name of inlet value of coupling 2 parameter.</summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

        /// <summary>Name of exhaust value of coupling 2 parameter.</summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        /// <summary>Name of EWT mode parameter.</summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

        /// <summary>Name of EWT minimal temperature protection parameter.</summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

        /// <summary>Name of EWT maximal temperature protection parameter.</summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>Name of RHT sensor present parameter.</summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

        /// <summary>Name of RHT sensor setting parameter.</summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>Name of backlight level parameter.</summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        /// <summary>Name of CO2 sensor1 parameter.</summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

        /// <summary>Name of CO2 sensor1 parameter.</summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

        /// <summary>Name of CO2 sensor2 parameter.</summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

        /// <summary>Name of CO2 sensor2 parameter.</summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

        /// <summary>Name of CO2 sensor3 parameter.</summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

        /// <summary>Name of CO2 sensor3 parameter.</summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

        /// <summary>Name of CO2 sensor4 parameter.</summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

        /// <summary>Name of CO2 sensor4 parameter.</summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>Name of CO2 sensors activated setting parameter.</summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>Name of flow correction parameter.</summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        /// <summary>Name of switch default position parameter.</summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>Name of max days to filter message given parameter.</summary>
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";

        /// <summary>Name of modbus or button operations parameter.</summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";

        /// <summary>Name of slave address parameter.</summary>
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";

        /// <summary>Name of baud rate parameter.</summary>
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";

        /// <summary>Name of parity parameter.</summary>
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";
        #endregion


        /// <summary>
        /// Constructor that fills the full list of parameters with their respective values.
        /// </summary>
        /// <param name="argExtension">Parameter set depends on selected extension.</param>
        /// <param name="argFactoryDefaults"><c>Initialize</c> sets factory default values
        /// when true, otherwise sets initial values to 0.</param>
        public CWLF350ParameterSet_01(
            ApplianceCommon.ExtensionType argExtension,
            bool argFactoryDefaults)
        {
            // DateTime.Now returns local time, so the stamp depends on the machine's time zone. It
            // is taken once per construction, before any parameter is built.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only an exact Basic value takes this branch; every other ExtensionType value falls
            // into the else branch and gets the 39-entry layout.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                // The 13 are 7 air flow, CV-WTW and unbalance entries, 3 RHT and backlight
                // entries, and 3 flow correction, switch and filter entries. These are the only
                // blocks the constructor adds when the extension is Basic.
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-F-350";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-F-350 具有附加功能";
            }
            // Both branches set DefaultDescription before this line, so Description always
            // receives the variant's text here.
            Description = DefaultDescription;

            // Air flow settings parameters.
            WTWParameterDefinition parm = new WTWParameterDefinition(
                33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Every entry follows the same pattern: construct the definition, call
            // SetApplianceData only when factory defaults are requested, then add it. When the
            // flag is false the call is skipped but the entry is still added, so the list length
            // is the same for both flag values.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and fifth numbers
                // are equal and lie between the second and third (here 50 within 0..50). Keep
                // those relations when editing a value, because nothing in this constructor checks
                // them.
                parm.SetApplianceData(50, 0, 50, 50, 50);
            }
            // Entries are appended in source order, not by parameter number: 33 comes before 1,
            // and later 29 follows 51. Adding or removing a block shifts the list position of
            // every entry after it.
            Parameters.Add(parm);

            // The parm variable is reassigned for each entry, but each new call creates a separate
            // definition, so the earlier Add keeps the previous one.
            parm = new WTWParameterDefinition(
                1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Modes 1, 2 and 3 share the bounds 50..300 and the fourth number 5, and differ
                // only in value: 100, 150 and 225, rising with the mode number.
                parm.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                parm.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                parm.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(parm);

            // CV-WTW parameters.
            parm = new WTWParameterDefinition(
                7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            // No sixth argument is passed here, unlike the flow entries above. Among all entries,
            // only the M3PerHour, DegrCelcius and Voltage ones and parameter 51 pass true in that
            // position.
            if (argFactoryDefaults)
            {
                parm.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                // Unbalance mode gets 1, the top of its 0..1 range, while the CV-WTW entry just
                // above gets 0, the bottom of the same range.
                parm.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // This is the only M3PerHour entry with a negative bound: its range -100..100
                // straddles the value 0.
                parm.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(parm);

            // Post heating parameters can only be set in the plus appliance.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // This entry and the following 16, parameters 10 through 26, are added only for
                // non-Basic extensions. With Basic they are absent from the list entirely, not
                // added with empty values.
                parm = new WTWParameterDefinition(
                    10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    // Parameter 11 passes factor 0.1 instead of 1.0, as the voltage and EWT
                    // temperature entries do. Its numbers 210, 150..300 and 5 are given in the raw
                    // form passed to SetApplianceData.
                    parm.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(parm);

                // Input 1 parameters.
                parm = new WTWParameterDefinition(
                    12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    // Input 1 mode and coupling 1 both use 0..4 with value 0, and the same holds
                    // for coupling 2 further down.
                    parm.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    // The minimum and maximum voltage entries share the range 0..100 and fourth
                    // number 5, with values at opposite ends: 0 for the minimum, 100 for the
                    // maximum.
                    parm.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    // Inlet and exhaust for coupling 1, and later coupling 2, use 0..7 with value
                    // 5, whereas the coupling entries themselves use 0..4 with 0.
                    parm.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parm);

                // Input 2 parameters.
                parm = new WTWParameterDefinition(
                    18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    // Input 2 mode has the same 0..4 range as input 1 but gets 1 instead of 0, so
                    // with factory defaults the two inputs do not start with equal values.
                    parm.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(parm);

                // EWT parameters.
                parm = new WTWParameterDefinition(
                    24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    // Both EWT temperature entries use factor 0.1. The minimum's range 0..100 and
                    // the maximum's range 150..400 do not overlap, so the minimum's value 50
                    // always stays below the maximum's value 250 here.
                    parm.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(parm);
            }

            // RHT parameters.
            parm = new WTWParameterDefinition(
                50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            // From here entries are added for every extension again. RHT and backlight sit between
            // the two non-Basic blocks, so in the 39-entry list they come after parameter 26 and
            // before 52.
            if (argFactoryDefaults)
            {
                parm.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                // Sensitivity is the only NoUnit entry with a negative lower bound; its range
                // -2..2 is centred on the value 0.
                parm.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(parm);

            parm = new WTWParameterDefinition(
                29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1.0);
            if (argFactoryDefaults)
            {
                // Backlight is a Percentage entry spanning the full 0..100 with value 10 and
                // fourth number 5.
                parm.SetApplianceData(10, 0, 100, 5, 10);
            }
            Parameters.Add(parm);

            // This second non-Basic block holds the eight CO2 limits and the activation flag,
            // which make up the last 9 of the 39 entries counted in PARAMETER_COUNT_PLUS.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // CO2 sensor1 parameter.
                parm = new WTWParameterDefinition(
                    52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    // Each sensor has a lower and an upper entry with the same bounds 400..2000
                    // and fourth number 25. The values are 400 for lower and 1200 for upper, so
                    // lower stays below upper for all four sensors when factory defaults are
                    // applied.
                    parm.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults )
                {
                    parm.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parm);

                // CO2 sensor2 parameter.
                parm = new WTWParameterDefinition(
                    54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parm);

                // CO2 sensor3 parameter.
                parm = new WTWParameterDefinition(
                    56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parm);

                // CO2 sensor4 parameter.
                parm = new WTWParameterDefinition(
                    58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    parm.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(parm);

                parm = new WTWParameterDefinition(
                    60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    // The activation flag gets 0 within 0..1. The CO2 limits above are set
                    // regardless of it, since nothing in this constructor links them.
                    parm.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(parm);
            }

            // Main fan parameters.
            parm = new WTWParameterDefinition(
                63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0);
            if (argFactoryDefaults)
            {
                // Flow correction is a Percentage entry held to 90..110 around 100, with fourth
                // number 1, where the backlight uses 5.
                parm.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(parm);

            // Button default positions parameters.
            parm = new WTWParameterDefinition(
                64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                // Switch default position gets 1, the upper end of its 0..1 range, as the
                // unbalance mode entry does.
                parm.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(parm);

            // Filter replacement parameters.
            parm = new WTWParameterDefinition(
                69, P69_MAX_FILTER_DAYS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                // Filter days range over 1..365 with value 90. This is the last entry, so the list
                // ends at 13 entries for Basic and 39 for any other extension.
                parm.SetApplianceData(90, 1, 365, 1, 90);
            }
            // No check compares Parameters.Count with ParameterCount after construction; the two
            // agree only because the block counts above add up to the constants.
            Parameters.Add(parm);
        }
    }
}
