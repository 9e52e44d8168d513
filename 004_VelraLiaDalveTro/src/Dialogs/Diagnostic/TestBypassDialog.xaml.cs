/*
 * A WPF dialog that puts an appliance into test mode, lets the user pick an open or closed bypass,
 * and shows the bypass status and current that the appliance reports. The Start button asks for
 * test mode. When the response first confirms it, the dialog sends the chosen bypass mode.
 * Responses to that request and to the status and current reads then start a one-second timer.
 * Each tick resends the bypass mode if the user changed it, then requests status and current
 * again. Four private flags coordinate this across the handlers. Stop, Exit and Closing each send
 * a stop command and halt the timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs.Diagnostic
{
    /// <summary>
    /// Interaction logic for TestBypassDialog.xaml
    /// </summary>
    public partial class TestBypassDialog : System.Windows.Window
    {
        #region Public delegates

        /// <summary>
        /// Used to marshal the decoded status and current values onto the application dispatcher.
        /// ushort and UInt16 are the same type.
        /// </summary>
        public delegate void UpdateResponseBypassCurrentCallback(ushort argBypassCurrent);
        public delegate void UpdateResponseBypassStatusCallback(ushort argBypassStatus);

        #endregion Public delegates

        #region Private constants

        /// <summary>
        /// Sent as the payload of TestCommandTestMode, and compared with the word decoded from its
        /// response.
        /// </summary>
        private const ushort START_TEST_COMMAND = 1;
        private const ushort STOP_TEST_COMMAND = 0;
        /// <summary>
        /// Each tick sends two read requests, plus one bypass-mode command when the selection has
        /// changed.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 1.0; // in seconds

        /// <summary>
        /// Payload for TestCommandBypassMode, chosen from _actualBypassMode (true selects
        /// BYPASS_OPEN).
        /// </summary>
        private const ushort BYPASS_CLOSE = 0;
        private const ushort BYPASS_OPEN = 1;

        #endregion Private constants

        #region Private attributes

        private WTWDataItemManager _wtwDataItemMng;
        private DispatcherTimer _updateTestTimer;

        /// <summary>
        /// Set by the command binding when the selection flips. It is cleared by the tick that
        /// sends the new mode, or on entering test mode, because the current mode is sent there
        /// anyway.
        /// </summary>
        private bool _setBypassModeChanged;
        /// <summary>
        /// Becomes true only after a test-mode response confirms the start. Stop, Exit and Closing
        /// clear it at once, without waiting for a response.
        /// </summary>
        private bool _isInTestMode;
        /// <summary>
        /// Mirrors whether _updateTestTimer was started, so the response handlers start it only
        /// once and the stop paths stop it only when running.
        /// </summary>
        private bool _updateTimerRunning;
        /// <summary>
        /// True means bypass open. It starts false, matching the Close radio button checked in the
        /// constructor.
        /// </summary>
        private bool _actualBypassMode;

        #endregion Private attributes

        #region Public resources

        /// <summary>
        /// Property command for a Routed Command (BypassOpen).
        /// </summary>
        public static readonly RoutedCommand CommandBypassOpen = new RoutedCommand();

        /// <summary>
        /// Property command for a Routed Command (BypassClose).
        /// </summary>
        public static readonly RoutedCommand CommandBypassClose = new RoutedCommand();

        #endregion Public resources

        #region Constructors

        public TestBypassDialog(string argTitle, string argDescription)
        {
            InitializeComponent();

            // Initial radio state agrees with the default of _actualBypassMode (closed).
            this.rBtnBypassOpen.IsChecked = false;
            this.rBtnBypassClose.IsChecked = true;

            // First set language dictionary
            this.SetLanguageDictionary();

            this._wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            // The timer is created here but not started. Only a response handler starts it, and
            // only once test mode is confirmed.
            this._updateTestTimer = new DispatcherTimer();
            this._updateTestTimer.Interval = System.TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            this._updateTestTimer.Tick += new EventHandler(this._updateTestTimer_Tick);

            // FindResource throws when a key is missing. The fallback then uses TryFindResource,
            // which yields null, so the raw key text becomes the title and the description. Any
            // other exception is shown in a message box, and the texts stay unset.
            try {
                this.Title = FindResource(argTitle).ToString();
                this.txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException) {
                this.Title = (this.TryFindResource(argTitle) ?? argTitle).ToString();
                this.txtbDescription.Text = argDescription;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }

            this.Loaded += new RoutedEventHandler(TestBypassDialog_Loaded);
            this.Unloaded += new RoutedEventHandler(TestBypassDialog_Unloaded);
        }

        #endregion

        #region Event methods

        private void TestBypassDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are registered on Loaded and removed on Unloaded with the same method
            // references, so responses stop reaching the dialog after it leaves the tree.
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.TestCommandTestMode, this.HandleTestCommandTestModeResponse);
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.TestCommandBypassMode, this.HandleTestCommandSetBypassModeResponse);
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStatus, this.HandleActualBypassStatusResponse);
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassCurrent, this.HandleActualBypassCurrentResponse);
        }

        private void TestBypassDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.TestCommandTestMode, this.HandleTestCommandTestModeResponse);
            this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.TestCommandBypassMode, this.HandleTestCommandSetBypassModeResponse);
            this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStatus, this.HandleActualBypassStatusResponse);
            this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassCurrent, this.HandleActualBypassCurrentResponse);
        }

        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            // The mode is sent only after a change rather than on every tick.
            if (this._setBypassModeChanged == true) {
                this._setBypassModeChanged = false;

                if (this._actualBypassMode) {
                    this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandBypassMode, BYPASS_OPEN);
                }
                else {
                    this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandBypassMode, BYPASS_CLOSE);
                }
            }

            // Status and current are polled on every tick, whatever the mode.
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualBypassStatus);
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualBypassCurrent);
        }

        private void HandleTestCommandTestModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Only 4-byte responses are decoded; the word comes from bytes 1 and 2. For example,
            // bytes [?, 0x00, 0x01, ?] give 1, which means start. Other lengths are ignored.
            if ((e != null) && (e.ItemResponseData.Length == 4)) {
                UInt16 testmode = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);

                if (testmode == START_TEST_COMMAND) { // Test mode entered
                    // Only the first confirming response sends the bypass mode. Its response in
                    // turn starts the polling timer. Any pending change is dropped, because the
                    // current mode is what gets sent here.
                    if (this._isInTestMode == false) {
                        this._isInTestMode = true;
                        this._setBypassModeChanged = false;

                        if (this._actualBypassMode) {
                            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandBypassMode, BYPASS_OPEN);
                        }
                        else {
                            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandBypassMode, BYPASS_CLOSE);
                        }
                    }
                }
                else if (testmode == STOP_TEST_COMMAND) { // Test mode left
                    // Only the flag is cleared here. The timer is stopped by the Stop, Exit and
                    // Closing paths.
                    this._isInTestMode = false;
                }
            }
        }

        private void HandleTestCommandSetBypassModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null) {
                if (e.ItemResponseData.Length == 4) {
                    UInt16 bypass_mode = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }

                // The first bypass-mode response after test mode is confirmed starts polling. The
                // flag prevents a second Start.
                if ((this._updateTimerRunning == false) && this._isInTestMode) {
                    this._updateTestTimer.Start();
                    this._updateTimerRunning = true;
                }
            }
        }

        private void HandleActualBypassStatusResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Stays 0 when the response is not 4 bytes long, so the display then shows 0.
            UInt16 bypassstatus = 0;

            if (e != null) {
                if (e.ItemResponseData.Length == 4) {
                    bypassstatus = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }

                // Invoke waits until the text has been updated on the application dispatcher.
                Application.Current.Dispatcher.Invoke(new UpdateResponseBypassStatusCallback(this.SetResponseBypassStatus), bypassstatus);

                // A status response also starts polling if nothing has started it yet and test
                // mode is confirmed.
                if ((this._updateTimerRunning == false) && this._isInTestMode) {
                    this._updateTestTimer.Start();
                    this._updateTimerRunning = true;
                }
            }
        }

        private void SetResponseBypassStatus(UInt16 argBypassStatus)
        {
            // Right-aligns to a width of three characters: 7 becomes "  7", while 1234 keeps all
            // four digits.
            this.txtbBypassStatusResponseValue.Text = String.Format("{0,3:0}", argBypassStatus);
        }

        private void HandleActualBypassCurrentResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            UInt16 bypasscurrent = 0;

            if (e != null) {
                if (e.ItemResponseData.Length == 4) {
                    bypasscurrent = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }

                // Same dispatcher hand-off as the status path, with the value defaulting to 0 on a
                // wrong length.
                Application.Current.Dispatcher.Invoke(new UpdateResponseBypassCurrentCallback(this.SetResponseBypassCurrent), bypasscurrent);

                if ((this._updateTimerRunning == false) && this._isInTestMode) {
                    this._updateTestTimer.Start();
                    this._updateTimerRunning = true;
                }
            }
        }

        private void SetResponseBypassCurrent(UInt16 argBypassCurrent)
        {
            this.txtbBypassCurrentResponseValue.Text = String.Format("{0,3:0}", argBypassCurrent);
        }

        /// <summary>
        /// Big-endian: the first byte is the high byte. For example, 0x01 and 0x2C give 0x0100 +
        /// 0x2C = 300. The largest result, 0xFFFF, still fits in UInt16.
        /// </summary>
        private UInt16 BytesToWord(byte argByte1, byte argByte2)
        {
            UInt16 bytesValue;

            bytesValue = (UInt16)(argByte1 << 8);
            bytesValue += argByte2;

            return bytesValue;
        }

        #endregion Event methods

        #region Command event methods

        /// <summary>
        /// Only sends the request. The test-mode flag is set later, when the response confirms it.
        /// </summary>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, START_TEST_COMMAND);
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the flag before sending stop keeps later status or current responses from
            // starting the timer again.
            this._isInTestMode = false;
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);

            if (this._updateTimerRunning) {
                this._updateTestTimer.Stop();
                this._updateTimerRunning = false;
            }
        }

        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            this._isInTestMode = false;
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);

            if (this._updateTimerRunning) {
                this._updateTestTimer.Stop();
                this._updateTimerRunning = false;
            }

            // Setting DialogResult closes a window that was shown with ShowDialog.
            this.DialogResult = true;
        }

        #endregion Command event methods

        #region Private methods

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Repeats the stop sequence so that closing the window by any means also ends test
            // mode.
            this._isInTestMode = false;
            this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);

            if (this._updateTimerRunning) {
                this._updateTestTimer.Stop();
                this._updateTimerRunning = false;
            }

            this.DialogResult = true;
        }

        /// <summary>
        /// Any command other than CommandBypassOpen is treated as close. Only the flags change
        /// here; the next tick sends the mode, so only while the timer runs. For example, choosing
        /// open while closed sets both flags true, and within about a second BYPASS_OPEN is sent.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == TestBypassDialog.CommandBypassOpen) {
                if (this._actualBypassMode == false) {
                    this._actualBypassMode = true;
                    this._setBypassModeChanged = true;
                }
            }
            else {
                if (this._actualBypassMode) {
                    this._actualBypassMode = false;
                    this._setBypassModeChanged = true;
                }
            }
        }

        #endregion Private methods
        #region Internal methods

        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();

            // The current culture name picks the dictionary source, which is then merged into this
            // window's resources.
            dict.Source = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            
            this.Resources.MergedDictionaries.Add(dict);        
        }

        #endregion Internal methods
    }
}
