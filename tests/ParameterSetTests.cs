using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using VelraLia.DalveTro.Model.Devices.CWLF250;
using VelraLia.DalveTro.Model.Devices.DecentralAir70;
using VelraLia.DalveTro.Model.Devices.RenoventElan300;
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

        #region Parameters a set declares are in its list

        /// <summary>
        /// Parameters ▸ New for the decentral unit: the heartbeat timeout (0xD2) is in the set at its
        /// factory value, so it is saved and written to the appliance with the other parameters.
        /// </summary>
        [Theory]
        [InlineData(ExtensionType.Basic)]
        [InlineData(ExtensionType.Plus)]
        public void NewDecentralSetHoldsTheHeartBeatTimeout(ExtensionType argExtension)
        {
            WTWParameterSet set = WTWParameterSet.Instance;
            try
            {
                set.Close(false);
                Assert.True(set.CreateNew(new ApplianceFullType(ApplianceType.DecentralAir70, ControllerGroupType.Ventilation, argExtension, "", 10101u), true));
                Assert.Equal((short)15, set.Parameters.Single(p => p.Index == 0xD2).RawFactoryValue);
            }
            finally
            {
                set.Close(false);
            }
        }

        /// <summary>
        /// The basic Renovent sets hold the flow correction (63) and, from 10608, the switch default
        /// position (64), as their plus sets and the sets of the next versions do.
        /// </summary>
        [Fact]
        public void BasicRenoventSetsHoldFlowCorrectionAndSwitchPosition()
        {
            Assert.Contains((byte)63, new RenoventElan300ParameterSet_02(ExtensionType.Basic, true).Parameters.Select(p => p.Index));
            Assert.Equal(new byte[] { 63, 64 }, new RenoventElan300ParameterSet_03(ExtensionType.Basic, true).Parameters.Select(p => p.Index).Where(i => i == 63 || i == 64));
        }

        /// <summary>
        /// The header of a set counts the parameters of its list, basic and plus.
        /// </summary>
        [Theory]
        [InlineData(ExtensionType.Basic)]
        [InlineData(ExtensionType.Plus)]
        public void HeaderCountsTheParametersOfTheList(ExtensionType argExtension)
        {
            WTWParameterFileHeader[] headers = { new CWLF250ParameterSet_01(argExtension, true), new DecentralAir70ParameterSet_01(argExtension, true),
                new RenoventElan300ParameterSet_02(argExtension, true), new RenoventElan300ParameterSet_03(argExtension, true) };
            Assert.Empty(headers.Where(h => h.ParameterCount != h.Parameters.Count).Select(h => h.GetType().Name));
        }

        #endregion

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
