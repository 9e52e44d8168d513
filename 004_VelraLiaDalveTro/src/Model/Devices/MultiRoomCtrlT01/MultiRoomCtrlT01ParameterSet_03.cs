/*
 * Describes the multi-room controller parameter set for versions 10103 to 99999. The constructor
 * fills the inherited header fields, then appends twenty-three WTWParameterDefinition entries to
 * Parameters in a fixed order. The first twelve repeat _02 with the same factory values, followed
 * by a hallway flow entry, nine numbered flow settings and a maximum flow entry, all with the
 * M3PerHour unit. The extension only selects the controller type byte, and with factory defaults
 * requested each entry gets SetApplianceData values before being appended.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    public class MultiRoomCtrlT01ParameterSet_03 : WTWParameterFileHeader
    {
        /// <summary>
        /// 23 = 12 entries from _02, plus 0xAF, plus the nine entries 0xB0 to 0xB8, plus 0xB9. Both
        /// constants must track the Add calls below.
        /// </summary>
        public const int PARAMETER_COUNT_AUTO = 23;
        public const int PARAMETER_COUNT_MANUAL = 23;
        public const byte CONTROLLER_CODE = 0x80; // 128
        public const byte CONTROLLER_TYPE_AUTO = 0x51; // 81
        public const byte CONTROLLER_TYPE_MANUAL = 0x52; // 82

        /// <summary>
        /// Starts one past the single version 10102 of _02 and runs up to 99999.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10103;
        public const uint VALID_LAST_VERSION = 99999;

        private const string P0xD0_EBUS_GROUP_NUMBER = "parameterSetDescriptionEBusGroupNumber";
        private const string P0xA0_PPM_THRESHOLD_KITCHEN = "parameterSetDescriptionPPMThresholdKitchen";
        private const string P0xA1_PPM_THRESHOLD_UNIT_01 = "parameterSetDescriptionPPMThresholdUnit01";
        private const string P0xA2_PPM_THRESHOLD_UNIT_02 = "parameterSetDescriptionPPMThresholdUnit02";
        private const string P0xA3_PPM_THRESHOLD_UNIT_03 = "parameterSetDescriptionPPMThresholdUnit03";
        private const string P0xA4_PPM_THRESHOLD_UNIT_04 = "parameterSetDescriptionPPMThresholdUnit04";
        private const string P0xA5_PPM_THRESHOLD_UNIT_05 = "parameterSetDescriptionPPMThresholdUnit05";
        private const string P0xA6_PPM_THRESHOLD_UNIT_06 = "parameterSetDescriptionPPMThresholdUnit06";
        private const string P0xAB_BATHROOM_START_DELAY = "parameterSetDescriptionBathroomStartDelay";
        private const string P0xAC_BATHROOM_RUNOUT_TIME = "parameterSetDescriptionBathroomRunoutTime";
        private const string P0xAD_KITCHEN_RUNOUT_TIME = "parameterSetDescriptionKitchenRunoutTime";
        private const string P0xAE_KITCHEN_SWITCH_TYPE = "parameterSetDescriptionKitchenSwitchType";
        /// <summary>
        /// The names added in this set start here. The ids from 0xAF through 0xB9 run without gaps,
        /// unlike the jump from 0xA6 to 0xAB.
        /// </summary>
        private const string P0xAF_SETPOINT_FLOW_HALLWAY = "parameterSetDescriptionSetpointFlowHallway";
        private const string P0xB0_SETPOINT_FLOW_WTW_SETTING1 = "parameterSetDescriptionSetpointFlowWTWSetting1";
        private const string P0xB1_SETPOINT_FLOW_WTW_SETTING2 = "parameterSetDescriptionSetpointFlowWTWSetting2";
        private const string P0xB2_SETPOINT_FLOW_WTW_SETTING3 = "parameterSetDescriptionSetpointFlowWTWSetting3";
        private const string P0xB3_SETPOINT_FLOW_WTW_SETTING4 = "parameterSetDescriptionSetpointFlowWTWSetting4";
        private const string P0xB4_SETPOINT_FLOW_WTW_SETTING5 = "parameterSetDescriptionSetpointFlowWTWSetting5";
        private const string P0xB5_SETPOINT_FLOW_WTW_SETTING6 = "parameterSetDescriptionSetpointFlowWTWSetting6";
        private const string P0xB6_SETPOINT_FLOW_WTW_SETTING7 = "parameterSetDescriptionSetpointFlowWTWSetting7";
        private const string P0xB7_SETPOINT_FLOW_WTW_SETTING8 = "parameterSetDescriptionSetpointFlowWTWSetting8";
        private const string P0xB8_SETPOINT_FLOW_WTW_SETTING9 = "parameterSetDescriptionSetpointFlowWTWSetting9";
        private const string P0xB9_WTW_FLOW_MAXIMUM = "parameterSetDescriptionWTWFlowMaximum";

        public MultiRoomCtrlT01ParameterSet_03(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            DefaultDescription = "Multi Room Controller type 1";
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only Plus gives 0x52, and any other value gives 0x51. The branch affects
            // ControllerType alone, since both counts are 23.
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

            WTWParameterDefinition lRoom;

            // Still the only entry with true as third argument, and all 22 others pass false.
            lRoom = new WTWParameterDefinition(0xD0, P0xD0_EBUS_GROUP_NUMBER, true, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(1, 1, 8, 1, 1);
            Parameters.Add(lRoom);

            // 0xA0 to 0xA6 keep the 600, 0, 2000, 10, 600 values used in _01 and _02.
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

            // Entries 0xAB to 0xAE keep the _02 values unchanged, including the 15 lower value for
            // 0xAC.
            lRoom = new WTWParameterDefinition(0xAB, P0xAB_BATHROOM_START_DELAY, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(6, 0, 10, 1, 6);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAC, P0xAC_BATHROOM_RUNOUT_TIME, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(20, 15, 60, 1, 20);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAD, P0xAD_KITCHEN_RUNOUT_TIME, false, WTWParameterDefinition.UnitType.Minutes, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(30, 0, 60, 1, 30);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xAE, P0xAE_KITCHEN_SWITCH_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(lRoom);

            // First M3PerHour entry, with factory value 25 in the 0 to 50 span. It passes 5 as
            // fourth argument, where the ppm thresholds pass 10 and the minute entries pass 1.
            lRoom = new WTWParameterDefinition(0xAF, P0xAF_SETPOINT_FLOW_HALLWAY, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(25, 0, 50, 5, 25);
            Parameters.Add(lRoom);

            // Settings 1 to 9 share the 50 to 400 span. Their factory values step by 50 within
            // each group of three, and each group starts 50 higher than the one before:
            // 75/125/175, 125/175/225, 175/225/275.
            lRoom = new WTWParameterDefinition(0xB0, P0xB0_SETPOINT_FLOW_WTW_SETTING1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(75, 50, 400, 5, 75);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB1, P0xB1_SETPOINT_FLOW_WTW_SETTING2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(125, 50, 400, 5, 125);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB2, P0xB2_SETPOINT_FLOW_WTW_SETTING3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(175, 50, 400, 5, 175);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB3, P0xB3_SETPOINT_FLOW_WTW_SETTING4, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            // The value 125 here equals setting 2, as the start of the second group of three.
            if (argFactoryDefaults) lRoom.SetApplianceData(125, 50, 400, 5, 125);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB4, P0xB4_SETPOINT_FLOW_WTW_SETTING5, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(175, 50, 400, 5, 175);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB5, P0xB5_SETPOINT_FLOW_WTW_SETTING6, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(225, 50, 400, 5, 225);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB6, P0xB6_SETPOINT_FLOW_WTW_SETTING7, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(175, 50, 400, 5, 175);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB7, P0xB7_SETPOINT_FLOW_WTW_SETTING8, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(225, 50, 400, 5, 225);
            Parameters.Add(lRoom);

            lRoom = new WTWParameterDefinition(0xB8, P0xB8_SETPOINT_FLOW_WTW_SETTING9, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            // 275 is the largest setting default, still below the upper bound of 400 shared by
            // settings 1 to 9.
            if (argFactoryDefaults) lRoom.SetApplianceData(275, 50, 400, 5, 275);
            Parameters.Add(lRoom);

            // The maximum entry has a wider 0 to 1000 span, and its factory value of 400 equals
            // the upper bound of the nine settings above.
            lRoom = new WTWParameterDefinition(0xB9, P0xB9_WTW_FLOW_MAXIMUM, false, WTWParameterDefinition.UnitType.M3PerHour, 1, false);
            if (argFactoryDefaults) lRoom.SetApplianceData(400, 0, 1000, 5, 400);
            // Last of the 23 entries, so anything appended after it must also raise both count
            // constants.
            Parameters.Add(lRoom);
        }
    }
}
