/*
 * Builds the header and the parameter list for one device's settings, version 07, in either a
 * Basic or a Plus variant chosen by a constructor argument. The constructor stamps the time and
 * picks the controller type, parameter count and description for the variant. It then appends
 * WTWParameterDefinition objects to the inherited Parameters collection in a fixed order. Three
 * runs of definitions are added for every variant, and two more runs only when the variant is not
 * Basic, which gives the counts 20 and 46. When factory defaults are requested, each definition
 * also gets its appliance data through SetApplianceData before it is added.
 */
using System;

using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    /// <summary>
    /// Device: Excellent400.
    /// Settings version 07 header data.
    /// </summary>
    public class Excellent400ParameterSet_07 : WTWParameterFileHeader
    {

        /// <summary>
        /// These counts match how many definitions the constructor appends. Basic gets 10 + 3 + 7 =
        /// 20. Plus adds the 17-entry block and the 9-entry block, so 20 + 17 + 9 = 46. Adding or
        /// removing a definition in either path means changing the matching constant too.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 20;
        public const int PARAMETER_COUNT_PLUS = 46;
        /// <summary>
        /// Both variants share this controller code, so only ControllerType (0x21 for Basic, 0x22
        /// for Plus) tells them apart in the header.
        /// </summary>
        public const byte CONTROLLER_CODE = 17;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;
        public const uint VALID_FIRST_VERSION = 10806;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Number: 33
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Name: Flow low speed
        /// Number: 1
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        /// <summary>
        /// Name: Flow medium speed
        /// Number: 2
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        /// <summary>
        /// Name: Flow high speed
        /// Number: 3
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        /// <summary>
        /// Name: Bypass temperature
        /// Number: 4
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        /// <summary>
        /// Name: Bypass temperature hysteresis
        /// Number: 48
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        /// <summary>
        /// Name: Bypass mode
        /// Number: 27
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        /// <summary>
        /// Name: CVWTW configuration
        /// Number: 7
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        /// <summary>
        /// Name: Unbalance mode
        /// Number: 8
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        /// <summary>
        /// Name: Unbalance flow
        /// Number: 9
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        /// <summary>
        /// Name: Extra heater type
        /// Number: 10
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        /// <summary>
        /// Name: Postheater temperature
        /// Number: 11
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        /// <summary>
        /// Name: External 1 function
        /// Number: 12
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        /// <summary>
        /// Name: External 1 input lower limit
        /// Number: 13
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        /// <summary>
        /// Name: External 1 input upper limit
        /// Number: 14
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        /// <summary>
        /// Name: External 1 coupling
        /// Number: 15
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        /// <summary>
        /// Name: External 1 supply air
        /// Number: 16
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        /// <summary>
        /// Name: External 1 exhaust air
        /// Number: 17
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        /// <summary>
        /// Name: External 2 function
        /// Number: 18
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        /// <summary>
        /// Name: External 2 input lower limit
        /// Number: 19
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        /// <summary>
        /// Name: External 2 input upper limit
        /// Number: 20
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        /// <summary>
        /// Name: External 2 coupling
        /// Number: 21
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        /// <summary>
        /// Name: External 2 supply air
        /// Number: 22
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        /// <summary>
        /// Name: External 2 exhaust air
        /// Number: 23
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        /// <summary>
        /// Name: Earth heat exchanger function
        /// Number: 24
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        /// <summary>
        /// Name: Earth heat exchanger: minimum temperature
        /// Number: 25
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        /// <summary>
        /// Name: Earth heat exchanger: maximum temperature
        /// Number: 26
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        /// <summary>
        /// Name: Sensor RH/T sensor present
        /// Number: 50
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        /// <summary>
        /// Name: Sensor RH/T sensor reaction rate
        /// Number: 51
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        /// <summary>
        /// Name: Display backlight setting
        /// Number: 29
        /// </summary>
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        /// <summary>
        /// Name: CO₂ sensor 1 lower limit
        /// Number: 52
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        /// <summary>
        /// Name: CO₂ sensor 1 upper limit
        /// Number: 53
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        /// <summary>
        /// Name: CO₂ sensor 2 lower limit
        /// Number: 54
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        /// <summary>
        /// Name: CO₂ sensor 2 upper limit
        /// Number: 55
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        /// <summary>
        /// Name: CO₂ sensor 3 lower limit
        /// Number: 56
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        /// <summary>
        /// Name: CO₂ sensor 3 upper limit
        /// Number: 57
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        /// <summary>
        /// Name: CO₂ sensor 4 lower limit
        /// Number: 58
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        /// <summary>
        /// Name: CO₂ sensor 4 upper limit
        /// Number: 59
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        /// <summary>
        /// Name: CO₂ sensor function
        /// Number: 60
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        /// <summary>
        /// Name: Flow measurement correction
        /// Number: 63
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        /// <summary>
        /// Name: Left switch position
        /// Number: 64
        /// </summary>
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        /// <summary>
        /// Name: Days before filter warning
        /// Number: 69
        /// </summary>
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";
        /// <summary>
        /// Name: Modbus: interface
        /// Number: 65
        /// </summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        /// <summary>
        /// Name: Modbus: slave address
        /// Number: 66
        /// </summary>
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        /// <summary>
        /// Name: Modbus: speed
        /// Number: 67
        /// </summary>
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        /// <summary>
        /// Name: Modbus: parity
        /// Number: 68
        /// </summary>
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argExtension">ExtensionType. Basic or Plus</param>
        /// <param name="argFactoryDefaults">If true, the parameter values will be set to factory defaults. If false, no appliance data is set.</param>
        public Excellent400ParameterSet_07(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Uses local time taken when the object is constructed, so two sets built at different
            // moments differ here even if their parameters are identical.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only the exact Basic value takes this branch; any other ExtensionType value falls
            // through to the Plus type and count.
            if (ExtensionType.Basic == argExtension)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                // The description text is the same in both branches, so the variant is carried
                // only by ControllerType and ParameterCount.
                DefaultDescription = "CWL-400 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-400 Excellent";
            }
            // Must come after the if/else, because DefaultDescription is assigned only inside the
            // branches.
            Description = DefaultDescription;
            // Each definition is built from a parameter number, a description key, a false flag, a
            // unit, a factor of 1 or 0.1, and a final flag, then appended. The list is not in
            // numeric order: it starts at 33, puts 48 after 4, 29 after 51, and 69 before 65. Code
            // that walks Parameters sees this order.
            WTWParameterDefinition lPDef = new WTWParameterDefinition(
                33, P33_FLOW_MODE_0, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            // With factory defaults off, the definition is still added, just without appliance
            // data, so the list length does not depend on this flag.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and fifth
                // arguments are equal and lie between the second and third arguments, as 50 does
                // within 0..50 here.
                lPDef.SetApplianceData(50, 0, 50, 50, 50);
            }

            // Adding right after setting the appliance data keeps the data attached to the same
            // instance that ends up in the list.
            Parameters.Add(lPDef);

            // lPDef is given a new object for each parameter, so every entry in Parameters is a
            // separate instance. Setting values on the previous object instead would change an
            // entry that is already in the list.
            lPDef = new WTWParameterDefinition(
                1, P01_FLOW_MODE_1, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults)
            {
                // For flow speeds 1, 2 and 3, the second, third and fourth arguments stay at 50,
                // 400 and 5. Only the first and fifth rise, from 100 to 200 to 300.
                lPDef.SetApplianceData(100, 50, 400, 5, 100);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                2, P02_FLOW_MODE_2, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(200, 50, 400, 5, 200);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                3, P03_FLOW_MODE_3, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(300, 50, 400, 5, 300);
            }

            Parameters.Add(lPDef);

            // Temperature entries, and later the voltage entries, pass 0.1 as the factor where
            // other units pass 1. Their integer arguments, such as 240 within 150..350 here, go
            // with that factor.
            lPDef = new WTWParameterDefinition(
                4, P04_BYPASS_TEMP, false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(240, 150, 350, 5, 240);
            }

            Parameters.Add(lPDef);

            // Parameter 48 is placed right after 4 rather than in numeric position. Its range of
            // 0..50 with a default of 20 uses the same 0.1 factor as parameter 4.
            lPDef = new WTWParameterDefinition(
                48, P48_BYPASS_TEMP_HYST, false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(20, 0, 50, 5, 20);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                27, P27_BYPASS_MODE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                7, P07_CV_WTW, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                8, P08_UNBALANCE_MODE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(lPDef);

            // Parameters 9 and 51 are the only entries whose second appliance-data argument is
            // negative. Both pass true as the last constructor argument.
            lPDef = new WTWParameterDefinition(
                9, P09_UNBALANCE_FLOW, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1, true);

            if (argFactoryDefaults)
            {
                // The range is symmetric around the default of 0, from -100 up to 100.
                lPDef.SetApplianceData(0, -100, 100, 1, 0);
            }

            Parameters.Add(lPDef);

            // First Plus-only block. The 17 definitions numbered 10 through 26 are appended
            // between parameter 9 and parameter 50, and only when the variant is not Basic.
            if (ExtensionType.Basic != argExtension)
            {
                lPDef = new WTWParameterDefinition(
                    10, P10_EXTRA_HEATER_TYPE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 2, 1, 0);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    11, P11_POSTHEATER_TEMP, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults)
                {
                    // Default of 210 within 150..300, using the 0.1 factor of temperature entries.
                    lPDef.SetApplianceData(210, 150, 300, 5, 210);
                }

                Parameters.Add(lPDef);

                // Parameters 12–17 and 18–23 form two parallel groups of six with matching
                // appliance data. The one difference is the function entry: 12 defaults to 0 while
                // 18 defaults to 1, and both range over 0..4.
                lPDef = new WTWParameterDefinition(
                    12, P12_INPUT1_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(lPDef);

                // Lower and upper voltage limits share the range 0..100 with factor 0.1. The lower
                // limit defaults to 0 and the upper to 100, so by default the pair spans the whole
                // range.
                lPDef = new WTWParameterDefinition(
                    13, P13_INPUT1_VMIN, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    14, P14_INPUT1_VMAX, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    15, P15_CN1_COUPLING, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(lPDef);

                // Supply and exhaust entries for this group all range over 0..7 with a default of
                // 5.
                lPDef = new WTWParameterDefinition(
                    16, P16_CN1_INLET, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    17, P17_CN1_EXHAUST, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    18, P18_INPUT2_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(1, 0, 4, 1, 1);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    19, P19_INPUT2_VMIN, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    20, P20_INPUT2_VMAX, false,
                    WTWParameterDefinition.UnitType.Voltage, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    21, P21_CN2_COUPLING, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    22, P22_CN2_INLET, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    23, P23_CN2_EXHAUST, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(lPDef);

                // An on/off style entry with range 0..1 and default 0, in the same shape as
                // parameters 7, 50 and 60.
                lPDef = new WTWParameterDefinition(
                    24, P24_EWT_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(lPDef);

                // The minimum-temperature bounds (0..100) and the maximum-temperature bounds
                // (150..400) do not overlap. Any value allowed for 25 is therefore below any value
                // allowed for 26.
                lPDef = new WTWParameterDefinition(
                    25, P25_EWT_TEMP_MIN, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(50, 0, 100, 5, 50);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    26, P26_EWT_TEMP_MAX, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(250, 150, 400, 5, 250);
                }

                Parameters.Add(lPDef);
            }
            // From here on, definitions are added for every variant again. Parameters 50, 51 and
            // 29 follow parameter 9 for Basic and parameter 26 for Plus.
            lPDef = new WTWParameterDefinition(
                50, P50_RHTSENSOR_PRESENT, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                51, P51_RHTSENSOR_SENSITIVITY, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, true);

            if (argFactoryDefaults)
            {
                // Range -2..2 centred on the default of 0; with parameter 9, this is one of the
                // two entries allowing negative values.
                lPDef.SetApplianceData(0, -2, 2, 1, 0);
            }

            Parameters.Add(lPDef);

            // Percentage unit with factor 1; the default of 10 lies within 0..100.
            lPDef = new WTWParameterDefinition(
                29, P29_BACKLIGHT_LEVEL, false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(10, 0, 100, 5, 10);
            }

            Parameters.Add(lPDef);

            // Second Plus-only block of nine definitions, 52 through 60. For Plus, the CO₂ entries
            // sit between backlight (29) and flow correction (63).
            if (ExtensionType.Basic != argExtension)
            {
                lPDef = new WTWParameterDefinition(
                    52, P52_CO2_SENSOR_1_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    // All four CO₂ lower/upper pairs share the bounds 400..2000 with a fourth
                    // argument of 25. Lower limits default to 400, the bottom of the range, and
                    // upper limits default to 1200.
                    lPDef.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    53, P53_CO2_SENSOR_1_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    54, P54_CO2_SENSOR_2_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    55, P55_CO2_SENSOR_2_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    56, P56_CO2_SENSOR_3_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    57, P57_CO2_SENSOR_3_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    58, P58_CO2_SENSOR_4_LOWER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(lPDef);

                lPDef = new WTWParameterDefinition(
                    59, P59_CO2_SENSOR_4_UPPER_LIMIT, false,
                    WTWParameterDefinition.UnitType.PPM, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(lPDef);

                // Closes the Plus-only CO₂ block with a 0..1 entry defaulting to 0.
                lPDef = new WTWParameterDefinition(
                    60, P60_CO2_SENSORS_ACTIVATED, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, false);

                if (argFactoryDefaults)
                {
                    lPDef.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(lPDef);
            }

            // Common tail of seven definitions, added for every variant. For Basic it follows
            // parameter 29, and for Plus it follows parameter 60.
            lPDef = new WTWParameterDefinition(
                63, P63_FLOW_CORRECTION, false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);

            if (argFactoryDefaults)
            {
                // Narrow range of 90..110 around a default of 100 percent.
                lPDef.SetApplianceData(100, 90, 110, 1, 100);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                64, P64_SWITCH_DEFAULT_POSITION, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(lPDef);

            // Added before the Modbus group even though its number, 69, is higher.
            lPDef = new WTWParameterDefinition(
                69, P69_MAX_FILTER_DAYS, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                // Range 1..365, so zero days is outside the allowed bounds; the default is 90.
                lPDef.SetApplianceData(90, 1, 365, 1, 90);
            }

            Parameters.Add(lPDef);

            // The Modbus group, 65 to 68, is appended last and in numeric order.
            lPDef = new WTWParameterDefinition(
                65, P65_MODBUS_INTERFACE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(1, 0, 3, 2, 1);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                66, P66_MODBUS_SLAVE_ADDRESS, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                // Bounds 1..247 match the unicast slave address range of the Modbus standard; the
                // default address is 11.
                lPDef.SetApplianceData(11, 1, 247, 1, 11);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                67, P67_MODBUS_SPEED, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(3, 0, 7, 1, 3);
            }

            Parameters.Add(lPDef);

            lPDef = new WTWParameterDefinition(
                68, P68_MODBUS_PARITY, false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);

            if (argFactoryDefaults)
            {
                lPDef.SetApplianceData(1, 0, 3, 1, 1);
            }

            // This is the 20th definition added for Basic and the 46th for Plus, matching the
            // ParameterCount set above if Parameters held nothing before the constructor ran.
            Parameters.Add(lPDef);

        }

    }
}
