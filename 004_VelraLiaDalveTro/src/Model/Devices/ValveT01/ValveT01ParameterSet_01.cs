/*
 * Sets up the header fields and the list of parameter definitions for a valve of type 1, on top of
 * the inherited WTWParameterFileHeader. The constructor first fills the inherited header:
 * description, creation time, controller code, and a controller type and parameter count picked
 * from the extension argument. It then builds 22 WTWParameterDefinition objects, one per device
 * address, each tied to one of the private description keys and a unit. Only when factory defaults
 * are asked for does each definition get five numbers through SetApplianceData. Each one is
 * appended to the inherited Parameters list, so the order of the Add calls is the order of that
 * list.
 */
using System;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.ValveT01
{
    /// <summary>
    /// Metadata van de parameterset van een klep van type 1
    /// </summary>
    public class ValveT01ParameterSet_01 : Model.ParameterSet.WTWParameterFileHeader
    {
        //
        // Class constants
        //
        public const int PARAMETER_COUNT_AUTO = 22;
        /// <summary>
        /// Both counts equal 22, matching the 22 Parameters.Add calls in the constructor, so the
        /// extension choice changes ControllerType but not ParameterCount.
        /// </summary>
        public const int PARAMETER_COUNT_MANUAL = 22;
        /// <summary>
        /// Written to ControllerCode for every instance, whatever the extension argument is.
        /// </summary>
        public const byte CONTROLLER_CODE = 0xC0;
        public const byte CONTROLLER_TYPE_AUTO = 0x31; 
        public const byte CONTROLLER_TYPE_MANUAL = 0x32; 
        /// <summary>
        /// Bounds of a version range, 0 to 99999; the lower bound is written in hex and the upper
        /// in decimal, which does not change the values.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 0x0000;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Description keys passed to WTWParameterDefinition; each constant name carries the
        /// address it is paired with in the constructor, while the string value is what actually
        /// gets passed.
        /// </summary>
        private const string P0xD0_EBUS_GROUP_NUMBER = "parameterSetDescriptionEBusGroupNumber";
        private const string P0xD1_EBUS_SLAVE_NUMBER = "parameterSetDescriptionEBusSlaveNumber";
        private const string P0xD2_HEARTBEAT_TIMEOUT = "parameterSetDescriptionHeartBeatTimeout";
        private const string P0x80_POSITION_ZONE_01 = "parameterSetDescriptionPositionZone01";
        private const string P0x81_POSITION_ZONE_02 = "parameterSetDescriptionPositionZone02";
        private const string P0x82_POSITION_ERROR = "parameterSetDescriptionSafePosition";
        private const string P0x83_EXPECTED_END_POSITION = "parameterSetDescriptionExpectedEndPosition";
        private const string P0x84_CALIBRATION_TOLERENCE = "parameterSetDescriptionCalibrationTolerance";
        private const string P0x85_POSITION_TOLERANCE = "parameterSetDescriptionPositionTolerance";
        private const string P0x86_FLOW_MAXIMUM = "parameterSetDescriptionFlowMaximum";
        private const string P0x87_END_POSITION_ANGLE = "parameterSetDescriptionEndPositionAngle";
        private const string P0x88_NR_OF_POSITIONS = "parameterSetDescriptionNrOfPositions";
        private const string P0x89_POSITION_ANGLE_00 = "parameterSetDescriptionPositionAngle00";
        private const string P0x8A_POSITION_ANGLE_01 = "parameterSetDescriptionPositionAngle01";
        private const string P0x8B_POSITION_ANGLE_02 = "parameterSetDescriptionPositionAngle02";
        private const string P0x8C_POSITION_ANGLE_03 = "parameterSetDescriptionPositionAngle03";
        private const string P0x8D_POSITION_ANGLE_04 = "parameterSetDescriptionPositionAngle04";
        private const string P0x8E_POSITION_ANGLE_05 = "parameterSetDescriptionPositionAngle05";
        private const string P0x8F_POSITION_ANGLE_06 = "parameterSetDescriptionPositionAngle06";
        private const string P0x90_POSITION_ANGLE_07 = "parameterSetDescriptionPositionAngle07";
        private const string P0x91_POSITION_ANGLE_08 = "parameterSetDescriptionPositionAngle08";
        private const string P0x92_POSITION_ANGLE_09 = "parameterSetDescriptionPositionAngle09";

        /// <summary>
        /// Constructor for a Type 01 valve parameter set
        /// </summary>
        public ValveT01ParameterSet_01(ExtensionType argExtension, bool argFactoryDefaults) : base()
        {
            // default header
            string defaultDescription = "Valve type 1";

            // The same literal goes into DefaultDescription here and into Description further
            // down, so both start out equal.
            DefaultDescription = defaultDescription;

            // DateTime.Now gives local time, so two sets built at different moments get different
            // stamps even with identical arguments.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // Only ExtensionType.Plus selects the manual controller type; every other enum value
            // falls through to the auto branch.
            if (argExtension == ExtensionType.Plus)
            {
                ControllerType = CONTROLLER_TYPE_MANUAL;
                ParameterCount = PARAMETER_COUNT_MANUAL;
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_AUTO;
                ParameterCount = PARAMETER_COUNT_AUTO;
            }

            // De meta data
            Description = defaultDescription;

            // Adres 0xD0
            WTWParameterDefinition parameterP0xD0 = new WTWParameterDefinition(0xD0, P0xD0_EBUS_GROUP_NUMBER, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            // With argFactoryDefaults false, SetApplianceData is skipped and the definition keeps
            // whatever its own constructor set; the same pattern repeats for every address below.
            if (argFactoryDefaults == true)
            {
                // All five numbers are 1 except the third, 0x08. In every call in this file the
                // second argument does not exceed the third, and the first and fifth both lie
                // between them.
                parameterP0xD0.SetApplianceData(0x01, (int)0x01, 0x08, (int)0x01, (int)0x01);
            }
            // Added only after the optional seeding, so with factory defaults on, the definition
            // enters the list already filled.
            Parameters.Add(parameterP0xD0);

            //address $D1
            WTWParameterDefinition parameterP0xD1 = new WTWParameterDefinition(0xD1, P0xD1_EBUS_SLAVE_NUMBER, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0xD1.SetApplianceData(0x01, (int)0x01, 0x09, (int)0x01, (int)0x01);
            }
            Parameters.Add(parameterP0xD1);

            //address $D2
            WTWParameterDefinition parameterP0xD2 = new WTWParameterDefinition(0xD2, P0xD2_HEARTBEAT_TIMEOUT, false,
                WTWParameterDefinition.UnitType.Minutes, 1);
            if (argFactoryDefaults == true)
            {
                // In decimal this is 15, 0, 60, 1, 15, for a definition whose unit is Minutes.
                parameterP0xD2.SetApplianceData(0x0f, (int)0x0, 0x3c, (int)0x01, (int)0x0f);
            }
            Parameters.Add(parameterP0xD2);

            //address $80
            WTWParameterDefinition parameterP0x80 = new WTWParameterDefinition(0x80, P0x80_POSITION_ZONE_01, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                // Addresses 0x80, 0x81 and 0x82 all receive the same five numbers: 0, 0, 3, 1, 0.
                parameterP0x80.SetApplianceData(0x0, (int)0x0, 0x03, (int)0x01, (int)0x00);
            }
            Parameters.Add(parameterP0x80);

            //address $081
            WTWParameterDefinition parameterP0x81 = new WTWParameterDefinition(0x81, P0x81_POSITION_ZONE_02, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x81.SetApplianceData(0x0, (int)0x0, 0x03, (int)0x01, (int)0x00);
            }
            Parameters.Add(parameterP0x81);

            //address $82
            WTWParameterDefinition parameterP0x82 = new WTWParameterDefinition(0x82, P0x82_POSITION_ERROR, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x82.SetApplianceData(0x0, (int)0x0, 0x03, (int)0x01, (int)0x00);
            }
            Parameters.Add(parameterP0x82);

            //address $83
            WTWParameterDefinition parameterP0x83 = new WTWParameterDefinition(0x83, P0x83_EXPECTED_END_POSITION, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                // Written in decimal, unlike the hex literals around it: 2825 lies within 0 to
                // 6000, and the first and fifth values are equal.
                parameterP0x83.SetApplianceData(2825, (int)0x0, 6000, (int)0x01, (int)2825);
            }
            Parameters.Add(parameterP0x83);

            //address $84
            WTWParameterDefinition parameterP0x84 = new WTWParameterDefinition(0x84, P0x84_CALIBRATION_TOLERENCE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                // 0xc8 is 200 and 0x32 is 50; unlike most calls here, the first and fifth values
                // differ, 0 against 50. Address 0x85 below repeats these exact numbers.
                parameterP0x84.SetApplianceData(0x00, (int)0x00, 0xc8, (int)0x01, (int)0x32);
            }
            Parameters.Add(parameterP0x84);

            //address $85
            WTWParameterDefinition parameterP0x85 = new WTWParameterDefinition(0x85, P0x85_POSITION_TOLERANCE, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x85.SetApplianceData(0x00, (int)0x00, 0xc8, (int)0x01, (int)0x32);
            }
            Parameters.Add(parameterP0x85);

            //address $86
            WTWParameterDefinition parameterP0x86 = new WTWParameterDefinition(0x86, P0x86_FLOW_MAXIMUM, false,
                WTWParameterDefinition.UnitType.M3PerHour, 1);
            if (argFactoryDefaults == true)
            {
                // In decimal this is 100, 0, 400, 5, 100; it is the only call in the file whose
                // fourth argument is not 1.
                parameterP0x86.SetApplianceData(0x64, (int)0x00, 0x190, (int)0x05, (int)0x64);
            }
            Parameters.Add(parameterP0x86);

            //address $87
            WTWParameterDefinition parameterP0x87 = new WTWParameterDefinition(0x87, P0x87_END_POSITION_ANGLE, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                // 0x0b4 is 180 and 0x168 is 360, in Degrees; this address and all ten position
                // angle addresses 0x89 to 0x92 get the same 180, 0, 360, 1, 180.
                parameterP0x87.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x87);

            //address $88
            WTWParameterDefinition parameterP0x88 = new WTWParameterDefinition(0x88, P0x88_NR_OF_POSITIONS, false,
                WTWParameterDefinition.UnitType.NoUnit, 1);
            if (argFactoryDefaults == true)
            {
                // The only call whose second argument is not 0 and whose third is not also above
                // the first by the usual range: in decimal 2, 2, 10, 1, 2.
                parameterP0x88.SetApplianceData(0x02, (int)0x02, 0x0a, (int)0x01, (int)0x02);
            }
            Parameters.Add(parameterP0x88);

            //address $89
            WTWParameterDefinition parameterP0x89 = new WTWParameterDefinition(0x89, P0x89_POSITION_ANGLE_00, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                // Ten position angle definitions follow at consecutive addresses 0x89 to 0x92,
                // differing only in address and description key.
                parameterP0x89.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x89);

            //address $8A
            WTWParameterDefinition parameterP0x8A = new WTWParameterDefinition(0x8A, P0x8A_POSITION_ANGLE_01, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8A.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8A);

            //address $8B
            WTWParameterDefinition parameterP0x8B = new WTWParameterDefinition(0x8B, P0x8B_POSITION_ANGLE_02, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8B.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8B);

            //address $8C
            WTWParameterDefinition parameterP0x8C = new WTWParameterDefinition(0x8C, P0x8C_POSITION_ANGLE_03, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8C.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8C);

            //address $8D
            WTWParameterDefinition parameterP0x8D = new WTWParameterDefinition(0x8D, P0x8D_POSITION_ANGLE_04, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8D.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8D);

            //address $8E
            WTWParameterDefinition parameterP0x8E = new WTWParameterDefinition(0x8E, P0x8E_POSITION_ANGLE_05, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8E.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8E);

            //address $8F
            WTWParameterDefinition parameterP0x8F = new WTWParameterDefinition(0x8F, P0x8F_POSITION_ANGLE_06, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x8F.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x8F);

            //address $90
            WTWParameterDefinition parameterP0x90 = new WTWParameterDefinition(0x90, P0x90_POSITION_ANGLE_07, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x90.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x90);

            //address $91
            WTWParameterDefinition parameterP0x91 = new WTWParameterDefinition(0x91, P0x91_POSITION_ANGLE_08, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x91.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            Parameters.Add(parameterP0x91);

            //address $92
            WTWParameterDefinition parameterP0x92 = new WTWParameterDefinition(0x92, P0x92_POSITION_ANGLE_09, false,
                WTWParameterDefinition.UnitType.Degrees, 1);
            if (argFactoryDefaults == true)
            {
                parameterP0x92.SetApplianceData(0x0b4, (int)0x00, 0x168, (int)0x01, (int)0x0b4);
            }
            // Last of the 22 additions; addresses 0xD0 to 0xD2 come first in the list, then 0x80
            // to 0x92 in rising order, so the list is not sorted by address.
            Parameters.Add(parameterP0x92);
        }
    }
}
