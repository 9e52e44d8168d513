/*
 * Runs an interactive heater test dialog that drives a device through WTWDataItemManager request
 * commands. Start sends a test-mode command. When the device answers that the test has started,
 * the dialog pushes its current fan and heater settings once. The first heater or temperature
 * reply received in test mode then starts a two-second timer, and on each tick that timer sends
 * only the settings whose dirty flags the buttons and checkboxes have set, then polls the outside
 * temperature. Response handlers are registered on Loaded and removed on Unloaded, and they update
 * the display through the application dispatcher.
 */
using System;
using System.Windows;
using System.Threading;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs;

namespace VelraLia.DalveTro.Dialogs.Diagnostic
{
    public partial class TestHeaterDialog : Window
    {
        #region Constants

        /// <summary>
        /// Number of Click events at one step size before the step grows; with 10, the eleventh
        /// consecutive click of a held button is the first at the larger step.
        /// </summary>
        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        /// <summary>
        /// Upper bound on the step: the step is only multiplied by ten while it is below this, so
        /// it goes 1, then 10, and stays there.
        /// </summary>
        private const ushort MAX_ALLOWED_STEP_SIZE = 10;
        private const ushort START_TEST_COMMAND = 0x0001; // Start test (0=end, 1=start)
        private const ushort STOP_TEST_COMMAND = 0x0000; // Start test (0=end, 1=start)
        private const double TEST_TIMER_UPDATE_TIME = 2.0; // Check every 2 second the state of the device
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2; // Check every 0.2 second the state of the repeat buttons
        private const ushort HEATER_MODE_OFF = 0x0000;
        private const ushort HEATER_MODE_ON = 0x0001;

        /// <summary>
        /// PWM value sent to a fan whose checkbox is ticked; FAN_PWM_OFF_VALUE is sent otherwise.
        /// </summary>
        private const ushort FAN_PWM_TEST_VALUE = 4000;
        private const ushort FAN_PWM_OFF_VALUE = 0;


        #endregion

        #region Enumerations

        /// <summary>
        /// Selects the heater under test; the constructor maps it to heater data items and the
        /// response handlers branch on it.
        /// </summary>
        public enum HeaterType
        {
            PreHeater,
            PostHeater,
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// Shared manager for the default appliance; all commands go out through it and replies
        /// come back through the handlers registered on it.
        /// </summary>
        BusinessLogic.WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Amount added or subtracted per increment or decrement click; the repeat-button timer
        /// resets it to 1 once both buttons are released.
        /// </summary>
        private ushort _stepSize = 1;
        /// <summary>
        /// Clicks left before the step size grows; it counts down per click and is refilled to
        /// REPEAT_COUNT_SWITCH_VALUE on each growth and on release.
        /// </summary>
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;

        private DispatcherTimer _updateTestTimer;
        private DispatcherTimer _repeatBtnTestTimer;

        /// <summary>
        /// Dirty flags set by the controls and cleared when the matching command is sent, so the
        /// update timer only resends values that changed since the last tick.
        /// </summary>
        private bool _setModeValueChanged = false;
        private bool _setPowerValueChanged = false;
        private bool _setInletFanModeChanged = false;
        private bool _setExhaustFanModeChanged = false;

        /// <summary>
        /// True from a TEST_STARTED reply until a stop; gates the one-time push of settings and the
        /// start of the update timer.
        /// </summary>
        private bool _isInTestMode = false;
 
        /// <summary>
        /// Tracks whether _updateTestTimer is running, so the reply handlers start it only once and
        /// the stop paths only stop it when it was started.
        /// </summary>
        private bool _updateTimerRunning = false;
        private HeaterType _heater;

        /// <summary>
        /// Data item types used for heater mode, heater power and the temperature poll; the heater
        /// pair is assigned by heater type in the constructor.
        /// </summary>
        WTWDataItem.DataItemType _testHeaterModeCommand = WTWDataItem.DataItemType.TestCommandPreHeaterMode;
        WTWDataItem.DataItemType _testHeaterPowerCommand = WTWDataItem.DataItemType.TestCommandPreHeaterPower;
        WTWDataItem.DataItemType _readTvbCommand = WTWDataItem.DataItemType.ReadActualTempOutside;
        
