/*
 * Each test tells the scripted slave in FTDI.SlaveAnswer how to answer, chosen by bytes of each
 * written telegram. It then builds and loads a diagnostics view model on the dispatcher, polls
 * until its boxes change from NO_VALUE and unloads it again in a finally block. The constructor
 * makes the manager for the default appliance and sets Online mode on the dispatcher before each
 * test. Dispose clears SlaveAnswer, so a later test in the Bus collection starts with a slave that
 * doesn't answer. Answer frames the reply bytes, and ParameterAnswer fills them with the ten-byte
 * parameter layout.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.ViewModel.Devices;
using VelraLia.DalveTro.ViewModel.Devices.Elan4;
using VelraLia.DalveTro.ViewModel.Devices.Excellent300;
using Xunit;

namespace VelraLia.Tests
{
    /// <summary>
    /// The diagnostics information of a diagnostics view, read when the view is loaded and on Refresh, from the
    /// appliance's answer through WTWDataItemManager, EBus and the adapter stand-in into the view model's boxes.
    /// </summary>
    [Collection("Bus")]
    public class DiagnosticsTests : IDisposable
    {
        private readonly BusFixture _bus;

        public DiagnosticsTests(BusFixture argBus)
        {
            _bus = argBus;
            _bus.RunOnDispatcher(() =>
            {
                // The returned instance is dropped: the call is made only so the manager for the
                // default appliance exists before a view model asks for it.
                WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
                ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Online;
            });
        }

        public void Dispose()
        {
            FTDI.SlaveAnswer = null;
        }

        /// <summary>
        /// The slave's answer: ACK, NN, data, CRC (the data holds no byte that needs escaping)
        /// </summary>
        private static byte[] Answer(params byte[] argData)
        {
            // NN is the data length, and the CRC covers NN and the data but not the leading ACK.
            // For example, Answer(0x00, 0x2D) gives 00 02 00 2D followed by the CRC of 02 00 2D.
            byte[] answer = new byte[] { 0x00, (byte)argData.Length }.Concat(argData).ToArray();
            byte crc = 0;
            foreach (byte b in answer.Skip(1))
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            // Only the CRC is escaped: 0xA9 becomes A9 00 and 0xAA becomes A9 01. The data is
            // copied as given, so callers must not pass either byte.
            if (crc == 0xA9)
            {
                return answer.Concat(new byte[] { 0xA9, 0x00 }).ToArray();
            }
            if (crc == 0xAA)
            {
                return answer.Concat(new byte[] { 0xA9, 0x01 }).ToArray();
            }
            return answer.Concat(new[] { crc }).ToArray();
        }

        /// <summary>
        /// Answer of a parameter read: actual value, minimum, maximum, step, factory value (big-endian words)
        /// </summary>
        private static byte[] ParameterAnswer(ushort argValue)
        {
            // The value goes high byte first, so 12345 = 0x3039 is sent as 30 39. Minimum 0,
            // maximum 0x7FFF, step 1 and factory value 0 follow.
            return Answer((byte)(argValue >> 8), (byte)argValue, 0x00, 0x00, 0x7F, 0xFF, 0x00, 0x01, 0x00, 0x00);
        }

        private static void WaitFor(Func<bool> argCondition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms and gives up silently after 20 s; the assert that follows then
            // reports the failure.
            while (!argCondition() && (watch.ElapsedMilliseconds < 20000))
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void WtwViewShowsEachDiagnosticsParameterInItsBox()
        {
            // the appliance answers each parameter read (40 50 01 nr) with its own value
            FTDI.SlaveAnswer = telegram =>
            {
                // The written telegram is QQ ZZ PB SB NN data, so index 2 is PB, 3 is SB and 5 the
                // first data byte, the parameter number. Returning null means the slave gives no
                // answer.
                if ((telegram[2] != 0x40) || (telegram[3] != 0x50))
                {
                    return null;
                }
                switch (telegram[5])
                {
                    case 0x25: return ParameterAnswer(12345);   // operating hours
                    case 0x24: return ParameterAnswer(678);     // total flow
                    case 0x22: return ParameterAnswer(90);      // filter days
                    case 0x23: return ParameterAnswer(4321);    // filter flow
                    default: return null;
                }
            };
            Excellent300DiagnosticsViewModel_01 viewModel = null;
            _bus.RunOnDispatcher(() =>
            {
                viewModel = new Excellent300DiagnosticsViewModel_01();
                viewModel.LoadView();
            });
            try
            {
                // The reads are answered on the bus thread, so the test waits until all four boxes
                // hold a value before it checks them.
                WaitFor(() => new[] { viewModel.OperatingHours, viewModel.OperatingM3, viewModel.FilterDaysLeft, viewModel.FilterM3Left }
                    .All(v => v != DiagnosticsBaseViewModel.NO_VALUE));

                Assert.Equal("12345", viewModel.OperatingHours);
                Assert.Equal("678", viewModel.OperatingM3);
                Assert.Equal("90", viewModel.FilterDaysLeft);
                Assert.Equal("4321", viewModel.FilterM3Left);
            }
            finally
            {
                // Unloading on the dispatcher inside finally also runs when an assert above fails.
                _bus.RunOnDispatcher(() => viewModel.UnloadView());
            }
        }

        [Fact]
        public void ElanViewShowsItsOperatingTimeAsThirtyTwoBitsAndItsFilterDays()
        {
            FTDI.SlaveAnswer = telegram =>
            {
                if ((telegram[2] == 0x40) && (telegram[3] == 0x22) && (telegram[5] == 0x83))
                {
                    // The operating time is a big-endian 32-bit value: 0x00011170 = 65536 + 4464 =
                    // 70000.
                    return Answer(0x00, 0x01, 0x11, 0x70);          // 70000 h
                }
                if ((telegram[2] == 0x40) && (telegram[3] == 0x22) && (telegram[5] == 0x26))
                {
                    return Answer(0x00, 0x2D);                      // 45 days
                }
                // Any other request stays unanswered, so boxes such as the flow counters keep
                // NO_VALUE.
                return null;
            };
            Elan4DiagnosticsViewModel_01 viewModel = null;
            _bus.RunOnDispatcher(() =>
            {
                viewModel = new Elan4DiagnosticsViewModel_01();
                viewModel.LoadView();
            });
            try
            {
                WaitFor(() => (viewModel.OperatingHours != DiagnosticsBaseViewModel.NO_VALUE) && (viewModel.FilterDaysLeft != DiagnosticsBaseViewModel.NO_VALUE));

                Assert.Equal("70000", viewModel.OperatingHours);
                Assert.Equal("45", viewModel.FilterDaysLeft);
                // the Elan has no flow counters: their boxes stay empty
                Assert.Equal(DiagnosticsBaseViewModel.NO_VALUE, viewModel.OperatingM3);
            }
            finally
            {
                _bus.RunOnDispatcher(() => viewModel.UnloadView());
            }
        }

        [Fact]
        public void RefreshWithoutAnswerEmptiesTheBoxAndTheViewShownAgainReadsAgain()
        {
            // Only SB 0x50 with parameter 0x25, the operating hours, is answered; PB isn't checked
            // here.
            FTDI.SlaveAnswer = telegram => ((telegram[3] == 0x50) && (telegram[5] == 0x25)) ? ParameterAnswer(12345) : null;
            Excellent300DiagnosticsViewModel_01 viewModel = null;
            _bus.RunOnDispatcher(() =>
            {
                viewModel = new Excellent300DiagnosticsViewModel_01();
                viewModel.LoadView();
            });
            WaitFor(() => viewModel.OperatingHours == "12345");
            Assert.Equal("12345", viewModel.OperatingHours);
            Thread.Sleep(1000);

            // the appliance no longer answers: the old value doesn't stay in the box
            FTDI.SlaveAnswer = telegram => null;
            // After this refresh the read gets no answer, and the test expects the box to go back
            // to NO_VALUE instead of keeping 12345.
            _bus.RunOnDispatcher(() => viewModel.RefreshDiagnosticsInfo());
            WaitFor(() => viewModel.OperatingHours == DiagnosticsBaseViewModel.NO_VALUE);
            Assert.Equal(DiagnosticsBaseViewModel.NO_VALUE, viewModel.OperatingHours);
            Thread.Sleep(1000);

            // the tab is left and selected again: the view reads again
            FTDI.SlaveAnswer = telegram => ((telegram[3] == 0x50) && (telegram[5] == 0x25)) ? ParameterAnswer(222) : null;
            _bus.RunOnDispatcher(() =>
            {
                // Unloading and loading again acts like leaving the tab and selecting it again.
                // The new answer 222 shows that LoadView sends its reads again rather than keeping
                // the earlier value.
                viewModel.UnloadView();
                viewModel.LoadView();
            });
            try
            {
                WaitFor(() => viewModel.OperatingHours == "222");
                Assert.Equal("222", viewModel.OperatingHours);
            }
            finally
            {
                _bus.RunOnDispatcher(() => viewModel.UnloadView());
            }
        }
    }
}
