/*
 * Drives the program's online path end to end against FTDI.SlaveAnswer, which plays the eBus
 * slave. Each test installs an answer function, triggers requests through WTWDataItemManager,
 * ServToolModel or the loggers, and then waits on events or reads files for the result. All tests
 * share BusFixture's open bus and dispatcher thread through the "Bus" collection, so program state
 * is changed on the dispatcher via RunOnDispatcher. The first test that needs the program's own
 * OpenEBus hands the fixture's bus over, once per run, and later tests reuse that bus. Dispose
 * clears SlaveAnswer so that no answer function leaks into another test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using Xunit;

namespace VelraLia.Tests
{
    /// <summary>
    /// The online path of the program over EBus and the adapter stand-in: going online, the appliance
    /// scan, the online device list, the raw log and the data log.
    /// </summary>
    [Collection("Bus")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// Address of the played appliance; PlayIdentifyingAppliance and the data-log answer react
        /// only to telegrams sent to it.
        /// </summary>
        private const byte SLAVE = 0x08;

        // Identification answer: manufacturer, customer 0x08, appliance 0x16 (Excellent300), 0, controller type 0x21, versions
        private static readonly byte[] IdentificationData = { 0x00, 0x08, 0x16, 0x00, 0x21, 0x01, 0x02, 0x03, 0x04, 0x05 };

        /// <summary>
        /// Static because xUnit creates a new class instance for every test; the handover to
        /// OpenEBus must happen only once per run.
        /// </summary>
        private static bool _busOpenedByProgram;

        private readonly BusFixture _bus;
        /// <summary>
        /// Fetched on the dispatcher in the constructor; the tests then send requests and register
        /// handlers through it from the test thread.
        /// </summary>
        private WTWDataItemManager _manager;

        /// <summary>
        /// Every test starts in Online tooling mode, whatever an earlier test left behind.
        /// </summary>
        public CoreTests(BusFixture argBus)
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
            // Clears the answer function, so the next test or the fixture's teardown sees a bus
            // where no slave answers.
            FTDI.SlaveAnswer = null;
        }

        /// <summary>
        /// The slave's answer: ACK, NN, data, CRC (escaped).
        /// </summary>
        private static byte[] Answer(byte[] argData)
        {
            // The length byte comes first, then the data, and both are escaped before the CRC is
            // computed, so the CRC covers the escaped bytes. For IdentificationData, ten bytes
            // give NN 0x0A, and none of them needs escaping.
            byte[] escaped = new[] { (byte)argData.Length }.Concat(argData).SelectMany(Escape).ToArray();
            byte crc = 0;
            foreach (byte b in escaped)
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            // Starts with the ACK 0x00 and escapes the CRC as well, since a CRC of 0xA9 or 0xAA
            // would otherwise read as an escape or a SYN.
            return new byte[] { 0x00 }.Concat(escaped).Concat(Escape(crc)).ToArray();
        }

        private static byte[] Escape(byte argByte)
        {
            // 0xA9 becomes A9 00 and 0xAA becomes A9 01, so no data byte looks like the SYN (0xAA)
            // that FTDI queues every 50 ms.
            return (argByte == 0xA9) ? new byte[] { 0xA9, 0x00 } : (argByte == 0xAA) ? new byte[] { 0xA9, 0x01 } : new[] { argByte };
        }

        /// <summary>
        /// Lets the appliance at SLAVE answer the identification request (07 04).
        /// </summary>
        private static void PlayIdentifyingAppliance()
        {
            // telegram[1] is the target address and telegram[2..3] is the command; any other
            // telegram gets null, so FTDI queues only its echo.
            FTDI.SlaveAnswer = telegram => (telegram[1] == SLAVE && telegram[2] == 0x07 && telegram[3] == 0x04) ? Answer(IdentificationData) : null;
        }

        /// <summary>
        /// Sends the identification request to SLAVE as the online scan does and returns the request item's event.
        /// </summary>
        private WTWDataItem.RequestItemResponseEventArgs ScanSlave()
        {
            WTWDataItem.RequestItemResponseEventArgs received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            WTWDataItem.HandleRequestItemResponse handler = (s, e) =>
            {
                received = e;
                done.Set();
            };
            // The handler is registered before sending because Write queues the answer at once, so
            // the response can arrive before SendToAddrRequestCommand returns.
            _manager.RegisterItemForRequest(WTWDataItem.DataItemType.IdentificationRequest, handler);
            try
            {
                Assert.True(_manager.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, SLAVE));
                Assert.True(done.WaitOne(5000), "no identification response");
            }
            finally
            {
                // Unregistered in finally, so a timed-out scan leaves no handler behind that would
                // fire during a later test.
                _manager.UnRegisterItemForRequest(WTWDataItem.DataItemType.IdentificationRequest, handler);
            }
            return received;
        }

        private static string TempFile(string argExtension)
        {
            // A GUID in the name keeps the log files of separate runs apart in the shared temp
            // folder.
            return Path.Combine(Path.GetTempPath(), "CoreTests_" + Guid.NewGuid().ToString("N") + argExtension);
        }

        [Fact]
        public void IdentificationAnswerComesWithTheScannedSlaveAddress()
        {
            byte[] written = null;
            FTDI.SlaveAnswer = telegram =>
            {
                written = telegram;
                return Answer(IdentificationData);
            };

            WTWDataItem.RequestItemResponseEventArgs e = ScanSlave();

            // The written request starts with 00, then the slave address, the command 07 04 and a
            // data length of 00.
            Assert.Equal(new byte[] { 0x00, SLAVE, 0x07, 0x04, 0x00 }, written.Take(5).ToArray());
            Assert.Equal(SLAVE, e.SlaveAddress);
            // ItemResponseData holds NN followed by the ten data bytes, unescaped. A length of 12
            // means exactly one more byte follows, which this test does not check.
            Assert.Equal(new[] { (byte)IdentificationData.Length }.Concat(IdentificationData).ToArray(), e.ItemResponseData.Take(11).ToArray());
            Assert.Equal(12, e.ItemResponseData.Length);
        }

        /// <summary>
        /// Once: hands the fixture's bus over to the program's own entry point (ServToolModel.OpenEBus).
        /// </summary>
        private void OpenBusByProgram()
        {
            ManualResetEvent busOnline = new ManualResetEvent(false);
            EBus.HandleEBusToggleOnline online = (s, e) =>
            {
                if (e.EBusOnline)
                {
                    busOnline.Set();
                }
            };
            // Subscribed before the handover so that the online report from the heartbeat check
            // cannot be missed.
            EBus.EBusToggleOnlineEvent += online;
            try
            {
                if (!_busOpenedByProgram)
                {
                    // Hand the fixture's bus over to the program's own entry point
                    ManualResetEvent cancelled = new ManualResetEvent(false);
                    EBus.HandleEBusReadThreadCancelled stopped = (s, e) => cancelled.Set();
                    EBus.EBusReadThreadCancelledEvent += stopped;
                    // The test waits for the read thread's cancelled event before CloseDevice, so
                    // the device is not closed while a read is still running.
                    _bus.RunOnDispatcher(() => EBus.StopReadingThread());
                    Assert.True(cancelled.WaitOne(5000), "read thread did not stop");
                    EBus.EBusReadThreadCancelledEvent -= stopped;
                    _bus.RunOnDispatcher(() =>
                    {
                        // Close and reopen run in a single dispatcher action, so nothing else
                        // queued on the dispatcher runs between them.
                        EBus.CloseDevice();
                        Assert.True(ServToolModel.Instance.OpenEBus());
                    });
                    // The flag is set before the online wait, so later tests skip the handover
                    // even if this wait times out.
                    _busOpenedByProgram = true;
                    Assert.True(busOnline.WaitOne(5000), "heartbeat check did not report the bus");
                }
            }
            finally
            {
                EBus.EBusToggleOnlineEvent -= online;
            }
        }

        [Fact]
        public void GoingOnlineListsTheAppliancesSeenOnTheBus()
        {
            EBusDeviceManager deviceManager = null;
            OpenBusByProgram();
            _bus.RunOnDispatcher(() =>
            {
                deviceManager = EBusDeviceManager.Instance;
                // Tooling mode is set to Online again after the handover, on the dispatcher.
                ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Online;
            });
            ManualResetEvent changed = new ManualResetEvent(false);
            EBusDeviceManager.HandleDeviceListChanged listChanged = (s, e) => changed.Set();
            deviceManager.DeviceListChangedEvent += listChanged;
            PlayIdentifyingAppliance();
            try
            {
                // The first answer inserts the appliance, the second one updates its entry
                ScanSlave();
                ScanSlave();
                // The event may already have been set by the first scan; WaitOne only proves that
                // the list changed at least once.
                Assert.True(changed.WaitOne(5000), "device list not updated");
            }
            finally
            {
                deviceManager.DeviceListChangedEvent -= listChanged;
            }

            OnlineDevice device = null;
            // Single also asserts that the slave is listed exactly once, so the second scan
            // updated the entry instead of adding another.
            _bus.RunOnDispatcher(() => device = ServToolModel.Instance.OnlineDeviceList.Single(d => d.SlaveAddress == SLAVE));
            Assert.Equal(0x03, device.MasterAddress);
            // TypeString "16" is the appliance byte 0x16 of IdentificationData written in hex.
            Assert.Equal("16", device.TypeString);
            Assert.Equal(0x02, device.ControllerType);
        }

        [Fact]
        public void GoingOfflineClosesTheAdapterAndOnlineAgainAnswers()
        {
            OpenBusByProgram();
            ManualResetEvent stopped = new ManualResetEvent(false);
            EBus.HandleEBusReadThreadCancelled cancelled = (s, e) => stopped.Set();
            EBus.EBusReadThreadCancelledEvent += cancelled;
            try
            {
                // Main ▸ Offline: the offline view (tooling mode), then the bus
                _bus.RunOnDispatcher(() =>
                {
                    ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Offline;
                    ServToolModel.Instance.CloseEBus();
                });
                Assert.True(stopped.WaitOne(5000), "read thread did not stop");
            }
            finally
            {
                EBus.EBusReadThreadCancelledEvent -= cancelled;
            }
            // Read from the test thread right after the cancel event, without going through the
            // dispatcher.
            Assert.Equal("Offline", ServToolModel.Instance.BusLightState);
            // An empty action drains any work already queued on the dispatcher before the test
            // sleeps.
            _bus.RunOnDispatcher(() => { });
            Thread.Sleep(500);      // the workers end
            // A second close fails with CLOSE_DEVICE_FAILED, which shows that CloseEBus already
            // closed the adapter.
            Assert.Equal(EBus.EBUS_RETURN_STATUS.CLOSE_DEVICE_FAILED, EBus.CloseDevice());

            // Main ▸ Online again
            _bus.RunOnDispatcher(() =>
            {
                Assert.True(ServToolModel.Instance.OpenEBus());
                ServToolModel.Instance.ToolingMode = ServToolModel.ToolingModeType.Online;
            });
            PlayIdentifyingAppliance();
            // A successful scan after reopening shows that the adapter and the read thread work
            // again, and it leaves the bus online for later tests.
            Assert.Equal(SLAVE, ScanSlave().SlaveAddress);
        }

        [Fact]
        public void HeartBeatSetsTheBusLightAndWithDebugOnTheDebugValues()
        {
            // Maps each heartbeat message to the light state it should set; an unlisted message
            // makes the lookup below throw KeyNotFoundException.
            Dictionary<string, string> lightOfHeartBeat = new Dictionary<string, string>
            {
                { "NoSignal", "OnlineNoSync" }, { "SyncDetected", "OnlineSync" }, { "DataDetected", "OnlineData" }, { "ErrorsDetected", "OnlineDataBad" }
            };
            OpenBusByProgram();
            List<int> debugValues = new List<int>();
            string lightState = null, heartBeat = null, shownLight = null;
            ManualResetEvent ticked = new ManualResetEvent(false);
            ServToolModel.HandleBusLightStateChanged light = (s, e) => shownLight = e.BusLightState;
            ServToolModel.HandleDebugValueChanged debug = (s, e) =>
            {
                debugValues.Add(e.debugValueNumber);
                // Debug value 3 marks a complete tick; the test later expects the values 1, 2 and
                // 3 in that order.
                if (e.debugValueNumber == 3)
                {
                    ticked.Set();
                }
            };
            ServToolModel.BusLightStateChangedEvent += light;
            ServToolModel.DebugValueEvent += debug;
            try
            {
                // Help ▸ Debug eBus
                _bus.RunOnDispatcher(() => ServToolModel.Instance.DebugMessagesOn = true);
                Assert.True(ticked.WaitOne(5000), "no heartbeat tick with debug on");
                _bus.RunOnDispatcher(() =>
                {
                    lightState = ServToolModel.Instance.BusLightState;
                    // The newest info message is taken to be the heartbeat text that selects the
                    // light state.
                    heartBeat = ServToolModel.Instance.InfoMessages.Last().Message;
                    ServToolModel.Instance.DebugMessagesOn = false;
                });
            }
            finally
            {
                ServToolModel.BusLightStateChangedEvent -= light;
                ServToolModel.DebugValueEvent -= debug;
            }
            Assert.Equal(new[] { 1, 2, 3 }, debugValues.Take(3));
            Assert.Equal(lightOfHeartBeat[heartBeat], lightState);
            Assert.Equal(lightState, shownLight);
            // FTDI queues a SYN every 50 ms, so the light must show at least sync; it may never
            // show no signal or errors.
            Assert.Contains(lightState, new[] { "OnlineSync", "OnlineData" });
        }

        [Fact]
        public void RawLogGetsTheBusMessages()
        {
            string path = TempFile(".raw");
            DataFileType rawLog = ServToolModel.Instance.RawLogFile;
            PlayIdentifyingAppliance();
            try
            {
                Assert.True(rawLog.Create(path));
                ScanSlave();
                Thread.Sleep(300);       // the message is written when the next one starts
                // Switches the file to its unformatted form: the first scan writes a timestamped
                // line with spaces, the second a plain run of hex digits.
                rawLog.RawLogOnly = true;
                ScanSlave();
                Thread.Sleep(300);
            }
            finally
            {
                rawLog.RawLogOnly = false;
                rawLog.Close();
            }

            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            string request = "00 08 07 04 00 ";
            // Single: exactly one formatted line contains the request, namely the one from the
            // first scan.
            string formatted = lines.Single(l => l.Contains(request));
            // After the request comes one byte the pattern leaves open, then the answer's ACK 00
            // and NN 0A and the first data bytes, each followed by a space.
            Assert.Matches(@"^\[\d\d-\d\d-\d{4} \d\d:\d\d:\d\d\]: 00 08 07 04 00 [0-9A-F]{2} 00 0A 00 08 16 00 21 ", formatted);
            Assert.Contains(lines, l => l.StartsWith("0008070400") && l.Contains("000A000816002101"));
        }

        [Fact]
        public void DataLogWritesPolledValuesBetweenHeaderAndEnd()
        {
            string path = TempFile(".csv");
            WTWDataItemLogger logger = null;
            ManualResetEvent polled = new ManualResetEvent(false);
            // Only a non-null response signals, since reads that get no answer also reach log
            // handlers, with null.
            WTWDataItem.HandleLogItemUpdated update = (s, e) => { if (e.ItemResponseData != null) polled.Set(); };
            // The appliance answers the fan mode read with 2; a read that gets no answer reaches the handlers as null
            FTDI.SlaveAnswer = telegram => (telegram[1] == SLAVE && telegram.Skip(2).Take(4).SequenceEqual(new byte[] { 0x40, 0x22, 0x01, 0x01 })) ? Answer(new byte[] { 0x00, 0x02 }) : null;
            _bus.RunOnDispatcher(() =>
            {
                // Version 10503 shows up in the log header as S1.05.03, which is checked below.
                ServicedAppliance.SetAppliance(new ApplianceCommon.ApplianceFullType(ApplianceCommon.ApplianceType.Excellent300,
                    ApplianceCommon.ControllerGroupType.Ventilation, ApplianceCommon.ExtensionType.Basic, "", 10503, SLAVE));
                logger = WTWDataItemLogger.Instance;
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, true);
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, true);
                Assert.True(logger.CreateLogFile(path));
                // A short interval instead of the default lets rows accumulate within the test's
                // waits; the finally block restores the default.
                logger.LogIntervalTime = 1;
                Assert.True(logger.StartLogging());
                _manager.RegisterItemForLog(WTWDataItem.DataItemType.ReadActualFanMode, update);
            });
            try
            {
                Assert.True(polled.WaitOne(15000), "fan mode not polled");
                // Leaves time for further rows after the first answered poll, so the last row
                // holds the answered fan mode.
                Thread.Sleep(1500);
            }
            finally
            {
                _bus.RunOnDispatcher(() =>
                {
                    _manager.UnRegisterItemForLog(WTWDataItem.DataItemType.ReadActualFanMode, update);
                    Assert.True(logger.CloseLogFile());
                    logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, false);
                    logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, false);
                    logger.LogIntervalTime = WTWDataItemLogger.DEFAULT_LOG_DATA_INTERVAL_TIME;
                    ServicedAppliance.SetAppliance(new ApplianceCommon.ApplianceFullType(ApplianceCommon.ApplianceType.None,
                        ApplianceCommon.ControllerGroupType.None, ApplianceCommon.ExtensionType.None, "", 0));
                });
            }

            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal("\"#ApplianceType\"\t\"Excellent300\"", lines[1]);
            Assert.Equal("\"#ApplianceSoftwareVersion\"\t\"S1.05.03\"", lines[4]);
            int start = Array.IndexOf(lines, "\"#StartLogData\"");
            int end = Array.IndexOf(lines, "\"#EndLogData\"");
            // end > start + 2 requires a title row and at least one data row between the markers.
            Assert.True(start > 0 && end > start + 2, "no data block");
            Assert.Equal("\"\"\t\"DateTime\"\t\"Time\"\t\"Fan Mode\"\t\"Temperature Inside\"", lines[start + 1]);
            string[] rows = lines.Skip(start + 2).Take(end - start - 2).ToArray();
            // Each row has an empty first cell, the date-time, the time, and one quoted cell per
            // active item; the inside temperature read gets no answer, so its cell may hold any
            // text.
            Assert.All(rows, r => Assert.Matches("^\"\"\t\"\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\"\t\"\\d\\d:\\d\\d:\\d\\d\"\t\"[^\"]*\"\t\"[^\"]*\"$", r));
            // The last row must end with fan mode 2, decoded from the answer data 00 02, followed
            // by a temperature cell of any content.
            Assert.Matches("\t\"2\"\t\"[^\"]*\"$", rows.Last());
        }

        /// <summary>
        /// Data log: an item switched on while logging runs gets no cell in the rows of the open file, so every row
        /// keeps the columns of the title row.
        /// </summary>
        [Fact]
        public void DataLogRowsKeepTheTitleColumnsWhenAnItemIsSwitchedOnWhileLogging()
        {
            string path = TempFile(".csv");
            WTWDataItemLogger logger = null;
            _bus.RunOnDispatcher(() =>
            {
                logger = WTWDataItemLogger.Instance;
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, true);
                Assert.True(logger.CreateLogFile(path));
                logger.LogIntervalTime = 1;
                Assert.True(logger.StartLogging());
                // Switched on after StartLogging, so it must not add a column to the file that is
                // already open.
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, true);
            });
            // Long enough at interval 1 for at least one row to be logged.
            Thread.Sleep(2500);
            _bus.RunOnDispatcher(() =>
            {
                Assert.True(logger.CloseLogFile());
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, false);
                logger.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, false);
                logger.LogIntervalTime = WTWDataItemLogger.DEFAULT_LOG_DATA_INTERVAL_TIME;
            });

            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            int start = Array.IndexOf(lines, "\"#StartLogData\"");
            int end = Array.IndexOf(lines, "\"#EndLogData\"");
            Assert.Equal("\"\"\t\"DateTime\"\t\"Time\"\t\"Fan Mode\"", lines[start + 1]);
            string[] rows = lines.Skip(start + 2).Take(end - start - 2).ToArray();
            Assert.NotEmpty(rows);
            // Four tab-separated fields per row (empty, DateTime, Time, Fan Mode) match the title
            // row, with no extra cell for the late item.
            Assert.All(rows, r => Assert.Equal(4, r.Split('\t').Length));
        }
    }
}
