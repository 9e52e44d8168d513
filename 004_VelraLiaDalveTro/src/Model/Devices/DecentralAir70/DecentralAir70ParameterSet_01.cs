/*
 * Builds the parameter list for the CWL-D-70 controller. The constructor fills the header fields
 * (description, timestamp, controller code and type, parameter count), then appends one
 * WTWParameterDefinition per parameter to Parameters. The extension argument chooses between a
 * 15-entry Basic list and a 23-entry Plus list. Plus inserts eight sensor, light and Modbus
 * entries between the base entries and the unit-level entries. The factory-defaults flag only
 * decides whether each definition also receives its five appliance values; the ids, order and
 * number of entries stay the same either way.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.DecentralAir70
{
    /// <summary>
    /// All values are fixed inside the single constructor, and the class declares no other members
    /// beyond its constants.
    /// </summary>
    public class DecentralAir70ParameterSet_01 : WTWParameterFileHeader
    {
        // Number of parameters
        public const int PARAMETER_COUNT_NOSUBTYPE = 15;
        /// <summary>
        /// Basic total: 11 base entries plus 4 unit-level entries gives 15, which must equal the
        /// number of definitions the constructor adds for Basic.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;
        /// <summary>
        /// Plus total: 11 base entries, 8 Plus entries and 4 unit-level entries give 23, so adding
        /// or removing a Plus definition means changing this count too.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 23;
        // Controller
        public const byte CONTROLLER_CODE = 0x23;

        // Controller types
        public const byte CONTROLLER_TYPE_NOSUBTYPE = 0x20;
        /// <summary>
        /// The constructor selects this type for both Basic and None, so None is written with the
        /// Basic type and the count of 15.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        // VERSION
        public const uint VALID_FIRST_VERSION = 10101U;
        /// <summary>
        /// Bounds are held as unsigned integers, for example 10101U, and this class does not read
        /// them itself.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999U;

        // CONTROLLER DESCRIPTION
        // CWL-D-70

        // >>> PARAMETER SET 01 DEFINITIONS
        // Parameter set
        // id,Description,bool Secret,UnitType unitType, double Factor, bool useFactor  


        // Base set
        private const string P0x50_LAST_FLOW_PRESET_VALUE        = "parameterSetDescriptionLastFlowPresetValue";
        /// <summary>
        /// Each description key is passed to the definition whose id matches the hex in the
        /// constant's name, for example 0x51 with P0x51_FLOW_PRESET_01.
        /// </summary>
        private const string P0x51_FLOW_PRESET_01                = "parameterSetDescriptionFlowPreset01";
        private const string P0x52_FLOW_PRESET_02                = "parameterSetDescriptionFlowPreset02";
        private const string P0x53_FLOW_PRESET_03                = "parameterSetDescriptionFlowPreset03";
        private const string P0x54_FLOW_PRESET_04                = "parameterSetDescriptionFlowPreset04";
        private const string P0x55_FLOW_PRESET_05                = "parameterSetDescriptionFlowPreset05";
        /// <summary>
        /// Listed with the base keys, but the constructor adds 0x56 only inside the Plus block.
        /// </summary>
        private const string P0x56_LIGHT_OUTPUT                  = "parameterSetDescriptionLightOutput";
        private const string P0x04_BYPASS_TEMPERATURE            = "parameterSetDescriptionBypassTemp";
        private const string P0x1B_BYPASS_MODE                   = "parameterSetDescriptionBypassMode";
        private const string P0x1C_FILTER_MAXIMUM_FLOW           = "parameterSetDescriptionFilterMaximumFlow";
        private const string P0x1D_LED_INTENSITY                 = "parameterSetDescriptionLedIntensity";
        private const string P0x30_BYPASS_TEMP_HYST              = "parameterSetDescriptionBypassTempHyst";


        // PLUS Extensions
        private const string P0x33_RH_SENSOR_SENSITIVITY         = "parameterSetDescriptionRHTSensorSensitivity";
        /// <summary>
        /// Plus keys are used only when the extension is exactly Plus.
        /// </summary>
        private const string P0x48_CO2_SENSOR_LOW_LEVEL          = "parameterSetDescriptionCO2SensorLowLevel";
        private const string P0x49_CO2_SENSOR_HIGH_LEVEL         = "parameterSetDescriptionCO2SensorHighLevel";
        private const string P0x44_MODBUS_SLAVE_ADDRESS          = "parameterSetDescriptionModbusSlaveAddress";
        private const string P0x45_MODBUS_SPEED                  = "parameterSetDescriptionModbusSpeed";
        private const string P0x46_MODBUS_PARITY                 = "parameterSetDescriptionModbusParity";
        private const string P0x47_MODBUS_INTERFACE              = "parameterSetDescriptionModbusInterface";



        /// <summary>
        /// Unit-level keys are added for every extension, after any Plus entries.
        /// </summary>
        private const string P0x3D_FLOW_TUNING                   = "parameterSetDescriptionFlowTuning";
        private const string P0x3F_FLOW_CORRECTION               = "parameterSetDescriptionFlowCorrection";
        private const string P0xD0_EBUS_GROUP_NUMBER             = "parameterSetDescriptionEBusGroupNumber";
        private const string P0xD2_HEARTBEAT_TIMEOUT             = "parameterSetDescriptionHeartBeatTimeout";

        /// <summary>
        /// Constructor
        /// </summary>
        public DecentralAir70ParameterSet_01(ExtensionType argExtension, Boolean argFactoryDefaults)
        {
            DefaultDescription = "CWL-D-70";
            // DateTime.Now records local time at construction, so two sets built from the same
            // arguments still differ in their timestamp.
            DateTimeStamp = DateTime.Now;

            // Base parameters
            ControllerCode = CONTROLLER_CODE;

            // Basic and None take the Basic type and count; every other extension value goes to
            // the else branch with the Plus type and 23.
            if (argExtension == ExtensionType.Basic || argExtension == ExtensionType.None)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
            }

            // DefaultDescription is assigned first, so this copies the CWL-D-70 text; swapping the
            // two assignments would copy whatever DefaultDescription held before.
            Description = DefaultDescription;

            // One local variable is reused for every entry, so each definition must be added
            // before the next assignment replaces it. Entries go in list order, which is not id
            // order: 0x50 comes before 0x04.
            WTWParameterDefinition definition = new WTWParameterDefinition(0x50, P0x50_LAST_FLOW_PRESET_VALUE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // In every SetApplianceData call here, the first and fifth arguments are equal and lie
            // between the second and third; for 0x50 that is 3 within 0 to 5, with fourth argument
            // 1.
            if (argFactoryDefaults) definition.SetApplianceData(3, 0, 5, 1, 3);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x51, P0x51_FLOW_PRESET_01, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            // The five flow presets share 15 to 70 and step upward from 15 through 25, 40 and 55
            // to 70.
            if (argFactoryDefaults) definition.SetApplianceData(15, 15, 70, 1, 15);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x52, P0x52_FLOW_PRESET_02, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(25, 15, 70, 1, 25);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x53, P0x53_FLOW_PRESET_03, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(40, 15, 70, 1, 40);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x54, P0x54_FLOW_PRESET_04, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(55, 15, 70, 1, 55);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x55, P0x55_FLOW_PRESET_05, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(70, 15, 70, 1, 70);
            Parameters.Add(definition);

            // The two DegrCelcius entries are the only ones with factor 0.1. Taken as a
            // multiplier, raw 240 reads as 24.0 and the raw span 150 to 350 as 15.0 to 35.0, with
            // fourth argument 5.
            definition = new WTWParameterDefinition(0x04, P0x04_BYPASS_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) definition.SetApplianceData(240, 150, 350, 5, 240);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x1B, P0x1B_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x1C, P0x1C_FILTER_MAXIMUM_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, false);
            // The span of 0 to 2000 here is far wider than the 15 to 70 used by the flow presets.
            if (argFactoryDefaults) definition.SetApplianceData(86, 0, 2000, 1, 86);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x1D, P0x1D_LED_INTENSITY, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(100, 20, 100, 1, 100);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x30, P0x30_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Like 0x04, this uses factor 0.1, so raw 20 within 0 to 50 reads as 2.0 within 0.0 to
            // 5.0.
            if (argFactoryDefaults) definition.SetApplianceData(20, 0, 50, 5, 20);
            Parameters.Add(definition);

            // Only the exact Plus value adds these eight entries, raising the list from 15 to 23
            // to match PARAMETER_COUNT_PLUS.
            if (argExtension == ExtensionType.Plus)
            {
                // PLUS Extensions
                definition = new WTWParameterDefinition(0x33, P0x33_RH_SENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
                // This is the only call with a negative second argument, giving a span of -2 to 2
                // around the default 0.
                if (argFactoryDefaults) definition.SetApplianceData(0, -2, 2, 1, 0);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x48, P0x48_CO2_SENSOR_LOW_LEVEL, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                // Both CO2 levels share 400 to 2000 with fourth argument 25, and the defaults 400
                // and 1200 keep the low level below the high one.
                if (argFactoryDefaults) definition.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x49, P0x49_CO2_SENSOR_HIGH_LEVEL, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) definition.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x56, P0x56_LIGHT_OUTPUT, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
                if (argFactoryDefaults) definition.SetApplianceData(0, 0, 100, 1, 0);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x44, P0x44_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
                // 1 to 247 is the unicast slave address range of the Modbus standard.
                if (argFactoryDefaults) definition.SetApplianceData(20, 1, 247, 1, 20);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x45, P0x45_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) definition.SetApplianceData(4, 0, 7, 1, 4);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x46, P0x46_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) definition.SetApplianceData(1, 0, 3, 1, 1);
                Parameters.Add(definition);

                definition = new WTWParameterDefinition(0x47, P0x47_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) definition.SetApplianceData(1, 0, 1, 1, 1);
                Parameters.Add(definition);

            }

            // Unit Level

            definition = new WTWParameterDefinition(0x3D, P0x3D_FLOW_TUNING, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            // Unit-level entries follow the Plus block, so their positions differ by eight: 0x3D
            // is the 12th entry for Basic and the 20th for Plus.
            if (argFactoryDefaults) definition.SetApplianceData(100, 75, 125, 1, 100);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0x3F, P0x3F_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            // A narrower span than 0x3D, 90 to 110 against 75 to 125, with both defaulting to 100.
            if (argFactoryDefaults) definition.SetApplianceData(100, 90, 110, 1, 100);
            Parameters.Add(definition);

            definition = new WTWParameterDefinition(0xD0, P0xD0_EBUS_GROUP_NUMBER, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // The default 8 sits at the top of the 1 to 8 span.
            if (argFactoryDefaults) definition.SetApplianceData(8, 1, 8, 1, 8);
            Parameters.Add(definition);

            // This is the last entry in both lists. Without factory defaults it is still added
            // with no appliance data, so the count stays 15 or 23.
            definition = new WTWParameterDefinition(0xD2, P0xD2_HEARTBEAT_TIMEOUT, false, WTWParameterDefinition.UnitType.Minutes, 1.0, false);
            if (argFactoryDefaults) definition.SetApplianceData(15, 0, 60, 1, 15);
            Parameters.Add(definition);
        }
    }
}
