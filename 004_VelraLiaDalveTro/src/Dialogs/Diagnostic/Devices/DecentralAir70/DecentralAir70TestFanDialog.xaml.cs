/*
 * Drives a fan test dialog that switches a unit into test mode and lets the user set a fan value
 * as a percentage from 0 to 100. Start and stop buttons send a test-mode command, and only the
 * unit's reply to a start command enables the value buttons and starts the update timer. Button
 * clicks change the value and raise a flag. The update timer then either sends that value once or
 * polls fan speed and PWM setpoint. Response handlers are registered on load and removed on
 * unload, and they push results to the text blocks through the application dispatcher.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.DecentralAir70
{
    /// <summary>
    /// Interaction logic for DecentralAir70TestFanDialog.xaml
    /// </summary>
    public partial class DecentralAir70TestFanDialog : Window
    {
        /// <summary>
        /// Byte values sent as the test-mode command, and START also leads every fan value packet.
        /// _lastSendTestMode keeps the one last accepted by the send call, so the test-mode reply
        /// can be matched against it.
        /// </summary>
        private const byte START_TEST_COMMAND = 0x01;
        private const byte STOP_TEST_COMMAND = 0x00;

        /// <summary>
        /// Number of clicks, after the first, made at one step size before the step grows tenfold.
        /// The step is capped once it reaches 1000, and the clamp to _maxValue keeps large steps in
        /// range.
        /// </summary>
        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        private const ushort MAX_ALLOWED_STEP_SIZE = 1000;

        /// <summary>
        /// The update timer either sends a pending value or polls the unit every 2 seconds. The
        /// repeat timer checks every 0.2 seconds whether the step size should drop back to 1.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 2.0;   // In seconds
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2; // In seconds

        /// <summary>
        /// Limits for _actualValue, which holds a percentage and is shown as such in the value
        /// text.
        /// </summary>
        private const ushort MINIMUM_PERCENTAGE = 0;
        private const ushort MAXIMUM_PERCENTAGE = 100;

        private const ushort MINIMUM_PWM = 0;
        private const ushort MAXIMUM_PWM = 15999;

        // ------------------------------------------------------------------------
        // Private variables
        // ------------------------------------------------------------------------

        private WTWDataItemManager _wtwDataItemMng = null;
        /// <summary>
        /// Step size and repeat counter are shared by both increment and decrement, so alternating
        /// buttons keeps the accelerated step until the repeat timer resets it.
        /// </summary>
        private ushort _stepSize = 1;
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
        private DispatcherTimer _updateTestTimer = null;     // Gets actual fan speed and PWM value (only if value not changed)
        private DispatcherTimer _repeatBtnTestTimer = null;  // Resets the step size if repeatbutton is not pressed after a time
        /// <summary>
        /// Set by every button that changes _actualValue and cleared by the next update tick that
        /// sends it. Several clicks within one tick therefore result in one packet carrying the
        /// latest value.
        /// </summary>
        private bool _setValueChanged = false;  // Set when a new value has to be sent to the unit
        private bool _isInTestMode = false;
        /// <summary>
        /// Tracks the timer state so that Start and Stop run only on a real change, because the
        /// start and stop paths below all check this flag first.
        /// </summary>
        private bool _updateTimerRunning = false;
        private byte _lastSendTestMode = STOP_TEST_COMMAND;

        // Measure values
        private ushort _actualValue = 0;
        private ushort _minPWMValue = MINIMUM_PWM;
        private ushort _maxPWMValue = MAXIMUM_PWM;
        private ushort _minValue = MINIMUM_PERCENTAGE;
        private ushort _maxValue = MAXIMUM_PERCENTAGE;

        // Command to read RPM value
        private WTWDataItem.DataItemType _readRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;

        #region Callback functions

        /// <summary>
        /// Delegate types used to pass response values to Dispatcher.Invoke, which runs the UI
        /// update methods on the application's dispatcher thread.
        /// </summary>
        public delegate void UpdatePrepareTestUIFCallback(bool argTestRunning);
        public delegate void UpdateResponseFanSpeedCallback(ushort argFanSpeed);
        public delegate void UpdateResponsePWMCallback(ushort argPWMValue);

        #endregion 

        #region Constructors

        public DecentralAir70TestFanDialog(string argTitle, string argDescription)
        {
            // The value buttons stay disabled until a test-mode reply confirms that the unit
            // accepted a start command.
            InitializeComponent();

            // Enable/disable buttons
            btnDecrementValue.IsEnabled = false;
            btnIncrementValue.IsEnabled = false;
            btnSetMinimum.IsEnabled = false;
            btnSetMaximum.IsEnabled = false;

            // Initialize values
            txtbRPMValue.Text       = "--";
            txtbPWMResponseValue.Text = "--";

            // The language dictionary must be merged before FindResource below, so the title and
            // description keys can resolve from it.
            SetLanguageDictionary();

            // Set limits
            _minPWMValue = MINIMUM_PWM;
            _maxPWMValue = MAXIMUM_PWM;
            _minValue    = MINIMUM_PERCENTAGE;
            _maxValue    = MAXIMUM_PERCENTAGE;

            _wtwDataItemMng   = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _updateTestTimer  = new DispatcherTimer();
            _repeatBtnTestTimer = new DispatcherTimer();

            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

            _repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimer.Tick += new EventHandler(_repeatBtnTestTimer_Tick);

            // Format "{0,3:0} %" right-aligns the number in three characters. For example, 0
            // becomes "  0 %" and 100 becomes "100 %".
            txtbMinimumValue.Text = String.Format("{0,3:0} %", _minValue);
            txtbMaximumValue.Text = String.Format("{0,3:0} %", _maxValue);

            _readRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;

            try
            {
                // The arguments are first used as resource keys. If a key is missing, the raw
                // strings become the title and description. Any other error is only shown in a
                // message box, which leaves the defaults from XAML in place.
                this.Title = this.FindResource(argTitle).ToString();
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Set eventhandler
            this.Loaded += new RoutedEventHandler(TestFanDialog_Loaded);
            this.Unloaded += new RoutedEventHandler(TestFanDialog_Unloaded);
        }

        #endregion

        #region Events

        //
        // Repeat button is not pressed after a while
        //
        private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {
            // IsPressed stays true while a button is held. The reset happens only after both
            // buttons are released, so a held button keeps the growing step size.
            if (btnIncrementValue.IsPressed == false && btnDecrementValue.IsPressed == false)
            {
                // Set the inital step size and repeat count
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        //
        // Update timer for the fan spped
        //
        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            // Packet layout: byte 0 is the start command, byte 1 is a fixed 0x02, and bytes 2 and
            // 3 hold the value with the high byte first. For example, 75 is sent as 0x00, 0x4B.
            byte[] cmdData = new byte[4];

            // Check if we changed the PWM value
            if (_setValueChanged == true)
            {
                // Check limits
                if ( _actualValue > _maxValue)
                {
                    _actualValue = _maxValue;
                }
                else if ( _actualValue < _minValue)
                {
                    _actualValue = _minValue;
                }
                
                // Reset new value flag
                _setValueChanged = false;

                // Send new value to control unit
                cmdData[0] = START_TEST_COMMAND; // Start test

                cmdData[1] = 0x02;

                // Set actual value
                cmdData[2] = (byte)((_actualValue >> 8) & 0xFF);
                cmdData[3] = (byte)((_actualValue >> 0) & 0xFF);

                // When a value is sent, no speed or PWM poll is made on that tick. The readings
                // catch up on the next tick that has no change pending.
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandFan, cmdData);
            }
            else
            {
                // Get the actual fan speed and response PWM setpoint
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralReadActualFanSpeed);
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint);
            }
        }

        //
        // Loaded event
        //
        void TestFanDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Each of the four data item types gets its own handler. These same pairs must be
            // passed to UnRegisterItemForRequest on unload.
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandFan, HandleDecentralTestCommandFanResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralReadActualFanSpeed, HandleDecentralReadActualFanSpeedResponse );
            _wtwDataItemMng.RegisterItemForRequest( WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint, HandleDecentralReadActualFanPWMSetpointResponse );

            // The repeat timer runs for the whole time the window is loaded, regardless of test
            // mode. The update timer starts only from the test-mode response.
            _repeatBtnTestTimer.Start();
        }

        //
        // Unloaded event
        //
        void TestFanDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _repeatBtnTestTimer.Stop();

            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse );
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralTestCommandFan, HandleDecentralTestCommandFanResponse );
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralReadActualFanSpeed, HandleDecentralReadActualFanSpeedResponse);
            _wtwDataItemMng.UnRegisterItemForRequest( WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint, HandleDecentralReadActualFanPWMSetpointResponse);
        }

        //
        // Response on status information
        //
        private void HandleDecentralTestCommandFanResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                // The response length is read but not acted on.
                Int64 numBytes = e.ItemResponseData.Length;
            }
        }

        //
        // Response on status information
        //
        private void HandleDecentralCommandTestModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                Int64 numBytes = e.ItemResponseData.Length;

                // Replies of any other length are ignored, so the test state and UI stay
                // unchanged.
                if (numBytes == DecentralEBusCommands.CmdCommandTestMode.RspSize)
                {
                    // Byte 1 holds the unit's answer. Test mode counts as active only when a start
                    // command was the last one sent and the answer is 0. Every other combination,
                    // including an accepted stop, ends test mode and stops the timer.
                    byte testmode = e.ItemResponseData[1];

                    if (_lastSendTestMode == START_TEST_COMMAND && testmode == 0) // answer 0: command accepted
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

                    // Update UI based op Test mode
                    Application.Current.Dispatcher.Invoke( new UpdatePrepareTestUIFCallback(UpdatePrepareTestUIF), _isInTestMode );
                }
            }
        }

        //
        // Update UI of prepare
        //
        private void UpdatePrepareTestUIF(bool argTestRunning)
        {
            // The four value buttons follow the test state. Leaving test mode also blanks the
            // readings, so stale values are not shown.
            btnDecrementValue.IsEnabled = argTestRunning;
            btnIncrementValue.IsEnabled = argTestRunning;
            btnSetMinimum.IsEnabled = argTestRunning;
            btnSetMaximum.IsEnabled = argTestRunning;

            if (!argTestRunning)
            {
                // Reset values
                txtbRPMValue.Text = "--";
                txtbPWMResponseValue.Text = "--";
            }
        }

        //
        // Response on actual PWM setpoint of fan
        //
        private void HandleDecentralReadActualFanPWMSetpointResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort pwm = 0;

            if (e != null)
            {
                // A reply of the wrong length still updates the display, but it shows 0, because
                // pwm keeps its initial value.
                if (e.ItemResponseData.Length == DecentralEBusCommands.CmdReadActualPWMFan.RspSize)
                {
                    pwm = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                Application.Current.Dispatcher.Invoke(new UpdateResponsePWMCallback(SetResponsePWMValue), pwm);
            }
        }

        //
        // Set the PWM value
        //
        private void SetResponsePWMValue(ushort argPWMValue)
        {
            txtbPWMResponseValue.Text = argPWMValue.ToString();
        }

        //
        // Response on actual fan speed of fan
        //
        private void HandleDecentralReadActualFanSpeedResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort fanSpeed = 0;

            if (e != null)
            {
                // As with the PWM reply, a length mismatch shows 0 rather than leaving the old
                // reading in place.
                if (e.ItemResponseData.Length == DecentralEBusCommands.CmdReadActualFanSpeed.RspSize)
                {
                    fanSpeed = BytesToWord( e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                Application.Current.Dispatcher.Invoke(new UpdateResponseFanSpeedCallback(SetResponseFanSpeedValue), fanSpeed);
            }
        }

        //
        // Set the fanspeed value
        //
        private void SetResponseFanSpeedValue(ushort argFanSpeed)
        {
            txtbRPMValue.Text = argFanSpeed.ToString();
        }

        //
        // Convert two bytes to one
        //
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            // The first byte is the high byte. For example, 0x01 and 0x2C give 256 + 44 = 300.
            return (ushort)(((ushort)(argByte1 << 8)) + argByte2);
        }

        //
        // Set minimum button click
        //
        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            // This only sets the value and raises the flag. The next update tick sends it,
            // provided the timer is running in test mode.
            _actualValue = _minValue;
            _setValueChanged = true;

            txtbValue.Text = String.Format( "{0,3:0} %", _actualValue );
        }

        //
        // Set maximum button click
        // 
        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _maxValue;
            _setValueChanged = true;

            txtbValue.Text = String.Format( "{0,3:0} %", _actualValue );
        }

        //
        // Increment value button click
        //
        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Trace from a reset: clicks 1 to 10 step by 1 while the counter goes down to 0. Click
            // 11 steps by 10 and reloads the counter. Clicks 12 to 21 also step by 10, and click
            // 22 steps by 100.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                // Increase the step size
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    // The step goes 1, 10, 100, 1000, and once it is 1000 the check fails, so it
                    // stays there.
                    _stepSize *= 10;
                }

                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            // The sum is computed as int, so it cannot wrap. For example, 95 + 10 = 105 exceeds
            // 100 and clamps to 100.
            if ((_actualValue + _stepSize) <= _maxValue)
            {
                _actualValue += _stepSize;
            }
            else
            {
                _actualValue = _maxValue;
            }

            txtbValue.Text = String.Format( "{0,3:0} %", _actualValue );

            _setValueChanged = true;
        }

        //
        // Decrement value button click
        //
        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                // Increase the step size
                if (_stepSize < MAX_ALLOWED_STEP_SIZE)
                {
                    _stepSize *= 10;
                }

                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            // The difference is computed as int and can go negative. For example, 5 - 10 = -5 is
            // below 0, so the value clamps to _minValue instead of wrapping as a ushort would.
            if ((_actualValue - _stepSize) >= _minValue)
            {
                _actualValue -= _stepSize;
            }
            else
            {
                _actualValue = _minValue;
            }

            txtbValue.Text = String.Format( "{0,3:0} %", _actualValue );

            _setValueChanged = true;
        }

        //
        // When the start test button is clicked send a command to the Test unit
        //
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            // _lastSendTestMode is updated only when the send call reports success. Test mode
            // itself becomes active only later, in HandleDecentralCommandTestModeResponse.
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, START_TEST_COMMAND))
            {
                _lastSendTestMode = START_TEST_COMMAND;
            }
        }

        //
        // When the stop test button is clicked send a command to the unit
        //
        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND))
            {
                _lastSendTestMode = STOP_TEST_COMMAND;

                // Polling stops right away, without waiting for the unit's reply. The reply
                // handler then sees a stop and disables the value buttons.
                if (_updateTimerRunning)
                {
                    _updateTestTimer.Stop();
                    _updateTimerRunning = false;
                }
            }
        }

        //
        // When the exit test button is clicked close the dialog
        //
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        #endregion

        #region Methods

        //
        // Get the language specific resource dictionary
        //
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();

            // The dictionary is chosen from the current thread's culture name and is added to this
            // window's merged resources.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            this.Resources.MergedDictionaries.Add(dict);
        }

        #endregion

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing always tries to leave test mode and stop polling, whether or not a test was
            // started.
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND))
            {
                _lastSendTestMode = STOP_TEST_COMMAND;
            }

            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }

            DialogResult = true;
        }
    }
}
