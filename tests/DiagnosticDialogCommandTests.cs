using System;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using VelraLia.DalveTro.Model;
using Xunit;

namespace VelraLia.Tests
{
    /// <summary>
    /// The commands the diagnostic and calibration dialogs send through WTWDataItemManager, and the
    /// answer layouts their handlers read, over EBus and the adapter stand-in.
    /// </summary>
    [Collection("Bus")]
    public class DiagnosticDialogCommandTests : IDisposable
    {
        private readonly BusFixture _bus;
        private WTWDataItemManager _manager;

        public DiagnosticDialogCommandTests(BusFixture argBus)
        {
            _bus = argBus;
            _bus.RunOnDispatcher(() =>
            {
                _manager = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
                ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Online;
            });
        }

        public void Dispose()
        {
            FTDI.SlaveAnswer = null;
        }

        /// <summary>
        /// The slave's answer: ACK, NN, data, CRC (the data holds no byte that needs escaping).
        /// </summary>
        private static byte[] Answer(byte[] argData)
        {
            byte[] answer = new byte[] { 0x00, (byte)argData.Length }.Concat(argData).ToArray();
            byte crc = 0;
            foreach (byte b in answer.Skip(1))
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            return answer.Concat(Escape(crc)).ToArray();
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

        /// <summary>
        /// Registers argItem as a dialog does, sends it with argSend and returns PB SB NN data of the
        /// telegram written; argResponse gets what the item's handler received.
        /// </summary>
        private byte[] Request(WTWDataItem.DataItemType argItem, byte[] argAnswerData, Func<bool> argSend, out byte[] argResponse)
        {
            byte[] written = null;
            byte[] response = null;
            ManualResetEvent answered = new ManualResetEvent(false);
            WTWDataItem.HandleRequestItemResponse handler = (s, e) =>
            {
                response = e.ItemResponseData;
                answered.Set();
            };
            FTDI.SlaveAnswer = telegram =>
            {
                written = telegram;
                return Answer(argAnswerData);
            };
            _manager.RegisterItemForRequest(argItem, handler);
            try
            {
                Assert.True(argSend(), "the manager refused the request");
                Assert.True(answered.WaitOne(15000), "no answer reached the handler");
            }
            finally
            {
                _manager.UnRegisterItemForRequest(argItem, handler);
                FTDI.SlaveAnswer = null;
            }
            argResponse = response;
            // drop QQ ZZ and the CRC (escaped or not); the telegrams here hold no other escaped byte
            int crcLength = ((written.Length > 1) && (written[written.Length - 2] == 0xA9)) ? 2 : 1;
            return written.Skip(2).Take(written.Length - 2 - crcLength).ToArray();
        }

        [Fact]
        public void MrcResetAndSetModeAreSentAsOneByteCommands()
        {
            byte[] response;

            // Reset of the calibration dialog: the manager builds the item, the byte 0 completes it
            byte[] reset = Request(WTWDataItem.DataItemType.MRCCommandReset, new byte[] { 0x00 },
                () => _manager.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandReset, 0), out response);
            Assert.Equal(new byte[] { 0x40, 0xC2, 0x02, 0x00, 0x00 }, reset);
            Assert.Equal(3, response.Length);

            // Set mode takes one byte: the word form sends nothing, the byte form (on closing) goes out
            byte[] setMode = Request(WTWDataItem.DataItemType.MRCCommandSetMode, new byte[] { 0x00 }, () =>
            {
                Assert.False(_manager.SendRequestCommand(WTWDataItem.DataItemType.MRCCommandSetMode, (UInt16)1));
                return _manager.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, 1);
            }, out response);
            Assert.Equal(new byte[] { 0x40, 0xC2, 0x02, 0x01, 0x01 }, setMode);
        }

        [Fact]
        public void LedColorTestFillsTheFlexPartOfItsCommand()
        {
            CommandEBus led = DecentralEBusCommands.CmdTestCommandSetLedColor;
            byte[] data = new byte[led.CmdSize];
            data[led.FieldIndexCommand] = (byte)led.DefCommand;
            data[led.FieldIndexLed1] = 1;          // LED 1 green
            data[led.FieldIndexLed1 + 4] = 2;      // LED 5 red
            byte[] response;

            byte[] written = Request(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, new byte[] { 0x00 },
                () => _manager.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, data), out response);

            Assert.Equal(new byte[] { 0x40, 0xC4, 0x07, 0x04, 0x01, 0x01, 0x00, 0x00, 0x00, 0x02 }, written);
            Assert.Equal(led.RspSize, (uint)response.Length);
        }

        [Fact]
        public void FanTestReadsItsValuesAtTheAnswerIndices()
        {
            byte[] response;

            // Reduced mode flow parameter: value 50, minimum 286, maximum 712, step 1, default 100
            Request(WTWDataItem.DataItemType.ReadParameterFlowReducedMode,
                new byte[] { 0x00, 0x32, 0x01, 0x1E, 0x02, 0xC8, 0x00, 0x01, 0x00, 0x64 },
                () => _manager.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterFlowReducedMode), out response);
            Assert.Equal(FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspSize, (uint)response.Length);
            Assert.Equal(286, (response[FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMinimumMinimorum_high] << 8)
                + response[FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMinimumMinimorum_low]);
            Assert.Equal(712, (response[FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMaximumWeightedLimit_high] << 8)
                + response[FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMaximumWeightedLimit_low]);

            // Fan speed: 2700 rpm
            Request(WTWDataItem.DataItemType.ReadActualRPMFanInlet, new byte[] { 0x0A, 0x8C },
                () => _manager.SendRequestCommand(WTWDataItem.DataItemType.ReadActualRPMFanInlet), out response);
            Assert.Equal(FlairEBusCommands.CmdTestCommandFanRPM.RspSize, (uint)response.Length);
            Assert.Equal(2700, (response[FlairEBusCommands.CmdTestCommandFanRPM.RspActualRPMHigh] << 8)
                + response[FlairEBusCommands.CmdTestCommandFanRPM.RspActualRPMLow]);
        }
    }
}
