/*
 * Builds the parameter set for one controller family in two variants, Basic and Plus. It fills the
 * inherited header fields and appends ten parameter definitions to the inherited Parameters list.
 * The extension argument only picks the controller type byte, the parameter count and the default
 * description, so both variants receive the same ten entries in the same order. When factory
 * defaults are requested, each entry gets its appliance data right after it is created and before
 * it is added; otherwise entries are added without that call.
 */
using System;
using VelraLia.DalveTro.Common;
using System.Security.Cryptography;
using System.Xml.Serialization;
using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;


namespace VelraLia.DalveTro.Model.Devices.ConstantRPM400
{
    public class ConstantRPM400ParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both counts are 10, matching the ten entries the constructor adds for either variant.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 10;
        public const int PARAMETER_COUNT_PLUS = 10;   

        public const byte CONTROLLER_CODE = 0x13;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        /// <summary>
        /// Version bounds kept as constants; the constructor does not apply them to the header's
        /// version fields.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10505;
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Description keys, one per entry. The number after P in each name is the index passed
        /// with that entry, e.g. P46 goes with index 46 and P29 with index 29.
        /// </summary>
        public const string P01_RPM_INLET_MODE_1 = "parameterSetDescriptionRpmInletMode1";
        public const string P02_RPM_EXHAUST_MODE_1 = "parameterSetDescriptionRpmExhaustMode1";
        public const string P03_RPM_INLET_MODE_2 = "parameterSetDescriptionRpmInletMode2";
        public const string P04_RPM_EXHAUST_MODE_2 = "parameterSetDescriptionRpmExhaustMode2";
        public const string P05_RPM_INLET_MODE_3 = "parameterSetDescriptionRpmInletMode3";
        public const string P06_RPM_EXHAUST_MODE_3 = "parameterSetDescriptionRpmExhaustMode3";
        public const string P07_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P46_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst"; //idx46
        public const string P08_BYPASS_MODE = "parameterSetDescriptionBypassMode"; //idx8
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        public ConstantRPM400ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // The stamp is the local time at construction, so each new set carries its own
            // creation moment.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Any extension value other than Basic falls through to the Plus branch.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "WTW Constant RPM 400";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "WTW Constant RPM 400 Plus";
            }
            // Description starts as the default but is a separate property, so it can be changed
            // later while DefaultDescription keeps the original text.
            Description = DefaultDescription;

            // In every SetApplianceData call below, the first and last arguments are equal, e.g.
            // 25 and 25 here and 240 and 240 for the bypass temperature.
            WTWParameterDefinition lRpmInletMode1 = new WTWParameterDefinition(0x01, P01_RPM_INLET_MODE_1, false,WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults) lRpmInletMode1.SetApplianceData(25, 15, 100, 1, 25);
            Parameters.Add(lRpmInletMode1);

            WTWParameterDefinition lRpmExhaustMode1 = new WTWParameterDefinition(0x02, P02_RPM_EXHAUST_MODE_1, false,WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults)  lRpmExhaustMode1.SetApplianceData(25, 15, 100, 1, 25);
            Parameters.Add(lRpmExhaustMode1);

            WTWParameterDefinition lRpmInletMode2 = new WTWParameterDefinition(0x03, P03_RPM_INLET_MODE_2, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults) lRpmInletMode2.SetApplianceData(48, 15, 100, 1, 48);
            Parameters.Add(lRpmInletMode2);

            WTWParameterDefinition lRpmExhaustMode2 = new WTWParameterDefinition(0x04, P04_RPM_EXHAUST_MODE_2, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults)  lRpmExhaustMode2.SetApplianceData(48, 15, 100, 1, 48);
            Parameters.Add(lRpmExhaustMode2);

            WTWParameterDefinition lRpmInletMode3 = new WTWParameterDefinition(0x05, P05_RPM_INLET_MODE_3, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults) lRpmInletMode3.SetApplianceData(68, 15, 100, 1, 68);
            Parameters.Add(lRpmInletMode3);

            WTWParameterDefinition lRpmExhaustMode3 = new WTWParameterDefinition(0x06, P06_RPM_EXHAUST_MODE_3, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if(argFactoryDefaults) lRpmExhaustMode3.SetApplianceData(68, 15, 100, 1, 68);
            Parameters.Add(lRpmExhaustMode3);

            // Both temperature entries pass 0.1 as the scale argument, where the percentage and
            // unitless entries pass 1.
            WTWParameterDefinition lBypassTemp = new WTWParameterDefinition(0x07, P07_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if(argFactoryDefaults) lBypassTemp.SetApplianceData(240, 150, 350, 5, 240);
            Parameters.Add(lBypassTemp);

            // Indexes need not follow list order: this entry uses index 46 yet sits between 0x07
            // and 0x08, so anything relying on position rather than index would see a different
            // order.
            WTWParameterDefinition lBypassTempHyst = new WTWParameterDefinition(46, P46_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if(argFactoryDefaults) lBypassTempHyst.SetApplianceData(20, 0, 50, 5, 20);
            Parameters.Add(lBypassTempHyst);

            // Bypass mode and backlight level pass false as the last constructor argument, where
            // the other eight entries pass true.
            WTWParameterDefinition lBypassMode = new WTWParameterDefinition(0x08, P08_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if(argFactoryDefaults) lBypassMode.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(lBypassMode);

            WTWParameterDefinition lBacklightLevel = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if(argFactoryDefaults) lBacklightLevel.SetApplianceData(10, 0, 100, 5, 10);
            Parameters.Add(lBacklightLevel);
        }
    }
}
