/*
 * Runs an interactive preheater and inlet fan test on a device through the shared data-item
 * manager. Start and Stop send a test-mode byte. The test-mode response decides whether the
 * controls are enabled and whether a 2-second update timer runs. On each tick the timer sends the
 * fan or preheater command only if the UI changed it since the last tick, then requests the
 * outside temperature. Responses come back through handlers registered on Loaded and removed on
 * Unloaded, and a separate 0.2-second timer drops the click step back to 1 once neither step
 * button is held.
 */
using VelraLia.DalveTro.BusinessLogic;
using System;
using System.Windows;
using System.Windows.Threading;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.DecentralAir70
{
    /// <summary>
    /// Interaction logic for DecentralAir70TestPreheaterDialog.xaml
    /// </summary>
    public partial class DecentralAir70TestPreheaterDialog : Window
    {
        private const byte TEST_COMMAND_FAN_TEST           = 1;
        private const byte TEST_COMMAND_PREHEATER_TEST     = 3;
        private const byte TEST_COMMAND_NO_COMMAND_PENDING = 0xFF;

        private const byte START_TEST_COMMAND = 1;
        private const byte STOP_TEST_COMMAND = 0;

        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        private const ushort MAX_ALLOWED_STEP_SIZE = 10;

        private const double TEST_TIMER_UPDATE_TIME = 2.0;
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        private const ushort HEATER_MODE_OFF = 0;
        private const ushort HEATER_MODE_ON = 1;

        private const ushort FAN_POWER_TEST_VALUE = 30;

        private const ushort FAN_PWM_TEST_VALUE = 4000;
        private const ushort FAN_PWM_OFF_VALUE = 0;

        private byte _pendingTestCommand = TEST_COMMAND_NO_COMMAND_PENDING;
        /// <summary>
        /// Amount each increment or decrement click moves the power. It starts at 1 and becomes 10
        /// once _repeatCount runs out (see btnIncrementValue_Click).
        /// </summary>
        private byte _stepSize = 1;
        /// <summary>
        /// Clicks left before the step grows. Each click counts it down, and both the clicks and
        /// _repeatBtnTestTimer_Tick refill it to 10.
        /// </summary>
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
        /// <summary>
        /// Read request sent on every update tick; its answer is handled by
        /// HandleActualTempOutsideResponse.
        /// </summary>
        WTWDataItem.DataItemType _readTvbCommand = WTWDataItem.DataItemType.ReadActualTempOutside;


        private BusinessLogic.WTWDataItemManager _wtwDataItemMng;
        private DispatcherTimer _updateTestTimer;
        private DispatcherTimer _repeatBtnTestTimer;

        /// <summary>
        /// Dirty flags set by the UI handlers and cleared by _updateTestTimer_Tick when it sends
        /// the matching command, so several changes within one 2-second tick collapse into a single
        /// command.
        /// </summary>
        private bool _setModeValueChanged;
        private bool _setPowerValueChanged;
        private bool _setFanModeChanged;

        private bool _isInTestMode;
        /// <summary>
        /// Mirrors whether _updateTestTimer is started, so Start and Stop are only called on a real
        /// change of state.
        /// </summary>
        private bool _updateTimerRunning;

        /// <summary>
        /// Last test-mode byte sent successfully. The test-mode response only counts as having
        /// entered test mode when this is START_TEST_COMMAND.
        /// </summary>
        private byte _lastSendTestMode;

        /// <summary>
        /// Requested preheater power in percent, kept between _minValue and _maxValue by the
        /// buttons and sent as the third preheater command byte.
        /// </summary>
        private byte _actualHeaterPower;
        private bool _actualHeaterMode;
        private bool _actualFanMode;

        private byte _minValue;
        private byte _maxValue;

        public DecentralAir70TestPreheaterDialog( string argTitle, string argDescription )
        {
            InitializeComponent();

            // The test controls stay disabled until a test-mode response confirms that test mode
            // was entered (UpdatePrepareTestUIF).
            btnDecrementValue.IsEnabled = false;
            btnIncrementValue.IsEnabled = false;
            btnSetMinimum.IsEnabled = false;
            btnSetMaximum.IsEnabled = false;
            chkBoxHeaterMode.IsEnabled = false;
            txtbTvbValue.Text = "--";
            txtbHeatResponseValue.Text = "--";

            // Must run before the FindResource calls below so that the localized keys resolve from
            // the merged dictionary.
            SetLanguageDictionary();

            _minValue = 0;
            _maxValue = 100;

            _wtwDataItemMng = WTWDataItemManager.Instance( WTWDataItemManager.DefaultApplianceId );

            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds( TEST_TIMER_UPDATE_TIME );
            _updateTestTimer.Tick += new EventHandler( _updateTestTimer_Tick ); 

            _repeatBtnTestTimer = new DispatcherTimer();
            _repeatBtnTestTimer.Interval = TimeSpan.FromSeconds( TEST_REPEATBUTTON_TIMER_TIME );
            _repeatBtnTestTimer.Tick += new EventHandler( _repeatBtnTestTimer_Tick );

            txtbMinimumValue.Text = string.Format("{0,3:0}", _minValue) + " %";
            txtbMaximumValue.Text = string.Format("{0,3:0}", _maxValue) + " %";

            // Set Dialog window title and description
            try
            {
                // If a key is missing, FindResource throws, and both title and description fall
                // back to the raw argument strings.
                this.Title = FindResource( argTitle ).ToString();
                txtbDescription.Text = FindResource( argDescription ).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch ( Exception excep )
            {
                MessageBox.Show( excep.Message );
            }
            
            // Each registration made on Loaded is matched by a removal with the same item and
            // handler on Unloaded.
            this.Loaded += TestHeaterDialog_Loaded;
            this.Unloaded += TestHeaterDialog_Unloaded;
        }
        
        private void TestHeaterDialog_Loaded( object sender, RoutedEventArgs e )
        {
            // Each call pairs a data item with the handler for its response. The same pairs must
            // be passed to UnRegisterItemForRequest in TestHeaterDialog_Unloaded.
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandFan, HandleDecentralTestCommandFanResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandPreheater, HandleDecentralTestCommandPreheaterResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.ReadActualTempOutside, HandleActualTempOutsideResponse );

            // The repeat timer runs only while the window is loaded.
            _repeatBtnTestTimer.Start();
        }

        private void TestHeaterDialog_Unloaded( object sender, RoutedEventArgs e )
        {
            _repeatBtnTestTimer.Stop();

            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse );
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandFan, HandleDecentralTestCommandFanResponse );
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandPreheater, HandleDecentralTestCommandPreheaterResponse );
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.ReadActualTempOutside, HandleActualTempOutsideResponse );
        }

        /// <summary>
        /// Test button pressed/released timeout reached. 
        /// Switch back to single step increment/decrement value.
        /// </summary>
        private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {
            // IsPressed stays true while a button is held, so the step only resets after both step
            // buttons are released. For example, after holding increment past ten clicks the step
            // is 10, and within 0.2 s of release it returns to 1.
            if( ( btnIncrementValue.IsPressed == false ) &&
                ( btnDecrementValue.IsPressed == false ) )
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            // The arrays are new on each tick: the fan command is four bytes and the preheater
            // command three.
            byte[] cmdFanBytes = new byte[4];
            byte[] cmdPreheaterBytes = new byte[3];

            if( _setFanModeChanged == true )
            {
                // Start command byte
                _setFanModeChanged = false;

                // Both branches send the same first three bytes. Only the last byte differs:
                // FAN_POWER_TEST_VALUE (30) when the inlet fan box is checked, 0 otherwise.
                if (_actualFanMode == true)
                {
                    cmdFanBytes[0] = TEST_COMMAND_FAN_TEST;
                    cmdFanBytes[1] = 2;
                    cmdFanBytes[2] = 0;
                    cmdFanBytes[3] = (byte)FAN_POWER_TEST_VALUE;
                }
                else
                {
                    cmdFanBytes[0] = TEST_COMMAND_FAN_TEST;
                    cmdFanBytes[1] = 2;
                    cmdFanBytes[2] = 0;
                    cmdFanBytes[3] = 0;
                }

                _wtwDataItemMng.SendRequestCommand
                    (WTWDataItem.DataItemType.DecentralTestCommandFan, cmdFanBytes);
            }

            // Either a power change or an on/off change sends one combined preheater command
            // carrying both current values, so both flags are cleared together.
            if ((_setPowerValueChanged == true) ||
                (_setModeValueChanged == true))
            {
                _setPowerValueChanged = false;
                _setModeValueChanged = false;

                // Layout is a fixed leading byte 1, then 1 or 0 for the heater mode, then the
                // power percent. For example, on at 45 % gives {1, 1, 45}.
                cmdPreheaterBytes[0] = 1;

                if (_actualHeaterMode == true)
                    cmdPreheaterBytes[1] = 1;
                else
                    cmdPreheaterBytes[1] = 0;

                cmdPreheaterBytes[2] = _actualHeaterPower;

                _wtwDataItemMng.SendRequestCommand
                    ( WTWDataItem.DataItemType.DecentralTestCommandPreheater, cmdPreheaterBytes );

            }

            // Sent on every tick regardless of changes, so the temperature display refreshes every
            // 2 seconds while the timer runs.
            _wtwDataItemMng.SendRequestCommand(_readTvbCommand);
        }
        private void HandleDecentralTestCommandFanResponse(object sender,
                                                           WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                UInt64 lenDataRsp = (UInt64)e.ItemResponseData.LongLength;
                UInt64 lenDefine  = BusinessLogic.Commands.DecentralEBusCommands.CmdTestCommandFan.RspSize;

                if ((lenDataRsp == lenDefine) &&
                    (e.ItemResponseData[1] == 0))
                {
                }
            }
        }

        public delegate void UpdateResponseHeaterPowerCallback(UInt16 argPowerValue);
        private void HandleDecentralTestCommandPreheaterResponse(object sender,
                                                                 WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                UInt64 lenDataRsp = (UInt64)e.ItemResponseData.LongLength;
                UInt64 lenDefine  = BusinessLogic.Commands.DecentralEBusCommands.CmdTestCommandFan.RspSize;

                // The response is accepted only when its length matches the expected size and
                // status byte 1 is 0.
                if ((lenDataRsp == lenDefine) &&
                    (e.ItemResponseData[1] == 0))
                {
                    // The displayed value is the locally requested power, not a value read from
                    // the response: the power when the heater is on, 0 % when it is off.
                    if (_actualHeaterMode == true)
                        Application.Current.Dispatcher.Invoke(new UpdateResponseHeaterPowerCallback(this.SetResponseHeaterPower),_actualHeaterPower);
                    else
                        Application.Current.Dispatcher.Invoke(new UpdateResponseHeaterPowerCallback(this.SetResponseHeaterPower),
                                 new object[] { (UInt16)0 });
                }
            }
        }
        private void SetResponseHeaterPower(UInt16 argPowerValue)
        {
            // {0,3:0} right-aligns the number in three characters, so 5 becomes "  5 %".
            txtbHeatResponseValue.Text = string.Format("{0,3:0}", argPowerValue) + " %";
        }

        public delegate void UpdatePrepareTestUIFCallback(bool argTestRunning);
        private void HandleDecentralCommandTestModeResponse(object sender,
                                                            WTWDataItem.RequestItemResponseEventArgs e)
        {
            if( e != null )
            {
                UInt64 lenDataRsp = (UInt64)e.ItemResponseData.LongLength;
                UInt64 lenDefine  = BusinessLogic.Commands.DecentralEBusCommands.CmdCommandTestMode.RspSize;

                // Responses of any other length are ignored and leave test mode and the timer
                // unchanged.
                if( lenDataRsp == lenDefine )
                {
                    byte responseData = e.ItemResponseData[1];

                    // Only a zero status after a start request enters test mode. A stop request,
                    // or a non-zero status for either request, leaves test mode and stops the
                    // update timer.
                    if ((_lastSendTestMode == START_TEST_COMMAND) && (responseData == 0))
                    {
                        _isInTestMode = true;
                        if (!_updateTimerRunning)
                        {
                            _updateTestTimer.Start();
                            _updateTimerRunning = true;
                        }
                    }
                    else
                    {
                        _isInTestMode = false;
                        if (_updateTimerRunning)
                        {
                            _updateTestTimer.Stop();
                            _updateTimerRunning = false;
                        }
                    }

                    // The controls are updated through the application dispatcher in both cases,
                    // so enabling and the "--" reset run on the UI thread.
                    Application.Current.Dispatcher.Invoke(new UpdatePrepareTestUIFCallback(this.UpdatePrepareTestUIF),
                                                          _isInTestMode);
                }
            }
        }
        private void UpdatePrepareTestUIF(bool argTestRunning)
        {
            btnDecrementValue.IsEnabled = argTestRunning;
            btnIncrementValue.IsEnabled = argTestRunning;
            btnSetMinimum.IsEnabled = argTestRunning;
            btnSetMaximum.IsEnabled = argTestRunning;
            chkBoxHeaterMode.IsEnabled = argTestRunning;

            // Leaving test mode blanks both readings so no old values stay on screen.
            if (!argTestRunning)
            {
                txtbTvbValue.Text = "--";
                txtbHeatResponseValue.Text = "--";
            }
        }

        public delegate void UpdateResponseHeaterModeCallback(bool argHeaterMode);
        private void HandleTestCommandSetHeaterModeResponse(object sender,
                                                            WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool isHeaterModeOn = false;

            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    if (BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]) == 0)
                    { // Heater mode=off
                        isHeaterModeOn = false;
                    }
                    else
                    { // Heater mode=on
                        isHeaterModeOn = true;
                    }
                }

                Application.Current.Dispatcher.Invoke(new UpdateResponseHeaterModeCallback(this.SetResponseHeaterMode),
                                                      isHeaterModeOn);

                if (!_updateTimerRunning)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        
        private void SetResponseHeaterMode(bool argHeaterMode)
        {
            chkBoxHeaterMode.IsChecked = argHeaterMode;
        }

        public delegate void UpdateResponseTempOutsideCallback(UInt16 argTempValue);
        private void HandleActualTempOutsideResponse(object sender,
                                                     WTWDataItem.RequestItemResponseEventArgs e)
        {
            UInt16 tempValue = 0x0000;

            if (e != null)
            {
                // Only a response of the expected size updates the display. Bytes 1 and 2 form the
                // big-endian temperature word.
                if (e.ItemResponseData.Length ==
                    (int)BusinessLogic.Commands.DecentralEBusCommands.CmdReadActualTemperatureOutside.RspSize)
                {
                    tempValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    Application.Current.Dispatcher.Invoke(new UpdateResponseTempOutsideCallback(this.SetResponseTempOutside),
                                                          tempValue);
                }

                // Restarts the update timer if it is stopped while test mode was confirmed after a
                // start request.
                if (!_updateTimerRunning && _isInTestMode && (_lastSendTestMode == START_TEST_COMMAND))
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        private void SetResponseTempOutside(UInt16 argTempValue)
        {
            // The word is reinterpreted as signed tenths of a degree: 0x00FB gives 25.1 °C, and
            // 0xFFEC gives -20, so -2.0 °C.
            Double tempValue = (Int16)argTempValue / 10.0;

            txtbTvbValue.Text = string.Format("{0,4:0.0}", tempValue) + " °C";
        }

        private UInt16 BytesToWord(byte argByte1, byte argByte2)
        {
            UInt16 retWordValue;

            // The first byte is the high byte: (0x01, 0x02) gives 0x0102 = 258.
            retWordValue = (UInt16)((UInt16)(argByte1 << 8) + argByte2);

            return retWordValue;
        }

        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            // Sets the power straight to a limit. The flagged change goes out on the next update
            // tick.
            _actualHeaterPower = _minValue;
            _setPowerValueChanged = true;

            txtbValue.Text = String.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualHeaterPower = _maxValue;
            _setPowerValueChanged = true;

            txtbValue.Text = String.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // With _repeatCount at 10, each of the first ten clicks counts down and moves the
            // power by 1. The eleventh finds the count at 0, multiplies the step from 1 to 10 and
            // refills the count, so it and later clicks move by 10. The step never exceeds 10
            // because it is only multiplied while below 10.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= (byte)MAX_ALLOWED_STEP_SIZE;
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            // The sum is computed as int, so it cannot wrap in the byte. At 95 % with step 10 it
            // gives 105, which is above 100, so the power clamps to 100.
            if (_actualHeaterPower + _stepSize <= _maxValue)
            {
                _actualHeaterPower += _stepSize;
            }
            else
            {
                _actualHeaterPower = _maxValue;
            }

            txtbValue.Text = String.Format("{0,3:0}", _actualHeaterPower) + " %";

            _setPowerValueChanged = true;
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Same acceleration as btnIncrementValue_Click, sharing _stepSize and _repeatCount
            // with it.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= (byte)MAX_ALLOWED_STEP_SIZE;
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            // Computed as int, so 5 - 10 gives -5 rather than wrapping, and the power clamps to
            // _minValue (0).
            if (_actualHeaterPower - _stepSize >= _minValue)
            {
                _actualHeaterPower -= _stepSize;
            }
            else
            {
                _actualHeaterPower = _minValue;
            }

            txtbValue.Text = String.Format("{0,3:0}", _actualHeaterPower) + " %";

            _setPowerValueChanged = true;
        }

        private void chkBoxHeaterMode_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable. A null (indeterminate) state is ignored and sends nothing.
            if( chkBoxHeaterMode.IsChecked.HasValue == true )
            {
                _actualHeaterMode = (bool)chkBoxHeaterMode.IsChecked;

                _setModeValueChanged = true;
            }
        }

        private void chkBoxInletFanMode_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxInletFanMode.IsChecked.HasValue == true)
            {
                _actualFanMode = (bool)chkBoxInletFanMode.IsChecked;

                _setFanModeChanged = true;
            }
        }

        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            // Sends start test request
            bool cmdResult = _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode,
                                                                    START_TEST_COMMAND);
            // _lastSendTestMode only changes when the send succeeded. The timer is not started
            // here; it starts once the test-mode response confirms the start.
            if (cmdResult == true)
            {
                _lastSendTestMode = START_TEST_COMMAND;
            }
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            // Sends stop test request
            bool cmdResult = _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode,
                                                                    STOP_TEST_COMMAND);
            // The update timer stops as soon as the stop request is sent, without waiting for the
            // response, so no further test commands follow it.
            if (cmdResult == true)
            {
                _lastSendTestMode = STOP_TEST_COMMAND;

                if (_updateTimerRunning)
                {
                    _updateTestTimer.Stop();
                    _updateTimerRunning = false;
                }
            }
        }

        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window when it was opened with ShowDialog.
            this.DialogResult = true;
        }
        
        /// <summary>
        /// Window closed by PC user. Make sure test mode stopped.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sends stop test request
            bool cmdResult = _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode,
                                                                    STOP_TEST_COMMAND);
            // Stop is sent on close whether or not a test was started, and the timer is stopped
            // even if the send fails.
            if (cmdResult == true)
            {
                _lastSendTestMode = STOP_TEST_COMMAND;
            }

            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }

            this.DialogResult = true;
        }

        /// <summary>
        /// Setup the dialog resource dictionaries
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // The dictionary is chosen from the current thread's culture name, such as "en-US". It
            // is merged into the window resources that FindResource searches.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
