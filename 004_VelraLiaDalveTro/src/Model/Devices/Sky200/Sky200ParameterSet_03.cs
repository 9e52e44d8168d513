/*
 * Builds a complete parameter set for one controller variant in a single constructor call. It
 * first fills the inherited header fields (timestamp, controller code and type, parameter count,
 * description), then appends one WTWParameterDefinition per parameter to the inherited Parameters
 * collection. The ExtensionType argument picks the header type code and which definitions are
 * appended: Basic yields 19 entries and any other value yields 45, matching the two count
 * constants. The factory-defaults flag only decides whether each definition also gets five numbers
 * through SetApplianceData before it is added. The string constants are the description keys given
 * to the definitions.
 */
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;
namespace VelraLia.DalveTro.Model.Devices.Sky200
{
    /// <summary>
    /// Subclass of WTWParameterFileHeader that only adds constants and a constructor; the header
    /// fields and the Parameters collection it fills all come from the base class, and the base
    /// constructor runs before any of them is set here.
    /// </summary>
    public class Sky200ParameterSet_03 : WTWParameterFileHeader
    {
        #region Public constants

        /// <summary>
        /// Number of definitions the constructor appends for Basic: flow modes 0 to 3, bypass
        /// temperature, hysteresis, bypass mode and parameter 7 give 8, plus unbalance mode and
        /// flow (10), the two RHT sensor entries (12), flow correction (13), switch position and
        /// filter days (15) and the four Modbus entries (19).
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 19;
        /// <summary>
        /// Number of definitions appended for any non-Basic extension: the 19 Basic entries plus 26
        /// guarded ones, namely 2 heater entries, three groups of 3 for input 1, CN1 and input 2,
        /// two more groups of 3 for CN2 and EWT, and 9 CO2 entries; 19 + 26 = 45.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 45;
        /// <summary>
        /// Written to ControllerCode for every extension; only ControllerType tells Basic and
        /// non-Basic sets apart.
        /// </summary>
        public const byte CONTROLLER_CODE = 26;
        /// <summary>
        /// Type code stored in the header when the constructor receives ExtensionType.Basic.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        /// <summary>
        /// Type code stored for every other ExtensionType value, because the constructor's else
        /// branch takes all non-Basic values.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// The existing comment shows the encoding: major times 10000, minor times 100, patch, so
        /// 1.8.6 gives 10000 + 800 + 6 = 10806.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10806; // Version 1.8.6
        /// <summary>
        /// Upper end of the version range in the same encoding; 99999 is the largest five-digit
        /// value.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Description keys passed as the second argument to each definition. The number after P in
        /// each name equals the number passed first to that definition, so P33 goes with definition
        /// 33, which is flow mode 0 and is added first.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>
        /// Unbalance keys; both definitions using them are added for every extension.
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// Heater keys; their definitions are only added when the extension is not Basic.
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>
        /// Input 1 keys, used only in the non-Basic branch together with the CN1 and input 2 keys
        /// below.
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>
        /// CN2 and EWT keys, also used only when the extension is not Basic.
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        /// <summary>
        /// The two RHT keys are used for every extension, while the CO2 keys from P52 to P60 are
        /// used only for non-Basic sets.
        /// </summary>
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
        /// Flow correction, switch position and filter-day keys, all used for every extension; P69
        /// is declared here but its definition is appended before the Modbus ones.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";

        /// <summary>
        /// Modbus keys; their four definitions are the last ones appended, for every extension.
        /// </summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        #endregion Public constants

