/*
 * Runs a WPF dialog that puts a decentral device into test mode and drives its bypass through the
 * shared WTWDataItemManager. The start and stop buttons send a one-byte test-mode command, and the
 * device's reply decides whether the bypass controls are enabled and whether a DispatcherTimer
 * requests the actual bypass step position every two seconds. Each bypass button sends a
 * three-byte test command whose second byte picks the action and whose third byte carries the
 * speed checkbox. Response handlers are registered on Loaded and removed on Unloaded, so replies
 * reach this window only while it is loaded; exiting or closing sends the stop command and halts
 * polling.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using static VelraLia.DalveTro.BusinessLogic.Commands.DecentralEBusCommands;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.DecentralAir70
{
    public partial class DecentralAir70TestBypassDialog : Window
    {
        #region private constants

        /// <summary>
        /// These two bytes are both the test-mode command value and the first byte of every bypass
        /// command payload.
        /// </summary>
        private const byte START_TEST_COMMAND = 0x01;
        private const byte STOP_TEST_COMMAND = 0x00;
        private const UInt16 REPEAT_COUNT_SWITCH_VALUE = 10;
        private const UInt16 MAX_ALLOWED_STEP_SIZE = 1000;

        /// <summary>
        /// Seconds between step-position requests while test mode is active.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 2.0;
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        private const UInt16 MINIMUM_PERCENTAGE = 0;
        private const UInt16 MAXIMUM_PERCENTAGE = 100;

        private const UInt16 MINIMUM_PWM = 0;
        private const UInt16 MAXIMUM_PWM = 15999;

        #endregion

        #region private fields

        private WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Polls the step position; started only after the device accepts the start command, and
        /// stopped on any other test-mode reply, on stop, on exit and on closing.
        /// </summary>
        private DispatcherTimer _updateTestTimer;
        private bool _isInTestMode;
        /// <summary>
        /// Mirrors whether the timer is running, so that repeated replies do not start or stop it
        /// twice.
        /// </summary>
        private bool _updateTimerRunning;
        /// <summary>
        /// Defaults to 0, which equals STOP_TEST_COMMAND, so a reply arriving before any successful
        /// start never enables test mode.
        /// </summary>
        private byte _lastSendTestMode;

        #endregion

        #region public constructor

        public DecentralAir70TestBypassDialog(string argTitle, string argDescription)
        {
            InitializeComponent();

            // The bypass controls stay disabled until the device confirms test mode through
            // HandleDecentralCommandTestModeResponse.
            btnCalibrate.IsEnabled = false;
            btnOpenBypass.IsEnabled = false;
            btnCloseBypass.IsEnabled = false;
            btnStopBypass.IsEnabled = false;
            chkBoxBypassSpeed.IsEnabled = false;

            //Set the language dependend dictionary
            SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += _updateTestTimer_Tick;

            // The language dictionary must be merged first, or FindResource cannot resolve the
            // keys in the current language.
            try
            {
                //Search the title in the dictionary, if found display the title and the description from the dictionary, 
                //otherwise display the title and description.
                Title = this.FindResource(argTitle).ToString();
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // If the title key resolves but the description key does not, the exception lands
                // here and the resolved title is replaced by the raw argTitle, so both texts
                // always come from the same source.
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception exception)
            {
                // Any other failure shows the message, and whatever was set before the exception
                // stays in place.
                MessageBox.Show(exception.Message);
            }

            Loaded += TestFanDialog_Loaded;
            Unloaded += TestFanDialog_Unloaded;
        }

        #endregion

        #region private eventhanlder mehtods

        /// <summary>
        /// Only sends the request; the reply arrives in HandleActualBypassStepPositionResponse,
        /// which updates the text box.
        /// </summary>
        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition);
        }

        /// <summary>
        /// Handles the Loaded event of the dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TestFanDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // The same handler instances are passed to UnRegisterItemForRequest on Unloaded, so
            // each registration is removed again.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandBypass, HandleDecentralTestCommandBypassResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition, HandleActualBypassStepPositionResponse);
        }

        private void TestFanDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandBypass, HandleDecentralTestCommandBypassResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition, HandleActualBypassStepPositionResponse);
        }

        private void HandleDecentralTestCommandBypassResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                // A reply of the wrong length returns early; a reply of the right length also
                // changes nothing, so this handler has no effect on the UI.
                if (e.ItemResponseData.Length != (ushort)CmdTestCommandBypass.RspSize)
                {
                    return;
                }
            }
        }

        private void HandleDecentralCommandTestModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                // Replies of any other length are ignored and leave the test-mode state and the
                // controls unchanged.
                if (e.ItemResponseData.Length == (ushort)CmdCommandTestMode.RspSize)
                {
                    byte testMode = e.ItemResponseData[1];
                    // Byte 1 holds the device's answer. Test mode counts as active only when the
                    // last successfully sent command was start and the answer is 0; a stop command
                    // or a non-zero answer both fall into the else branch.
                    if (_lastSendTestMode == START_TEST_COMMAND && testMode == 0) // answer 0: command accepted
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
                    // Invoke runs the control update on the application's dispatcher thread and
                    // blocks until it is done, because the controls may only be touched there.
                    Application.Current.Dispatcher.Invoke(new UpdatePrepareTestUIFCallback(UpdatePrepareTestUIF), _isInTestMode);
                }
            }
        }

        public delegate void UpdatePrepareTestUIFCallback(bool argTestRunning);

        /// <summary>
        /// Enables or disables all the bypass controls together, keeping them in step with the
        /// confirmed test-mode state.
        /// </summary>
        private void UpdatePrepareTestUIF(bool argTestRunning)
        {
            btnCalibrate.IsEnabled = argTestRunning;
            btnOpenBypass.IsEnabled = argTestRunning;
            btnCloseBypass.IsEnabled = argTestRunning;
            btnStopBypass.IsEnabled = argTestRunning;
            chkBoxBypassSpeed.IsEnabled = argTestRunning;
        }

        private void HandleActualBypassStepPositionResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Stays 0 when the reply has the wrong length, so the text box then shows 0 instead of
            // the last valid value.
            UInt32 stepPosition = 0;
            if (e != null)
            {
                if (e.ItemResponseData.Length == (ushort)CmdReadActualBypassStepPosition.RspSize)
                {
                    // Byte 0 is skipped; bytes 1 to 4 form the position in big-endian order, for
                    // example 0x00, 0x00, 0x01, 0x2C gives 300.
                    stepPosition = BytesToLong(e.ItemResponseData[1], e.ItemResponseData[2], e.ItemResponseData[3], e.ItemResponseData[4]);
                }
                // The value is displayed even when the length check failed, so any non-null reply
                // updates the text box.
                Application.Current.Dispatcher.Invoke(new UpdateActualBypassStepPositionCallback(SetActualBypassStepPositionValue), stepPosition);
            }
        }

        public delegate void UpdateActualBypassStepPositionCallback(UInt32 argStepPosition);

        private void SetActualBypassStepPositionValue(UInt32 argStepPosition)
        {
            txtbBypassStepPositionValue.Text = argStepPosition.ToString();
        }

        /// <summary>
        /// Combines two bytes high byte first, for example 0x01 and 0x2C give 256 + 44 = 300.
        /// </summary>
        private UInt16 BytesToWord(byte argByte1, byte argByte2)
        {
            return (UInt16)((argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Shifts each byte into its place, most significant first, and adds them; 0x00, 0x01,
        /// 0x00, 0x00 gives 65536.
        /// </summary>
        private UInt32 BytesToLong(byte argByte1, byte argByte2, byte argByte3, byte argByte4)
        {
            return (UInt32)((argByte1 << 24) + (argByte2 << 16) + (argByte3 << 8) + argByte4);
        }

        #endregion

        /// <summary>
        /// Payload byte 1 selects the action (0x01 calibrate here, 0x03 open, 0x02 close, 0x00 stop
        /// in the other handlers), and byte 2 is 0x01 only when the speed checkbox is checked.
        /// </summary>
        private void btnCalibrate_Click(object sender, RoutedEventArgs e)
        {
            Byte[] data = new Byte[3];
            data[0] = START_TEST_COMMAND;
            data[1] = 0x01; //Send Bypass Command
            data[2] = 0x00;

            // An indeterminate checkbox (null) leaves the speed byte at 0x00, the same as
            // unchecked.
            if (chkBoxBypassSpeed.IsChecked.HasValue)
            {
                if (chkBoxBypassSpeed.IsChecked.Value == true)
                {
                    data[2] = 0x01;
                }
            }

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandBypass, data);
        }

        private void btnOpenBypass_Click(object sender, RoutedEventArgs e)
        {
            Byte[] data = new Byte[3];
            data[0] = START_TEST_COMMAND;
            data[1] = 0x03; //Open Bypass
            data[2] = 0x00;

            if (chkBoxBypassSpeed.IsChecked.HasValue)
            {
                if (chkBoxBypassSpeed.IsChecked.Value == true)
                {
                    data[2] = 0x01;
                }
            }

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandBypass, data);
        }

        private void btnCloseBypass_Click(object sender, RoutedEventArgs e)
        {
            Byte[] data = new Byte[3];
            data[0] = START_TEST_COMMAND;
            data[1] = 0x02; //Send Bypass Close
            data[2] = 0x00;

            if (chkBoxBypassSpeed.IsChecked.HasValue)
            {
                if (chkBoxBypassSpeed.IsChecked.Value == true)
                {
                    data[2] = 0x01;
                }
            }

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandBypass, data);
        }

        /// <summary>
        /// Stopping the bypass still sends START_TEST_COMMAND in byte 0; only byte 1 differs from
        /// the other bypass commands.
        /// </summary>
        private void btnStopBypass_Click(object sender, RoutedEventArgs e)
        {
            Byte[] data = new Byte[3];
            data[0] = START_TEST_COMMAND;
            data[1] = 0x00; //Stop
            data[2] = 0x00;

            if (chkBoxBypassSpeed.IsChecked.HasValue)
            {
                if (chkBoxBypassSpeed.IsChecked.Value == true)
                {
                    data[2] = 0x01;
                }
            }
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandBypass, data);
        }


        /// <summary>
        /// The start command is remembered only when the send reports success, because the
        /// test-mode reply is judged against it; polling begins only once the reply arrives.
        /// </summary>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, START_TEST_COMMAND) == true)
            {
                _lastSendTestMode = START_TEST_COMMAND;
            }
        }

        /// <summary>
        /// Polling stops as soon as the stop command is sent, without waiting for the device's
        /// reply.
        /// </summary>
        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND) == true)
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
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND) == true)
            {
                _lastSendTestMode = STOP_TEST_COMMAND;
            }
            // The timer is stopped even if sending the stop command failed, so no polling
            // continues after the dialog closes.
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            // Setting DialogResult closes a window shown with ShowDialog.
            DialogResult = true;
        }

        /// <summary>
        /// Sets the language-dependent dictionary by combining the languague independent dictionary and the language dependent dictionary.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // Init the resource dictionary
            ResourceDictionary dict = new ResourceDictionary();

            // Select the language dependent dictionary for the current culture.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            //Add the language depedent dictionary to the merged dictionaries.
            Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Closing repeats the exit sequence, so the device is told to leave test mode however the
        /// window is closed.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND) == true)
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
