/*
 * Describes the multi-room controller parameter set for version 10102 alone. The constructor fills
 * the inherited header fields, then appends twelve WTWParameterDefinition entries to Parameters in
 * a fixed order. The first eight entries match those of _01 id for id, with the same factory
 * values, followed by four entries from 0xAB to 0xAE. The extension chooses only the controller
 * type byte, and the factory-defaults flag decides whether SetApplianceData runs on each entry
 * before it is added.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    public class MultiRoomCtrlT01ParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both are 12, the count of Add calls below: 8 carried over from _01 plus 0xAB to 0xAE.
        /// Keep them in step with the list.
        /// </summary>
        public const int PARAMETER_COUNT_AUTO = 12;
        public const int PARAMETER_COUNT_MANUAL = 12;
        public const byte CONTROLLER_CODE = 0x80; // 128
        public const byte CONTROLLER_TYPE_AUTO = 0x51; // 81
        public const byte CONTROLLER_TYPE_MANUAL = 0x52; // 82

        /// <summary>
        /// First and last version are both 10102, so this set covers exactly one version between
        /// _01 (ending at 10101) and _03 (starting at 10103).
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10102;
        public const uint VALID_LAST_VERSION = 10102;

        private const string P0xD0_EBUS_GROUP_NUMBER = "parameterSetDescriptionEBusGroupNumber";
        private const string P0xA0_PPM_THRESHOLD_KITCHEN = "parameterSetDescriptionPPMThresholdKitchen";
        private const string P0xA1_PPM_THRESHOLD_UNIT_01 = "parameterSetDescriptionPPMThresholdUnit01";
        private const string P0xA2_PPM_THRESHOLD_UNIT_02 = "parameterSetDescriptionPPMThresholdUnit02";
        private const string P0xA3_PPM_THRESHOLD_UNIT_03 = "parameterSetDescriptionPPMThresholdUnit03";
        private const string P0xA4_PPM_THRESHOLD_UNIT_04 = "parameterSetDescriptionPPMThresholdUnit04";
        private const string P0xA5_PPM_THRESHOLD_UNIT_05 = "parameterSetDescriptionPPMThresholdUnit05";
        private const string P0xA6_PPM_THRESHOLD_UNIT_06 = "parameterSetDescriptionPPMThresholdUnit06";
        /// <summary>
        /// Ids jump from 0xA6 to 0xAB, so 0xA7 to 0xAA get no entry in this set.
        /// </summary>
        private const string P0xAB_BATHROOM_START_DELAY = "parameterSetDescriptionBathroomStartDelay";
        private const string P0xAC_BATHROOM_RUNOUT_TIME = "parameterSetDescriptionBathroomRunoutTime";
        private const string P0xAD_KITCHEN_RUNOUT_TIME = "parameterSetDescriptionKitchenRunoutTime";
        private const string P0xAE_KITCHEN_SWITCH_TYPE = "parameterSetDescriptionKitchenSwitchType";

        public MultiRoomCtrlT01ParameterSet_02(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            DefaultDescription = "Multi Room Controller type 1";
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Any extension other than Plus yields the auto type 0x51. With both counts at 12,
            // only ControllerType depends on this branch.
            if (argExtension == ApplianceCommon.ExtensionType.Plus)
            {
                ControllerType = CONTROLLER_TYPE_MANUAL;
                ParameterCount = PARAMETER_COUNT_MANUAL;
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_AUTO;
                ParameterCount = PARAMETER_COUNT_AUTO;
            }

            Description = DefaultDescription;

            // Reassigned for each entry, and every new call gives the list its own object.
            WTWParameterDefinition lRoom;

            lRoom = new WTWParameterDefinition(0xD0, P0xD0_EBUS_GROUP_NUMBER, true, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(1, 1, 8, 1, 1);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA0, P0xA0_PPM_THRESHOLD_KITCHEN, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA1, P0xA1_PPM_THRESHOLD_UNIT_01, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA2, P0xA2_PPM_THRESHOLD_UNIT_02, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA3, P0xA3_PPM_THRESHOLD_UNIT_03, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA4, P0xA4_PPM_THRESHOLD_UNIT_04, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA5, P0xA5_PPM_THRESHOLD_UNIT_05, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xA6, P0xA6_PPM_THRESHOLD_UNIT_06, false, WTWParameterDefinition.UnitType.PPM, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(600, 0, 2000, 10, 600);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAB, P0xAB_BATHROOM_START_DELAY, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            // First and fifth argument match for every entry in this file. Here 6 lies within 0 to
            // 10.
            if (argFactoryDefaults) lRoom.SetApplianceData(6, 0, 10, 1, 6);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAC, P0xAC_BATHROOM_RUNOUT_TIME, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            // Unlike the other minute entries, the second argument is 15 rather than 0, with the
            // value 20 between 15 and 60.
            if (argFactoryDefaults) lRoom.SetApplianceData(20, 15, 60, 1, 20);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAD, P0xAD_KITCHEN_RUNOUT_TIME, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(30, 0, 60, 1, 30);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAE, P0xAE_KITCHEN_SWITCH_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // The second and third arguments are 0 and 1, which leaves two values, and 1 is used
            // as the first and fifth argument.
            if (argFactoryDefaults) lRoom.SetApplianceData(1, 0, 1, 1, 1);
            // Appended last, so this is the twelfth entry and the final one counted by
            // PARAMETER_COUNT_AUTO and PARAMETER_COUNT_MANUAL.
            Parameters.Add(lRoom);
        }
    }
}
