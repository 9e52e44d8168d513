/*
 * Builds a calibration set for one controller model. It fills the header fields inherited from
 * CalibrateSetFileHeader, then appends eighteen CalibrateParameterDefinition entries to the
 * inherited Parameters list. The extension argument chooses between two controller type codes,
 * while the parameter count is 18 either way. The factory-defaults flag only decides whether each
 * entry receives SetData(90) before it is added. The entries, their order and the header fields
 * are the same whichever way the flag is set.
 */
using VelraLia.DalveTro.Common;
using System;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{

    /// <summary>
    /// Calibrate set for the Multi Room Controller type 01 appliance sub function type 01
    /// </summary>
    public class MultiRoomCtrlT01CalibrateSetF01_01 : Model.CalibrateSet.CalibrateSetFileHeader
    {
        /// <summary>
        /// Number of input of sensors when in AUTO mode 
        /// </summary>
        public const Int32 PARAMETER_COUNT_AUTO = 18;
        /// <summary>
        /// Number of input of sensors when in MANUAL mode 
        /// </summary>
        public const Int32 PARAMETER_COUNT_MANUAL = 18;
        /// <summary>
        /// Multi Room Controller type 01 appliance parameter set controller code
        /// </summary>
        public const Byte CONTROLLER_CODE = 0x80; // (128)
        /// <summary>
        /// Multi Room Controller type 01 type 01 appliance parameter set controller type in AUTO
        /// </summary>
        public const Byte CONTROLLER_TYPE_AUTO = 0x51; // (81)
        /// <summary>
        /// Multi Room Controller type 01 type 01 appliance parameter set controller type in MANUAL
        /// </summary>
        public const Byte CONTROLLER_TYPE_MANUAL = 0x52; // (82)

        /// <summary>
        /// Valid from this software version
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 0;
        /// <summary>
        /// Valid to this software version
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 10102;

        /// <summary>
        /// The header is set first and the entries after, so a caller gets a fully populated object
        /// from the constructor alone with no further calls. Every entry is appended in a fixed
        /// order, which the trailing index comments record.
        /// </summary>
        public MultiRoomCtrlT01CalibrateSetF01_01(ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults)
        {
            base.Description = "Multi Room Controller type 1";

            // DateTime.Now gives local time at the moment of construction, so two sets built from
            // identical arguments still carry different stamps.
            base.DateTimeStamp = DateTime.Now;

            base.ControllerCode = CONTROLLER_CODE;
            // The sub-function byte comes from ApplianceCommon's conversion of the F01 enum member
            // rather than from a constant in this class, so it follows whatever that conversion
            // returns.
            base.SubFunction = ApplianceCommon.ConvertApplianceSubFunctionTypeToByte(ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01);

            // Only Plus selects the MANUAL type; Basic or any other extension value falls to the
            // else branch and gets the AUTO type. Both count constants are 18, so the branch
            // changes the controller type byte alone.
            if (argExtension == ApplianceCommon.ExtensionType.Plus)
            {
                base.ControllerType = CONTROLLER_TYPE_MANUAL;
                base.ParameterCount = PARAMETER_COUNT_MANUAL;
            }
            else
            {
                base.ControllerType = CONTROLLER_TYPE_AUTO;
                base.ParameterCount = PARAMETER_COUNT_AUTO;
            }

            // One variable is reused for every entry. Each new instance is created before the
            // reference is overwritten, and the list still holds the earlier ones.
            CalibrateSet.CalibrateParameterDefinition tempParameter;

            // Entries are built as (group, position): group 1 with positions 1 to 9 fills list
            // indexes 0 to 8, and group 2 fills 9 to 17. The index is therefore (group - 1) * 9 +
            // (position - 1); for (2, 3) that gives 9 + 2 = 11.
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 1);
            // With factory defaults every entry gets the same value, 90. Without them SetData is
            // skipped and the entry is added as its constructor left it.
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  0
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 2);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  1
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 3);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  2
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 4);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  3
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 5);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  4
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 6);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  5
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 7);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  6
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 8);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  7
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(1, 9);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  8

            // The second group repeats positions 1 to 9, so position alone does not identify an
            // entry; the group number is needed to tell index 0 from index 9.
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 1);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); //  9
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 2);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 10
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 3);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 11
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 4);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 12
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 5);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 13
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 6);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 14
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 7);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 15
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 8);
            if (argFactoryDefaults) tempParameter.SetData(90);
            base.Parameters.Add(tempParameter); // 16
            tempParameter = new Model.CalibrateSet.CalibrateParameterDefinition(2, 9);
            if (argFactoryDefaults) tempParameter.SetData(90);
            // This add brings the list to eighteen entries, the value of both count constants.
            // Adding or removing an entry leaves the list and the constants out of step unless the
            // constants change too.
            base.Parameters.Add(tempParameter); // 17
        }
    }
}