        /// <summary>
        /// argExtension decides the header type, the count and which guarded blocks run;
        /// argFactoryDefaults decides whether each definition gets SetApplianceData numbers. Each
        /// definition sits in its own braces, so every withBlock variable is local to one block.
        /// ParameterCount is assigned apart from the Add calls, so adding or removing a definition
        /// in either branch means changing the matching count constant by hand, or the two no
        /// longer agree.
        /// </summary>
        public Sky200ParameterSet_03(ExtensionType argExtension, bool argFactoryDefaults) : base()
        {
            // Local clock time at construction, so two sets built at different moments get
            // different stamps even with equal arguments.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only ExtensionType.Basic takes this branch; any other value, including values added
            // to the enum later, gets the Plus type and count of 45.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-F-200 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-F-200 Excellent";
            }
            // Both branches store the same default text, so Description starts out the same for
            // Basic and non-Basic sets.
            Description = DefaultDescription;
            {
                // Argument pattern shared by all definitions here: number, description key, false,
                // unit, factor, and a flag that is true for the flow, temperature, voltage,
                // unbalance flow and RHT sensitivity entries. In every SetApplianceData call in
                // this constructor the first and fifth numbers are equal and the first lies
                // between the second and third; here 50 lies in 0 to 50.
                var withBlock = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
                // With argFactoryDefaults false, SetApplianceData is never called, and the
                // definition is added holding only what its own constructor set.
                if (argFactoryDefaults)
                    withBlock.SetApplianceData(50, 0, 50, 50, 50);
                // Add appends, so list order follows these blocks rather than the parameter
                // numbers: 33 comes first, then 1 to 4, then 48, 27 and 7.
                Parameters.Add(withBlock); // 33 Afvoer in Speeltshastigheid 0  - ,Fans
            }
            {
                // Flow modes 1, 2 and 3 share 50 and 200 as second and third numbers and 5 as the
                // fourth, differing only in the first and fifth (100, 125, 150).
                var withBlock1 = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true);
                if (argFactoryDefaults)
                    withBlock1.SetApplianceData(100, 50, 200, 5, 100);
                Parameters.Add(withBlock1); // 01 Afvoer in Speeltshastigheid 1
            }
            {
                var withBlock2 = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true); // 02 Afvoer in Speeltshastigheid 2
                if (argFactoryDefaults)
                    withBlock2.SetApplianceData(125, 50, 200, 5, 125);
                Parameters.Add(withBlock2);
            }
            {
                var withBlock3 = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true); // 03 Afvoer in Speeltshastigheid 3
                if (argFactoryDefaults)
                    withBlock3.SetApplianceData(150, 50, 200, 5, 150);
                Parameters.Add(withBlock3);
            }
            {
                // Temperature entries pass a factor of 0.1 with whole numbers such as 240, 150 and
                // 350; the same factor is used for every DegrCelcius and Voltage definition in
                // this constructor.
                var withBlock4 = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true); // 04 Bypass temperatuur
                if (argFactoryDefaults)
                    withBlock4.SetApplianceData(240, 150, 350, 5, 240);
                Parameters.Add(withBlock4);
            }
            {
                // Number 48 is appended right after 4 rather than in numeric order, so anything
                // that walks Parameters by position sees it as the sixth entry.
                var withBlock5 = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true); // 48 Temp.hystheris in graden
                if (argFactoryDefaults)
                    withBlock5.SetApplianceData(20, 0, 50, 5, 20);
                Parameters.Add(withBlock5);
            }
            {
                // Mode-like entries use NoUnit, factor 1 and false as the last constructor
                // argument; here the numbers run from 0 to 2 with a fourth number of 1.
                var withBlock6 = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 27 Bypass mode
                if (argFactoryDefaults)
                    withBlock6.SetApplianceData(0, 0, 2, 1, 0);
                Parameters.Add(withBlock6);
            }
            {
                var withBlock7 = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 07 CV/WTW
                if (argFactoryDefaults)
                    withBlock7.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(withBlock7);
            }

            // colset 1
            {
                // First of the two unbalance entries, both appended for every extension.
                var withBlock8 = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 08 Disbalansmode
                if (argFactoryDefaults)
                    withBlock8.SetApplianceData(1, 0, 1, 1, 1);
                Parameters.Add(withBlock8);
            }
            {
                // One of only two definitions here whose second number is negative (-50, with 50
                // as the third); the other is RHT sensitivity with -2 and 2.
                var withBlock9 = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1d, true); // 09 Debalansdebiet
                if (argFactoryDefaults)
                    withBlock9.SetApplianceData(0, -50, 50, 1, 0);
                Parameters.Add(withBlock9);
            }
            // colset 2
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // First of the guarded blocks; everything from here up to the RHT entries runs
                    // only for non-Basic extensions.
                    var withBlock10 = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 10 Type naverwarmer
                    if (argFactoryDefaults)
                        withBlock10.SetApplianceData(0, 0, 2, 1, 0);
                    Parameters.Add(withBlock10);
                }
                {
                    // Temperature with factor 0.1, numbers from 150 to 300 and a first and fifth
                    // value of 210.
                    var withBlock11 = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true); // 11 Naverwarmingstemp in graden.
                    if (argFactoryDefaults)
                        withBlock11.SetApplianceData(210, 150, 300, 5, 210);
                    Parameters.Add(withBlock11);
                }
            }

            // colset 3
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // Input 1 group: a mode entry with numbers 0 to 4, then two Voltage entries
                    // with factor 0.1.
                    var withBlock12 = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 12 Funktie Ingang 1
                    if (argFactoryDefaults)
                        withBlock12.SetApplianceData(0, 0, 4, 1, 0);
                    Parameters.Add(withBlock12);
                }
                {
                    // Both input voltage entries use 0 and 100 as second and third numbers; the
                    // minimum starts at 0 and the maximum at 100.
                    var withBlock13 = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true); // 13 Minimum bereik in volt
                    if (argFactoryDefaults)
                        withBlock13.SetApplianceData(0, 0, 100, 5, 0);
                    Parameters.Add(withBlock13);
                }
                {
                    var withBlock14 = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true); // 14 Maximum bereik in volt
                    if (argFactoryDefaults)
                        withBlock14.SetApplianceData(100, 0, 100, 5, 100);
                    Parameters.Add(withBlock14);
                }
            }
            // colset 4
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // CN1 group: a coupling entry with 0 to 4, then inlet and exhaust entries with
                    // 0 to 7, both starting at 5.
                    var withBlock15 = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 15 Aansturing CN 1
                    if (argFactoryDefaults)
                        withBlock15.SetApplianceData(0, 0, 4, 1, 0);
                    Parameters.Add(withBlock15);
                }
                {
                    var withBlock16 = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 16 CN 1 toevoer
                    if (argFactoryDefaults)
                        withBlock16.SetApplianceData(5, 0, 7, 1, 5);
                    Parameters.Add(withBlock16);
                }
                {
                    var withBlock17 = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 17 CN 1 afvoer
                    if (argFactoryDefaults)
                        withBlock17.SetApplianceData(5, 0, 7, 1, 5);
                    Parameters.Add(withBlock17);
                }
            }

            // colset 5
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // Input 2 mirrors input 1 except that its mode starts at 1 instead of 0.
                    var withBlock18 = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 18 Funktie Ingang 2
                    if (argFactoryDefaults)
                        withBlock18.SetApplianceData(1, 0, 4, 1, 1);
                    Parameters.Add(withBlock18);
                }
                {
                    var withBlock19 = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true); // 19 Minimum bereik in volt
                    if (argFactoryDefaults)
                        withBlock19.SetApplianceData(0, 0, 100, 5, 0);
                    Parameters.Add(withBlock19);
                }
                {
                    var withBlock20 = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true); // 20 Maximum bereik in volt
                    if (argFactoryDefaults)
                        withBlock20.SetApplianceData(100, 0, 100, 5, 100);
                    Parameters.Add(withBlock20);
                }
            }
            // colset 6
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // CN2 group, same numbers as the CN1 group: coupling 0 to 4, inlet and exhaust
                    // 0 to 7 starting at 5.
                    var withBlock21 = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 21 Aansturing CN 2
                    if (argFactoryDefaults)
                        withBlock21.SetApplianceData(0, 0, 4, 1, 0);
                    Parameters.Add(withBlock21);
                }
                {
                    var withBlock22 = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 22 CN2 toevoer
                    if (argFactoryDefaults)
                        withBlock22.SetApplianceData(5, 0, 7, 1, 5);
                    Parameters.Add(withBlock22);
                }
                {
                    var withBlock23 = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 23 CN2 afvoer
                    if (argFactoryDefaults)
                        withBlock23.SetApplianceData(5, 0, 7, 1, 5);
                    Parameters.Add(withBlock23);
                }
            }

            // colset 7
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // EWT group: a two-value mode entry followed by two temperature entries with
                    // factor 0.1.
                    var withBlock24 = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 24 EWT mode
                    if (argFactoryDefaults)
                        withBlock24.SetApplianceData(0, 0, 1, 1, 0);
                    Parameters.Add(withBlock24);
                }
                {
                    // First and fifth value 50 within 0 to 100; the maximum entry below uses 150
                    // to 400 and starts at 250.
                    var withBlock25 = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true); // 25 EWT tmintemp in graden
                    if (argFactoryDefaults)
                        withBlock25.SetApplianceData(50, 0, 100, 5, 50);
                    Parameters.Add(withBlock25);
                }
                {
                    var withBlock26 = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true); // 26 EWT tmaxtemp in graden
                    if (argFactoryDefaults)
                        withBlock26.SetApplianceData(250, 150, 400, 5, 250);
                    Parameters.Add(withBlock26);
                }
            }
            // colset 8
            {
                // RHT entries sit outside any extension guard, so both Basic and non-Basic sets
                // contain them.
                var withBlock27 = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 50 RHT Sensor aanwezig?
                if (argFactoryDefaults)
                    withBlock27.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(withBlock27);
            }
            {
                // Uses NoUnit but passes true as the last constructor argument, like the flow and
                // temperature entries, with numbers from -2 to 2.
                var withBlock28 = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1d, true); // 51 RHT Sensor gevoeligheid
                if (argFactoryDefaults)
                    withBlock28.SetApplianceData(0, -2, 2, 1, 0);
                Parameters.Add(withBlock28);
            }

            // colset 9
            if (argExtension != ExtensionType.Basic)
            {
                {
                    // CO2 block, non-Basic only: four lower/upper limit pairs in PPM, all with
                    // numbers 400 to 2000 and a fourth number of 25, lower limits starting at 400
                    // and upper at 1200, then one on/off flag.
                    var withBlock29 = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 52 CO2 sensor 1 lowerlimit
                    if (argFactoryDefaults)
                        withBlock29.SetApplianceData(400, 400, 2000, 25, 400);
                    Parameters.Add(withBlock29);
                }
                {
                    var withBlock30 = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 53 CO2 sensor 1 upperlimit
                    if (argFactoryDefaults)
                        withBlock30.SetApplianceData(1200, 400, 2000, 25, 1200);
                    Parameters.Add(withBlock30);
                }
                {
                    var withBlock31 = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 54 CO2 sensor 2 lowerlimit
                    if (argFactoryDefaults)
                        withBlock31.SetApplianceData(400, 400, 2000, 25, 400);
                    Parameters.Add(withBlock31);
                }
                {
                    var withBlock32 = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 55 CO2 sensor 2 upperlimit
                    if (argFactoryDefaults)
                        withBlock32.SetApplianceData(1200, 400, 2000, 25, 1200);
                    Parameters.Add(withBlock32);
                }
                {
                    var withBlock33 = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 56 CO2 sensor 3 lowerlimit
                    if (argFactoryDefaults)
                        withBlock33.SetApplianceData(400, 400, 2000, 25, 400);
                    Parameters.Add(withBlock33);
                }
                {
                    var withBlock34 = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 57 CO2 sensor 3 upperlimit
                    if (argFactoryDefaults)
                        withBlock34.SetApplianceData(1200, 400, 2000, 25, 1200);
                    Parameters.Add(withBlock34);
                }
                {
                    var withBlock35 = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 58 CO2 sensor 4 lowerlimit
                    if (argFactoryDefaults)
                        withBlock35.SetApplianceData(400, 400, 2000, 25, 400);
                    Parameters.Add(withBlock35);
                }
                {
                    var withBlock36 = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1d, false); // 59 CO2 sensor 4 upperlimit
                    if (argFactoryDefaults)
                        withBlock36.SetApplianceData(1200, 400, 2000, 25, 1200);
                    Parameters.Add(withBlock36);
                }
                {
                    // Ninth and last CO2 entry, a NoUnit flag with numbers 0 and 1.
                    var withBlock37 = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 60 CO2 sensors activated
                    if (argFactoryDefaults)
                        withBlock37.SetApplianceData(0, 0, 1, 1, 0);
                    Parameters.Add(withBlock37);
                }
            }

            // colset 10
            {
                // The only Percentage definition, with numbers from 90 to 110 starting at 100; it
                // is appended for every extension.
                var withBlock38 = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1d, false); // 63 VöCorrectie
                if (argFactoryDefaults)
                    withBlock38.SetApplianceData(100, 90, 110, 1, 100);
                Parameters.Add(withBlock38);
            }

            // colset 11
            {
                // Switch position entry starts at 1 within 0 to 1; appended for every extension.
                var withBlock39 = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 64 Schakelaar default positie
                if (argFactoryDefaults)
                    withBlock39.SetApplianceData(1, 0, 1, 1, 1);
                Parameters.Add(withBlock39);
            }
            {
                // Filter-day entry, numbers from 1 to 365 starting at 90, appended before the
                // Modbus entries even though its number is 69.
                var withBlock40 = new WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 69 Maximum dagen voor filtermelding
                if (argFactoryDefaults)
                    withBlock40.SetApplianceData(90, 1, 365, 1, 90);
                Parameters.Add(withBlock40);
            }

            // colset 12
            {
                // The only definition here whose fourth number is 2; numbers from 0 to 3, starting
                // at 1.
                var withBlock41 = new WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 65 Modbus interface
                if (argFactoryDefaults)
                    withBlock41.SetApplianceData(1, 0, 3, 2, 1);
                Parameters.Add(withBlock41);
            }
            {
                // Slave address numbers run from 1 to 247 and start at 11.
                var withBlock42 = new WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 66 Modbus slave adres
                if (argFactoryDefaults)
                    withBlock42.SetApplianceData(11, 1, 247, 1, 11);
                Parameters.Add(withBlock42);
            }
            {
                // Speed entry with numbers 0 to 7, starting at 3.
                var withBlock43 = new WTWParameterDefinition(67, P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 67 Modbus speed
                if (argFactoryDefaults)
                    withBlock43.SetApplianceData(3, 0, 7, 1, 3);
                Parameters.Add(withBlock43);
            }
            {
                // Last definition appended, so it ends the list for both extensions; numbers 0 to
                // 3, starting at 1.
                var withBlock44 = new WTWParameterDefinition(68, P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1d, false); // 68 Modbus pariteit
                if (argFactoryDefaults)
                    withBlock44.SetApplianceData(1, 0, 3, 1, 1);
                Parameters.Add(withBlock44);
            }
        }
    }
}
