/*
 * Builds the parameter table for one controller family: the constructor fills header fields
 * inherited from WTWParameterFileHeader, picks a controller type and parameter count from the
 * extension, then appends fifteen WTWParameterDefinition entries to the inherited Parameters list
 * in a fixed order. Each entry gets an ID byte, a description key, a unit, a scale and a flag.
 * SetApplianceData is called on an entry only when factory defaults are requested; otherwise the
 * entry is added without it.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Elan10
{
    public class Elan10ParameterSet_01 : WTWParameterFileHeader
    {
        #region constants

        /// <summary>
        /// All three counts are 15, matching the fifteen Parameters.Add calls in the constructor:
        /// twelve for IDs 0x01 to 0x0C, plus 0xD0, 0xD3 and 0xD2. Every subtype shares that one
        /// list, so a change to the list means all three counts must change with it.
        /// </summary>
        public const int PARAMETER_COUNT_NOSUBTYPE = 15;
        public const int PARAMETER_COUNT_BASIC = 15;
        public const int PARAMETER_COUNT_PLUS = 15;

        /// <summary>
        /// ControllerCode is the same for every subtype. Only ControllerType tells them apart, and
        /// the constructor's switch sets it to 0x70, 0x71 or 0x72.
        /// </summary>
        public const byte CONTROLLER_CODE = 0x20;
        public const byte CONTROLLER_TYPE_NOSUBTYPE = 0x70;
        public const byte CONTROLLER_TYPE_BASIC = 0x71;
        public const byte CONTROLLER_TYPE_PLUS = 0x72;

        public const uint VALID_FIRST_VERSION = 10103u;
        public const uint VALID_LAST_VERSION = 99999u;

        /// <summary>
        /// Each key is passed to one definition, and the hex in the constant's name matches the ID
        /// byte passed with it, e.g. P0x0A goes with ID 0x0A.
        /// </summary>
        private const string P0x01_CONTROL_FLOW_MINIMUM = "parameterSetDescriptionControlFlowMinimum";
        private const string P0x02_CONTROL_FLOW_MAXIMUM = "parameterSetDescriptionControlFlowMaximum";
        private const string P0x03_CONTROL_FLOW_COOLING = "parameterSetDescriptionControlFlowCooling";
        private const string P0x04_CONTROL_START_TEMP10 = "parameterSetDescriptionControlStartTemp10";
        private const string P0x05_CONTROL_END_TEMP10 = "parameterSetDescriptionControlEndTemp10";
        private const string P0x06_FAN_START_TEMP10 = "parameterSetDescriptionFanStartTemp10";
        private const string P0x07_FAN_OFF_TEMP10 = "parameterSetDescriptionFanOffTemp10";
        private const string P0x08_FAN_START_TEMP_HYST10 = "parameterSetDescriptionFanStartTempHyst10";
        private const string P0x09_VENTILATION_PROGRAM = "parameterSetDescriptionVentilationProgram";
        private const string P0x0A_FROST_LIMIT_ONE_TEMP10 = "parameterSetDescriptionFrostLimitOneTemp10";
        private const string P0x0B_FROST_LIMIT_TWO_TEMP10 = "parameterSetDescriptionFrostLimitTwoTemp10";
        private const string P0x0C_FROST_TEMP_HYST10 = "parameterSetDescriptionFrostTempHyst10";

        /// <summary>
        /// 0xD3 is declared before 0xD2, the same order in which the constructor adds them.
        /// </summary>
        private const string P0xD0_EBUS_GROUP_NUMBER = "parameterSetDescriptionEBusGroupNumber";
        private const string P0xD3_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        private const string P0xD2_HEARTBEAT_TIMEOUT = "parameterSetDescriptionHeartBeatTimeout";
        #endregion

        /// <summary>
        /// argExtension changes only ControllerType and ParameterCount; the fifteen definitions are
        /// the same for every extension. With argFactoryDefaults false, no SetApplianceData call is
        /// made on any entry.
        /// </summary>
        public Elan10ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        {
            DefaultDescription = "Elan 10";
            // DateTime.Now gives local time, so each new instance is stamped with the moment it
            // was constructed.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            switch (argExtension)
            {
                case ExtensionType.None:
                    ControllerType = CONTROLLER_TYPE_NOSUBTYPE;
                    ParameterCount = PARAMETER_COUNT_NOSUBTYPE;
                    break;
                case ExtensionType.Basic:
                    ControllerType = CONTROLLER_TYPE_BASIC;
                    ParameterCount = PARAMETER_COUNT_BASIC;
                    break;
                // Every value other than None and Basic lands here, including a value cast from an
                // integer that the enum does not name, so it maps to 0x72 with 15 parameters.
                default:
                    ControllerType = CONTROLLER_TYPE_PLUS;
                    ParameterCount = PARAMETER_COUNT_PLUS;
                    break;
            }
            // Description is copied only after DefaultDescription was set at the top, so both read
            // "Elan 10" once the constructor is done.
            Description = DefaultDescription;

            // One local is reused for every entry. Each block assigns a new object before Add, so
            // the entries added earlier keep their own instances. The local shares its type's
            // name, yet WTWParameterDefinition.UnitType still resolves to the type's member.
            WTWParameterDefinition WTWParameterDefinition;

            WTWParameterDefinition = new WTWParameterDefinition(0x01, P0x01_CONTROL_FLOW_MINIMUM,
                false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                // In every call in this file the first and fifth arguments are equal, here 20 and
                // 20, while the middle three vary from entry to entry.
                WTWParameterDefinition.SetApplianceData(20, 10, 100, 1, 20);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x02, P0x02_CONTROL_FLOW_MAXIMUM,
                false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(65, 10, 100, 1, 65);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x03, P0x03_CONTROL_FLOW_COOLING,
                false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(80, 10, 100, 1, 80);
            }
            Parameters.Add(WTWParameterDefinition);

            // Temperature entries pass DegrCelcius with a scale of 0.1 and a final flag of true.
            // Percentage, minute and no-unit entries pass 1 and false.
            WTWParameterDefinition = new WTWParameterDefinition(0x04, P0x04_CONTROL_START_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(300, 0, 1000, 5, 300);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x05, P0x05_CONTROL_END_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(600, 0, 1000, 5, 600);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x06, P0x06_FAN_START_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(300, 0, 1000, 5, 300);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x07, P0x07_FAN_OFF_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(250, 0, 1000, 5, 250);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x08, P0x08_FAN_START_TEMP_HYST10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // This entry and 0x0C pass 0 and 50 with 1 as the middle arguments, where the
                // other temperature entries pass 5.
                WTWParameterDefinition.SetApplianceData(10, 0, 50, 1, 10);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x09, P0x09_VENTILATION_PROGRAM,
                false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x0A, P0x0A_FROST_LIMIT_ONE_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // The two frost entries are the only ones given a negative argument, -200, next to
                // 300.
                WTWParameterDefinition.SetApplianceData(50, -200, 300, 5, 50);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x0B, P0x0B_FROST_LIMIT_TWO_TEMP10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(0, -200, 300, 5, 0);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0x0C, P0x0C_FROST_TEMP_HYST10,
                false,
                WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(20, 0, 50, 1, 20);
            }
            Parameters.Add(WTWParameterDefinition);

            // The IDs jump from 0x0C to 0xD0, so an entry's ID cannot be derived from its list
            // position.
            WTWParameterDefinition = new WTWParameterDefinition(0xD0, P0xD0_EBUS_GROUP_NUMBER,
                false,
                WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(1, 1, 8, 1, 1);
            }
            Parameters.Add(WTWParameterDefinition);

            WTWParameterDefinition = new WTWParameterDefinition(0xD3, P0xD3_BACKLIGHT_LEVEL,
                false,
                WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(70, 0, 100, 5, 70);
            }
            Parameters.Add(WTWParameterDefinition);

            // 0xD2 is added after 0xD3. In the fifteen entries added here, position 12 holds 0xD0,
            // position 13 holds 0xD3 and position 14 holds 0xD2, so code that reads Parameters by
            // index must follow this order and not ID order.
            WTWParameterDefinition = new WTWParameterDefinition(0xD2, P0xD2_HEARTBEAT_TIMEOUT,
                false,
                WTWParameterDefinition.UnitType.Minutes, 1, false);
            if (argFactoryDefaults)
            {
                WTWParameterDefinition.SetApplianceData(15, 0, 60, 1, 15);
            }
            Parameters.Add(WTWParameterDefinition);
        }
    }
}