        /// <summary>
        /// Last values chosen in the dialog, not read back from the device; these are what gets
        /// sent on test start and on each update tick.
        /// </summary>
        private ushort _actualHeaterPower;
        private bool _actualHeaterMode =false;
        private bool _actualInletFanMode = false;
        private bool _actualExhaustFanMode = false;
        
        /// <summary>
        /// Inclusive limits for _actualHeaterPower, enforced by the increment, decrement, minimum
        /// and maximum buttons.
        /// </summary>
        private ushort _minValue;
        private ushort _maxValue;

        #endregion

        #region Constructors

        public TestHeaterDialog(String argTitle, String argDescription, HeaterType argHeaterType, ushort argMinValue, ushort argMaxValue)
        {
            InitializeComponent();
            // Merged before the FindResource calls below so that title and description keys can
            // resolve to text in the current language.
            SetLanguageDictionary();

            _heater = argHeaterType;
            _minValue = argMinValue;
            _maxValue = argMaxValue;
            
            _wtwDataItemMng = BusinessLogic.WTWDataItemManager.Instance(BusinessLogic.WTWDataItemManager.DefaultApplianceId);

            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

            _repeatBtnTestTimer = new DispatcherTimer();
            _repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimer.Tick += new EventHandler(_repeatBtnTestTimer_Tick);

            // The width-3 format right-aligns the number, e.g. 5 shows as "  5 %".
            txtbMinimumValue.Text = string.Format("{0,3:0}", _minValue) + " %";
            txtbMaximumValue.Text = string.Format("{0,3:0}", _maxValue) + " %";

            switch (_heater)
            {
                case HeaterType.PreHeater:
                    _testHeaterModeCommand = WTWDataItem.DataItemType.TestCommandPreHeaterMode;
                    _testHeaterPowerCommand = WTWDataItem.DataItemType.TestCommandPreHeaterPower;
                    break;

                case HeaterType.PostHeater:
                    break;
            }

            // Retrieve the title and description from the resource dictionary. The title and description may be a text or key
            // in the language resource dictionary. If no key is found the incoming title and description are used.
            try
            {
                // FindResource throws when a key is absent; if the title resolves but the
                // description does not, the catch still resets both to the given strings.
                Title = this.FindResource(argTitle).ToString();
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException /*e*/)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            // Handler registration is tied to Loaded and Unloaded, so replies reach this dialog
            // only while it is shown.
            Loaded += new RoutedEventHandler(TestHeaterDialog_Loaded);
            Unloaded += new RoutedEventHandler(TestHeaterDialog_Unloaded);
        }


        #endregion
       
        #region Manage Test timer

        private void TestHeaterDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Registers one handler per data item the dialog sends or polls; replies for each item
            // arrive at the matching Handle method.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.TestCommandTestMode, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandTestModeResponse));

            _wtwDataItemMng.RegisterItemForRequest(_testHeaterModeCommand, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetHeaterModeResponse));

            _wtwDataItemMng.RegisterItemForRequest(_testHeaterPowerCommand, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetHeaterPowerResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.TestCommandSetInletPWM, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetInletPWMResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetExhaustPWMResponse));

            _wtwDataItemMng.RegisterItemForRequest(_readTvbCommand, new WTWDataItem.HandleRequestItemResponse(HandleActualTempOutsideResponse));

