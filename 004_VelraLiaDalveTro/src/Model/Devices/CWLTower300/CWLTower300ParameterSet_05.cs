/*
 * Builds the parameter-set description for one controller. The first part is a header holding a
 * timestamp, controller code, controller type, parameter count and description. After the header
 * comes an ordered list of parameter definitions, added to the inherited Parameters collection.
 * The constructor picks a basic or a plus header from the extension argument, then adds the same
 * definitions for both. Each definition carries a numeric id, a description key from the
 * constants, a unit, a factor and two flags. Five numbers are set through SetApplianceData only
 * when factory defaults are requested. All of this data is set in the constructor, and nothing in
 * this class changes it afterwards.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300
{
    /// <summary>
    /// Adds only constants and a constructor; the header fields and the Parameters list come from
    /// WTWParameterFileHeader.
    /// </summary>
    public class CWLTower300ParameterSet_05 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both counts are 44, matching the 44 Add calls in the constructor, so whichever branch
        /// runs, ParameterCount agrees with the number of definitions appended.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 44;
        public const int PARAMETER_COUNT_PLUS = 44;

        /// <summary>
        /// Written to ControllerCode for both extensions; only ControllerType tells basic (33) from
        /// plus (34).
        /// </summary>
        public const byte CONTROLLER_CODE = 23;     
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;

        public const uint VALID_FIRST_VERSION = 10801;
        public const uint VALID_LAST_VERSION = 10805;

        // CWL basic/plus parameter descriptions
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Each string is the description key handed to one definition below. The number after P in
        /// each constant name equals that definition's hex id, e.g. P33 with 0x21, P48 with 0x30
        /// and P27 with 0x1B.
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
        /// <summary>
        /// P50 to P60 follow the same id rule, P50 with 0x32 through P60 with 0x3C, and each of the
        /// four CO2 sensors gets a lower and an upper key.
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
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        /// <summary>
        /// The Modbus keys P65 to P68 pair with ids 0x41 to 0x44.
        /// </summary>
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        /// <summary>
        /// argExtension selects the header variant, and argFactoryDefaults decides whether each
        /// definition receives its five numbers from SetApplianceData. With false, the same 44
        /// definitions are still added, carrying only id, key, unit, factor and flags.
        /// </summary>
        public CWLTower300ParameterSet_05(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            //-- Set parameterset header data ------
            this.DateTimeStamp = DateTime.Now;
            // The stamp just set reads the local clock through DateTime.Now, so each construction
            // records its own moment even when all parameters are equal; ControllerCode is 23 for
            // both extensions.
            this.ControllerCode = CONTROLLER_CODE;

            // Only Basic takes this branch; every other ExtensionType value falls to the else
            // branch and gets type 34.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                this.ControllerType = CONTROLLER_TYPE_BASIC;
                this.ParameterCount = PARAMETER_COUNT_BASIC;
                // Both branches set identical description text, so the extension shows only in
                // ControllerType.
                this.DefaultDescription = "CWL-T-300 Excellent";
            }
            else
            {
                this.ControllerType = CONTROLLER_TYPE_PLUS;
                this.ParameterCount = PARAMETER_COUNT_PLUS;
                this.DefaultDescription = "CWL-T-300 Excellent";
            }

            // Copies DefaultDescription, which the branch above has just set; placed before that
            // branch, it would copy whatever DefaultDescription held earlier.
            this.Description = this.DefaultDescription;

            // One variable is reused, but each step assigns a new WTWParameterDefinition before
            // Add. Every list entry is therefore a separate object, and each SetApplianceData call
            // targets the definition just created.
            WTWParameterDefinition paramDefinition;

            //-- Set parameter definitions ------

            paramDefinition = new WTWParameterDefinition(0x21, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // List order is the order of these Add calls, not id order: 0x21 comes first, 0x30
            // follows 0x04, and 0x1B follows 0x30. In every call below, the first and fifth
            // numbers are equal and the first lies between the second and third, e.g. 50 within
            // 0..50 here.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(50, 0, 50, 50, 50); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x01, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Flow modes 1 to 3 share the bounds 50 and 300 and the fourth number 5. They differ
            // only in the first and fifth numbers, 100, 150 and 225, which rise with the mode.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(100, 50, 300, 5, 100); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x02, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(150, 50, 300, 5, 150); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x03, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(225, 50, 300, 5, 225); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x04, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Temperature and voltage entries are the ones built with factor 0.1, while every
            // other definition uses 1. The numbers passed to SetApplianceData are whole numbers in
            // both cases, as with 240, 150 and 350 here.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(240, 150, 350, 5, 240); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x30, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Id 0x30 is placed beside the bypass temperature rather than in numeric order.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(20, 0, 50, 5, 20); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x1B, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // NoUnit entries such as this one use factor 1 and mostly false as the last flag;
            // their ranges are small, here 0 to 2 with fourth number 1.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 2, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x07, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 1, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x08, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1, 0, 1, 1, 1); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x09, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // One of two entries with a negative second number (-100 here, -2 for RHT
            // sensitivity); both are built with true as the last flag.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, -100, 100, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0A, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 4, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0B, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(210, 150, 300, 5, 210); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0C, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 4, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0D, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            // The VMin and VMax entries for both inputs share bounds 0 and 100 with fourth number
            // 5; VMin starts at 0 and VMax at 100, so they begin at opposite ends of the same
            // range.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 100, 5, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0E, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(100, 0, 100, 5, 100); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x0F, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 4, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x10, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // The inlet and exhaust entries for CN1 and CN2 all use 5 within 0..7 with step-like
            // fourth number 1.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(5, 0, 7, 1, 5); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x11, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(5, 0, 7, 1, 5); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x12, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Input 2 mode differs from input 1 mode only in its first and fifth numbers, 1
            // instead of 0, over the same 0..4 range.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1, 0, 4, 1, 1); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x13, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 100, 5, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x14, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(100, 0, 100, 5, 100); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x15, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 4, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x16, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(5, 0, 7, 1, 5); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x17, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(5, 0, 7, 1, 5); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x18, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 1, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x19, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(50, 0, 100, 5, 50); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x1A, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // The EWT minimum and maximum ranges, 0..100 and 150..400, do not overlap, so any
            // values inside them keep the first entry below the second.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(250, 150, 400, 5, 250); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x32, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 1, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x33, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            // Marked NoUnit yet built with true as the last flag, like the only other entry that
            // allows a negative value.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, -2, 2, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x34, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            // All four CO2 sensors repeat one pattern: lower and upper limits are both bounded by
            // 400 and 2000 with fourth number 25, the lower starting at 400 and the upper at 1200.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(400, 400, 2000, 25, 400); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x35, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1200, 400, 2000, 25, 1200); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x36, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(400, 400, 2000, 25, 400); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x37, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1200, 400, 2000, 25, 1200); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x38, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(400, 400, 2000, 25, 400); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x39, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1200, 400, 2000, 25, 1200); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x3A, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(400, 400, 2000, 25, 400); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x3B, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1200, 400, 2000, 25, 1200); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x3C, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(0, 0, 1, 1, 0); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x3F, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            // The only Percentage entry, with a narrow 90..110 range around 100.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(100, 90, 110, 1, 100); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x40, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1, 0, 1, 1, 1); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x41, P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // The fourth number here is 2 over 0..3, unlike the 1 used by the other Modbus
            // entries.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1, 0, 3, 2, 1); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x42, P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // The range 1..247 matches the individual device addresses the Modbus standard allows;
            // the factory value is 11.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(11, 1, 247, 1, 11); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x43, P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(3, 0, 7, 1, 3); }
            this.Parameters.Add(paramDefinition);

            paramDefinition = new WTWParameterDefinition(0x44, P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Last of the 44 Add calls. Any definition appended after it also needs
            // PARAMETER_COUNT_BASIC and PARAMETER_COUNT_PLUS raised so that the header count keeps
            // matching the list.
            if (argFactoryDefaults) { paramDefinition.SetApplianceData(1, 0, 3, 1, 1); }
            this.Parameters.Add(paramDefinition);
        }
    }
}
