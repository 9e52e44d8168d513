/*
 * Builds the header and the ordered parameter list for one controller parameter set. The extension
 * argument chooses a basic layout of 19 definitions or an extended layout of 45. The constructor
 * first fills the inherited header fields: time stamp, controller code, controller type, parameter
 * count and description. It then appends WTWParameterDefinition objects to the inherited
 * Parameters list in a fixed sequence, and two blocks of them are appended only when the extension
 * is not Basic. When factory defaults are requested, each definition also gets five appliance
 * values through SetApplianceData; otherwise the same definitions are added without them.
 */
using System;

using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Sky300
{
    /// <summary>
    /// Sky 300 Parameter Set 6
    /// </summary>
    public class Sky300ParameterSet_06 : WTWParameterFileHeader
    {

        #region Constants

        /// <summary>
        /// Equals the number of definitions appended when the extension is Basic. That is 11
        /// unconditional ones before the first optional block, 2 between the blocks and 6 after the
        /// second, so 11 + 2 + 6 = 19. The constructor never counts Parameters, so adding or
        /// removing an unconditional definition means changing this constant and the Plus count by
        /// hand.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 19;
        /// <summary>
        /// The extended path also appends the 17 definitions numbered 10 through 26 and the 9
        /// numbered 52 through 60, so 19 + 17 + 9 = 45. This must move with any change to either
        /// optional block or to the shared definitions.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 45;
        /// <summary>
        /// Written into ControllerCode on both paths, so the Basic and extended layouts share one
        /// code and differ only in controller type, count and description.
        /// </summary>
        public const byte CONTROLLER_CODE = 18;
        /// <summary>
        /// Set only in the Basic branch, always together with PARAMETER_COUNT_BASIC.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        /// <summary>
        /// Chosen for every extension value other than Basic, always together with the
        /// 45-definition count.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// The expression evaluates to 10 * 1000 + 8 * 100 + 1 = 10801.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = (10 * 1000 + 8 * 100 + 1);
        /// <summary>
        /// Same arithmetic with a final term of 5, giving 10805, so the two constants are four
        /// apart.
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = (10 * 1000 + 8 * 100 + 5);

        // Parameter descriptions parameter set #06
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Each name carries the parameter number it is paired with in the constructor, for example
        /// P01 with number 1 and P33 with number 33. The string itself is only the description key
        /// handed to WTWParameterDefinition and holds no number.
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
        /// <summary>
        /// The trailing 12 matches this definition's position in the extended layout. It is the
        /// twelfth one appended, right after the eleven unconditional definitions that run from 33
        /// through 49.
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";      /* 12 */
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
        /// Numbering jumps from 60 to 63 here; no constants or definitions for 61 or 62 are
        /// declared in this class.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
	    /// <summary>
	    /// The definition built from this key allows 1 to 247, the slave address range of the
	    /// Modbus standard, with 11 as the factory value.
	    /// </summary>
	    public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";
        #endregion

        #region Constructors

        /// <summary>
        /// public constructor
        /// </summary>
        public Sky300ParameterSet_06(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Taken as local time at the moment of construction, so two sets built at different
            // moments carry different stamps even when their parameters are identical.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only the Basic value takes this branch. Any other ExtensionType value gets the
            // extended type, the 45 count and the extended description. This matches the two later
            // != Basic tests that append the optional blocks, so header and list agree for every
            // value.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                // Assigned from the constant rather than from Parameters.Count. It therefore stays
                // correct only while this path appends exactly 19 definitions.
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-F-300 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS; ;
                DefaultDescription = "CWL-F-300 Excellent mit Zusatzfunktionen";
            }
            // After construction Description and DefaultDescription hold the same text, the Basic
            // or extended default picked above.
            Description = DefaultDescription;

            // Parameter 0x21
            WTWParameterDefinition param = new WTWParameterDefinition(33,
                P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Without factory defaults the definition is still added, just without the five
            // appliance values. The list length and the header count are therefore the same
            // whichever way the flag is set.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and fifth values
                // are equal and lie within the span given by the second and third. Here the fourth
                // value, 50, equals the whole span from 0 to 50, and the first and fifth are 50.
                param.SetApplianceData(
                    50, /* [u] */
                    0, /* [l] */
                    50, /* [u] */
                    50, /* [s] */
                    50 /* [d] */
                );
            }
            // Append order alone fixes each definition's position in Parameters. Number 33 is
            // first, ahead of 1, 2 and 3, and 48 sits between 4 and 27, so position and parameter
            // number are independent.
            Parameters.Add(param);

            // Parameter 0x01
            param = new WTWParameterDefinition(1,
                P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Definitions 1, 2 and 3 share the span 50 to 300 with a fourth value of 5. Their
                // first values rise from one to the next: 100 here, then 150, then 225.
                param.SetApplianceData(
                    100, /* [u] */
                    50, /* [l] */
                    300, /* [u] */
                    5, /* [s] */
                    100 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x02
            param = new WTWParameterDefinition(2,
                P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                param.SetApplianceData(
                    150, /* [u] */
                    50, /* [l] */
                    300, /* [u] */
                    5, /* [s] */
                    150 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x03
            param = new WTWParameterDefinition(3,
                P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // 225 lies inside 50 to 300 and is a multiple of 5, like the first values of the
                // two previous flow definitions.
                param.SetApplianceData(
                    225, /* [u] */
                    50, /* [l] */
                    300, /* [u] */
                    5, /* [s] */
                    225 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x04
            param = new WTWParameterDefinition(4,
                P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 100 / 1000.0, true);
            // The factor passed above, 100 / 1000.0, is computed in floating point to 0.1. Written
            // as integer 100 / 1000 it would be 0, so the divisor must stay a double.
            if (argFactoryDefaults)
            {
                // The span 150 to 350 uses the 0.1 factor passed above, with 240 as both first and
                // fifth value.
                param.SetApplianceData(
                    240, /* [u] */
                    150, /* [l] */
                    350, /* [u] */
                    5, /* [s] */
                    240 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x30
            param = new WTWParameterDefinition(48,
                P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 1.0 / 10, true);
            // The factor 1.0 / 10 is also 0.1, the same value as 100 / 1000.0 written another way,
            // so this definition is scaled like the other temperature definitions.
            if (argFactoryDefaults)
            {
                // Span 0 to 50 with 20 as first and fifth value, and the same fourth value of 5 as
                // the bypass temperature.
                param.SetApplianceData(
                    20, /* [u] */
                    0, /* [l] */
                    50, /* [u] */
                    5, /* [s] */
                    20 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x1B              
            param = new WTWParameterDefinition(27,
                P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Three settings, 0 to 2, with a fourth value of 1 and 0 as first and fifth value.
                param.SetApplianceData(
                    0, /* [u] */
                    0, /* [l] */
                    2, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x07
            param = new WTWParameterDefinition(7,
                P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Two settings, 0 and 1, starting at 0.
                param.SetApplianceData(
                    0, /* [u] */
                    0, /* [l] */
                    1, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x08
            param = new WTWParameterDefinition(8,
                P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Same 0 to 1 span as the previous definition but with 1 as first and fifth value.
                param.SetApplianceData(
                    1, /* [u] */
                    0, /* [l] */
                    1, /* [u] */
                    1, /* [s] */
                    1 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x09              
            param = new WTWParameterDefinition(9,
                P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // One of only two definitions here whose second value is negative; the other is
                // 51. The span -100 to 100 around a first value of 0 admits both signs.
                param.SetApplianceData(
                    0, /* [u] */
                    -100, /* [l] */
                    100, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x31
            param = new WTWParameterDefinition(49,
                P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Another 0 to 1 pair. It is the last of the eleven definitions appended before
                // the first optional block.
                param.SetApplianceData(
                    0, /* [u] */
                    0, /* [l] */
                    1, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // First optional block, definitions 10 through 26 in numeric order, seventeen in all.
            // Any change here must be mirrored in PARAMETER_COUNT_PLUS, while
            // PARAMETER_COUNT_BASIC is unaffected.
            if (argExtension != ExtensionType.Basic)
            {
                // Parameter 0x0A              
                param = new WTWParameterDefinition(10,
                    P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Three settings, 0 to 2, starting at 0, the same shape as the bypass mode
                    // definition.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        2, /* [u] */
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x0B
                param = new WTWParameterDefinition(11,
                 P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 100 / 1000.0, true);
                if (argFactoryDefaults)
                {
                    // Span 150 to 300 under the 0.1 factor, with 210 as first and fifth value.
                    param.SetApplianceData(
                        210, /* [u] */
                        150, /* [l] */
                        300, /* [u] */
                        5, /* [s] */
                        210 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x0C              
                param = new WTWParameterDefinition(12,
                    P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Five settings, 0 to 4, starting at 0. The same span is used by definitions
                    // 15, 18 and 21.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        4, /* [u] */
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x0D              
                param = new WTWParameterDefinition(13,
                    P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 1.0 / 10, true);
                if (argFactoryDefaults)
                {
                    // Definitions 13 and 14 each take 0 to 100 under the 0.1 factor from 1.0 / 10.
                    // They are set on their own, to 0 and 100 here, and nothing in this
                    // constructor relates one to the other.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        100, /* [u] */
                        5, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x0E              
                param = new WTWParameterDefinition(14,
                    P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 1.0 / 10, true);
                if (argFactoryDefaults)
                {
                    // The first value of 100 sits at the very top of its span, so the fifth value
                    // does as well.
                    param.SetApplianceData(
                        100, /* [u] */
                        0, /* [l] */
                        100, /* [u] */
                        5, /* [s] */
                        100 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x0F              
                param = new WTWParameterDefinition(15,
                    P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Coupling takes 0 to 4, while inlet and exhaust each take 0 to 7 with 5 as
                    // their first value. Definitions 21, 22 and 23 repeat this pattern for the
                    // second connection.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        4, /* [u] */
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x10              
                param = new WTWParameterDefinition(16,
                    P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Span 0 to 7 with 5 as first and fifth value, identical to definition 17 that
                    // follows.
                    param.SetApplianceData(
                        5, /* [u] */
                        0, /* [l] */
                        7, /* [u] */
                        1, /* [s] */
                        5 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x11              
                param = new WTWParameterDefinition(17,
                    P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    param.SetApplianceData(
                        5, /* [u] */
                        0, /* [l] */
                        7, /* [u] */
                        1, /* [s] */
                        5 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x12              
                param = new WTWParameterDefinition(18,
                    P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Same 0 to 4 span as definition 12, but starting at 1 instead of 0.
                    param.SetApplianceData(
                        1, /* [u] */
                        0, /* [l] */
                        4, /* [u] */
                        1, /* [s] */
                        1 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x13              
                param = new WTWParameterDefinition(19,
                    P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 1.0 / 10, true);
                if (argFactoryDefaults)
                {
                    // Same span and factor as definition 13, starting at 0.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        100, /* [u] */
                        5, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x14              
                param = new WTWParameterDefinition(20,
                    P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 1.0 / 10, true);
                if (argFactoryDefaults)
                {
                    // Same as definition 14: span 0 to 100 with 100 as first and fifth value.
                    param.SetApplianceData(
                        100, /* [u] */
                        0, /* [l] */
                        100, /* [u] */
                        5, /* [s] */
                        100 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x15              
                param = new WTWParameterDefinition(21,
                    P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Coupling for the second connection, 0 to 4, starting at 0 like definition
                    // 15.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        4, /* [u] */
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x16              
                param = new WTWParameterDefinition(22,
                    P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Span 0 to 7 starting at 5, identical to definitions 16, 17 and 23.
                    param.SetApplianceData(
                        5, /* [u] */
                        0, /* [l] */
                        7, /* [u] */
                        1, /* [s] */
                        5 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x17              
                param = new WTWParameterDefinition(23,
                    P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Span 0 to 7 starting at 5, the last of the connection settings in this
                    // block.
                    param.SetApplianceData(
                        5, /* [u] */
                        0, /* [l] */
                        7, /* [u] */
                        1, /* [s] */
                        5 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x18              
                param = new WTWParameterDefinition(24,
                    P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Two settings, 0 and 1, starting at 0. The blank line inside the argument
                    // list does not change the five values passed.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        1, /* [u] */
            
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x19              
                param = new WTWParameterDefinition(25,
                    P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 100 / 1000.0, true);
                if (argFactoryDefaults)
                {
                    // The span here, 0 to 100, and that of definition 26, 150 to 400, do not
                    // overlap. Any pair of values kept within them therefore leaves 26 above 25;
                    // the first values are 50 and 250.
                    param.SetApplianceData(
                        50, /* [u] */
                        0, /* [l] */
                        100, /* [u] */
                        5, /* [s] */
                        50 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x1A
                param = new WTWParameterDefinition(26,
                    P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 100 / 1000.0, true);
                if (argFactoryDefaults)
                {
                    // Span 150 to 400 under the 0.1 factor with 250 as first and fifth value. This
                    // is the last definition of the first optional block.
                    param.SetApplianceData(
                        250, /* [u] */
                        150, /* [l] */
                        400, /* [u] */
                        5, /* [s] */
                        250 /* [d] */
                    );
                }
                Parameters.Add(param);
            }

            // Parameter 0x32
            param = new WTWParameterDefinition(50,
                P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Appended on both paths, between the two optional blocks, together with
                // definition 51.
                param.SetApplianceData(
                    0, /* [u] */
                    0, /* [l] */
                    1, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x33              
            param = new WTWParameterDefinition(51,
                P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                // Span -2 to 2 starting at 0. Unlike the other NoUnit definitions, this one passes
                // true as its final constructor argument.
                param.SetApplianceData(
                    0, /* [u] */
                    -2, /* [l] */
                    2, /* [u] */
                    1, /* [s] */
                    0 /* [d] */
                );
            }
            Parameters.Add(param);

            // Second optional block, definitions 52 through 60, nine in all, appended only for
            // non-Basic extensions and counted only in PARAMETER_COUNT_PLUS.
            if (argExtension != ExtensionType.Basic)
            {
                // Parameter 0x34
                param = new WTWParameterDefinition(52,
                    P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Each lower and upper limit pair shares the span 400 to 2000 with a fourth
                    // value of 25. Unlike the spans of definitions 25 and 26, these overlap
                    // completely, so nothing here keeps a lower limit below its upper partner.
                    // Only the factory values, 400 and 1200, are ordered that way.
                    param.SetApplianceData(
                        400, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        400 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x35
                param = new WTWParameterDefinition(53,
                P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Upper limit for the first sensor: same span as its lower partner, starting
                    // at 1200.
                    param.SetApplianceData(
                        1200, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        1200 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x36
                param = new WTWParameterDefinition(54,
                    P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Same values as definition 52: span 400 to 2000, starting at 400.
                    param.SetApplianceData(
                        400, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        400 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x37
                param = new WTWParameterDefinition(55,
                    P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Same values as definition 53, starting at 1200.
                    param.SetApplianceData(
                        1200, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        1200 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x38
                param = new WTWParameterDefinition(56,
                    P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Lower limit for the third sensor, with the same values as 52 and 54.
                    param.SetApplianceData(
                        400, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        400 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x39
                param = new WTWParameterDefinition(57,
                    P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Upper limit for the third sensor, with the same values as 53 and 55.
                    param.SetApplianceData(
                        1200, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        1200 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x3A
                param = new WTWParameterDefinition(58,
                    P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Lower limit for the fourth sensor, starting at 400.
                    param.SetApplianceData(
                        400, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        400 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x3B
                param = new WTWParameterDefinition(59,
                    P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Upper limit for the fourth sensor, starting at 1200.
                    param.SetApplianceData(
                        1200, /* [u] */
                        400, /* [l] */
                        2000, /* [u] */
                        25, /* [s] */
                        1200 /* [d] */
                    );
                }
                Parameters.Add(param);

                // Parameter 0x3C
                param = new WTWParameterDefinition(60,
                    P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    // Two settings, 0 and 1, starting at 0. This is the last definition of the
                    // second optional block.
                    param.SetApplianceData(
                        0, /* [u] */
                        0, /* [l] */
                        1, /* [u] */
                        1, /* [s] */
                        0 /* [d] */
                    );
                }
                Parameters.Add(param);
            }

            // Parameter 0x3F
            param = new WTWParameterDefinition(63,
                P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            // From here to the end every definition is appended on both paths: six in all, which
            // complete the 19 for Basic.
            if (argFactoryDefaults)
            {
                // Span 90 to 110 around a first value of 100, with a Percentage unit and factor
                // 1.0.
                param.SetApplianceData(
                    100, /* [u] */
                    90, /* [l] */
                    110, /* [u] */
                    1, /* [s] */
                    100 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x40
            param = new WTWParameterDefinition(64,
                P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Two settings, 0 and 1, starting at 1.
                param.SetApplianceData(
                    1, /* [u] */
                    0, /* [l] */
                    1, /* [u] */
                    1, /* [s] */
                    1 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x41
            param = new WTWParameterDefinition(65,
                P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Span 0 to 3 with 1 as first and fifth value and a fourth value of 2.
                param.SetApplianceData(
                    1, /* [u] */
                    0, /* [l] */
                    3, /* [u] */
	                2, /* [s] */
                    1 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x42
            param = new WTWParameterDefinition(66,
                P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Span 1 to 247 with 11 as first and fifth value. This is the only definition here
                // whose span starts at 1.
                param.SetApplianceData(
                    11, /* [u] */
                    1, /* [l] */
                    247, /* [u] */
                    1, /* [s] */
                    11 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x43
            param = new WTWParameterDefinition(67,
                P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Eight settings, 0 to 7, starting at 3.
                param.SetApplianceData(
                    3, /* [u] */
                    0, /* [l] */
                    7, /* [u] */
	                1, /* [s] */
                    3 /* [d] */
                );
            }
            Parameters.Add(param);

            // Parameter 0x44
            param = new WTWParameterDefinition(68,
                P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Four settings, 0 to 3, starting at 1.
                param.SetApplianceData(
                    1, /* [u] */
                    0, /* [l] */
                    3, /* [u] */
                    1, /* [s] */
                    1 /* [d] */
                );
            }
            // Final append: the 19th definition on the Basic path and the 45th on the extended
            // path, matching the counts set at the top of the constructor.
            Parameters.Add(param);
        }
        #endregion
    }
}
