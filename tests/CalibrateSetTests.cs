/*
 * Round-trips a multi-room controller calibration set through XML and checks that an unsupported
 * sub-function is refused. The tests call MultiCalibrateSet's private copy methods by reflection,
 * in the order the program's file write and file read use them. Both tests share the singleton
 * MultiCalibrateSet.Instance. Each one therefore calls Close(false) before creating a set and
 * again at the end, so that no open set carries over into another test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using VelraLia.DalveTro.Model.CalibrateSet;
using Xunit;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.Tests
{
    /// <summary>
    /// Calibration files of the multi-room controller dialogs, below the file dialog (see ParameterSetTests).
    /// </summary>
    public class CalibrateSetTests
    {
        /// <summary>
        /// Invokes a private instance method of the singleton that takes one MultiCalibrateSetFile.
        /// An exception inside that method reaches the caller wrapped in TargetInvocationException,
        /// which the refusal test unwraps. If the method is renamed, GetMethod returns null and the
        /// call throws NullReferenceException.
        /// </summary>
        private static void Call(string argMethod, MultiCalibrateSetFile argFile)
        {
            typeof(MultiCalibrateSet).GetMethod(argMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MultiCalibrateSet.Instance, new object[] { argFile });
        }

        /// <summary>
        /// A calibration set survives save and open, and after the open it passes the check of the
        /// calibration dialogs (appliance, extension, group of the controller and the set's sub-function),
        /// even when another sub-function was the last one created.
        /// </summary>
        [Fact]
        public void MultiRoomCalibrationSetSurvivesSaveAndOpen()
        {
            MultiCalibrateSet set = MultiCalibrateSet.Instance;
            ApplianceFullType controller = new ApplianceFullType(ApplianceType.MultiRoomCtrl, ControllerGroupType.Controller, ExtensionType.Basic, "", 10103u);
            XmlSerializer serializer = new XmlSerializer(typeof(MultiCalibrateSetFile));
            string path = Path.GetTempFileName();
            try
            {
                // Closes whatever set another test may have left open in the singleton, so the set
                // created next starts fresh.
                set.Close(false);
                // Firmware 10103 is used because the refusal test shows that F02 has no
                // calibration set below that version.
                Assert.True(set.CreateNew(controller, ApplianceSubFunctionType.SubFunction_F02, true));
                set.Description = "calibration under test";
                for (int i = 0; i < set.Parameters.Count; i++)
                {
                    // Giving each index a distinct value (200, 201, 202, ...) lets the final
                    // comparison catch swapped or dropped parameters, not only a wrong count.
                    set.Parameters[i].ActualValue = (ushort)(200 + i);
                }
                // The snapshot is taken as strings before any Close, so the later check does not
                // depend on the same parameter objects surviving.
                List<string> expected = set.Parameters.Select(p => p.DeviceIndex + "," + p.ParameterIndex + "," + p.ActualValue).ToList();

                // as WriteParametersToFile
                MultiCalibrateSetFile written = new MultiCalibrateSetFile();
                Call("CopyDataToParameterSetFile", written);
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    serializer.Serialize(stream, written);
                }
                // Creating an F01 set here makes F01 the last sub-function created. The read must
                // then restore F02 from the file, not from state left in the singleton.
                set.Close(false);
                Assert.True(set.CreateNew(controller, ApplianceSubFunctionType.SubFunction_F01, true));
                set.Close(false);

                // as ReadParametersFromFile
                typeof(MultiCalibrateSet).GetField("_calibrateSetFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(set, new MultiCalibrateSetFile());
                // With the private _calibrateSetFile replaced by an empty one just above, the
                // deserialized object is copied into the singleton.
                using (FileStream stream = new FileStream(path, FileMode.Open))
                {
                    Call("CopyDataFromParameterSetFile", (MultiCalibrateSetFile)serializer.Deserialize(stream));
                }

                // Appliance, extension and group must come back from the file exactly as the
                // controller gave them when the set was created.
                Assert.Equal(ApplianceType.MultiRoomCtrl, set.CurrentAppliance.Appliance);
                Assert.Equal(ExtensionType.Basic, set.CurrentAppliance.ApplianceExtension);
                Assert.Equal(ControllerGroupType.Controller, set.CurrentAppliance.ApplianceGroup);
                Assert.Equal(ApplianceSubFunctionType.SubFunction_F02, set.MRCFunction);
                Assert.Equal("calibration under test", set.Description);
                // Same order and same values as the snapshot: the indices of every parameter and
                // its 200+i value survived the round trip.
                Assert.Equal(expected, set.Parameters.Select(p => p.DeviceIndex + "," + p.ParameterIndex + "," + p.ActualValue).ToList());
            }
            finally
            {
                // Runs even after a failed assertion, so the singleton is left closed and the temp
                // file is deleted.
                set.Close(false);
                File.Delete(path);
            }
        }

        /// <summary>
        /// A calibration file whose sub-function has no set here (F02 below firmware 10103) is refused,
        /// which ReadParametersFromFile turns into its invalid-file message.
        /// </summary>
        [Fact]
        public void FileWithoutCalibrationSetIsRefused()
        {
            MultiCalibrateSet set = MultiCalibrateSet.Instance;
            set.Close(false);
            // Firmware 10102 is one below 10103, the first version at which F02 has a calibration
            // set.
            Assert.True(set.CreateNew(new ApplianceFullType(ApplianceType.MultiRoomCtrl, ControllerGroupType.Controller, ExtensionType.Basic, "", 10102u), ApplianceSubFunctionType.SubFunction_F01, true));
            MultiCalibrateSetFile file = new MultiCalibrateSetFile();
            Call("CopyDataToParameterSetFile", file);
            set.Close(false);
            // The file is built from a valid F01 set and only then switched to F02, so the
            // sub-function is the single reason for the refusal.
            file.SubFunction = ApplianceSubFunctionType.SubFunction_F02;
            typeof(MultiCalibrateSet).GetField("_calibrateSetFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(set, new MultiCalibrateSetFile());

            // Reflection wraps the exception thrown inside CopyDataFromParameterSetFile, so the
            // test checks that the inner exception is an InvalidDataException.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => Call("CopyDataFromParameterSetFile", file));
            Assert.IsType<InvalidDataException>(e.InnerException);
            set.Close(false);
        }
    }
}
