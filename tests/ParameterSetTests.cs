using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using VelraLia.DalveTro.Model.FileTemplates;
using VelraLia.DalveTro.Model.ParameterSet;
using Xunit;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.Tests
{
    /// <summary>
    /// Parameters ▸ Save / Open below the file dialog: WriteParametersToFile and ReadParametersFromFile
    /// open a Microsoft.Win32 file dialog (WPF, absent under Mono), so the tests take the steps that
    /// follow it: the set's own copy methods and the XmlSerializer on a file of the given path.
    /// </summary>
    [Collection("Bus")]
    public class ParameterSetTests
    {
        /// <summary>Writes the open set to argPath as WriteParametersToFile does.</summary>
        private static void Save(string argPath)
        {
            WTWParameterSetFile file = new WTWParameterSetFile();
            Call("CopyDataToParameterSetFile", file);
            using (FileStream stream = new FileStream(argPath, FileMode.Create))
            {
                new XmlSerializer(typeof(WTWParameterSetFile)).Serialize(stream, file);
            }
        }

        /// <summary>Reads argPath into the set as ReadParametersFromFile does.</summary>
        private static void Open(string argPath)
        {
            WTWParameterSet set = WTWParameterSet.Instance;
            typeof(WTWParameterSet).GetField("_parameterSetFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(set, new WTWParameterSetFile());
            WTWParameterSetFile read;
            using (FileStream stream = new FileStream(argPath, FileMode.Open))
            {
                read = (WTWParameterSetFile)new XmlSerializer(typeof(WTWParameterSetFile)).Deserialize(stream);
            }
            Call("CopyDataFromParameterSetFile", read);
        }

        private static void Call(string argMethod, WTWParameterSetFile argFile)
        {
            try
            {
                typeof(WTWParameterSet).GetMethod(argMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(WTWParameterSet.Instance, new object[] { argFile });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private static List<string> Values(IEnumerable<WTWParameterDefinition> argParameters)
        {
            return argParameters.Select(p => string.Join(",", p.Index, p.RawActualValue, p.RawMinValue, p.RawMaxValue, p.RawStepSize, p.RawFactoryValue)).ToList();
        }

        /// <summary>
        /// A new set survives save and open with every value: CWLF250 (its controller code), Excellent180
        /// basic from 10806 (a parameter count above its records), Valve (controller code 0xC0).
        /// </summary>
        [Theory]
        [InlineData(ApplianceType.CWLF250, ExtensionType.Plus, 10806u)]
        [InlineData(ApplianceType.Excellent180, ExtensionType.Basic, 10806u)]
        [InlineData(ApplianceType.Valve, ExtensionType.Basic, 10000u)]
        public void NewSetSurvivesSaveAndOpen(ApplianceType argAppliance, ExtensionType argExtension, uint argVersion)
        {
            WTWParameterSet set = WTWParameterSet.Instance;
            string path = Path.GetTempFileName();
            try
            {
                set.Close(false);
                Assert.True(set.CreateNew(new ApplianceFullType(argAppliance, ControllerGroupType.Ventilation, argExtension, "", argVersion), true));
                set.Description = "set under test";
                for (int i = 0; i < set.Parameters.Count; i++)
                {
                    set.Parameters[i].SetApplianceData((short)(i + 3), (short)(-i - 1), (short)(100 + i), (ushort)(i + 2), (short)(i + 5));
                }
                List<string> expected = Values(set.Parameters);

                Save(path);
                set.Close(false);
                Assert.Empty(set.Parameters);
                Open(path);

                Assert.Equal(argAppliance, set.CurrentAppliance.Appliance);
                Assert.Equal(argExtension, set.CurrentAppliance.ApplianceExtension);
                Assert.Equal(argVersion, set.CurrentAppliance.SoftwareVersionNumber);
                Assert.Equal("set under test", set.Description);
                Assert.Equal(expected, Values(set.Parameters));
            }
            finally
            {
                set.Close(false);
                File.Delete(path);
            }
        }

        /// <summary>
        /// A file of an appliance that has no parameter set here (the multi-room controller) is refused,
        /// which ReadParametersFromFile turns into its invalid-file message.
        /// </summary>
        [Fact]
        public void FileOfAnotherApplianceIsRefused()
        {
            WTWParameterSet set = WTWParameterSet.Instance;
            string path = Path.GetTempFileName();
            try
            {
                set.Close(false);
                Assert.True(set.CreateNew(new ApplianceFullType(ApplianceType.Sky300, ControllerGroupType.Ventilation, ExtensionType.Basic, "", 10806u), true));
                Save(path);
                WTWParameterSetFile file;
                XmlSerializer serializer = new XmlSerializer(typeof(WTWParameterSetFile));
                using (FileStream stream = new FileStream(path, FileMode.Open))
                {
                    file = (WTWParameterSetFile)serializer.Deserialize(stream);
                }
                file.Appliance = ApplianceType.MultiRoomCtrl;
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    serializer.Serialize(stream, file);
                }
                set.Close(false);

                Assert.Throws<InvalidDataException>(() => Open(path));
            }
            finally
            {
                set.Close(false);
                File.Delete(path);
            }
        }

        /// <summary>
        /// Parameters ▸ New with factory values: every parameter of the new set starts at its factory value,
        /// so the set saved or written to the appliance holds the factory settings (FWL: the unbalance flow).
        /// </summary>
        [Theory]
        [InlineData(ApplianceType.Ease200)]
        [InlineData(ApplianceType.Fwl100)]
        public void NewSetStartsAtFactoryValues(ApplianceType argAppliance)
        {
            WTWParameterSet set = WTWParameterSet.Instance;
            try
            {
                set.Close(false);
                Assert.True(set.CreateNew(new ApplianceFullType(argAppliance, ControllerGroupType.Ventilation, ExtensionType.Basic, "", 10101u), true));
                Assert.Empty(set.Parameters.Where(p => p.RawActualValue != p.RawFactoryValue).Select(p => p.Index));
            }
            finally
            {
                set.Close(false);
            }
        }
    }
}
