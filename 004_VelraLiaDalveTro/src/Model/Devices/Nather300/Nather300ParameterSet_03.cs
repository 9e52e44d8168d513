/*
 * Builds a twenty-one-entry parameter set. The constructor stamps the header fields inherited from
 * WTWParameterFileHeader, picks the controller type from the extension, and appends
 * WTWParameterDefinition entries to the inherited Parameters list. Indexes 0 to 15 carry the same
 * parameter numbers and arguments as in Nather300ParameterSet_01. Five further entries, parameters
 * 69 and 65 to 68, follow at indexes 16 to 20, so the earlier indexes keep their positions. When
 * factory defaults are requested, each entry receives fixed numbers through SetApplianceData
 * before it is added; otherwise the same entries are added without that call.
 */
using VelraLia.DalveTro.Common;
using System;

namespace VelraLia.DalveTro.Model.Devices.Nather300
{

    /// <summary>
    /// Parameter set for the Nather 300 / WTW HRU appliance
    /// </summary>
    public class Nather300ParameterSet_03 : Model.ParameterSet.WTWParameterFileHeader
    {
        /// <summary>
        /// Both counts equal the twenty-one entries added below, so the extension choice changes
        /// only the controller type byte, not the size.
        /// </summary>
        public const Int32 PARAMETER_COUNT_BASIC = 21;
        public const Int32 PARAMETER_COUNT_PLUS = 21;

        /// <summary>
        /// Nather 300 / WTW HRU appliance parameter set controller code
        /// </summary>
        public const Byte CONTROLLER_CODE = 0x25; // (37)
        /// <summary>
        /// Nather 300 / WTW HRU appliance parameter set controller type in basic version
        /// </summary>
        public const Byte CONTROLLER_TYPE_BASIC = 0x21; // (33)
        /// <summary>
        /// Nather 300 / WTW HRU appliance parameter set controller type in plus version
        /// </summary>
        public const Byte CONTROLLER_TYPE_PLUS = 0x22; // (34)

        /// <summary>
        /// Valid from this software version
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10806;
        /// <summary>
        /// Valid to this software version
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 99999; // Special max version


        /// <summary>
        /// Parameter default description P33
        /// </summary>
        public const String P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// Parameter default description P01
        /// </summary>
        public const String P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        /// <summary>
        /// Parameter default description P02
        /// </summary>
        public const String P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        /// <summary>
        /// Parameter default description P03
        /// </summary>
        public const String P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        /// <summary>
        /// Parameter default description P04
        /// </summary>
        public const String P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        /// <summary>
        /// Parameter default description P48
        /// </summary>
        public const String P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        /// <summary>
        /// Parameter default description P27
        /// </summary>
        public const String P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        /// <summary>
        /// Parameter default description P07
        /// </summary>
        public const String P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        /// <summary>
        /// Parameter default description P08
        /// </summary>
        public const String P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        /// <summary>
        /// Parameter default description P09
        /// </summary>
        public const String P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        /// <summary>
        /// Parameter default description P49
        /// </summary>
        public const String P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
        /// <summary>
        /// Parameter default description P50
        /// </summary>
        public const String P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        /// <summary>
        /// Parameter default description P51
        /// </summary>
        public const String P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        /// <summary>
        /// Parameter default description P29
        /// </summary>
        public const String P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        /// <summary>
        /// Parameter default description P63
        /// </summary>
        public const String P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        /// <summary>
        /// Parameter default description P64
        /// </summary>
        public const String P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        /// <summary>
        /// Parameter default description P69
        /// </summary>
        public const String P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";
        /// <summary>
        /// Parameter default description P65
        /// </summary>
        public const String P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
        /// <summary>
        /// Parameter default description P66
        /// </summary>
        public const String P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
        /// <summary>
        /// Parameter default description P67
        /// </summary>
        public const String P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
        /// <summary>
        /// Parameter default description P68
        /// </summary>
        public const String P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="argExtension">Extension type</param>
        /// <param name="argFactoryDefaults">Use factory defaults</param>
        public Nather300ParameterSet_03(ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults)
        {
            // The stamp is local time at construction, so two instances with identical arguments
            // still differ here.
            base.DateTimeStamp = DateTime.Now;

            // The controller code and both type bytes have the same values as in
            // Nather300ParameterSet_01. This class differs from it in the parameter count and the
            // version range constants.
            base.ControllerCode = CONTROLLER_CODE;

            // Only Basic selects the basic type; Plus and any other extension value take the else
            // branch. Both branches set the same count and description text.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                base.ControllerType = CONTROLLER_TYPE_BASIC;
                base.ParameterCount = PARAMETER_COUNT_BASIC;
                base.DefaultDescription = "Nather 300";
            }
            else
            {
                base.ControllerType = CONTROLLER_TYPE_PLUS;
                base.ParameterCount = PARAMETER_COUNT_PLUS;
                base.DefaultDescription = "Nather 300";
            }