            // Only the repeat-button timer runs from load; the update timer waits for test mode
            // and a first reply.
            _repeatBtnTestTimer.Start();
        }

        private void TestHeaterDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _repeatBtnTestTimer.Stop();

            // Each UnRegister call mirrors one registration in TestHeaterDialog_Loaded and passes
            // a delegate for the same method; keep the two lists in step when adding items.
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.TestCommandTestMode, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandTestModeResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(_testHeaterModeCommand, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetHeaterModeResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(_testHeaterPowerCommand, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetHeaterPowerResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(_readTvbCommand, new WTWDataItem.HandleRequestItemResponse(HandleActualTempOutsideResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.TestCommandSetInletPWM, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetInletPWMResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, new WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetExhaustPWMResponse));
        }

        /// <summary>
        /// Runs every 0.2 s; as soon as neither the increment nor the decrement button is pressed,
        /// it restores the step of 1 and the full count, so a new press starts small again.
        /// </summary>
        void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {
            if (!btnIncrementValue.IsPressed  && !btnDecrementValue.IsPressed )
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        /// <summary>
        /// Runs every two seconds once started. Each changed setting is sent once, with its flag
        /// cleared first. The outside temperature is then requested whether or not anything
        /// changed, which keeps the temperature display refreshing.
        /// </summary>
        void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            if (_setInletFanModeChanged)
            {
                _setInletFanModeChanged = false;
                if (_actualInletFanMode)
                {
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetInletPWM, FAN_PWM_TEST_VALUE);
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetInletPWM, FAN_PWM_OFF_VALUE);
                }
            }

            if (_setExhaustFanModeChanged)
            {
                _setExhaustFanModeChanged = false;
                if (_actualExhaustFanMode)
                {
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, FAN_PWM_TEST_VALUE);
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, FAN_PWM_OFF_VALUE);
                }
            }

            if (_setPowerValueChanged)
            {
                _setPowerValueChanged = false;
                // Sends the power as last set by the buttons, already clamped to the min/max
                // range.
                _wtwDataItemMng.SendRequestCommand(_testHeaterPowerCommand, _actualHeaterPower);
            }

            if (_setModeValueChanged)
            {
                _setModeValueChanged = false;
                if (_actualHeaterMode)
                {
                    _wtwDataItemMng.SendRequestCommand(_testHeaterModeCommand, HEATER_MODE_ON);
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommand(_testHeaterModeCommand, HEATER_MODE_OFF);
                }
            }

            // Sent without a value; the reply is handled by HandleActualTempOutsideResponse.
            _wtwDataItemMng.SendRequestCommand(_readTvbCommand);
        }
      

        #endregion

        #region Handle Messages

        private void HandleTestCommandSetInletPWMResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        private void HandleTestCommandSetExhaustPWMResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        /// <summary>
        /// Expects a 4-byte reply whose bytes 1 and 2 hold the status word; a null event or a reply
        /// of any other length is ignored.
        /// </summary>
        private void HandleTestCommandTestModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                ushort testMode = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                switch ((WTWDataItem.WTWTestModeStatus)testMode)
                {
                    case WTWDataItem.WTWTestModeStatus.TEST_STARTED:
                        // Because of this guard, repeated TEST_STARTED replies push the settings
                        // only once per test run; _isInTestMode is cleared again by TEST_STOPPED
                        // or the Stop button.
                        if (!_isInTestMode)
                        {
                            _isInTestMode = true;

                            //set value to send when start test mode has changed
                            _setPowerValueChanged = false;
                            _setInletFanModeChanged = false;
                            _setExhaustFanModeChanged = false;

                            //test mode is activated - send the values
                            if (_actualInletFanMode)
                            {
                                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetInletPWM, FAN_PWM_TEST_VALUE);
                            }
                            else
                            {
                                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetInletPWM,FAN_PWM_OFF_VALUE);
                            }

                            if (_actualExhaustFanMode)
                            {
                                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, FAN_PWM_TEST_VALUE);
                            }
                            else
                            {
                                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, FAN_PWM_OFF_VALUE);
                            }

                            // Power and mode are sent directly here, so their pending flags are
                            // cleared to keep the first timer tick from sending them again.
                            _wtwDataItemMng.SendRequestCommand(_testHeaterPowerCommand, _actualHeaterPower);
                            _setModeValueChanged = false;
                            if (_actualHeaterMode)
                            {
                                _wtwDataItemMng.SendRequestCommand(_testHeaterModeCommand, HEATER_MODE_ON);
                            }
                            else
                            {
                                _wtwDataItemMng.SendRequestCommand(_testHeaterModeCommand, HEATER_MODE_OFF);
                            }
                        }
                        break;

                    case WTWDataItem.WTWTestModeStatus.TEST_STOPPED:
                        _isInTestMode = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the reply into a checkbox state where any nonzero word means on. A null event does
        /// nothing, but a reply of another length still unticks the checkbox because heaterMode
        /// stays false.
        /// </summary>
        private void HandleTestCommandSetHeaterModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool heaterMode = false;

            if (e != null)
            {
                switch (_heater)
                {
                    case HeaterType.PreHeater:
                        // The response data must be 4 bytes
                        if (e.ItemResponseData.Length == 4)
                        {
                            if (BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]) == HEATER_MODE_OFF)
                            {
                                heaterMode = false;
                            }
                            else
                            {
                                heaterMode = true;
                            }
                        }
                        break;

                    case HeaterType.PostHeater:
                        // The response data must be 4 bytes
                        if (e.ItemResponseData.Length == 4)
                        {
                            heaterMode = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]) != HEATER_MODE_OFF;
                        }
                        break;
                }

                // Dispatcher.Invoke runs the control update on the UI thread and waits for it, so
                // the handler works whichever thread raises the reply.
                Application.Current.Dispatcher.Invoke(new UpdateResponseHeaterModeCallback(SetResponseHeaterMode), new Object[] { heaterMode });

                // First receipt of data, start the test timer
                if (!_updateTimerRunning && _isInTestMode)
                {
                    // The timer starts on the first heater mode, heater power or temperature reply
                    // that arrives in test mode; all three handlers share _updateTimerRunning, so
                    // it starts only once.
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }

        public delegate void UpdateResponseHeaterModeCallback(Boolean argHeaterMode);
        private void SetResponseHeaterMode(Boolean argHeaterMode)
        {
            chkBoxHeaterMode.IsChecked = argHeaterMode;
        }


        /// <summary>
        /// Reads the power word the same way for both heater types, e.g. bytes 1 and 2 of 0x00 and
        /// 0x32 give 50, shown as " 50 %". A reply of another length shows 0 %.
        /// </summary>
        private void HandleTestCommandSetHeaterPowerResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort heaterPower = 0;

            if (e != null)
            {
                switch (_heater)
                {
                    case HeaterType.PreHeater:
                        // The response data must be 4 bytes
                        if (e.ItemResponseData.Length == 4)
                        {
                            heaterPower = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                        }
                        break;

                    case HeaterType.PostHeater:
                        // The response data must be 4 bytes
                        if (e.ItemResponseData.Length == 4)
                        {
                            heaterPower = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                        }
                        break;
                }

                Application.Current.Dispatcher.Invoke(new UpdateResponseHeaterPowerCallback(SetResponseHeaterPower), new Object[] { heaterPower });

                // First receipt of data, start the test timer
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }

        public delegate void UpdateResponseHeaterPowerCallback(ushort argPowerValue);
        private void SetResponseHeaterPower(ushort argPowerValue)
        {
            txtbHeatResponseValue.Text = string.Format("{0,3:0}", argPowerValue) + " %";
        }

        
        /// <summary>
        /// Unlike the heater handlers, a reply of the wrong length leaves the display untouched,
        /// though it can still start the update timer.
        /// </summary>
        private void HandleActualTempOutsideResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort tempOutside = 0;

            if (e != null)
            {
                // The response data must be 4 bytes
                if (e.ItemResponseData.Length == 4)
                {
                    tempOutside = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    Application.Current.Dispatcher.Invoke(new UpdateResponseTempOutsideCallback(SetResponseTempOutside), new Object[] { tempOutside });
                }

                // First receipt of data, start the test timer
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }

        public delegate void UpdateResponseTempOutsideCallback(ushort argTempValue);
        private void SetResponseTempOutside(ushort argTempValue)
        {
            // The word is read as signed tenths of a degree: 0xFF9C becomes -100 and shows "-10.0
            // °C", and 0x00E1 becomes 225 and shows "22.5 °C".
            Double tempOutside = (Int16)argTempValue / 10.0;
            txtbTvbValue.Text = string.Format("{0,4:0.0}", tempOutside) + " °C";
        }



        #endregion

        #region Event Handlers

        /// <summary>
        /// Combines two bytes with the high byte first: 0x01 and 0x2C give 0x012C, which is 300.
        /// The shift is done in int, so nothing overflows before the cast.
        /// </summary>
        private ushort BytesToWord(Byte argByte1, Byte argByte2)
        {
            return (ushort)((argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Jumps straight to the limit and marks the power dirty; the device only receives it on
        /// the next update tick.
        /// </summary>
        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            _actualHeaterPower = _minValue;
            _setPowerValueChanged = true;
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualHeaterPower = _maxValue;
            _setPowerValueChanged = true;
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
        }

        /// <summary>
        /// Traced from the initial state, clicks 1 to 10 step by 1 while the count falls to 0, and
        /// click 11 switches to step 10 and refills the count. The sum is computed in int, so at
        /// power 95 with step 10 and max 100 it compares 105 and clamps to 100 without ushort
        /// wraparound.
        /// </summary>
        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount -= 1;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= 10;
                }

                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_actualHeaterPower + _stepSize) <= _maxValue)
            {
                _actualHeaterPower = (ushort)(_actualHeaterPower + _stepSize);
            }
            else
            {
                _actualHeaterPower = _maxValue;
            }

            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
            _setPowerValueChanged = true;
        }

        /// <summary>
        /// Mirrors the increment logic. The difference is computed in int, so power 5 minus step 10
        /// gives -5, which fails the minimum test and sets the power to _minValue instead of
        /// wrapping.
        /// </summary>
        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount -= 1;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= 10;
                }

                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_actualHeaterPower - _stepSize) >= _minValue)
            {
                _actualHeaterPower = (ushort)(_actualHeaterPower - _stepSize);
            }
            else
            {
                _actualHeaterPower = _minValue;
            }
            txtbValue.Text = string.Format("{0,3:0}", _actualHeaterPower) + " %";
            _setPowerValueChanged = true;
        }

        /// <summary>
        /// Only asks the device to enter test mode; _isInTestMode is set when the TEST_STARTED
        /// reply arrives.
        /// </summary>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, START_TEST_COMMAND);
        }


        /// <summary>
        /// Clears test mode locally without waiting for the device's reply, and stops the timer so
        /// no further updates or polls are sent.
        /// </summary>
        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
            _isInTestMode = false;

            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
        }

        /// <summary>
        /// Sends stop and halts the timer; setting DialogResult then closes a dialog that was
        /// opened with ShowDialog.
        /// </summary>
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);

            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            
            this.DialogResult = true;
        }

        /// <summary>
        /// IsChecked is a nullable bool; an indeterminate null state is ignored, so no flag is set.
        /// </summary>
        private void chkBoxHeaterMode_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxHeaterMode.IsChecked != null)
            {
                _actualHeaterMode = (Boolean)chkBoxHeaterMode.IsChecked;
                _setModeValueChanged = true;
            }
        }

        private void chkBoxInletFanMode_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxInletFanMode.IsChecked != null)
            {
                _actualInletFanMode = (Boolean)chkBoxInletFanMode.IsChecked;
                _setInletFanModeChanged = true;
            }
        }

        /// <summary>
        /// Like the inlet fan handler, this only records the choice; the PWM value is sent on the
        /// next tick or when test mode starts.
        /// </summary>
        private void chkBoxExhaustFanMode_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxExhaustFanMode.IsChecked != null)
            {
                _actualExhaustFanMode = (Boolean)chkBoxExhaustFanMode.IsChecked;
                _setExhaustFanModeChanged = true;
            }
        }

        /// <summary>
        /// Repeats the Exit stop sequence while the window is closing; the DialogResult set here is
        /// what ShowDialog returns.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }

            this.DialogResult = true;
        }

        #endregion

        /// <summary>
        /// Chooses the language dictionary from the current thread's culture name and merges it
        /// into this window's resources, which FindResource searches.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
