using System;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using VelraLia.TorreZo.Common;
using VelraLia.TorreZo.MessageModel;
using Xunit;

namespace VelraLia.Tests
{
    [Collection("Bus")]
    public class EBusTests : IDisposable
    {
        private readonly BusFixture _bus;

        public EBusTests(BusFixture argBus)
        {
            _bus = argBus;
        }

        public void Dispose()
        {
            FTDI.SlaveAnswer = null;
        }

        /// <summary>
        /// Sends a command as the program does (after a SYN, on the read thread) and waits for its response event.
        /// </summary>
        private EBus.EBusResponseReceivedEventArgs SendAndWait(EBusCommand<int> argCommand)
        {
            EBus.EBusResponseReceivedEventArgs received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            bool sent = false;
            EBus.HandleEBusSendMasterMsgAllowed send = (s, e) =>
            {
                if (!sent)
                {
                    sent = true;
                    EBus.SendCommand(argCommand);
                }
            };
            EBus.HandleEBusResponseReceived response = (s, e) =>
            {
                received = e;
                done.Set();
            };
            EBus.EBusResponseReceivedEvent += response;
            EBus.EBusSendMasterMsgAllowedEvent += send;
            try
            {
                Assert.True(done.WaitOne(5000), "no response event");
            }
            finally
            {
                EBus.EBusSendMasterMsgAllowedEvent -= send;
                EBus.EBusResponseReceivedEvent -= response;
            }
            return received;
        }

        [Fact]
        public void SendCommandWritesEscapedTelegramWithCrc()
        {
            byte[] written = null;
            FTDI.SlaveAnswer = telegram =>
            {
                written = telegram;
                return null;
            };

            SendAndWait(new EBusCommand<int>(EBusCommand<int>.CommandType.MasterSlave, 0x08, "B50903A9AA34", 1));

            // 0xA9 and 0xAA are escaped, and so is the CRC (0xAA)
            Assert.Equal(new byte[] { 0x00, 0x08, 0xB5, 0x09, 0x03, 0xA9, 0x00, 0xA9, 0x01, 0x34, 0xA9, 0x01 }, written);
        }

        [Fact]
        public void SlaveAnswerReachesCallerWithItsToken()
        {
            // The appliance answers ACK, NN = 3, data 0x10 0xA9 (escaped) 0x20, CRC
            byte[] answerData = { 0x03, 0x10, 0xA9, 0x20 };
            byte crc = 0;
            foreach (byte b in new byte[] { 0x03, 0x10, 0xA9, 0x00, 0x20 })
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            FTDI.SlaveAnswer = telegram => new byte[] { 0x00, 0x03, 0x10, 0xA9, 0x00, 0x20, crc };

            EBus.EBusResponseReceivedEventArgs e = SendAndWait(new EBusCommand<int>(EBusCommand<int>.CommandType.MasterSlave, 0x08, "070400", 42));

            Assert.Equal(42, e.EBusResponseToken);
            Assert.Equal(answerData.Concat(new[] { crc }).ToArray(), e.EBusResponseString);
        }

        [Fact]
        public void NoSlaveAnswerGivesNullResponse()
        {
            FTDI.SlaveAnswer = null;

            EBus.EBusResponseReceivedEventArgs e = SendAndWait(new EBusCommand<int>(EBusCommand<int>.CommandType.MasterSlave, 0x08, "070400", 7));

            Assert.Equal(7, e.EBusResponseToken);
            Assert.Null(e.EBusResponseString);
        }

        /// <summary>
        /// A dialog as read from the bus after a SYN: the master part (escaped) and its CRC, then the ACK, and for a
        /// master-slave dialog the slave part (escaped), its CRC and the master's ACK.
        /// </summary>
        private static byte[] Dialog(byte[] argMasterPart, byte[] argSlavePart)
        {
            byte[] dialog = WithCrc(argMasterPart).Concat(new byte[] { 0x00 }).ToArray();
            return (argSlavePart == null) ? dialog : dialog.Concat(WithCrc(argSlavePart)).Concat(new byte[] { 0x00 }).ToArray();
        }

        private static byte[] WithCrc(byte[] argEscaped)
        {
            byte crc = 0;
            foreach (byte b in argEscaped)
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            return argEscaped.Concat(new[] { crc }).ToArray();
        }

        /// <summary>
        /// Feeds argDialog to the (internal) dialog compiler and returns the result of its last byte.
        /// </summary>
        private static MessageCompiler.CompileResultType CompileDialog(byte[] argDialog)
        {
            MessageCompiler compiler = (MessageCompiler)Activator.CreateInstance(typeof(MessageCompiler).Assembly.GetType("VelraLia.TorreZo.MessageModel.DialogCompiler"));
            MessageCompiler.CompileResultType result = MessageCompiler.CompileResultType.UnknowError;
            compiler.Restart();
            foreach (byte b in argDialog)
            {
                result = compiler.CompileByte(b);
            }
            return result;
        }

        [Fact]
        public void DialogCompilerCompletesAcknowledgedDialogs()
        {
            // master-slave: identification request to slave 08, answered with two data bytes
            Assert.Equal(MessageCompiler.CompileResultType.MsgComplete, CompileDialog(Dialog(new byte[] { 0x00, 0x08, 0x07, 0x04, 0x00 }, new byte[] { 0x02, 0x11, 0x22 })));
            // master-master: to master 10, acknowledged by it
            Assert.Equal(MessageCompiler.CompileResultType.MsgComplete, CompileDialog(Dialog(new byte[] { 0x00, 0x10, 0xB5, 0x09, 0x01, 0x05 }, null)));
            // master-slave whose answer holds 0xA9, sent as A9 00 and taken into the CRC as such
            Assert.Equal(MessageCompiler.CompileResultType.MsgComplete, CompileDialog(Dialog(new byte[] { 0x00, 0x08, 0x07, 0x04, 0x00 }, new byte[] { 0x03, 0x10, 0xA9, 0x00, 0x20 })));
        }
    }
}
