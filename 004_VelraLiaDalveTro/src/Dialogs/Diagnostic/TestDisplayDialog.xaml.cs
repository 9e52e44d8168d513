/*
 * A WPF dialog that runs a display test on an appliance through the shared WTWDataItemManager,
 * registering response handlers on Loaded and removing them on Unloaded. Start Test only sends the
 * start command; once the device echoes start, the test-mode handler pushes the current backlight
 * level, backlight mode and symbol mode. The other handlers show each reply on the UI thread and,
 * while in test mode, start a one-second timer that resends only changed settings and polls the
 * device buttons. The increment and decrement buttons speed up their step, and a faster timer
 * resets that speed-up when neither is held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs.Diagnostic
{
    /// <summary>
    /// Interaction logic for TestDisplayDialog.xaml
    /// </summary>
    public partial class TestDisplayDialog : Window
    {
        #region Constants

        /// <summary>
        /// Values sent as the test-mode command and compared against the value the device echoes
        /// back in its test-mode response.
        /// </summary>
        private const ushort START_TEST_COMMAND = 1, STOP_TEST_COMMAND = 0;
        /// <summary>
        /// Number of increment or decrement clicks at one step size before the step grows tenfold.
        /// </summary>
        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        /// <summary>
        /// Step cap: the step goes 1 to 10, and since 10 is not below 10 it never grows past that.
        /// </summary>
        private const ushort MAX_ALLOWED_STEP_SIZE = 10;
        /// <summary>
        /// Interval in seconds of the timer that sends pending settings and polls the buttons.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 1.0;
        /// <summary>
        /// Interval in seconds of the timer that resets the step acceleration when neither value
        /// button is pressed.
        /// </summary>
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        private const ushort
            BACKLIGHT_MODE_OFF = 0x0000,
            BACKLIGHT_MODE_ON = 0x0001;
        private const ushort
            LCD_SYMBOLS_MODE_OFF = 0x0000,
            LCD_SYMBOLS_MODE_ON = 0x0001;
        /// <summary>
        /// Bit masks for the button word read from the device; several bits can be set at once,
        /// e.g. 0x0005 means menu and up are both pressed.
        /// </summary>
        private const ushort
            KEYBOARD_VALUE_MENU_BUTTON_PRESSED = 0x0001,
            KEYBOARD_VALUE_DOWN_BUTTON_PRESSED = 0x0002,
            KEYBOARD_VALUE_UP_BUTTON_PRESSED = 0x0004,
            KEYBOARD_VALUE_RESET_BUTTON_PRESSED = 0x0008;

        #endregion Constants

        #region Delegates

        /// <summary>
        /// Delegates used with Dispatcher.Invoke so response handlers can update controls on the UI
        /// thread.
        /// </summary>
        public delegate void UpdateResponseBacklightModeCallback(Boolean argBacklightMode);
        public delegate void UpdateResponseLCDSymbolsModeCallback(Boolean argLCDSymbolsMode);
        public delegate void UpdateResponseBacklightLevelCallback(ushort argBacklightLevel);
        public delegate void UpdateResponseKeyboardValuesCallback();

        #endregion Delegates

        #region Variables

        private DalveTro.BusinessLogic.WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Current step for increment and decrement, either 1 or 10.
        /// </summary>
        private ushort _stepSize = 1;
        /// <summary>
        /// Clicks left at the current step before it grows; reset to REPEAT_COUNT_SWITCH_VALUE by
        /// the repeat timer when no value button is pressed.
        /// </summary>
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;

        private DispatcherTimer _updateTestTimer;
        private DispatcherTimer _repeatBtnTestTimer;

        /// <summary>
        /// Dirty flags set by the UI handlers and cleared by the update tick once the value is
        /// sent, so each change is sent only once per tick.
        /// </summary>
        private bool _setBacklightModeChanged;
        private bool _setBacklightLevelChanged;
        private bool _setLCDSymbolsModeChanged;

        /// <summary>
        /// Set only when the device echoes the start command, cleared by its stop echo or the Stop
        /// button; it gates starting the update timer.
        /// </summary>
        private bool _isInTestMode;
        private bool _isBacklightLevelAdjustable;
        /// <summary>
        /// Guards the update timer so response handlers start it only once and the stop paths stop
        /// it only if it runs.
        /// </summary>
        private bool _updateTimerRunning;

        /// <summary>
        /// Values chosen in the dialog that get sent to the device, not values read back from it;
        /// the level starts at the minimum.
        /// </summary>
        private ushort _actualBacklightLevel;
        private bool _actualBacklightMode;
        private bool _actualLCDSymbolsMode;

        /// <summary>
        /// Button states from the last poll, written by the keyboard response handler and read by
        /// SetResponseKeyboardValues on the UI thread.
        /// </summary>
        private bool _actualButtonMenuPressed;
        private bool _actualButtonResetPressed;
        private bool _actualButtonIncrementPressed;
        private bool _actualButtonDecrementPressed;

        /// <summary>
        /// Inclusive bounds the backlight level is clamped to by all four level buttons.
        /// </summary>
        private ushort _minBacklightLevel;
        private ushort _maxBacklightLevel;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Title and description are first tried as resource keys; the backlight bounds set the
        /// clamp range and the labels shown at each end.
        /// </summary>
        public TestDisplayDialog(String argTitle, String argDescription,
            ushort argMinBacklightValue, ushort argMaxBacklightValue, Boolean argBacklightLevelAdjustable)
        {
            InitializeComponent();
            // The language dictionary must be merged before FindResource below so the localized
            // keys can resolve.
            SetLanguageDictionary();
            _minBacklightLevel = argMinBacklightValue;
            _maxBacklightLevel = argMaxBacklightValue;
            _actualBacklightLevel = _minBacklightLevel;
            _isBacklightLevelAdjustable = argBacklightLevelAdjustable;

            // Uses the manager instance for the default appliance; every request and registration
            // in the dialog goes through it.
            _wtwDataItemMng = DalveTro.BusinessLogic.WTWDataItemManager.Instance(DalveTro.BusinessLogic.WTWDataItemManager.DefaultApplianceId);

            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

            _repeatBtnTestTimer = new DispatcherTimer();
            _repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimer.Tick += new EventHandler(_repeatBtnTestTimer_Tick);

            // "{0,3:0}" right-aligns the value in three characters, so 5 shows as "  5 %" and 100
            // as "100 %".
            txtbMinimumValue.Text = String.Format("{0,3:0}", _minBacklightLevel) + " %";
            txtbMaximumValue.Text = String.Format("{0,3:0}", _maxBacklightLevel) + " %";
            try
            {
                // If either key is missing FindResource throws, and the catch below uses the raw
                // arguments as literal text instead.
                Title = this.FindResource(argTitle).ToString();
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                // Any other error is only shown; the dialog still opens with whatever title and
                // description were set before it.
                MessageBox.Show(ex.Message);
            }

            Loaded += new RoutedEventHandler(TestDisplayDialog_Loaded);
            Unloaded += new RoutedEventHandler(TestDisplayDialog_Unloaded);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Registers one response handler per data item the dialog sends, so replies to its
        /// requests reach the matching handler.
        /// </summary>
        private void TestDisplayDialog_Loaded(object sender, RoutedEventArgs e)
        {
            this._wtwDataItemMng.RegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandTestModeResponse));
            this._wtwDataItemMng.RegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetBacklightModeResponse));
            this._wtwDataItemMng.RegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetLCDSymbolsModeResponse));
            this._wtwDataItemMng.RegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.WriteParameterBacklightIntensity,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleWriteParameterBacklightLevelResponse));
            this._wtwDataItemMng.RegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.ReadActualButtons,
               new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleActualKeyboardValueResponse));

            // Only the acceleration timer starts here; the update timer waits until a response
            // arrives while in test mode.
            this._repeatBtnTestTimer.Start();
        }
        /// <summary>
        /// Each new delegate compares equal to the registered one because it has the same target
        /// and method, so the same five handlers are removed.
        /// </summary>
        private void TestDisplayDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            this._repeatBtnTestTimer.Stop();
            this._wtwDataItemMng.UnRegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandTestModeResponse));
            this._wtwDataItemMng.UnRegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetBacklightModeResponse));
            this._wtwDataItemMng.UnRegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleTestCommandSetLCDSymbolsModeResponse));
            this._wtwDataItemMng.UnRegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.WriteParameterBacklightIntensity,
                new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleWriteParameterBacklightLevelResponse));
            this._wtwDataItemMng.UnRegisterItemForRequest(DalveTro.BusinessLogic.WTWDataItem.DataItemType.ReadActualButtons,
               new DalveTro.BusinessLogic.WTWDataItem.HandleRequestItemResponse(HandleActualKeyboardValueResponse));
        }

        /// <summary>
        /// Runs every 0.2 s; once both value buttons are released the next click starts again at
        /// step 1 with a full repeat count.
        /// </summary>
        private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {
            if (!btnIncrementValue.IsPressed && !btnDecrementValue.IsPressed)
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        /// <summary>
        /// Runs each second while in test mode: sends each setting whose flag is set, then always
        /// polls the button states.
        /// </summary>
        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            if (_setBacklightLevelChanged)
            {
                // The flag is cleared before sending, so a click during the send marks the value
                // dirty again for the next tick.
                _setBacklightLevelChanged = false;
                this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.WriteParameterBacklightIntensity, _actualBacklightLevel);
            }
            if (_setBacklightModeChanged)
            {
                _setBacklightModeChanged = false;
                if (_actualBacklightMode) this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight, BACKLIGHT_MODE_ON);
                else this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight, BACKLIGHT_MODE_OFF);
            }
            if (_setLCDSymbolsModeChanged)
            {
                _setLCDSymbolsModeChanged = false;
                if (_actualLCDSymbolsMode) this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols, LCD_SYMBOLS_MODE_ON);
                else this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols, LCD_SYMBOLS_MODE_OFF);
            }
            this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.ReadActualButtons);
        }

        /// <summary>
        /// Responses are expected as 4 bytes with the value big-endian in bytes 1 and 2; other
        /// lengths or a null argument are ignored here.
        /// </summary>
        private void HandleTestCommandTestModeResponse(object sender, DalveTro.BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e)
        {
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                ushort lActualTestMode = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                if (lActualTestMode == START_TEST_COMMAND)
                {
                    // Acts only on the transition into test mode: sends the full current state so
                    // the device matches the dialog, and clears the dirty flags since everything
                    // was just sent.
                    if (!_isInTestMode)
                    {
                        _isInTestMode = true;
                        _setBacklightLevelChanged = false;
                        _setBacklightModeChanged = false;
                        _setLCDSymbolsModeChanged = false;
                        this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.WriteParameterBacklightIntensity, _actualBacklightLevel);
                        if (_actualBacklightMode) this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight, BACKLIGHT_MODE_ON);
                        else this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDBacklight, BACKLIGHT_MODE_OFF);
                        if (_actualLCDSymbolsMode) this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols, LCD_SYMBOLS_MODE_ON);
                        else this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandLCDSymbols, LCD_SYMBOLS_MODE_OFF);
                    }
                }
                else if (lActualTestMode == STOP_TEST_COMMAND)
                {
                    _isInTestMode = false;
                }
            }
        }

        /// <summary>
        /// Any nonzero mode counts as on; a reply that is not 4 bytes shows the checkbox unchecked.
        /// </summary>
        private void HandleTestCommandSetBacklightModeResponse(object sender, DalveTro.BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e)
        {
            Boolean lBacklightMode = false;
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    ushort lReadBacklightMode = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    if (lReadBacklightMode == BACKLIGHT_MODE_OFF) lBacklightMode = false;
                    else lBacklightMode = true;
                }
                // Invoke blocks until the UI thread has set the checkbox, since this handler may
                // run on another thread.
                Application.Current.Dispatcher.Invoke(new UpdateResponseBacklightModeCallback(this.SetResponseBacklightMode), new object[] { lBacklightMode });
                // The update timer starts lazily on the first response that arrives while the test
                // mode is active.
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        private void SetResponseBacklightMode(Boolean argBacklightMode)
        {
            chkBoxBacklightOn.IsChecked = argBacklightMode;
        }

        /// <summary>
        /// Same decoding as the backlight mode: zero is off, anything else is on, and a malformed
        /// reply shows off.
        /// </summary>
        private void HandleTestCommandSetLCDSymbolsModeResponse(object sender, DalveTro.BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e)
        {
            Boolean lLCDSymbolsMode = false;
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    ushort lRead = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    if (lRead == LCD_SYMBOLS_MODE_OFF) lLCDSymbolsMode = false;
                    else lLCDSymbolsMode = true;
                }
                Application.Current.Dispatcher.Invoke(new UpdateResponseLCDSymbolsModeCallback(this.SetResponseLCDSymbolsMode), new object[] { lLCDSymbolsMode });
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        private void SetResponseLCDSymbolsMode(Boolean argLCDSymbolsMode)
        {
            chkBoxSymbolsOn.IsChecked = argLCDSymbolsMode;
        }

        /// <summary>
        /// The reply is shown as the level the device reports; a reply that is not 4 bytes displays
        /// 0 %.
        /// </summary>
        private void HandleWriteParameterBacklightLevelResponse(object sender, DalveTro.BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort lBacklightLevel = 0x0000;
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    lBacklightLevel = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                Application.Current.Dispatcher.Invoke(new UpdateResponseBacklightLevelCallback(this.SetResponseBacklightLevel), new object[] { lBacklightLevel });
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        private void SetResponseBacklightLevel(ushort argBacklightLevel)
        {
            txtbBacklightLevelResponseValue.Text = String.Format("{0,3:0}", argBacklightLevel) + " %";
        }

        /// <summary>
        /// Each button flag is its bit of the word; if the reply is not 4 bytes the previous states
        /// are kept and displayed again.
        /// </summary>
        private void HandleActualKeyboardValueResponse(object sender, DalveTro.BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort lActualKeyboardValue = 0x0000;
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    lActualKeyboardValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    _actualButtonMenuPressed = ((lActualKeyboardValue & KEYBOARD_VALUE_MENU_BUTTON_PRESSED) > 0);
                    _actualButtonResetPressed = ((lActualKeyboardValue & KEYBOARD_VALUE_RESET_BUTTON_PRESSED) > 0);
                    _actualButtonDecrementPressed = ((lActualKeyboardValue & KEYBOARD_VALUE_DOWN_BUTTON_PRESSED) > 0);
                    _actualButtonIncrementPressed = ((lActualKeyboardValue & KEYBOARD_VALUE_UP_BUTTON_PRESSED) > 0);
                }
                Application.Current.Dispatcher.Invoke(new UpdateResponseKeyboardValuesCallback(this.SetResponseKeyboardValues));
                if (!_updateTimerRunning && _isInTestMode)
                {
                    _updateTestTimer.Start();
                    _updateTimerRunning = true;
                }
            }
        }
        private void SetResponseKeyboardValues()
        {
            chkBoxMenuKeyPressed.IsChecked = _actualButtonMenuPressed;
            chkBoxResetKeyPressed.IsChecked = _actualButtonResetPressed;
            chkBoxDecrementKeyPressed.IsChecked = _actualButtonDecrementPressed;
            chkBoxIncrementKeyPressed.IsChecked = _actualButtonIncrementPressed;
        }

        /// <summary>
        /// Big-endian join: bytes 0x01 and 0x2C give 0x012C, which is 300.
        /// </summary>
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            return (ushort)((argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Acceleration trace from a fresh count of 10: clicks 1 to 10 count down to 0 at step 1,
        /// click 11 raises the step to 10 and refills the count.
        /// </summary>
        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0) _repeatCount--;
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE) _stepSize = (ushort)(_stepSize * 10);
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The sum is computed as int, so it cannot wrap a ushort; e.g. level 95, step 10, max
            // 100 gives 105, which is clamped to 100.
            if (_actualBacklightLevel + _stepSize <= _maxBacklightLevel) _actualBacklightLevel = (ushort)(_actualBacklightLevel + _stepSize);
            else _actualBacklightLevel = _maxBacklightLevel;
            txtbBacklightValue.Text = String.Format("{0,3:0}", _actualBacklightLevel) + " %";
            _setBacklightLevelChanged = true;
        }
        /// <summary>
        /// Mirrors increment with the same acceleration, clamping at the minimum.
        /// </summary>
        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0) _repeatCount--;
            else
            {
                if (_stepSize < MAX_ALLOWED_STEP_SIZE) _stepSize = (ushort)(_stepSize * 10);
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The difference is int and may go negative; e.g. level 5, step 10, min 0 gives -5, so
            // the level is clamped to 0.
            if (_actualBacklightLevel - _stepSize >= _minBacklightLevel) _actualBacklightLevel = (ushort)(_actualBacklightLevel - _stepSize);
            else _actualBacklightLevel = _minBacklightLevel;
            txtbBacklightValue.Text = String.Format("{0,3:0}", _actualBacklightLevel) + " %";
            _setBacklightLevelChanged = true;
        }

        /// <summary>
        /// Jumps straight to a bound without touching the acceleration state; the update tick sends
        /// the new level.
        /// </summary>
        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            this._actualBacklightLevel = this._minBacklightLevel;
            this._setBacklightLevelChanged = true;
            txtbBacklightValue.Text = String.Format("{0,3:0}", _actualBacklightLevel) + " %";
        }
        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            this._actualBacklightLevel = this._maxBacklightLevel;
            this._setBacklightLevelChanged = true;
            txtbBacklightValue.Text = String.Format("{0,3:0}", _actualBacklightLevel) + " %";
        }

        /// <summary>
        /// Only sends the request; test mode begins when the device's response echoes the start
        /// value.
        /// </summary>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, START_TEST_COMMAND);
        }
        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            // Cleared before sending so responses that arrive late cannot restart the update
            // timer.
            _isInTestMode = false;
            this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
        }
        /// <summary>
        /// Sends stop, stops polling, and setting DialogResult closes a window shown with
        /// ShowDialog.
        /// </summary>
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            DialogResult = true;
        }

        /// <summary>
        /// IsChecked is nullable; the mode is taken and flagged for sending only when it has a
        /// value.
        /// </summary>
        private void chkBoxBacklightOn_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxBacklightOn.IsChecked.HasValue)
            {
                this._actualBacklightMode = chkBoxBacklightOn.IsChecked.Value;
                this._setBacklightModeChanged = true;
            }
        }
        private void chkBoxSymbolsOn_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxSymbolsOn.IsChecked.HasValue)
            {
                this._actualLCDSymbolsMode = chkBoxSymbolsOn.IsChecked.Value;
                this._setLCDSymbolsModeChanged = true;
            }
        }

        /// <summary>
        /// Closing by any route also sends the stop command and stops the update timer.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._wtwDataItemMng.SendRequestCommand(DalveTro.BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            DialogResult = true;
        }

        /// <summary>
        /// The dictionary is picked from the current culture name such as "de-DE" and merged into
        /// this window's resources.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();
            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        #endregion Methods
    }
}
