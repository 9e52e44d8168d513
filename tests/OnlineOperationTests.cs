using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using FTD2XX_NET;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.ParameterSet;
using VelraLia.DalveTro.ViewModel;
using Xunit;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.Tests
{
    /// <summary>
    /// The online view models of the main window over EBus and the adapter stand-in, which plays the appliance:
    /// the appliance scan of the online view and the online parameters tab.
    /// </summary>
    [Collection("Bus")]
    public class OnlineOperationTests : IDisposable
    {
        /// <summary>First address of the scan (address pool 0, slave 0).</summary>
        private const byte SLAVE = 0x08;

        private readonly BusFixture _bus;

        public OnlineOperationTests(BusFixture argBus)
        {
            _bus = argBus;
            _bus.RunOnDispatcher(() =>
            {
                WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
                ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Online;
            });
        }

        public void Dispose()
        {
            FTDI.SlaveAnswer = null;
            _bus.RunOnDispatcher(() =>
            {
                ServicedAppliance.SetAppliance(new ApplianceFullType(ApplianceType.None, ControllerGroupType.None, ExtensionType.None, "", 0));
                WTWParameterSet.Instance.Close(false);
            });
        }

        /// <summary>
        /// The slave's answer: ACK, NN, data, CRC (escaped).
        /// </summary>
        private static byte[] Answer(byte[] argData)
        {
            byte[] escaped = new[] { (byte)argData.Length }.Concat(argData).SelectMany(Escape).ToArray();
            byte crc = 0;
            foreach (byte b in escaped)
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            return new byte[] { 0x00 }.Concat(escaped).Concat(Escape(crc)).ToArray();
        }

        private static byte[] Escape(byte argByte)
        {
            return (argByte == 0xA9) ? new byte[] { 0xA9, 0x00 } : (argByte == 0xAA) ? new byte[] { 0xA9, 0x01 } : new[] { argByte };
        }

        private static bool IsCommand(byte[] argTelegram, byte argPrimary, byte argSecondary)
        {
            return (argTelegram.Length > 4) && (argTelegram[1] == SLAVE) && (argTelegram[2] == argPrimary) && (argTelegram[3] == argSecondary);
        }

        /// <summary>
        /// An appliance: identification (customer 0x08, appliance byte argAppliance, ventilation basic), device id
        /// argDeviceId, firmware text argFirmware.
        /// </summary>
        private static byte[] PlayAppliance(byte[] argTelegram, byte argAppliance, byte[] argDeviceId, string argFirmware)
        {
            if ((argTelegram[2] == 0x07) && (argTelegram[3] == 0x04))
            {
                return Answer(new byte[] { 0x00, 0x08, argAppliance, 0x00, 0x21, 0x01, 0x02, 0x03, 0x04, 0x05 });
            }
            if ((argTelegram[2] == 0x40) && (argTelegram[3] == 0x22) && (argTelegram[5] == 0x80))
            {
                return Answer(argDeviceId);
            }
            if ((argTelegram[2] == 0x40) && (argTelegram[3] == 0x22) && (argTelegram[5] == 0x00))
            {
                return Answer(Encoding.ASCII.GetBytes(argFirmware.PadRight(13)));
            }
            return null;
        }

        /// <summary>
        /// The online view scans the eight addresses of the bus: identification, device id and firmware of each
        /// appliance make the appliance it reports, with the firmware as version number (both forms of the version
        /// text); an address whose identification names no known appliance is passed over.
        /// </summary>
        [Fact]
        public void ScanIdentifiesEachApplianceWithItsVersionNumber()
        {
            const byte LAST_ADDRESS = 0x7C;
            ManualResetEvent scanEnded = new ManualResetEvent(false);
            FTDI.SlaveAnswer = telegram =>
            {
                switch (telegram[1])
                {
                    case SLAVE:
                        return PlayAppliance(telegram, 0x15, new byte[] { 0x12, 0x34 }, "S10.04.14");
                    case 0x18:
                        return PlayAppliance(telegram, 0x16, new byte[] { 0x56 }, "S1.08.06");
                    case LAST_ADDRESS:
                        scanEnded.Set();
                        return PlayAppliance(telegram, 0x00, null, null);
                    default:
                        return PlayAppliance(telegram, 0x00, null, null);
                }
            };
            List<ApplianceFullType> found = new List<ApplianceFullType>();
            OnlineOperationViewModel.HandleApplianceFound handler = (s, e) =>
            {
                lock (found)
                {
                    found.Add(e.FullAppliance);
                }
            };
            OnlineOperationViewModel viewModel = null;
            OnlineOperationViewModel.ApplianceFoundEvent += handler;
            try
            {
                _bus.RunOnDispatcher(() =>
                {
                    viewModel = new OnlineOperationViewModel();
                    viewModel.ViewLoaded();
                });
                Assert.True(scanEnded.WaitOne(20000), "scan did not reach the last address");
                Thread.Sleep(300);      // the last answer is handled: no request of the scan is left
            }
            finally
            {
                OnlineOperationViewModel.ApplianceFoundEvent -= handler;
                if (viewModel != null)
                {
                    _bus.RunOnDispatcher(() => viewModel.ViewUnLoaded());
                }
            }

            Assert.Equal(2, found.Count);
            Assert.Equal(new object[] { ApplianceType.Excellent180, ControllerGroupType.Ventilation, ExtensionType.Basic, 100414u, SLAVE, (ushort)0x1234 },
                new object[] { found[0].Appliance, found[0].ApplianceGroup, found[0].ApplianceExtension, found[0].SoftwareVersionNumber, found[0].SlaveAddress, found[0].DeviceID });
            Assert.Equal(new object[] { ApplianceType.Excellent300, 10806u, (byte)0x18, (ushort)0x56 },
                new object[] { found[1].Appliance, found[1].SoftwareVersionNumber, found[1].SlaveAddress, found[1].DeviceID });
        }

        /// <summary>
        /// Attaches an Excellent180 basic 1.08.06 at SLAVE and loads the online parameters tab, which makes the set of
        /// that appliance and reads it; returns once the reading has ended.
        /// </summary>
        private ParameterViewModel LoadParametersTab()
        {
            ParameterViewModel viewModel = null;
            ManualResetEvent readDone = new ManualResetEvent(false);
            _bus.RunOnDispatcher(() =>
            {
                WTWParameterSet.Instance.Close(false);
                ServicedAppliance.SetAppliance(new ApplianceFullType(ApplianceType.Excellent180, ControllerGroupType.Ventilation, ExtensionType.Basic, "", 10806, SLAVE));
                viewModel = new ParameterViewModel();
                viewModel.ParameterDataChangedEvent += (s, e) =>
                {
                    if (!e.NewSetCreated)
                    {
                        readDone.Set();
                    }
                };
                viewModel.ViewLoaded();
            });
            Assert.True(readDone.WaitOne(20000), "parameters not read");
            return viewModel;
        }

        /// <summary>
        /// Parameters tab online: each parameter of the appliance's set is read with ReadParameter (index) and its
        /// answer (actual, minimum, maximum, step, factory as big-endian words, signed) fills the parameter.
        /// </summary>
        [Fact]
        public void ParametersTabReadsEveryParameterFromTheAppliance()
        {
            List<byte> asked = new List<byte>();
            FTDI.SlaveAnswer = telegram =>
            {
                if (!IsCommand(telegram, 0x40, 0x50))
                {
                    return null;
                }
                byte index = telegram[5];
                lock (asked)
                {
                    asked.Add(index);
                }
                return Answer(new byte[] { 0x00, index, 0xFF, 0xF6, 0x01, 0x2C, 0x00, 0x05, 0x00, (byte)(index + 1) });
            };

            ParameterViewModel viewModel = LoadParametersTab();
            try
            {
                Assert.NotEmpty(viewModel.ParameterList);
                Assert.Equal(viewModel.ParameterList.Select(p => p.Index), asked);
                foreach (WTWParameterDefinition parameter in viewModel.ParameterList)
                {
                    Assert.True(parameter.IsDataFilled);
                    Assert.Equal(parameter.Index, parameter.RawActualValue);
                    Assert.Equal(-10, parameter.RawMinValue);
                    Assert.Equal(300, parameter.RawMaxValue);
                    Assert.Equal(5, parameter.RawStepSize);
                    Assert.Equal(parameter.Index + 1, parameter.RawFactoryValue);
                }
            }
            finally
            {
                _bus.RunOnDispatcher(() => viewModel.ViewUnloaded());
            }
        }

        /// <summary>
        /// Update appliance writes each changed parameter with WriteParameter (index, high, low); a parameter the
        /// appliance doesn't confirm stays changed, the confirmed ones don't.
        /// </summary>
        [Fact]
        public void UpdateApplianceWritesChangedParametersAndKeepsUnconfirmedOnesChanged()
        {
            FTDI.SlaveAnswer = telegram => IsCommand(telegram, 0x40, 0x50) ? Answer(new byte[] { 0x00, 0x01, 0x00, 0x00, 0x01, 0x2C, 0x00, 0x01, 0x00, 0x01 }) : null;
            ParameterViewModel viewModel = LoadParametersTab();
            try
            {
                List<WTWParameterDefinition> writable = viewModel.ParameterList.Where(p => !p.IsReadOnly).ToList();
                Assert.True(writable.Count > 1);
                foreach (WTWParameterDefinition parameter in viewModel.ParameterList)
                {
                    parameter.IsModified = false;
                }
                WTWParameterDefinition confirmed = writable[0];
                WTWParameterDefinition unconfirmed = writable[1];
                confirmed.RawActualValue = 0x0123;
                confirmed.IsModified = true;
                unconfirmed.RawActualValue = -2;
                unconfirmed.IsModified = true;

                List<byte[]> written = new List<byte[]>();
                FTDI.SlaveAnswer = telegram =>
                {
                    if (!IsCommand(telegram, 0x40, 0x80))
                    {
                        return null;
                    }
                    lock (written)
                    {
                        written.Add(telegram.Skip(4).Take(4).ToArray());
                    }
                    return (telegram[5] == confirmed.Index) ? Answer(new byte[] { telegram[6], telegram[7] }) : null;
                };
                ManualResetEvent writeDone = new ManualResetEvent(false);
                viewModel.ParameterDataChangedEvent += (s, e) => writeDone.Set();
                bool started = false;
                _bus.RunOnDispatcher(() => started = viewModel.UpdateAppliance(true));
                Assert.True(started);
                Assert.True(writeDone.WaitOne(20000), "parameters not written");

                Assert.Equal(new byte[] { 0x03, confirmed.Index, 0x01, 0x23 }, written[0]);
                Assert.Equal(new byte[] { 0x03, unconfirmed.Index, 0xFF, 0xFE }, written[1]);
                Assert.Equal(2, written.Count);
                Assert.False(confirmed.IsModified);
                Assert.True(unconfirmed.IsModified);
                Assert.False(unconfirmed.WriteOk);
            }
            finally
            {
                _bus.RunOnDispatcher(() => viewModel.ViewUnloaded());
            }
        }

        /// <summary>
        /// Parameters tab online: the parameters just read from the appliance are not marked changed, so Update
        /// appliance has nothing to write.
        /// </summary>
        [Fact]
        public void ParametersReadFromTheApplianceAreNotChanged()
        {
            FTDI.SlaveAnswer = telegram => IsCommand(telegram, 0x40, 0x50) ? Answer(new byte[] { 0x00, 0x01, 0x00, 0x00, 0x01, 0x2C, 0x00, 0x01, 0x00, 0x01 }) : null;
            ParameterViewModel viewModel = LoadParametersTab();
            try
            {
                Assert.All(viewModel.ParameterList, p => Assert.False(p.IsModified));
                bool started = true;
                _bus.RunOnDispatcher(() => started = viewModel.UpdateAppliance(true));
                Assert.False(started);
            }
            finally
            {
                _bus.RunOnDispatcher(() => viewModel.ViewUnloaded());
            }
        }
    }
}
