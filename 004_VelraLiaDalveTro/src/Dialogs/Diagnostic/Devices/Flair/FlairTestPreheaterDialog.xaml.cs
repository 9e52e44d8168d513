/*
 * Puts the device into a test mode and lets the user set the preheater power and on/off mode,
 * while bypass and fan test settings are forced and two temperatures are shown. Button and
 * checkbox handlers only change fields and raise "changed" flags. A 2-second dispatcher timer
 * turns each raised flag into a request command, and the response handlers lower that flag once a
 * reply of the expected length arrives. The test-mode reply arms or disarms those flags. Loaded
 * registers the handlers and then starts the timers, and Unloaded stops the timers before
 * unregistering.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using VelraLia.TelvaLio;
using VelraLia.TorreZo;

using VelraLia.DalveTro.BusinessLogic;
using Commands = VelraLia.DalveTro.BusinessLogic.Commands;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairTestPreheaterDialog.xaml
    /// </summary>
    public partial class FlairTestPreheaterDialog : Window
    {
        private WTWDataItemManager _wtwDataItemMng;
        private DispatcherTimer _updateTestTimer;
        private DispatcherTimer _repeatBtnTestTimer;
        /// <summary>
        /// Pending flags: each one stays true, and its command is re-sent on every update tick,
        /// until the matching response handler clears it.
        /// </summary>
        private bool _bypassChanged;
        private bool _heaterSettingChanged;
        private bool _setInletFanModeChanged;
        /// <summary>
        /// Records which fan command went out last, so a fan response, which does not say which fan
        /// it belongs to, clears the right pending flag.
        /// </summary>
        private bool _fanInletCommandSend;
        private bool _setExhaustFanModeChanged;
        private bool _fanExhaustCommandSend;
        private bool _isInTestMode;
        /// <summary>
        /// The "actual" heater values are what the user has set; the "sent" values are a copy taken
        /// at send time, so the response handler can tell whether the user changed something while
        /// a command was in flight.
        /// </summary>
        private ushort _actualHeaterPower;
        private bool _actualHeaterMode;
        private ushort _sentHeaterPower;
        private bool _sentHeaterMode;
        private ushort _minValue;
        private ushort _maxValue;
        private const byte ACTION_LEAVE_TEST_MODE = 0x00;
        private const byte ACTION_ENTER_TEST_MODE = 0x01;
        /// <summary>
        /// Starts at 0xFF, which is neither enter nor leave, so a mode-control response that
        /// arrives before Start or Stop is pressed changes nothing.
        /// </summary>
        private byte _lastTestModeCommand = 0xFF;
        private const byte BYPASS_TEST_ABORT = 0x00;
        private const byte BYPASS_TEST_EXECUTE = 0x01;
        private const byte BYPASS_SUBTEST_STOP = 0x00;
        private const byte BYPASS_SUBTEST_CLOSE = 0x02;
        private const byte BYPASS_SUBTEST_OPEN = 0x03;
        private const byte BYPASS_SPEEDMODE_NORMAL = 0x00;
        private const byte FAN_TEST_ABORT = 0x00;
        private const byte FAN_TEST_EXECUTE = 0x01;
        private const byte FAN_SUBTEST_STOP = 0xFF;
        private const byte FAN_SUBTEST_INLET_SETFLOW = 0x03;
        private const byte FAN_SUBTEST_EXHAUST_SETFLOW = 0x04;
        private const ushort FAN_TEST_FLOW = 100;
        private const ushort FAN_ZERO_FLOW = 0;
        private const byte HEATER_TEST_ABORT = 0x00;
        private const byte HEATER_TEST_EXECUTE = 0x01;
        private const byte HEATER_SUBTEST_OFF = 0x00;
        private const byte HEATER_SUBTEST_ON = 0x01;
        private const byte HEATER_SUBTEST_AUTOTEST = 0x02;
        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        private const ushort MAX_ALLOWED_STEP_SIZE = 10;
        /// <summary>
        /// The step size and repeat count together give button acceleration: each click counts
        /// _repeatCount down, and the step grows once it reaches zero.
        /// </summary>
        private ushort _stepSize = 1;
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
        /// <summary>
        /// Both intervals are in seconds. The update timer sends commands and temperature polls
        /// every 2 s, and the repeat timer checks the +/- buttons every 0.2 s.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 2.0;
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;
        private const ushort HEATER_MODE_OFF = 0;
        private const ushort HEATER_MODE_ON = 1;

        public delegate void UpdateResponseTempVBCallback(short argTempValue);

        public delegate void UpdateResponseExhaustFanTempCallback(short argTempValue);

        public FlairTestPreheaterDialog(String argTitle, String argDescription, ushort argMinValue,
                                  ushort argMaxValue)
        {
            // SetLanguageDictionary runs before the FindResource lookups below, so their keys can
            // resolve from the merged language dictionary.
            InitializeComponent();
            lblTestIsStopped.Visibility = System.Windows.Visibility.Visible;
            lblTestIsRunning.Visibility = System.Windows.Visibility.Collapsed;
            _minValue = argMinValue;
            _maxValue = argMaxValue;
            SetLanguageDictionary();
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);
            _repeatBtnTestTimer = new DispatcherTimer();
            _repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimer.Tick += new EventHandler(_repeatBtnTestTimer_Tick);
            // The "{0,3:0}" format right-aligns the value to width 3 with no decimals, so 5 shows
            // as "  5 %".
            txtbMinimumValue.Text = string.Format("{0,3:0}", _minValue) + " %";
            txtbMaximumValue.Text = string.Format("{0,3:0}", _maxValue) + " %";
            try
            {
                Title = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (System.Windows.ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            Loaded += new System.Windows.RoutedEventHandler(TestHeaterDialog_Loaded);
            Unloaded += new System.Windows.RoutedEventHandler(TestHeaterDialog_Unloaded);
        }

        private void TestHeaterDialog_Loaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestModeControlResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestBypass, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestBypassResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestFan, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestFanResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestPreHeater, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestPreHeaterResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandTempVBResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature, new WTWDataItem.HandleRequestItemResponse(HandleActualExhaustFanTemperatureResponse));
            // Registration comes before the timers start, so replies to the first tick's requests
            // already have handlers.
            _repeatBtnTestTimer.Start();
            _updateTestTimer.Start();
        }

        private void TestHeaterDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            // The timers are stopped first, so no tick can send a request after its handler is
            // removed.
            _repeatBtnTestTimer.Stop();
            _updateTestTimer.Stop();
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestModeControlResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestBypass, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestBypassResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestFan, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestFanResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestPreHeater, new WTWDataItem.HandleRequestItemResponse(HandleFlairTestPreHeaterResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandTempVBResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature, new WTWDataItem.HandleRequestItemResponse(HandleActualExhaustFanTemperatureResponse));
        }

        /// <summary>
        /// Once neither +/- button is pressed, acceleration resets, so the next press starts again
        /// at step 1 with a full repeat count.
        /// </summary>
        private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {
            if (!(btnIncrementValue.IsPressed || btnDecrementValue.IsPressed))
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        /// <summary>
        /// Requests are only built while the device has confirmed test mode. The two temperature
        /// polls at the end run on every tick whatever the mode.
        /// </summary>
        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            byte[] bResultsData = new byte[4];
            byte[] controlHeater = new byte[3];
            byte[] bDataBytes = new byte[3];

            if (_isInTestMode)
            {
                if (_bypassChanged)
                {
                    bDataBytes[0] = BYPASS_TEST_EXECUTE;
                    bDataBytes[1] = BYPASS_SUBTEST_CLOSE;
                    bDataBytes[2] = BYPASS_SPEEDMODE_NORMAL;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestBypass, bDataBytes);
                }
                // Only one fan command goes out per tick. The inlet one takes priority, and the
                // exhaust command waits until an inlet response has cleared its flag.
                if (_setInletFanModeChanged)
                {
                    bResultsData[0] = FAN_TEST_EXECUTE;
                    bResultsData[1] = FAN_SUBTEST_INLET_SETFLOW;
                    // The 16-bit flow is split high byte first: 100 gives 0x00 and then 0x64.
                    bResultsData[2] = (byte)(FAN_TEST_FLOW >> 8);
                    bResultsData[3] = (byte)FAN_TEST_FLOW;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestFan, bResultsData);
                    _fanInletCommandSend = true;
                }
                else
                {
                    if (_setExhaustFanModeChanged)
                    {
                        bResultsData[0] = FAN_TEST_EXECUTE;
                        bResultsData[1] = FAN_SUBTEST_EXHAUST_SETFLOW;
                        bResultsData[2] = (byte)(FAN_TEST_FLOW >> 8);
                        bResultsData[3] = (byte)FAN_TEST_FLOW;
                        _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestFan, bResultsData);
                        _fanExhaustCommandSend = true;
                    }
                }
                if (_heaterSettingChanged)
                {
                    controlHeater[0] = HEATER_TEST_EXECUTE;
                    // Only the low byte of the power is sent, so the power is expected to stay
                    // within one byte.
                    controlHeater[2] = (byte)_actualHeaterPower;
                    if (_actualHeaterMode)
                    {
                        controlHeater[1] = HEATER_SUBTEST_ON;
                    }
                    else
                    {
                        controlHeater[1] = HEATER_SUBTEST_OFF;
                    }
                    // The snapshot is taken before sending, so HandleFlairTestPreHeaterResponse
                    // can compare it with the current values when the reply comes.
                    _sentHeaterPower = _actualHeaterPower;
                    _sentHeaterMode = _actualHeaterMode;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestPreHeater, controlHeater);
                }
            }
           
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside);
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature);
        }

        private void HandleFlairTestBypassResponse(Object sender,
                                              WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                // A reply whose length does not match the expected response size is ignored, and
                // the flag stays raised, so the command is repeated on the next tick.
                if ((e.ItemResponseData.Length == Commands.FlairEBusCommands.CmdTestCommandBypass.RspSize))
                {
                    _bypassChanged = false;
                }
            }
        }

        private void HandleFlairTestFanResponse(Object sender,
                                              WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                if (e.ItemResponseData.Length == Commands.FlairEBusCommands.CmdTestCommandFan.RspSize)
                {
                    // The inlet check comes first because the tick sends inlet before exhaust.
                    // When neither flag is set, the response clears nothing.
                    if (_fanInletCommandSend)
                    {
                        _setInletFanModeChanged = false;
                        _fanInletCommandSend = false;
                    }
                    else
                    {
                        if (_fanExhaustCommandSend)
                        {
                            _setExhaustFanModeChanged = false;
                            _fanExhaustCommandSend = false;
                        }
                    }
                }
            }
        }

        private void HandleFlairTestModeControlResponse(Object sender,
                                              WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                if (e.ItemResponseData.Length == Commands.FlairEBusCommands.CmdTestCommandTestControl.RspSize)
                {
                    _ = e.ItemResponseData[1];
                    // The reply is interpreted by the last command this dialog sent, not by its
                    // contents. On entering, all settings are marked pending, so the next tick
                    // pushes bypass, fans and heater.
                    if (_lastTestModeCommand == ACTION_ENTER_TEST_MODE)
                    {
                        // The guard keeps a repeated enter reply from re-arming flags that earlier
                        // responses have already cleared.
                        if (!_isInTestMode)
                        {
                            _isInTestMode = true;
                            _heaterSettingChanged = true;
                            _bypassChanged = true;
                            _setInletFanModeChanged = true;
                            _setExhaustFanModeChanged = true;
                        }
                    }
                    else
                    {
                        if (_lastTestModeCommand == ACTION_LEAVE_TEST_MODE)
                        {
                            // Leaving clears the fan flags and the send markers. The bypass and
                            // heater flags are left as they are, but the tick only sends while
                            // _isInTestMode is true.
                            _isInTestMode = false;
                            _setInletFanModeChanged = false;
                            _setExhaustFanModeChanged = false;
                            _fanInletCommandSend = false;
                            _fanExhaustCommandSend = false;
                        }
                    }
                }
            }
        }

        private void HandleFlairTestPreHeaterResponse(Object sender,
                                              WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                // The flag is lowered only if the user has not changed power or mode since the
                // command was sent. Otherwise it stays raised and the newer values go out on the
                // next tick.
                if (e.ItemResponseData.Length == 4)
                {
                    if (_actualHeaterPower == _sentHeaterPower && _actualHeaterMode == _sentHeaterMode)
                    {
                        _heaterSettingChanged = false;
                    }
                }
            }
        }

        private void HandleTestCommandTempVBResponse(Object sender,
                                              WTWDataItem.RequestItemResponseEventArgs e)
        {
            short tempValue = 0;
            if (e != null)
            {
                if (e.ItemResponseData.Length == Commands.FlairEBusCommands.CmdReadActualOutsideTemperature.RspSize)
                {
                    // Bytes 1 and 2 hold the temperature, high byte first, as a signed value in
                    // tenths of a degree.
                    tempValue = BytesToSignedWord(e.ItemResponseData[1],
                                                  e.ItemResponseData[2]);
                    // The update is routed through the application dispatcher, so the text block
                    // is set on the UI thread.
                    Application.Current.Dispatcher.Invoke(new UpdateResponseTempVBCallback(this.SetResponseTempVB),
                                                         new object[] { tempValue });
                }
            }
        }

        private void SetResponseTempVB(short argTempValue)
        {
            // The raw value is in tenths: -100 becomes -10.0, shown as "-10.0 °C" by the width-4,
            // one-decimal format.
            double tempValue = ((double)argTempValue) / 10;
            txtbTempRefValue.Text = string.Format("{0,4:0.0}", tempValue) + " °C";
        }

        private void HandleActualExhaustFanTemperatureResponse(Object sender,
                                             WTWDataItem.RequestItemResponseEventArgs e)
        {
            short tempValue = 0;
            if (e != null)
            {
                if (e.ItemResponseData.Length == Commands.FlairEBusCommands.CmdReadActualExhaustFanTemperature.RspSize)
                {
                    tempValue = BytesToSignedWord(e.ItemResponseData[1],
                                                 e.ItemResponseData[2]);
                    // As with the outside temperature, the value is passed to the UI thread
                    // through the dispatcher.
                    Application.Current.Dispatcher.Invoke(new UpdateResponseExhaustFanTempCallback(this.SetResponseExhaustFanTemp),
                                                         new object[] { tempValue });
                }
            }
        }

        private void SetResponseExhaustFanTemp(short argTempValue)
        {
            // Uses the same tenths scaling as SetResponseTempVB: 215 shows as "21.5 °C".
            double tempValue = ((double)argTempValue) / 10;
            txtbTFanExhaustValue.Text = string.Format("{0,4:0.0}", tempValue) + " °C";
        }

        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            return (ushort)((argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Combines two bytes high-first and reinterprets the result as signed: 0xFF, 0x9C gives
        /// 0xFF9C, which is -100.
        /// </summary>
        private Int16 BytesToSignedWord(byte argByte1, byte argByte2)
        {
            return (Int16)((argByte1 << 8) + argByte2);
        }

        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            // Jumps straight to the configured bound and marks the heater pending, so the next
            // tick sends it.
            _actualHeaterPower = _minValue;
            _heaterSettingChanged = true;
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualHeaterPower = _maxValue;
            _heaterSettingChanged = true;
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // The acceleration is traced as follows. Clicks 1 to 10 count _repeatCount down from
            // 10 to 0 and step by 1. Click 11 finds it at 0, raises the step from 1 to 10, resets
            // the count to 10 and steps by 10. The step never grows past 10, because 10 is not
            // below MAX_ALLOWED_STEP_SIZE.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= 10;
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The sum is computed as int, so it cannot wrap. Power 95 with step 10 and max 100
            // gives 105, which is clamped to 100.
            if ((_actualHeaterPower + _stepSize) <= _maxValue)
            {
                _actualHeaterPower += _stepSize;
            }
            else
            {
                _actualHeaterPower = _maxValue;
            }
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
            _heaterSettingChanged = true;
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= 10;
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The difference is computed as int and may go negative before the comparison. Power 3
            // with step 10 and min 0 gives -7, so the power is set to 0.
            if ((_actualHeaterPower - _stepSize) >= _minValue)
            {
                _actualHeaterPower -= _stepSize;
            }
            else
            {
                _actualHeaterPower = _minValue;
            }
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
            _heaterSettingChanged = true;
        }

        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            // The mode-control payload is the action byte followed by a zero byte.
            byte[] bDataBytes = new byte[2];
            bDataBytes[0] = ACTION_ENTER_TEST_MODE;
            bDataBytes[1] = 0;
            // The action is stored before sending so that HandleFlairTestModeControlResponse can
            // tell what the reply confirms.
            _lastTestModeCommand = ACTION_ENTER_TEST_MODE;
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, bDataBytes);
            // The running label changes at once, without waiting for the device to confirm.
            // _isInTestMode changes only when the response arrives.
            lblTestIsStopped.Visibility = System.Windows.Visibility.Collapsed;
            lblTestIsRunning.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            byte[] bDataBytes = new byte[2];
            bDataBytes[0] = ACTION_LEAVE_TEST_MODE;
            bDataBytes[1] = 0;
            _lastTestModeCommand = ACTION_LEAVE_TEST_MODE;
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, bDataBytes);
            lblTestIsStopped.Visibility = System.Windows.Visibility.Visible;
            lblTestIsRunning.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Sends the leave command and closes the dialog by setting DialogResult, without waiting
        /// for a reply.
        /// </summary>
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            byte[] bDataBytes = new byte[2];
            bDataBytes[0] = ACTION_LEAVE_TEST_MODE;
            bDataBytes[1] = 0;
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, bDataBytes);
            lblTestIsStopped.Visibility = System.Windows.Visibility.Visible;
            lblTestIsRunning.Visibility = System.Windows.Visibility.Collapsed;
            DialogResult = true;
        }

        private void chkBoxHeaterMode_Click(object sender, RoutedEventArgs e)
        {
            // A null (indeterminate) checkbox state is ignored, so the heater mode keeps its
            // previous value.
            if (chkBoxHeaterMode.IsChecked != null)
            {
                _actualHeaterMode = chkBoxHeaterMode.IsChecked.Value;
                _heaterSettingChanged = true;
            }
        }

        /// <summary>
        /// Closing the window also sends the leave command, so the device is asked to leave test
        /// mode however the dialog is closed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            byte[] bDataBytes = new byte[2];
            bDataBytes[0] = ACTION_LEAVE_TEST_MODE;
            bDataBytes[1] = 0;
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, bDataBytes);
            lblTestIsStopped.Visibility = System.Windows.Visibility.Visible;
            lblTestIsRunning.Visibility = System.Windows.Visibility.Collapsed;
            DialogResult = true;
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // The dictionary is chosen from the current thread's culture name and merged into the
            // window's resources, where FindResource can see it.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

    }

}
