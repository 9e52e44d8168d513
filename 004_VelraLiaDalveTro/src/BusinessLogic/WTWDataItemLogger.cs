/*
 * Records a chosen set of appliance readings to a tab-separated text log through a single shared
 * logger object. A fixed table pairs each reading type with a column title and an update handler,
 * and SetActiveLogItem switches entries on before a file is created. CreateLogFile opens the file,
 * writes a header and a column row from the active entries, and registers those entries with the
 * data item manager. Each manager callback decodes the raw response with ItemResponseType and
 * stores a formatted string in the matching entry. StartLogging runs a dispatcher timer that
 * writes one row of the stored strings per tick, and CloseLogFile, also triggered by an appliance
 * detach, stops it, writes a footer, closes the file and unregisters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Diagnostics;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// Reached only through Instance because the constructor is private. Its state is the record
    /// table, the _logFileOpen and _loggerRunning flags, one reusable log file object and the
    /// timer. Misuse of the public methods (closing an unopened file, starting twice, stopping a
    /// stopped logger) is reported with an error dialog and a false return rather than an
    /// exception.
    /// </summary>
    public class WTWDataItemLogger
    {
        /// <summary>
        /// One row of the logging table: the reading type that lookups match on, the column title,
        /// the on/off flag, the handler given to the manager, and the last formatted value. Data is
        /// never reset when a file is closed, so a new file shows the previous value for an item
        /// until a fresh update replaces it.
        /// </summary>
        private class LogInfoRecord
        {
            private WTWDataItem.DataItemType _dataItem;
            private string _name;
            private bool _active;
            private bool _registered;
            private string _data;
            /// <summary>
            /// The same stored delegate is passed to both RegisterItemForLog and
            /// UnRegisterItemForLog, so registration and removal always hand the manager one
            /// delegate instance per record.
            /// </summary>
            private WTWDataItem.HandleLogItemUpdated _dataUpdateHandler;

            /// <summary>
            /// New records start inactive with empty data; type, name and handler are fixed here
            /// for good because their properties have no setters.
            /// </summary>
            public LogInfoRecord(WTWDataItem.DataItemType argDataItem, string argName, WTWDataItem.HandleLogItemUpdated argDataUpdateHandler)
            {
                _dataItem = argDataItem;
                _name = argName;
                _active = false;
                // An empty string rather than null, so a tick writes an empty quoted cell for an
                // item that has had no update yet.
                _data = "";
                _dataUpdateHandler = argDataUpdateHandler;
            }

            public WTWDataItem.DataItemType DataItem
            {
                get { return _dataItem; }
            }

            public string Name
            {
                get { return _name; }
            }

            /// <summary>
            /// Written by SetActiveLogItem. The header and RegisterLogItems read this flag when a
            /// file is created; ticks and UnregisterLogItems read Registered, so a change while a
            /// file is open takes effect at the next CreateLogFile.
            /// </summary>
            public bool Active
            {
                get { return _active; }
                set { _active = value; }
            }

            /// <summary>
            /// Set by RegisterLogItems from Active when a file is created; tick rows and
            /// UnregisterLogItems read it until the file is closed.
            /// </summary>
            public bool Registered
            {
                get { return _registered; }
                set { _registered = value; }
            }

            /// <summary>
            /// Written by the item handlers and read by each timer tick; it always holds a
            /// preformatted string, never a number, so all scaling and padding happens in the
            /// handlers.
            /// </summary>
            public string Data
            {
                get { return _data; }
                set { _data = value; }
            }

            public WTWDataItem.HandleLogItemUpdated DataUpdateHandler
            {
                get { return _dataUpdateHandler; }
            }
        }

        /// <summary>
        /// Decodes one raw response array into the several readings the handlers choose from. Every
        /// field starts at a sentinel (MaxValue numbers, "---" strings) and only the fields that
        /// suit the array length are overwritten, so a handler reading a form not filled for that
        /// length gets the sentinel back.
        /// </summary>
        private class ItemResponseType
        {
            /// <summary>
            /// Scratch value behind WordTruncString; it stays 0 unless the response has five or
            /// more bytes.
            /// </summary>
            private ushort _wordTmpValue = 0;
            /// <summary>
            /// Replaced only for six-byte responses, together with the signed form below; every
            /// other length leaves uint.MaxValue.
            /// </summary>
            private uint _ulongValue = uint.MaxValue;
            private int _slongValue = int.MaxValue;
            /// <summary>
            /// WordValue and WordSignedValue are replaced only for four-byte responses, so for any
            /// other length a handler that divides WordSignedValue by ten gets 32767 / 10 = 3276.7.
            /// </summary>
            private ushort _wordValue = ushort.MaxValue;
            private short _wordSignedValue = short.MaxValue;
            /// <summary>
            /// The only string filled for every non-null response: a decimal number for four bytes,
            /// the Conversions.ByteArrayToString result of the inner bytes for any other length.
            /// </summary>
            private string _wordString = "---";
            /// <summary>
            /// Stays "---" for four-byte responses as well as for those shorter than four bytes.
            /// </summary>
            private string _wordTruncString = "---";
            private string _wordSignedString = "---";
            private string _ulongString = "---";
            private string _slongString = "---";

            /// <summary>
            /// Chooses by array length alone. Null leaves every sentinel; exactly four bytes gives
            /// the 16-bit word forms; exactly six bytes gives the 32-bit forms plus the string and
            /// truncated word; every other length gives the string form, and the truncated word as
            /// well when there are five or more bytes. In all cases byte 0 is skipped and values
            /// are read from index 1 onward, high byte first.
            /// </summary>
            public ItemResponseType(byte[] argResponse)
            {
                byte[] TmpArray = null;

                // A null array leaves every property at its sentinel, so handlers store "---" or
                // 3276.7 for it instead of failing.
                if (argResponse != null)
                {
                    // For three or more bytes the inner bytes are copied, dropping the first and
                    // the last; a six-byte array yields indexes 1 to 4, a three-byte array only
                    // index 1.
                    if (argResponse.Length > 2)
                    {
                        // Length minus two because both ends are excluded; with the check above
                        // the copy always has at least one byte.
                        TmpArray = new byte[argResponse.Length - 2];

                        for (int i = 0; i < argResponse.Length - 2; i++)
                        {
                            // Shifted by one: TmpArray[0] takes argResponse[1], TmpArray[1] takes
                            // argResponse[2], and so on.
                            TmpArray[i] = argResponse[i + 1];
                        }
                    }
                    else
                    {
                        // Arrays of zero, one or two bytes have no inner bytes, so a one-byte
                        // array holding 32 is converted instead, and WordString is still filled
                        // for them.
                        TmpArray = new byte[1] { 32 };
                    }

                    // Exactly four bytes is the only length read as a 16-bit word; every other
                    // non-null length takes the string path.
                    if (argResponse.Length != 4)
                    {
                        // Filled for every length except four, including the placeholder array
                        // used for responses of two bytes or fewer.
                        _wordString = Conversions.ByteArrayToString(TmpArray);
                        // Inside this branch the condition can only be met by five or more bytes,
                        // since four was handled separately.
                        if (argResponse.Length >= 4)
                        {
                            // hack while versions other then V01.00 are not correct implemented.
                            _wordTmpValue = (ushort)(argResponse[1] << 8);
                            // Bytes 1 and 2 form a big-endian unsigned word: 0x01 and 0x2C give
                            // 256 + 44 = 300, stored as "300".
                            _wordTmpValue += argResponse[2];
                            _wordTruncString = _wordTmpValue.ToString();
                        }
                        // Exactly six bytes: the four inner bytes are read as one unsigned 32-bit
                        // number, while WordString and WordTruncString above are filled too.
                        if (argResponse.Length == 6)
                        {
                            // Most significant byte first: 0x00 0x01 0x86 0xA0 gives 65536 + 34304
                            // + 160 = 100000, stored as "100000".
                            _ulongValue = ((uint)argResponse[1]) << 24;
                            _ulongValue += ((uint)argResponse[2]) << 16;
                            _ulongValue += ((uint)argResponse[3]) << 8;
                            _ulongValue += ((uint)argResponse[4]);
                            // The same 32 bits read as a signed number; with default unchecked
                            // arithmetic 0xFFFFFFFF becomes -1 and values up to int.MaxValue keep
                            // their value.
                            _slongValue = (int)_ulongValue;
                            _ulongString = _ulongValue.ToString();
                            _slongString = _slongValue.ToString();
                        }
                    }
                    else
                    {
                        // Four bytes: bytes 1 and 2 form the word, high byte first, so 0xFF 0x9C
                        // gives 65280 + 156 = 65436.
                        _wordValue = (ushort)(argResponse[1] << 8); 
                        _wordValue += argResponse[2];
                        // Read again as a two's-complement short, so 65436 becomes -100; words up
                        // to 32767 keep their value.
                        _wordSignedValue = (short)_wordValue;
                        // WordString is the unsigned form, so a negative reading appears in
                        // handlers that store WordString as its unsigned value, for example
                        // "65436" rather than "-100".
                        _wordString = _wordValue.ToString();
                        _wordSignedString = _wordSignedValue.ToString();
                    } // if (argResponse.Lenth)
                } // if (argResponse)
            } // ItemResponseType()

            /// <summary>
            /// All properties are read-only views of what the constructor set; an ItemResponseType
            /// does not change after it is built.
            /// </summary>
            public uint ULongValue
            {
                get { return _ulongValue; }
            }

            public int SLongValue
            {
                get { return _slongValue; }
            }

            public ushort WordValue
            {
                get { return _wordValue; }
            }

            public short WordSignedValue
            {
                get { return _wordSignedValue; }
            }

            public string WordString
            {
                get { return _wordString; }
            }

            /// <summary>
            /// In the shown code only the virtual dip switch handler reads this form.
            /// </summary>
            public string WordTruncString
            {
                get { return _wordTruncString; }
            }

            public string WordSignedString
            {
                get { return _wordSignedString; }
            }

            public string ULongString
            {
                get { return _ulongString; }
            }

            public string SLongString
            {
                get { return _slongString; }
            }
        }

        #region Data Members
        /// <summary>
        /// Manager instance 0; the logger registers and unregisters its handlers with it and never
        /// talks to the appliance directly.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;
        /// <summary>
        /// Filled once in the constructor and never added to or removed from later, so its order
        /// fixes the column order of the header and of every row.
        /// </summary>
        private List<LogInfoRecord> _WTWLogDataItems = new List<LogInfoRecord>();
        /// <summary>
        /// Seconds between rows; the LogIntervalTime setter keeps it and the timer interval in
        /// step.
        /// </summary>
        private uint _logIntervalTime = DEFAULT_LOG_DATA_INTERVAL_TIME;
        /// <summary>
        /// One object created with the logger and reused for every log file; Create, WriteLine,
        /// WriteFormattedString and Close are all called on it.
        /// </summary>
        private LogFileType _dataLogFile = new LogFileType();
        /// <summary>
        /// Set only after a successful Create and cleared at the end of CloseLogFile; it stops a
        /// second create and a close with no file.
        /// </summary>
        private bool _logFileOpen = false;
        /// <summary>
        /// True between a successful StartLogging and StopLogging; CloseLogFile checks it so the
        /// timer is stopped before the footer goes in.
        /// </summary>
        private bool _loggerRunning = false;
        /// <summary>
        /// Created in the constructor, so its ticks run on the dispatcher of the thread that first
        /// accessed Instance, and rows are written there.
        /// </summary>
        private DispatcherTimer _logDataTimer;

        /// <summary>
        /// Default gap between rows; the first row comes one full interval after StartLogging,
        /// because a DispatcherTimer does not tick on Start.
        /// </summary>
        public const uint DEFAULT_LOG_DATA_INTERVAL_TIME = 30; // seconds
        private const string LOGVALUE_SEPARATOR = "\t";
        /// <summary>
        /// Created lazily by Instance on first access and kept for the rest of the program.
        /// </summary>
        private static WTWDataItemLogger instance;
        #endregion

        #region Construct and Destruct
        /// <summary>
        /// Runs once, on first Instance access. The table is built before the appliance events are
        /// subscribed, and the subscriptions are never removed in the shown code, so the logger
        /// keeps listening for attach and detach from then on.
        /// </summary>
        private WTWDataItemLogger()
        {
            // get the data manager...
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            // build WTW parameter list...
            BuildDataItemList();

            // register for appliance event handling
            ServicedAppliance.ApplianceAttachEvent += new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);
            // On detach an open file is closed, which also stops the timer and unregisters the
            // items.
            ServicedAppliance.ApplianceDetachEvent += new ServicedAppliance.HandleApplianceDetach(ServicedAppliance_ApplianceDetachEvent);

            // keep the parameter the the log interval time...
            _logDataTimer = new DispatcherTimer();
            // Interval set before any Start, so the first tick already uses the default of 30
            // seconds.
            _logDataTimer.Interval = TimeSpan.FromSeconds(_logIntervalTime);
            _logDataTimer.Tick += HandleLogDataTimer_Tick;
        }

        /// <summary>
        /// When the appliance goes away an open file gets its footer and is closed; with no file
        /// open nothing happens, so no not-open error dialog appears.
        /// </summary>
        private void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            if (_logFileOpen)
                CloseLogFile();
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
        }
        #endregion

        #region Log Data Items
        /// <summary>
        /// FOR EACH LOGGABLE ITEM add one line 
        /// HERE
        /// </summary>
        private void BuildDataItemList()
        {
            #region Regular WTW
            // Each entry pairs a reading type with its column title and the handler that looks up
            // that same type. The type written inside the handler must match the type given here,
            // or the handler finds no record and its updates are dropped.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFanMode, "Fan Mode", WTWItem_FanModeHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, "Setting Inlet Flow", WTWItem_SettingInletFlowHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, "Setting Exhaust Flow", WTWItem_SettingExhaustFlowHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlowActualInlet, "Actual Flow Inlet", WTWItem_ActualFlowInletHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, "Actual Flow Exhaust", WTWItem_ActualFlowExhaustHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualRPMFanInlet, "Speed Inlet Fan", WTWItem_ActualSpeedInletFanHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, "Speed Exhaust Fan", WTWItem_ActualSpeedExhaustFanHandler));
            // "Temperature Inside" is used again for the Flair entry at the end, so in the log the
            // two columns differ only by position.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualTempInside, "Temperature Inside", WTWItem_ActualTemperatureInsideHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualTempOutside, "Temperature Outside", WTWItem_ActualTemperatureOutsideHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualTempOption, "Temperature Option", WTWItem_ActualTemperatureOptionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualRelativeHumidity, "Relative Humidity", WTWItem_ActualRelativeHumidityHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualHumidityBoostState, "Humidity Boost State", WTWItem_ActualHumidityBoostStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPressureActualInlet, "Actual Pressure Inlet", WTWItem_ActualPressureInletHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, "Actual Pressure Exhaust", WTWItem_ActualPressureExhaustHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFrostStatus, "Frost State", WTWItem_ActualFrostStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPreheaterStatus, "Preheater State", WTWItem_ActualPreheaterStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPreheaterPower, "Preheater Power", WTWItem_ActualPreheaterPowerHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPostheaterStatus, "Postheater State", WTWItem_ActualPostheaterStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPostheaterPower, "Postheater Power", WTWItem_ActualPostheaterPowerHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPerilex, "Perilex Position", WTWItem_ActualPerilexPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualPositionSwitch, "Switch Position", WTWItem_ActualSwitchPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualDisplayPositionSwitch, "Display Switch Position", WTWItem_ActualDisplaySwitchPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBypassStatus, "Bypass State", WTWItem_ActualBypassStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBypassCurrent, "Bypass Current", WTWItem_ActualBypassCurrentHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualContact1, "Contact 1", WTWItem_ActualContact1Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualContact2, "Contact 2", WTWItem_ActualContact2Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFilterNotification, "Filter State", WTWItem_ActualFilterStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualEWTStatus, "EWT State", WTWItem_ActualEWTStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualDipswitch, "Dip Switch", WTWItem_ActualDipSwitchHandler));
            // Software versions and similar identifiers go through the same word decoding as
            // measurements; nothing here marks an entry as text or number.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualSoftwareVersion, "Software Version", WTWItem_ActualSoftwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status, "CO2 Sensor 1 status", WTWItem_ActualCO2Sensor1StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value, "CO2 Sensor 1 value", WTWItem_ActualCO2Sensor1ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status, "CO2 Sensor 2 status", WTWItem_ActualCO2Sensor2StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value, "CO2 Sensor 2 value", WTWItem_ActualCO2Sensor2ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status, "CO2 Sensor 3 status", WTWItem_ActualCO2Sensor3StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value, "CO2 Sensor 3 value", WTWItem_ActualCO2Sensor3ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status, "CO2 Sensor 4 status", WTWItem_ActualCO2Sensor4StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value, "CO2 Sensor 4 value", WTWItem_ActualCO2Sensor4ValueHandler));
            #endregion

            #region Decentral WTW
            // The order of the Add calls is the left-to-right column order in the title row and in
            // every data row.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualSystemStatus, "System Status", WTWItem_DecentralActualSystemStatus_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualVentilationMode, "Ventilation mode", WTWItem_DecentralActualVentilationMode_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualPlusSoftwareVersion, "Plus Software Version", WTWItem_DecentralActualPlusSoftwareVersion_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFanSpeed, "Fan Speed", WTWItem_DecentralActualFanSpeed_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFlowSetpoint, "Flow Setpoint", WTWItem_DecentralActualFlowSetpoint_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFlow, "Current Flow", WTWItem_DecentralActualFlow_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualCO2SensorStatus, "CO2 Status", WTWItem_DecentralReadActualCO2SensorStatus_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualCO2SensorValue, "CO2 Value", WTWItem_DecentralReadActualCO2SensorValue_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint, "Fan PWM Setpoint", WTWItem_DecentralActualFanPWMSetpoint_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFanStatus, "Fan Status", WTWItem_DecentralActualFanStatus_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInDays, "Filter used (days)", WTWItem_DecentralActualFiltersUsedInDays_Handler));
            // Several decentral entries use the 32-bit decoding in their handlers, so they need
            // six-byte responses to log a number rather than "---".
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3, "Filter Used", WTWItem_DecentralActualFiltersUsedInM3h_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3, "Total Flow", WTWItem_DecentralActualTotalFlowInM3h_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours, "Operating Time", WTWItem_DecentralReadActualTotalOperatingHours_Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualtCapDetection, "Cap Detection", WTWItem_DecentralReadActualtCapDetection_Handler));
            // The title "Bypass step position" is reused for ReadActualBypassStepPosition below;
            // only the reading type tells the entries apart.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition, "Bypass step position", WTWItem_DecentralReadActualBypassStepPosition_Handler));
            #endregion

            #region ELAN
            // Titles need not be unique: "CO2 Sensor 1 status" appears in both the regular group
            // and this one, so lookups always go by type.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualElanStatus, "Elan status", WTWItem_ElanReadActualElanStatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualFanSetpoint, "Fan Setpoint", WTWItem_ElanReadActualFanSetpointHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed, "Fan speed (RPM)", WTWItem_ElanReadActualFanRPMSpeedHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualFanStatus, "Fan status", WTWItem_ElanReadActualFanStatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState, "Filter dirty status", WTWItem_ElanReadActualDirtyFilterStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft, "Filter ok days left", WTWItem_ElanReadActualFilterDaysLeftHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualExhaustTemperature, "Exhaust temperature", WTWItem_ElanReadActualExhaustTemperatureHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCoilTemperature, "Coil temperature", WTWItem_ElanReadActualCoilTemperatureHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualInputCooling, "Input cooling", WTWItem_ElanReadActualInputCoolingHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualInputError, "Input error", WTWItem_ElanReadActualInputErrorHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualOutputCooling, "Output cooling", WTWItem_ElanReadActualOutputCoolingHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection, "Output frost protection", WTWItem_ElanReadActualOutputFrostProtectionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualSwitchPosition, "Physical Switch position", WTWItem_ElanReadActualSwitchPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition, "eBus switch position", WTWItem_ElanReadActualEBusSwitchPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition, "Active switch position", WTWItem_ElanReadActualActiveSwitchPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualFrostState, "Frost state", WTWItem_ElanReadActualFrostStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualEBusPowerState, "eBus power state", WTWItem_ElanReadActualEBusPowerStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion, "Software version", WTWItem_ElanReadActualSoftwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualDeviceID, "Device ID", WTWItem_ElanReadActualDeviceIDHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualDipSwitch, "Dipswitch value", WTWItem_ElanReadActualDipSwitchHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualOperatingTime, "Total operating time", WTWItem_ElanReadActualOperatingTimeHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualSerialNumber, "Serial number", WTWItem_ElanReadActualSerialNumberHandler));
            // Each type is added only once in the table, so List.Find in SetActiveLogItem and the
            // handlers always reaches the one record for it.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Status, "CO2 Sensor 1 status", WTWItem_ElanActualCO2Sensor1StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Value, "CO2 Sensor 1 value", WTWItem_ElanActualCO2Sensor1ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Status, "CO2 Sensor 2 status", WTWItem_ElanActualCO2Sensor2StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Value, "CO2 Sensor 2 value", WTWItem_ElanActualCO2Sensor2ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Status, "CO2 Sensor 3 status", WTWItem_ElanActualCO2Sensor3StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Value, "CO2 Sensor 3 value", WTWItem_ElanActualCO2Sensor3ValueHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Status, "CO2 Sensor 4 status", WTWItem_ElanActualCO2Sensor4StatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Value, "CO2 Sensor 4 value", WTWItem_ElanActualCO2Sensor4ValueHandler));
            #endregion

            // Entries after the groups are added the same way; adding a new reading only needs a
            // line here and a handler that looks up the same type.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualInletFanState, "Inlet Fan Status", WTWItem_InletFanStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExhaustFanState, "Exhaust Fan Status", WTWItem_ExhaustFanStateHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFanControlType, "Fan control type", WTWItem_FanControlTypeHandler)); 
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualWTWActiveFunction, "WTW active function", WTWItem_WTWActiveFunctionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBypassSenseLevel, "Bypass sense level", WTWItem_BypassSenseLevelHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBypassStepPosition, "Bypass step position", WTWItem_BypassStepPositionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualInletFanTemperature, "Inlet fan tempearature", WTWItem_InletFanTemperatureHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature, "Exhaust fan tempearature", WTWItem_ExhaustFanTemperatureHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualInletFanRelHumidity, "Inlet fan rel. humidity", WTWItem_InletFanRelHumidityHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExhaustFanRelHumidity, "Exhaust fan rel. humidity", WTWItem_ExhaustFanRelHumidityHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualInletFanPWMSetting, "Inlet fan PWM setting", WTWItem_InletFanPWMSettingHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExhaustFanPWMSetting, "Exhaust fan PWM setting", WTWItem_ExhaustFanPWMSettingHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFanFrostReduction, "Fan frost reduction", WTWItem_FanFrostReductionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternalHeaterStatus, "External heater 1 status", WTWItem_ExternalHeaterStatusHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternalHeaterPower, "External heater 1 power", WTWItem_ExternalHeaterPowerHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualSignalOutput, "Signal Output", WTWItem_SignalOutputHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternRelay1, "Relay 1 Output", WTWItem_ExternRelay1Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternRelay2, "Relay 2 Output", WTWItem_ExternRelay2Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternAnaInput1, "Analoque 1 Input", WTWItem_ExternAnaInput1Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternAnaInput2, "Analoque 2 Input", WTWItem_ExternAnaInput2Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternAnaOutput1, "Analoque 1 Output", WTWItem_ExternAnaOutput1Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExternAnaOutput2, "Analoque 2 Output", WTWItem_ExternAnaOutput2Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBaseSoftwareVersion, "SW Version Base", WTWItem_BaseSoftwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualBaseHardwareVersion, "HW Version Base", WTWItem_BaseHardwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualUIFSoftwareVersion, "SW Version UIF", WTWItem_UIFSoftwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualUIFHardwareVersion, "HW Version UIF", WTWItem_UIFHardwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualUIFImageTblVersion, "Image tbl Version UIF", WTWItem_UIFImageTblHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualUIFLanguageTblVersion, "Language tbl Version UIF", WTWItem_UIFLanguageTblHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExtensionSoftwareVersion, "SW Version Extension", WTWItem_ExtensionSoftwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualExtensionHardwareVersion, "HW Version Extension", WTWItem_ExtensionHardwareVersionHandler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch, "Virtual dipswitch", WTWItem_VirtualDipSwitchHandler));
            // Despite the units in their titles, these entries are stored as the plain decoded
            // word without any scaling.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualTotalFlow1000M3, "Total flow 1000M3", WTWItem_TotalFlow1000M3Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFilterFlow1000M3, "Filter used flow 1000M3", WTWItem_FilterFlow1000M3Handler));
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFilterFlowDays, "Filter used days", WTWItem_FilterFlowDaysHandler));
            
            // Flair
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlairTemperatureInside, "Temperature Inside", WTWItem_ActualFlairTemperatureInsideHandler));
            // The last entry added, so when active it is the rightmost column of each row.
            _WTWLogDataItems.Add(new LogInfoRecord(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside, "Temperature Outside", WTWItem_ActualFlairTemperatureOutsideHandler));
        }

        private void SetDefaultActiveSet()
        {
        }

        /// <summary>
        /// Called only from CreateLogFile, right after the title row, so exactly the items that got
        /// a column receive a handler registration.
        /// </summary>
        private void RegisterLogItems()
        {
            foreach (LogInfoRecord logInfo in _WTWLogDataItems)
            {
                logInfo.Registered = logInfo.Active;
                if (logInfo.Registered)
                    _wtwDataItemMng.RegisterItemForLog(logInfo.DataItem, logInfo.DataUpdateHandler);
            }
        }

        /// <summary>
        /// Called from CloseLogFile after the file is closed; it removes exactly the registrations
        /// RegisterLogItems made, whatever the Active flags are now.
        /// </summary>
        private void UnregisterLogItems()
        {
            foreach (LogInfoRecord logInfo in _WTWLogDataItems)
            {
                if (logInfo.Registered)
                    _wtwDataItemMng.UnRegisterItemForLog(logInfo.DataItem, logInfo.DataUpdateHandler);
                logInfo.Registered = false;
            }
        }

        #endregion

        #region Public Methods.
        /// <summary>
        /// Returns true only when a new file was created. On success the open flag is set, the
        /// logger is counted as active with the appliance, the header and column row are written
        /// and the active items registered, in that order; rows only start with StartLogging.
        /// </summary>
        public bool CreateLogFile()
        {
            return CreateLogFile(null);
        }

        /// <summary>
        /// As CreateLogFile(), with the file argFileName instead of the one asked in the file dialog (null).
        /// </summary>
        public bool CreateLogFile(string argFileName)
        {
            bool RetVal = false;

            // An open file is refused with an error dialog and false; CloseLogFile has to run
            // first.
            if (_logFileOpen)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageLogFileNotClosed");
                return RetVal;
            }

            // try to create the log file...
            RetVal = (argFileName == null) ? _dataLogFile.Create() : _dataLogFile.Create(argFileName);

            // The title row is built from the same Active flags that RegisterLogItems reads next,
            // which keeps header columns and registered items the same set.
            if (RetVal)
            {
                // success...
                this._logFileOpen = true;
                // Balanced by DeleteActiveLogger in CloseLogFile; a second create is refused while
                // open, so each add is matched by one delete.
                ServicedAppliance.AddActiveLogger();

                WriteLogDataTitle();
                RegisterLogItems();
            }
            else
            {
                // On failure neither flag nor registration changes, so a later call can simply try
                // again.
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageLogFileCreateFailed");
            }

            return RetVal;
        }

        /// <summary>
        /// Returns false with an error dialog when no file is open, otherwise always true. It stops
        /// the timer first so no row can follow the footer, writes the footer, closes the file,
        /// unregisters, then clears the open flag and releases the active-logger count.
        /// </summary>
        public bool CloseLogFile()
        {
            bool RetVal = false;

            if (!_logFileOpen)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageLogFileNotOpen");
                return RetVal;
            }

            // close the log file...
            if (_loggerRunning)
                StopLogging();

            // #EndLogData closes the data block that #StartLogData opened in the header; every
            // footer line is wrapped in double quotes like the header lines.
            _dataLogFile.WriteLine("\"#EndLogData\"");
            _dataLogFile.WriteLine("\"  \"");
            _dataLogFile.WriteLine("\"  \"");
            _dataLogFile.WriteLine("\"// ****** ****** ****** ****** START FOOTER ****** ****** ****** ****** \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** CWL Service Tool, version: S1.04.14 \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** ------------------------------------------------------ ****** \"");
            _dataLogFile.WriteLine("\"//  \"");
            // The footer stamps are read from the clock when the file is closed, in day-month-year
            // and 24-hour hour:minute format.
            _dataLogFile.WriteLine("\"// ****** Logfile creation date: " + DateTime.Now.ToString("dd-MM-yyyy") + " \"");
            _dataLogFile.WriteLine("\"// ****** Logfile creation time: " + DateTime.Now.ToString("HH:mm") + " \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            // Appliance details are read again here, so the footer shows them as known at close
            // time.
            _dataLogFile.WriteLine("\"// ****** Appliance type .......... : " + ServicedAppliance.CurrentAppliance.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance extension ..... : " + ServicedAppliance.CurrentExtension.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance group ......... : " + ServicedAppliance.CurrentGroup.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance software version: " + ServicedAppliance.CurrentSoftwareVersionString + " \"");
            // X2 gives at least two uppercase hex digits, so an address of 10 prints as 0x0A.
            _dataLogFile.WriteLine("\"// ****** Appliance slave address . : 0x" + ServicedAppliance.CurrentSlaveAddress.ToString("X2") + " \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** ****** ****** ******  END FOOTER  ****** ****** ****** ******  \"");
            _dataLogFile.WriteLine("\"  \"");
            // Closed before unregistering; an update arriving in between only changes a record's
            // Data, which nothing writes until another file is created.
            _dataLogFile.Close();

            // unregister for data items
            UnregisterLogItems();

            // clear file open indicator...
            _logFileOpen = false;
            ServicedAppliance.DeleteActiveLogger();

            RetVal = true;
            return RetVal;
        }

        /// <summary>
        /// Needs both the logger's own open flag and the file object's IsFileOpen; if either is
        /// false the not-created dialog appears. A second start while running is refused, so the
        /// timer is never started twice.
        /// </summary>
        public bool StartLogging()
        {
            bool RetVal = false;


            if (!_logFileOpen || !_dataLogFile.IsFileOpen)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageLogFileNotCreated");
                return RetVal;
            }

            if (_loggerRunning)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageDataLoggerAlreadyRunning");
                return RetVal;
            }

            // The first tick comes one full interval later, so the first data row appears after
            // LogIntervalTime seconds, 30 by default.
            _logDataTimer.Start();

            _loggerRunning = true;
            RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// Stops the timer without touching the file, which stays open so StartLogging can resume
        /// adding rows. With the timer already stopped it shows an error and returns false, which
        /// is why CloseLogFile checks _loggerRunning first.
        /// </summary>
        public bool StopLogging()
        {
            bool RetVal = false;

            if (!_loggerRunning)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleDataLogger", "ErrorDialogMessageDataLoggerNotRunning");
                return RetVal;
            }

            _logDataTimer.Stop();

            _loggerRunning = false;
            RetVal = true;

            return RetVal;
        }

        /// <summary>
        /// A null flag switches the item off and a type missing from the table is ignored silently.
        /// Header columns, registrations and tick rows only pick it up at the next CreateLogFile.
        /// </summary>
        public void SetActiveLogItem(WTWDataItem.DataItemType argDataItem, bool? argActive)
        {
            // Find returns the first record with this type; each type is added once, so that is
            // the only match.
            LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, argDataItem); });

            if (result != null)
            {
                if (argActive != null)
                    result.Active = (bool)argActive;
                else
                    result.Active = false;
            }
        }

        /// <summary>
        /// Returns false both for an inactive item and for a type the table does not contain, so
        /// the two cases look the same to the caller.
        /// </summary>
        public bool GetActiveLogItem(WTWDataItem.DataItemType argDataItem)
        {
            LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, argDataItem); });

            if (result != null)
                return result.Active;

            return false;
        }
        #endregion

        #region Collection Interface Methods
        /// <summary>
        /// The matching rule behind every lookup in this class: equality of the reading type alone,
        /// never the column title.
        /// </summary>
        private bool FindLogInfoRecord(LogInfoRecord argInfoRecord, WTWDataItem.DataItemType argDataItem)
        {
            return (argInfoRecord.DataItem == argDataItem);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The first access builds the logger, which fills the table, subscribes to appliance
        /// attach and detach and creates the timer; later accesses return the same object.
        /// </summary>
        public static WTWDataItemLogger Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WTWDataItemLogger();
                }
                return instance;
            }
        }

        public uint LogIntervalTime
        {
            get { return _logIntervalTime; }
            // Sets the field and the timer together, so the gap can be changed before or during
            // logging. A value of 0 gives a zero interval; DispatcherTimer rejects intervals above
            // Int32.MaxValue milliseconds, about 2147483 seconds, by throwing from its Interval
            // setter.
            set
            {
                _logIntervalTime = value;
                _logDataTimer.Interval = TimeSpan.FromSeconds(_logIntervalTime);
            }
        }

        /// <summary>
        /// Public read only accessor of the "_loggerRunning" member indicating whether logging is running.
        /// </summary>
        public bool LoggerRunning
        {
            get { return _loggerRunning; }
        }

        /// <summary>
        /// Public read only accessor of the "_logFileOpen" member indicating whether a log file is open.
        /// </summary>
        public bool LogFileOpen
        {
            get { return _logFileOpen; }
        }
        #endregion

        #region Private Methods.
        /// <summary>
        /// Writes the key-value header, the banner block and the column title row; CreateLogFile
        /// calls it once per file, right after Create succeeds. Date and time are read once into
        /// locals, so both header sections show the same stamp.
        /// </summary>
        private void WriteLogDataTitle()
        {
            string LogData; 
            string LogDate = DateTime.Now.ToString("dd-MM-yyyy");
            string LogTime = DateTime.Now.ToString("HH:mm");

            // write header information...
            _dataLogFile.WriteLine("\"#DalveTroSoftwareVersion\"" + "\t" + "\"S1.04.14\"");
            // Key-value lines are a quoted #key, a tab and the quoted value, so a tab-separated
            // reader sees two columns per line.
            _dataLogFile.WriteLine("\"#ApplianceType\"" + "\t" + "\"" + ServicedAppliance.CurrentAppliance.ToString() + "\"");
            _dataLogFile.WriteLine("\"#ApplianceExtension\"" + "\t" + "\"" + ServicedAppliance.CurrentExtension.ToString() + "\"");
            _dataLogFile.WriteLine("\"#ApplianceGroup\"" + "\t" + "\"" + ServicedAppliance.CurrentGroup.ToString() + "\"");
            _dataLogFile.WriteLine("\"#ApplianceSoftwareVersion\"" + "\t" + "\"" + ServicedAppliance.CurrentSoftwareVersionString.ToString() + "\"");
            // Same X2 hex formatting as the footer, so the slave address looks alike at both ends
            // of the file.
            _dataLogFile.WriteLine("\"#ApplianceSlaveAddress\"" + "\t" + "\"0x" + ServicedAppliance.CurrentSlaveAddress.ToString("X2") + "\"");
            // The date and time values carry a trailing space inside their quotes.
            _dataLogFile.WriteLine("\"#Date\"" + "\t" + "\"" + LogDate + " \"");
            _dataLogFile.WriteLine("\"#Time\"" + "\t" + "\"" + LogTime + " \"");
            _dataLogFile.WriteLine("\"  \"");
            _dataLogFile.WriteLine("\"  \"");
            _dataLogFile.WriteLine("\"// ****** ****** ****** ****** START HEADER ****** ****** ****** ****** \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** CWL Service Tool, version: S1.04.14 \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** ------------------------------------------------------ ****** \"");
            _dataLogFile.WriteLine("\"//  \"");
            _dataLogFile.WriteLine("\"// ****** Logfile creation date: " + LogDate + " \"");
            _dataLogFile.WriteLine("\"// ****** Logfile creation time: " + LogTime + " \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** Appliance type .......... : " + ServicedAppliance.CurrentAppliance.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance extension ..... : " + ServicedAppliance.CurrentExtension.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance group ......... : " + ServicedAppliance.CurrentGroup.ToString() + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance software version: " + ServicedAppliance.CurrentSoftwareVersionString + " \"");
            _dataLogFile.WriteLine("\"// ****** Appliance slave address . : 0x" + ServicedAppliance.CurrentSlaveAddress.ToString("X2") + " \"");
            _dataLogFile.WriteLine("\"// ******  \"");
            _dataLogFile.WriteLine("\"// ****** ****** ****** ******  END HEADER  ****** ****** ****** ******  \"");
            _dataLogFile.WriteLine("\"  \"");
            _dataLogFile.WriteLine("\"  \"");
            // Marks where the column title row and the data rows begin; CloseLogFile writes the
            // matching #EndLogData.
            _dataLogFile.WriteLine("\"#StartLogData\"");

            // The title row starts with an empty quoted cell and the DateTime and Time titles,
            // then one quoted title per active item in table order; with Fan Mode and Temperature
            // Inside active it ends in "Time", "Fan Mode", "Temperature Inside", each after a tab.
            LogData = "\"\"" + "\t" + "\"DateTime\"" + "\t" + "\"Time\"";
            foreach (LogInfoRecord currInfo in _WTWLogDataItems)
            {
                // Same Active filter as RegisterLogItems, whose Registered flags the tick handler
                // reads; an inactive item gets no column at all.
                if (currInfo.Active)
                {
                    LogData += "\t" + "\"" + currInfo.Name + "\"";
                }
            }
            _dataLogFile.WriteLine(LogData);
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Writes one row per tick from whatever Data each active record holds at that moment; it
        /// asks the appliance for nothing, so an unchanged value is repeated and an item never
        /// updated writes an empty quoted cell.
        /// </summary>
        void HandleLogDataTimer_Tick(object sender, EventArgs e)
        {
            string LogData;
            // The empty first cell and its tab are passed to WriteFormattedString as a separate
            // argument together with the tab separator, so the values string itself holds only the
            // item cells.
            string FirstHalf = "\"\"" + "\t";

            LogData = "";
            foreach (LogInfoRecord currInfo in _WTWLogDataItems)
            {
                if (currInfo.Registered)
                {
                    // Each value cell is a tab plus the quoted Data; with two active items holding
                    // "300" and "21.5" the string is tab, "300", tab, "21.5", starting with a
                    // separator and ending without one.
                    LogData += "\t" + "\"" + currInfo.Data + "\"";
                }
            }

            _dataLogFile.WriteFormattedString(LogData, "\t", FirstHalf);
        }
        #endregion

        #region WTW Items Handling
        /// <summary>
        /// Registered with the manager for ReadActualFanMode. Like every handler below it ignores a
        /// null argument, finds its record by the type written in its own body, decodes the
        /// response and overwrites Data, even while the item is inactive or no file is open.
        /// </summary>
        void WTWItem_FanModeHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            // A null event argument leaves the last stored value in place.
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFanMode); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A four-byte response with 0x00 0x02 at indexes 1 and 2 stores "2"; a null
                    // response stores "---"; any other length stores the ByteArrayToString result
                    // of the inner bytes.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_SettingInletFlowHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlowSetpointInlet); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The setpoint is the unsigned decimal of bytes 1 and 2 for a four-byte
                    // response: 0x00 0x96 gives "150".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_SettingExhaustFlowHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Same word decoding as the inlet setpoint; 0x00 0xC8 gives "200". It is
                    // unsigned, so 0xFF 0xFF would show "65535", never a negative number.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualFlowInletHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlowActualInlet); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x01 0x04 gives 256 + 4 = "260"; a response of any length but four is stored
                    // as the ByteArrayToString text instead of a number.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualFlowExhaustHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlowActualExhaust); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Stored without scaling, so 0x00 0xFA is logged as "250"; a response of two
                    // bytes or fewer stores the text made from the one-byte placeholder array.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualSpeedInletFanHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualRPMFanInlet); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Speed is the raw unsigned word: 0x05 0xDC gives 1280 + 220 = "1500".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualSpeedExhaustFanHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualRPMFanExhaust); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x0B 0xB8 gives 2816 + 184 = "3000"; no scaling or unit is applied.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        /// <summary>
        /// Unlike the plain handlers this reads WordSignedValue, so it depends on a four-byte
        /// response; any other length, null included, leaves the sentinel 32767 and logs 3276.7.
        /// </summary>
        void WTWItem_ActualTemperatureInsideHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualTempInside); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Scaled by ten: 0x00 0xD7 = 215 gives 21.5, and 0xFF 0x38 = 65336, read as
                    // short -200, gives -20.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Width 4 right-aligns short results (5 tenths gives " 0.5") but does not cut
                    // longer ones, so "-20.0" takes five characters; the decimal separator follows
                    // the current culture.
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_ActualTemperatureOutsideHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualTempOutside); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Same scaling as the inside temperature: 0xFF 0xCE = 65486, read as short
                    // -50, gives -5.0, exactly four characters.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // A null response leaves WordSignedValue at 32767, which prints as "3276.7".
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_ActualTemperatureOptionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualTempOption); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x00 0x00 gives 0.0, printed as " 0.0" after padding to four characters.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // String.Format without a format provider, so a comma-decimal culture writes
                    // "21,5" where a point-decimal culture writes "21.5".
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_ActualRelativeHumidityHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualRelativeHumidity); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Humidity is logged unscaled from WordString: 0x00 0x37 gives "55".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualHumidityBoostStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualHumidityBoostState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A boost state of 0x00 0x01 stores "1"; the number is not mapped to any text
                    // here.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPressureInletHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPressureActualInlet); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Pressure is signed and scaled by ten: 0x04 0xD2 = 1234 gives 123.4, and 0xFF
                    // 0xF6, read as short -10, gives -1.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Width 6 pads to six characters: 123.4 becomes " 123.4" and 5.6 becomes "
                    // 5.6".
                    result.Data = string.Format("{0,6:0.0}", value);
                }
            }
        }

        void WTWItem_ActualPressureExhaustHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPressureActualExhaust); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Same decoding as the inlet pressure; a response of any length other than
                    // four logs 3276.7 from the sentinel.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Right-aligned in six characters; -3276.8, from 0x80 0x00 read as short
                    // -32768, takes seven and is not cut.
                    result.Data = string.Format("{0,6:0.0}", value);
                }
            }
        }

        void WTWItem_ActualFrostStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFrostStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The frost state is stored as the unsigned word, so 0x00 0x00 gives "0" and
                    // 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPreheaterStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPreheaterStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The preheater state is the plain word as text; 0x00 0x03 gives "3", and
                    // other lengths give the converted inner bytes.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPreheaterPowerHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPreheaterPower); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Power is not scaled here: 0x00 0x64 is logged as "100", whatever unit the
                    // appliance uses.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPostheaterStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPostheaterStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The postheater state follows the same rule as the preheater state: the
                    // decimal word for four bytes, "---" for null.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPostheaterPowerHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPostheaterPower); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x03 0xE8 gives 768 + 232 = "1000"; being unsigned, a value with the top bit
                    // set never shows a minus sign.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualPerilexPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPerilex); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A Perilex position of 0x00 0x02 stores "2"; the raw number is logged, not a
                    // named position.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualSwitchPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualPositionSwitch); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Switch position as the unsigned word; 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualDisplaySwitchPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualDisplayPositionSwitch); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The display switch position is decoded exactly like the switch position
                    // above; only the looked-up type differs.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualBypassStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBypassStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Bypass state 0x00 0x00 gives "0"; a three-byte response would instead store
                    // the ByteArrayToString text of its single inner byte.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualBypassCurrentHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBypassCurrent); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Bypass current is logged unscaled: 0x01 0x2C gives "300".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualContact1Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualContact1); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Contact 1 as the unsigned word, so 0x00 0x01 gives "1" and a closed or open
                    // contact is shown only by that number.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualContact2Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualContact2); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Same as contact 1 for the second contact; each handler looks up its own
                    // type, so swapping the types would swap the columns' values.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualFilterStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFilterNotification); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The filter notification word as text; 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualEWTStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualEWTStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // EWT state 0x00 0x02 gives "2"; a null response gives "---".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualDipSwitchHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualDipswitch); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The dip switch word is logged in decimal, not as bits: 0x00 0xA5 gives
                    // "165".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualSoftwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A four-byte version response is logged as the decimal of its word, so 0x01
                    // 0x04 gives "260", not a dotted version; other lengths give the converted
                    // inner bytes.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor1StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor1Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Sensor 1 status as the unsigned word; 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor1ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor1Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // CO2 value unscaled: 0x03 0x20 gives 768 + 32 = "800".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor2StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor2Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Sensor 2 status, decoded like sensor 1; a null response stores "---".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor2ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor2Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x01 0xF4 gives 256 + 244 = "500" for the second sensor's value.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor3StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor3Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Sensor 3 status as the word's decimal text; a response of two bytes or fewer
                    // falls back to the placeholder conversion.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor3ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor3Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x04 0xB0 gives 1024 + 176 = "1200" for the third sensor's value.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor4StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor4Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Sensor 4 status; 0x00 0x01 stores "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ActualCO2Sensor4ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualCO2Sensor4Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x02 0x58 gives 512 + 88 = "600" for the fourth sensor's value.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        /// <summary>
        /// First of the decentral handlers; each follows the same pattern as the regular ones, and
        /// only the decoded form it stores (WordString or ULongString) differs between them.
        /// </summary>
        void WTWItem_DecentralActualPlusSoftwareVersion_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualPlusSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Stored as WordString, so a four-byte response becomes the decimal of its
                    // word and any longer response becomes the converted inner-byte text.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualVentilationMode_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualVentilationMode); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Ventilation mode 0x00 0x02 stores "2".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFanSpeed_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFanSpeed); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Fan speed unscaled: 0x00 0x4B gives "75".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFlowSetpoint_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFlowSetpoint); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Flow setpoint 0x00 0x3C gives "60".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFlow_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFlow); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Current flow 0x00 0x2D gives "45"; no conversion of units is made.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFanPWMSetpoint_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // The PWM setpoint word as text; 0x00 0x80 gives "128".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFanStatus_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFanStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Fan status 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFiltersUsedInDays_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInDays); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Days are read as a 16-bit word: 0x01 0x6D gives 256 + 109 = "365".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralActualFiltersUsedInM3h_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Uses ULongString, filled only for six-byte responses: 0x00 0x00 0x03 0xE8
                    // gives "1000", and any other length stores "---".
                    result.Data = ItemResponse.ULongString;
                }
            }
        }

        void WTWItem_DecentralActualTotalFlowInM3h_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Six-byte response 0x00 0x01 0x86 0xA0 in the inner bytes gives "100000"; a
                    // four-byte response stores "---".
                    result.Data = ItemResponse.ULongString;
                }
            }
        }

        void WTWItem_DecentralReadActualTotalOperatingHours_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Operating hours from the 32-bit form: 0x00 0x00 0x27 0x10 gives "10000";
                    // other lengths store "---".
                    result.Data = ItemResponse.ULongString;
                }
            }
        }

        void WTWItem_DecentralReadActualtCapDetection_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualtCapDetection); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Cap detection as the plain word; 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralReadActualBypassStepPosition_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Uses the 32-bit form, unlike ReadActualBypassStepPosition which uses
                    // WordString, so here a four-byte response stores "---" and only six bytes
                    // give a number.
                    result.Data = ItemResponse.ULongString;
                }
            }
        }

        void WTWItem_DecentralActualSystemStatus_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualSystemStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // System status 0x00 0x04 gives "4".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralReadActualCO2SensorStatus_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualCO2SensorStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Decentral CO2 status, decoded like the regular sensor statuses.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_DecentralReadActualCO2SensorValue_Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.DecentralReadActualCO2SensorValue); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x02 0xBC gives 512 + 188 = "700".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        #endregion

        #region WTW Elan Items Handling

        /// <summary>
        /// First of the Elan handlers; all of them store WordString, including the temperature
        /// ones, so none of this group scales or signs its value.
        /// </summary>
        void WTWItem_ElanReadActualElanStatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualElanStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Elan status 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualFanSetpointHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualFanSetpoint); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Fan setpoint 0x00 0x32 gives "50".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualFanRPMSpeedHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // RPM unscaled: 0x07 0xD0 gives 1792 + 208 = "2000".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualFanStatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualFanStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Fan status 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualDirtyFilterStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualDirtyFilterState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Dirty filter state 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualFilterDaysLeftHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Days left 0x00 0xB4 gives "180".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualExhaustTemperatureHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualExhaustTemperature); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Unlike the temperature handlers above, stores WordString unscaled, so 0x00
                    // 0xD7 is logged as "215", and a negative reading shows its unsigned value,
                    // for example 0xFF 0x38 as "65336".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualCoilTemperatureHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCoilTemperature); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Same unscaled, unsigned decoding as the exhaust temperature; 0x00 0x64 gives
                    // "100".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualInputCoolingHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualInputCooling); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Input cooling 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualInputErrorHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualInputError); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Input error 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualOutputCoolingHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualOutputCooling); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Output cooling, decoded like the input cooling flag.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualOutputFrostProtectionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Frost protection output 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualSwitchPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualSwitchPosition); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Physical switch position 0x00 0x03 gives "3".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualEBusSwitchPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // eBus switch position, decoded like the physical one; only the looked-up type
                    // differs.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualActiveSwitchPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Active switch position 0x00 0x02 gives "2".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualFrostStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualFrostState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Frost state 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualEBusPowerStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualEBusPowerState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // eBus power state 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualSoftwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A four-byte version is the decimal of its word, so 0x02 0x01 gives 512 + 1 =
                    // "513"; other lengths give the converted inner bytes.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualDeviceIDHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualDeviceID); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Device ID 0x00 0x2A gives "42"; longer responses store the converted
                    // inner-byte text.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualDipSwitchHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualDipSwitch); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Dipswitch value in decimal: 0x00 0x0F gives "15".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualOperatingTimeHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualOperatingTime); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Only 16 bits are read when the response is four bytes long: 0xFF 0xFF gives
                    // "65535"; a six-byte response takes the text path instead of the 32-bit form.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanReadActualSerialNumberHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualSerialNumber); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A serial number of any length but four is stored as the ByteArrayToString
                    // text of its inner bytes; a four-byte response becomes one decimal number.
                    result.Data = ItemResponse.WordString;
                }
            }
        }


        void WTWItem_ElanActualCO2Sensor1StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Elan sensor 1 status 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor1ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x03 0x84 gives 768 + 132 = "900".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor2StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Elan sensor 2 status, decoded like sensor 1.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor2ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x01 0x90 gives 256 + 144 = "400".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor3StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Elan sensor 3 status 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor3ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x05 0x78 gives 1280 + 120 = "1400".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor4StatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Status); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Elan sensor 4 status; a null response stores "---".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ElanActualCO2Sensor4ValueHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Value); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x02 0x26 gives 512 + 38 = "550".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        #endregion

        /// <summary>
        /// Handlers from here follow the same pattern; the temperature and analogue ones scale the
        /// signed word, the virtual dip switch reads the truncated word, and the rest store
        /// WordString.
        /// </summary>
        void WTWItem_InletFanStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualInletFanState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Inlet fan state 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExhaustFanStateHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExhaustFanState); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Exhaust fan state, decoded like the inlet fan state.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_FanControlTypeHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFanControlType); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Fan control type 0x00 0x02 gives "2".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_WTWActiveFunctionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualWTWActiveFunction); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Active function 0x00 0x05 gives "5".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_BypassSenseLevelHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBypassSenseLevel); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Bypass sense level 0x00 0x0A gives "10".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_BypassStepPositionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBypassStepPosition); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Step position from the 16-bit word: 0x01 0x00 gives "256"; the decentral
                    // entry with the same title uses the 32-bit form instead.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_InletFanTemperatureHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualInletFanTemperature); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Signed and scaled by ten: 0x00 0xFA = 250 gives 25.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Padded to four characters; "25.0" fills them exactly and "-5.0" does too.
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_ExhaustFanTemperatureHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExhaustFanTemperature); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0xFF 0xEC = 65516, read as short -20, gives -2.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Four-character right alignment, current-culture decimal separator, same as
                    // the inlet fan temperature.
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_InletFanRelHumidityHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualInletFanRelHumidity); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Inlet relative humidity unscaled: 0x00 0x41 gives "65".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExhaustFanRelHumidityHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExhaustFanRelHumidity); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Exhaust relative humidity 0x00 0x46 gives "70".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_InletFanPWMSettingHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualInletFanPWMSetting); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Inlet PWM setting 0x00 0xFF gives "255".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExhaustFanPWMSettingHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExhaustFanPWMSetting); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Exhaust PWM setting, decoded like the inlet one.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_FanFrostReductionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFanFrostReduction); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Frost reduction 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExternalHeaterStatusHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternalHeaterStatus); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Heater status 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExternalHeaterPowerHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternalHeaterPower); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Heater power unscaled: 0x00 0x64 gives "100".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_SignalOutputHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualSignalOutput); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Signal output 0x00 0x01 gives "1".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExternRelay1Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternRelay1); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Relay 1 output 0x00 0x00 gives "0".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExternRelay2Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternRelay2); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Relay 2 output, decoded like relay 1.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExternAnaInput1Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternAnaInput1); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Signed and scaled by ten: 0x00 0x64 = 100 gives 10.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Width 5, so 10.0 becomes " 10.0" and 0.0 becomes "  0.0".
                    result.Data = string.Format("{0,5:0.0}", value);
                }
            }
        }

        void WTWItem_ExternAnaInput2Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternAnaInput2); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0xFF 0x9C = 65436, read as short -100, gives -10.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // "-10.0" fills the five characters exactly; a value needing more is not cut.
                    result.Data = string.Format("{0,5:0.0}", value);
                }
            }
        }

        void WTWItem_ExternAnaOutput1Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternAnaOutput1); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x03 0xE8 = 1000 gives 100.0, which prints as "100.0".
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Five-character right alignment, current-culture decimal separator, as for
                    // the inputs.
                    result.Data = string.Format("{0,5:0.0}", value);
                }
            }
        }

        void WTWItem_ExternAnaOutput2Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExternAnaOutput2); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // A response of any length but four leaves the sentinel 32767, so 3276.7 is
                    // logged.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // "3276.7" takes six characters, one more than the width, and is written in
                    // full.
                    result.Data = string.Format("{0,5:0.0}", value);
                }
            }
        }

        void WTWItem_BaseSoftwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBaseSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Base software version as the decimal word for four bytes: 0x01 0x0A gives
                    // "266".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_BaseHardwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualBaseHardwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Base hardware version, decoded the same way as the software version.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_UIFSoftwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualUIFSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // UIF software version 0x00 0x05 gives "5"; longer responses give the
                    // converted inner-byte text.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_UIFHardwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualUIFHardwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // UIF hardware version, same decoding as the UIF software version.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_UIFImageTblHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualUIFImageTblVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Image table version 0x00 0x03 gives "3".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_UIFLanguageTblHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualUIFLanguageTblVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Language table version, decoded like the image table version.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExtensionSoftwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExtensionSoftwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Extension software version 0x00 0x02 gives "2".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_ExtensionHardwareVersionHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualExtensionHardwareVersion); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Extension hardware version; a null response stores "---".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_VirtualDipSwitchHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualVirtualDipSwitch); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // WordTruncString is filled only for responses of five or more bytes, from
                    // bytes 1 and 2: a five-byte response with 0x00 0x0F stores "15", while a
                    // four-byte response stores "---".
                    result.Data = ItemResponse.WordTruncString;
                }
            }
        }

        void WTWItem_TotalFlow1000M3Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualTotalFlow1000M3); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Stored unscaled, so 0x00 0x0C is logged as "12".
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_FilterFlow1000M3Handler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFilterFlow1000M3); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x00 0x07 gives "7"; the same WordString rules as the total flow apply.
                    result.Data = ItemResponse.WordString;
                }
            }
        }

        void WTWItem_FilterFlowDaysHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFilterFlowDays); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // Days used 0x00 0x5A gives "90".
                    result.Data = ItemResponse.WordString;
                }
            }
        }


        /// <summary>
        /// Flair temperatures reuse the signed, tenth-scaled decoding of the regular temperature
        /// handlers, so both need four-byte responses.
        /// </summary>
        void WTWItem_ActualFlairTemperatureInsideHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlairTemperatureInside); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0x00 0xC3 = 195 gives 19.5.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // Right-aligned to four characters; "19.5" fills them exactly.
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }

        void WTWItem_ActualFlairTemperatureOutsideHandler(object sender, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                // find correct item
                LogInfoRecord result = _WTWLogDataItems.Find(delegate(LogInfoRecord infoRec) { return FindLogInfoRecord(infoRec, WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside); });
                // convert to correct data type
                ItemResponseType ItemResponse = new ItemResponseType(e.ItemResponseData);
                // save in data record
                if (result != null)
                {
                    // 0xFF 0x9C, read as short -100, gives -10.0.
                    double value = ((double)ItemResponse.WordSignedValue / 10);
                    // "-10.0" is five characters, one wider than the field, and is written without
                    // cutting.
                    result.Data = string.Format("{0,4:0.0}", value);
                }
            }
        }
    }
}
