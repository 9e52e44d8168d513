using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using VelraLia.AlvoRia;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair.Flair300;
using VelraLia.DalveTro.ViewModel.Devices.Excellent300;
using VelraLia.DalveTro.ViewModel.Devices.Flair;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;
using Xunit;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.Tests
{
    /// <summary>
    /// Live values of the Actual state tab: the view models poll their entries through
    /// WTWDataItemManager, EBus and the adapter stand-in, which plays the appliance.
    /// </summary>
    [Collection("Bus")]
    public class ActualStatePollingTests : IDisposable
    {
        private const byte SLAVE_ADDRESS = 0x3C;

        private readonly BusFixture _bus;

        public ActualStatePollingTests(BusFixture argBus)
        {
            _bus = argBus;
            _bus.RunOnDispatcher(() => WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId).StartThreadDataItemUpdate());
        }

        public void Dispose()
        {
            _bus.RunOnDispatcher(() =>
            {
                ServToolModel.Instance.SelectedOnlineTabItem = ServToolModel.OnlineTabItemType.Offline;
                ServToolModel.Instance.SelectedFlairActualStateTabItem = ServToolModel.FlairActualStateTabItemType.Offline;
                ServToolModel.Instance.SelectedMivoliaH32SActualStateTabItem = ServToolModel.MivoliaH32SActualStateTabItemType.Offline;
                ServicedAppliance.SetAppliance(new ApplianceFullType(ApplianceType.None, ControllerGroupType.None, ExtensionType.None, "", 0));
            });
            FTDI.SlaveAnswer = null;
        }

        /// <summary>
        /// The appliance answers every read 40 22 01 nn with the word argWord(nn): ACK, NN = 2, data, CRC.
        /// </summary>
        private static Func<byte[], byte[]> Appliance(Func<byte, ushort> argWord)
        {
            return telegram =>
            {
                if ((telegram.Length < 6) || (telegram[1] != SLAVE_ADDRESS) || (telegram[2] != 0x40) || (telegram[3] != 0x22))
                {
                    return null;
                }
                ushort word = argWord(telegram[5]);
                byte[] data = { 0x02, (byte)(word >> 8), (byte)word };
                byte crc = 0;
                foreach (byte b in data.SelectMany(Escape))
                {
                    crc = CRCCalculator.eBus_crc8(b, crc);
                }
                return new byte[] { 0x00 }.Concat(data.SelectMany(Escape)).Concat(Escape(crc)).ToArray();
            };
        }

        private static byte[] Escape(byte argByte)
        {
            if (argByte == 0xA9)
            {
                return new byte[] { 0xA9, 0x00 };
            }
            if (argByte == 0xAA)
            {
                return new byte[] { 0xA9, 0x01 };
            }
            return new[] { argByte };
        }

        private void Attach(ApplianceType argAppliance, uint argVersion)
        {
            _bus.RunOnDispatcher(() =>
            {
                ServicedAppliance.SetAppliance(new ApplianceFullType(argAppliance, ControllerGroupType.Ventilation, ExtensionType.None, "", argVersion, SLAVE_ADDRESS));
                ServToolModel.Instance.SelectedOnlineTabItem = ServToolModel.OnlineTabItemType.ActualState;
            });
        }

        private static bool WaitFor(Func<bool> argCondition, int argMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!argCondition())
            {
                if (watch.ElapsedMilliseconds > argMilliseconds)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// The view of the attached firmware gets its decoded values (a temperature in signed tenths, a flow, a status
        /// word); the view of another firmware range is not polled; after leaving the tab no answer reaches the entries.
        /// </summary>
        [Fact]
        public void ShownViewGetsDecodedValuesUntilItIsLeft()
        {
            Excellent300ActualStateViewModel_01 otherFirmware = null;
            Excellent300ActualStateViewModel_02 shown = null;
            _bus.RunOnDispatcher(() =>
            {
                otherFirmware = new Excellent300ActualStateViewModel_01();
                shown = new Excellent300ActualStateViewModel_02();
            });
            ushort inside = 0x00D7;
            FTDI.SlaveAnswer = Appliance(item =>
            {
                switch (item)
                {
                    case 0x07: return inside;   // inside temperature 21.5
                    case 0x08: return 0xFF38;   // outside temperature -20.0
                    case 0x0B: return 0x0096;   // inlet flow 150
                    case 0x0E: return 0x0003;   // bypass status 3
                    default: return 0x0001;
                }
            });

            Attach(ApplianceType.Excellent300, 10604);

            ParameterData temperature = shown.ModelParameterData.CurrentInsideTemperature;
            Assert.True(WaitFor(() => (temperature.Value == 21.5.ToString("0.0"))
                && (shown.ModelParameterData.CurrentOutsideTemperature.Value == (-20.0).ToString("0.0"))
                && (shown.ModelParameterData.CurrentInletFlow.Value == "150")
                && (shown.ModelParameterData.CurrentBypassStatus.Value == "3"), 15000), "the answers were not decoded into the entries");
            Assert.Equal(ParameterStatus.StatusType.Valid, temperature.Status);
            Assert.Equal("----", otherFirmware.ModelParameterData.CurrentInsideTemperature.Value);

            _bus.RunOnDispatcher(() => ServToolModel.Instance.SelectedOnlineTabItem = ServToolModel.OnlineTabItemType.Parameters);
            inside = 0x00C8;
            Thread.Sleep(6500);     // one turn of the data item manager (every 5 s)
            Assert.Equal(21.5.ToString("0.0"), temperature.Value);
        }

        /// <summary>
        /// A Flair sub view shows the data model of the attached appliance and is polled only while its sub tab is
        /// selected: the entries of the other sub view stay unread.
        /// </summary>
        [Fact]
        public void FlairSubViewPollsTheAttachedModelOnItsTabOnly()
        {
            FlairActualStateSub1ViewModel_01 ventilation = null;
            FlairActualStateSub2ViewModel_01 heaters = null;
            _bus.RunOnDispatcher(() =>
            {
                ventilation = new FlairActualStateSub1ViewModel_01();
                heaters = new FlairActualStateSub2ViewModel_01();
                ServToolModel.Instance.SelectedFlairActualStateTabItem = ServToolModel.FlairActualStateTabItemType.StateSubView2;
            });
            FTDI.SlaveAnswer = Appliance(item => (item == 0x0F) ? (ushort)0x0002 : (ushort)0x0001);

            Attach(ApplianceType.Flair300, 10101);

            Assert.Same(Flair300ParameterDataModel_01.Instance, heaters.ModelFlairParameterData);
            Assert.True(WaitFor(() => heaters.ModelFlairParameterData.CurrentPreheaterStatus.Value == "2", 15000), "the shown sub view was not polled");
            Thread.Sleep(1000);     // the rest of the turn
            Assert.Equal("----", ventilation.ModelFlairParameterData.CurrentVentilationMode.Value);
        }

        /// <summary>
        /// The Mivolia300WH32S view shows the Flair's fourth sub view on its third tab: that tab polls the base module
        /// entries, not the UIF module ones the Mivolia view leaves out.
        /// </summary>
        [Fact]
        public void MivoliaThirdTabPollsTheBaseModuleEntriesOfTheFourthSubView()
        {
            Mivolia300WH32SActualStateSub4ViewModel_01 info = null;
            _bus.RunOnDispatcher(() =>
            {
                info = new Mivolia300WH32SActualStateSub4ViewModel_01();
                ServToolModel.Instance.SelectedMivoliaH32SActualStateTabItem = ServToolModel.MivoliaH32SActualStateTabItemType.StateSubView3;
            });
            FTDI.SlaveAnswer = Appliance(item => (item == 0x83) ? (ushort)1234 : (ushort)0x0007);

            Attach(ApplianceType.Mivolia300WH32SC400, 10101);

            Assert.True(WaitFor(() => info.ModelFlairParameterData.CurrentOperatingTime.Value == "1234", 15000), "the third tab was not polled");
            Thread.Sleep(1000);     // the rest of the turn
            Assert.Equal("----", info.ModelFlairParameterData.CurrentSoftwareVersionUIFModule.Value);
        }
    }
}
