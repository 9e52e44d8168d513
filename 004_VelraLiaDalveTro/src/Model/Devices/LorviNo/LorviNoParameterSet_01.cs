/*
 * Builds one parameter set for controller code 19 that is valid for version 10104 only, fills the
 * inherited header fields, and appends fifteen definitions to the inherited Parameters collection.
 * The constructor stamps the creation time and picks the controller type from the extension. It
 * then creates each WTWParameterDefinition in turn, gives it numbers through SetApplianceData only
 * when factory defaults are requested, and adds it. The public constants can be read without an
 * instance, and the string constants are the keys handed to the definitions.
 */
using System;

using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;


namespace VelraLia.DalveTro.Model.Devices.LorviNo
{
    /// <summary>
    /// Parameter-Set class for Mivolia 200-W
    /// Appliance is equiped with all sensors.
    /// Standard parameter values.
    /// </summary>
    public class LorviNoParameterSet_01 : WTWParameterFileHeader
    {
        #region constant members
        /// <summary>
        /// Both counts are 15, which equals the number of Parameters.Add calls in the constructor.
        /// ParameterCount is set from this constant, not counted, so adding or removing a
        /// definition below needs this value changed to match.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;   // Für SSP Version 1.5.2 wurden 15 Parameter in der Basic und der Plus Version hinzugefügt - 10.2015
        /// <summary>
        /// The Plus count equals the Basic count, so the extension does not change ParameterCount.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 15;


        /// <summary>
        /// Assigned to ControllerCode for both extensions; sets _02 and _03 use the same 19, 33 and
        /// 34, so among the three sets only the version range tells them apart.
        /// </summary>
        public const byte CONTROLLER_CODE = 19;
        /// <summary>
        /// Basic selects 33, and every other ExtensionType value selects 34 through the else
        /// branch.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// First and last are both 10104, so the range holds exactly one value; set _02 holds 10105
        /// alone and set _03 starts at 10106, so the three ranges do not overlap.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 10104;

        // new in version 1.5.2 Datum 10-2015
        // see LorviNoParameterClass for parameters description(csv-file and code).
        // Note: The constant description is the same as the csv-file.
        public const string P01_RPM_INLET_MODE_0 = "parameterSetDescriptionRpmInletMode0";
        /// <summary>
        /// Each key is passed as the second constructor argument of exactly one definition below;
        /// no constant or definition numbered 12 exists.
        /// </summary>
        public const string P02_RPM_EXHAUST_MODE_0 = "parameterSetDescriptionRpmExhaustMode0";
        public const string P03_RPM_INLET_MODE_1 = "parameterSetDescriptionRpmInletMode1";
        public const string P04_RPM_EXHAUST_MODE_1 = "parameterSetDescriptionRpmExhaustMode1";
        public const string P05_RPM_INLET_MODE_2 = "parameterSetDescriptionRpmInletMode2";
        public const string P06_RPM_EXHAUST_MODE_2 = "parameterSetDescriptionRpmExhaustMode2";
        public const string P07_RPM_INLET_MODE_3 = "parameterSetDescriptionRpmInletMode3";
        public const string P08_RPM_EXHAUST_MODE_3 = "parameterSetDescriptionRpmExhaustMode3";
        public const string P09_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P10_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P11_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P13_EXTRA_PREHEATER = "parameterSetDescriptionExtraPreheater";
        public const string P14_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P15_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const string P16_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        #endregion


        /// <summary>
        /// argExtension chooses the controller type, and argFactoryDefaults decides whether each
        /// definition receives SetApplianceData numbers or is added as its constructor left it.
        /// </summary>
        public LorviNoParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local time at construction, so two sets built moments apart carry different stamps.
            DateTimeStamp = System.DateTime.Now;
            ControllerCode = LorviNoParameterSet_01.CONTROLLER_CODE;

            // Only Basic is tested, so any other ExtensionType value lands in the else branch.
            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = LorviNoParameterSet_01.CONTROLLER_TYPE_BASIC;
                ParameterCount = LorviNoParameterSet_01.PARAMETER_COUNT_BASIC;
                // The description text is identical in both branches; only ControllerType actually
                // differs.
                DefaultDescription = "Mivolia 200-W (A)";
            }
            else
            {
                ControllerType = LorviNoParameterSet_01.CONTROLLER_TYPE_PLUS;
                ParameterCount = LorviNoParameterSet_01.PARAMETER_COUNT_PLUS;
                DefaultDescription = "Mivolia 200-W (A)";
            }
            // Assigned after the branch, so Description starts equal to DefaultDescription
            // whichever extension was chosen.
            Description = DefaultDescription;


            // new in version 1.5.2 Datum 10-2015, parameter fan speeds -------------------------------------------------------------------------
            var wtwParameterDefinition = new WTWParameterDefinition(1, P01_RPM_INLET_MODE_0, false, WTWParameterDefinition.UnitType.Percentage, 1, true); //->WTWParameterFileHeader.ParameterCount
            // In this call and every later one, the first and fifth arguments are equal and lie
            // between the second and third, e.g. 15 within 10..100.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(15, 10, 100, 1, 15);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(2, P02_RPM_EXHAUST_MODE_0, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(15, 10, 100, 1, 15);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(3, P03_RPM_INLET_MODE_1, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            // Inlet and exhaust of the same mode get identical numbers: 15, 25, 50 and 75 for
            // modes 0 to 3, all within 10..100 in steps of 1.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(25, 10, 100, 1, 25);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(4, P04_RPM_EXHAUST_MODE_1, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(25, 10, 100, 1, 25);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(5, P05_RPM_INLET_MODE_2, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(50, 10, 100, 1, 50);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(6, P06_RPM_EXHAUST_MODE_2, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(50, 10, 100, 1, 50);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(7, P07_RPM_INLET_MODE_3, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(75, 10, 100, 1, 75);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(8, P08_RPM_EXHAUST_MODE_3, false, WTWParameterDefinition.UnitType.Percentage, 1, true);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(75, 10, 100, 1, 75);
            Parameters.Add(wtwParameterDefinition);
            // Ende new-------------------------------------------------------------------------------------------------------------------------

            wtwParameterDefinition = new WTWParameterDefinition(10, P10_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Number 10 is created and added before number 9, so the collection holds 1 to 8, then
            // 10, 11, 9, 13 to 16 in that order. The temperature entries pass 0.1 where the
            // percentage ones pass 1; this one has default 220 inside 150..350 with step 5.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(220, 150, 350, 5, 220);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(11, P11_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Hysteresis may go down to 0, range 0..50 in steps of 5, default 20.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(9, P09_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Bypass mode allows three values, 0 to 2; the NoUnit entries after it allow only 0 or
            // 1, except sensitivity.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(13, P13_EXTRA_PREHEATER, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(14, P14_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(15, P15_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            // Sensitivity is the only entry with a negative lower bound, -2..2 centred on 0, and
            // the only NoUnit definition created with true as its last argument.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
            Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(16, P16_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Defaults to 1, the top of its 0..1 range, where the preheater and sensor-present
            // entries default to 0.
            if (argFactoryDefaults) wtwParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(wtwParameterDefinition);
        }
    }
}