            // This must follow the branch: it copies the DefaultDescription the branch just
            // assigned, which is "Nather 300" in both cases.
            base.Description = base.DefaultDescription;

            // One variable serves every entry; each new instance is added to the list before the
            // variable is reassigned.
            ParameterSet.WTWParameterDefinition tempParameter;

            // Each constructor call passes the parameter number, which matches the P-prefix of its
            // text constant, then that constant, then false in every entry, then a unit, a factor
            // and a flag. The list index is set only by the order of the Add calls: parameter 33
            // is at index 0.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(33, P33_FLOW_MODE_0, false, Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // In every SetApplianceData call in this class the first and fifth arguments match,
            // and the first lies between the second and third. Only this entry passes a fourth
            // argument, 50, equal to the span from 0 to 50.
            if (argFactoryDefaults) tempParameter.SetApplianceData(50, 0, 50, 50, 50);
            base.Parameters.Add(tempParameter); //  0
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(1, P01_FLOW_MODE_1, false, Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(150, 50, 300, 5, 150);
            base.Parameters.Add(tempParameter); //  1
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(2, P02_FLOW_MODE_2, false, Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(225, 50, 300, 5, 225);
            base.Parameters.Add(tempParameter); //  2
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(3, P03_FLOW_MODE_3, false, Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(230, 50, 300, 5, 230);
            base.Parameters.Add(tempParameter); //  3
            // Parameters 4 and 48 are the only entries with the DegrCelcius unit and the only ones
            // with a factor of 0.1; the rest use 1.0.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(4, P04_BYPASS_TEMP, false, Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(240, 150, 350, 5, 240);
            base.Parameters.Add(tempParameter); //  4
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(20, 0, 50, 5, 20);
            base.Parameters.Add(tempParameter); //  5
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(27, P27_BYPASS_MODE, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, 0, 2, 1, 0);
            base.Parameters.Add(tempParameter); //  6
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(7, P07_CV_WTW, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, 0, 1, 1, 0);
            base.Parameters.Add(tempParameter); //  7
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(1, 0, 1, 1, 1);
            base.Parameters.Add(tempParameter); //  8
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // The second argument is negative only here (-100) and for parameter 51 at index 12
            // (-2). Any handling of these numbers must therefore accept values below zero.
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, -100, 100, 1, 0);
            base.Parameters.Add(tempParameter); //  9
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, 0, 1, 1, 0);
            base.Parameters.Add(tempParameter); // 10
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, 0, 1, 1, 0);
            base.Parameters.Add(tempParameter); // 11
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults) tempParameter.SetApplianceData(0, -2, 2, 1, 0);
            base.Parameters.Add(tempParameter); // 12
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, Model.ParameterSet.WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(10, 0, 100, 5, 10);
            base.Parameters.Add(tempParameter); // 13
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, Model.ParameterSet.WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(100, 90, 110, 1, 100);
            base.Parameters.Add(tempParameter); // 14
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(1, 0, 1, 1, 1);
            base.Parameters.Add(tempParameter); // 15
            // Parameter 69 is added at index 16, ahead of 65 to 68 rather than in numeric order.
            // Its second and third arguments, 1 and 365, give the widest span of any entry.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(90, 1, 365, 1, 90);
            base.Parameters.Add(tempParameter); // 16
            // Parameter 65 is the only entry whose fourth argument is 2; every other entry uses 1,
            // 5 or 50.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(1, 0, 3, 2, 1);
            base.Parameters.Add(tempParameter); // 17
            // The second and third arguments, 1 and 247, coincide with the unicast slave address
            // range of the Modbus standard. The matching first and fifth arguments, 11, lie inside
            // that span.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(11, 1, 247, 1, 11);
            base.Parameters.Add(tempParameter); // 18
            // The matching first and fifth arguments, 3, lie within the second and third, 0 and 7.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(67, P67_MODBUS_SPEED, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(3, 0, 7, 1, 3);
            base.Parameters.Add(tempParameter); // 19
            // Index 20 is the last add, bringing the list to the twenty-one entries both count
            // constants declare. Appending a further entry would also need those constants raised
            // to stay in step.
            tempParameter = new Model.ParameterSet.WTWParameterDefinition(68, P68_MODBUS_PARITY, false, Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) tempParameter.SetApplianceData(1, 0, 3, 1, 1);
            base.Parameters.Add(tempParameter); // 20
        }
    }
}
