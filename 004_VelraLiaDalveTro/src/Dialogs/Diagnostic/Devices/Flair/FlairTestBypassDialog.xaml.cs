/*
 * A WPF dialog that runs a bypass test on a device through the shared WTWDataItemManager. The
 * Start and Stop buttons send test-mode control requests, and the routed Open and Close commands
 * only record the bypass position the user wants. A one-second DispatcherTimer does the rest. Once
 * a control response confirms test mode and a change is pending, it sends the bypass request; on
 * every tick it polls the status, current and step position, and these replies are shown through
 * the application dispatcher. The response handlers are registered on Loaded and removed on
 * Unloaded, so replies reach the dialog only while it is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using VelraLia.TelvaLio;

using System.Windows.Threading;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
  /// <summary>
  /// Interaction logic for FlairTestBypassDialog.xaml
  /// </summary>
  public partial class FlairTestBypassDialog : Window
	{
    #region CONSTANTS

    /// <summary>
    /// Action codes that go in byte 0 of the two-byte test-mode control request; they are also kept
    /// in _lastTestModeCommand to interpret the reply.
    /// </summary>
    private const byte ACTION_LEAVE_TEST_MODE = 0;
    private const byte ACTION_ENTER_TEST_MODE = 1;

    /// <summary>
    /// Byte 0 of the three-byte bypass test request; the timer only ever sends EXECUTE.
    /// </summary>
    private const byte BYPASS_TEST_ABORT      = 0;
    private const byte BYPASS_TEST_EXECUTE    = 1;

    /// <summary>
    /// Byte 1 of the bypass request, chosen from _actualBypassMode: OPEN when true, CLOSE when
    /// false.
    /// </summary>
    private const byte BYPASS_SUBTEST_STOP = 0;
    private const byte BYPASS_SUBTEST_CALIBRATE = 1;
    private const byte BYPASS_SUBTEST_CLOSE = 2;
    private const byte BYPASS_SUBTEST_OPEN = 3;

    /// <summary>
    /// Byte 2 of the bypass request; the timer always sends NORMAL.
    /// </summary>
    private const byte BYPASS_SPEEDMODE_NORMAL = 0;
    private const byte BYPASS_SPEEDMODE_FAST = 1;

    /// <summary>
    /// Period of _updateTestTimer in seconds, which is both the polling rate and the resend rate
    /// for a pending bypass change.
    /// </summary>
    private const double TEST_TIMER_UPDATE_TIME = 1.0; // seconds

    #endregion CONSTANTS

    #region DECLARATIONS

    private WTWDataItemManager _wtwDataItemMng = null;

    public static readonly RoutedCommand CommandBypassOpen = new RoutedCommand();
    public static readonly RoutedCommand CommandBypassClose = new RoutedCommand();

    /// <summary>
    /// 0xFF matches neither action code, so control responses that arrive before any Start or Stop
    /// click change nothing.
    /// </summary>
    private byte _lastTestModeCommand = 0xFF;

    private DispatcherTimer _updateTestTimer = null;

    /// <summary>
    /// True while the device still needs the current _actualBypassMode; the timer keeps resending
    /// until a bypass response clears it.
    /// </summary>
    private bool _setBypassModeChanged = false;
    /// <summary>
    /// The mode carried by the latest bypass request, compared with _actualBypassMode when its
    /// reply arrives.
    /// </summary>
    private bool _sentBypassMode = false;

    private bool _isInTestMode = false;
    private bool _updateTimerRunning = false;

    /// <summary>
    /// The bypass position the user asked for: true for open, false for closed; it starts false to
    /// match the Close radio button being checked.
    /// </summary>
    private bool _actualBypassMode = false;

    #endregion DECLARATIONS

    #region CONSTRUCTOR

    public FlairTestBypassDialog(string argTitle, string argDescription)
		{
			this.InitializeComponent();

      // The initial UI must agree with _actualBypassMode = false and with test mode not yet
      // entered.
      this.rBtnBypassOpen.IsChecked = false;
      this.rBtnBypassClose.IsChecked = true;
      this.lblTestIsStopped.Visibility = Visibility.Visible;
      this.lblTestIsRunning.Visibility = Visibility.Hidden;

      // Merged before the resource lookups below so the title and description keys can resolve in
      // the current culture's language.
      SetLanguageDictionary();

      _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

      _updateTestTimer = new DispatcherTimer();
      _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
      _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

      // If the arguments are not resource keys, the key-not-found handler shows them as literal
      // text; any other failure is only reported in a message box.
      try
      {
        this.Title = this.FindResource(argTitle).ToString();
        this.txtbDescription.Text = this.FindResource(argDescription).ToString();
      }
      catch (System.Windows.ResourceReferenceKeyNotFoundException)
      {
        this.Title = argTitle;
        this.txtbDescription.Text = argDescription;
      }
      catch (Exception exp)
      {
        MessageBox.Show(exp.Message);
      }

      this.Loaded += new RoutedEventHandler(TestBypassDialog_Loaded);
      this.Unloaded += new RoutedEventHandler(TestBypassDialog_Unloaded);
		}

    private void TestBypassDialog_Loaded(object sender, RoutedEventArgs e)
    {
      // Each handler is paired with an UnRegister call in Unloaded; the same method groups must be
      // passed there so the registrations match.
      _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, this.HandleFlairTestModeControlResponse);
      _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestBypass, this.HandleFlairTestBypassResponse);
      _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStatus, this.HandleActualBypassStatusResponse);
      _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassCurrent, this.HandleActualBypassCurrentResponse);
      _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStepPosition, this.HandleActualBypassStepPosition);

      // Started only after registration so the first poll already has handlers for its replies.
      _updateTestTimer.Start();
    }

    private void TestBypassDialog_Unloaded(object sender, RoutedEventArgs e)
    {
      // Stopped first so no new requests go out after the handlers are removed.
      _updateTestTimer.Stop();

      _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, this.HandleFlairTestModeControlResponse);
      _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestBypass, this.HandleFlairTestBypassResponse);
      _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStatus, this.HandleActualBypassStatusResponse);
      _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassCurrent, this.HandleActualBypassCurrentResponse);
      _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualBypassStepPosition, this.HandleActualBypassStepPosition);
    }

    private void _updateTestTimer_Tick(object sender, EventArgs e)
    {
      byte[] testData = new byte[3];

      // The bypass request goes out only once test mode is confirmed and a change is pending;
      // polling below runs on every tick whether or not the dialog is in test mode.
      if (_isInTestMode)
      {
        if (_setBypassModeChanged)
        {
          testData[0] = BYPASS_TEST_EXECUTE;
          testData[2] = BYPASS_SPEEDMODE_NORMAL;
          // Recorded before sending so the bypass response can tell whether the user changed the
          // mode after this request left.
          _sentBypassMode = _actualBypassMode;

          if (_actualBypassMode)
          {
            testData[1] = BYPASS_SUBTEST_OPEN;
          }
          else
          {
            testData[1] = BYPASS_SUBTEST_CLOSE;
          }

          _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestBypass, testData);
        }
      }

      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualBypassStatus);
      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualBypassCurrent);
      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualBypassStepPosition);
    }

    #endregion CONSTRUCTOR

    #region RESPONSE HANDLERS

    private void HandleFlairTestModeControlResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
    {
      if (e != null)
      {
        if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandTestControl.RspSize)
        {
          byte testState = e.ItemResponseData[1];

          // The reply alone does not say which action it answers, so _lastTestModeCommand decides.
          // On entering, _setBypassModeChanged is forced so the next tick pushes the selected
          // position even if the user never clicked Open or Close.
          if (_lastTestModeCommand == ACTION_ENTER_TEST_MODE)
          {
            if (!_isInTestMode)
            {
              _isInTestMode = true;
              _setBypassModeChanged = true; // Always set mode too!
            }
          }
          else if (_lastTestModeCommand == ACTION_LEAVE_TEST_MODE)
          {
            _isInTestMode = false;
            _setBypassModeChanged = false; // Stop setting mode when leaving test mode!
          }
        }
        else
        { // Do nothing
        }
      }
    }

    private void HandleFlairTestBypassResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
    {
      if (e != null)
      {
        if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandBypass.RspSize)
        {
          // Example: Open is sent, and the user clicks Close before the reply. _sentBypassMode is
          // true and _actualBypassMode is false, so the flag stays set and the next tick sends
          // CLOSE.
          if (_sentBypassMode == _actualBypassMode)
            _setBypassModeChanged = false;
        }
        else
        { // Do nothing
        }
      }
    }

    private void HandleActualBypassStatusResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
    {
      // If the reply has the wrong length, the value stays 0 and 0 is still displayed.
      ushort bypassStatus = 0;

      if (e != null)
      {
        if (e.ItemResponseData.Length == FlairEBusCommands.CmdReadActualBypassStatus.RspSize)
        {
          bypassStatus = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
        }
        else
        { // Do nothing!
        }

        // The text block is updated through the application dispatcher, and Invoke blocks until
        // the UI update has run.
        Application.Current.Dispatcher.Invoke(new UpdateResponseBypassStatusCallback(this.SetResponseBypassStatus), new object[] { bypassStatus });
      }
    }

    public delegate void UpdateResponseBypassStatusCallback(ushort argBypassStatus);

    private void SetResponseBypassStatus(ushort argBypassStatus)
    {
      // Right-aligned to width 3 with no decimals, so 7 shows as "  7".
      this.txtbBypassStatusResponseValue.Text = String.Format("{0,3:0}", argBypassStatus);
    }

    private void HandleActualBypassCurrentResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
    {
      ushort bypassCurrent = 0;

      if (e != null)
      {
        // Length is checked against the sense-level command's size while the value is shown as the
        // bypass current.
        if (e.ItemResponseData.Length == FlairEBusCommands.CmdReadActualBypassSenseLevel.RspSize)
        {
          bypassCurrent = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
        }
        else
        { // Do nothing!
        }

        Application.Current.Dispatcher.Invoke(new UpdateResponseBypassSenseLevelCallback(this.SetResponseBypassSenseLevel), new object[] { bypassCurrent });
      }
    }

    public delegate void UpdateResponseBypassSenseLevelCallback(ushort argBypassCurrent);

    private void SetResponseBypassSenseLevel(ushort argBypassSenseLevel)
    {
      this.txtbBypassSenseLevelValue.Text = String.Format("{0,3:0}", argBypassSenseLevel);
    }

    private void HandleActualBypassStepPosition(object sender, WTWDataItem.RequestItemResponseEventArgs e)
    {
      ushort bypassStepPosition = 0;

      if (e != null)
      {
        // As with the other reads, bytes 1 and 2 carry the value, and a wrong length displays 0.
        if (e.ItemResponseData.Length == FlairEBusCommands.CmdReadActualBypassStepPosition.RspSize)
        {
          bypassStepPosition = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
        } 
        else
        { // Do nothing!
        }

        Application.Current.Dispatcher.Invoke(new UpdateResponseBypassStepPositionCallback(this.SetResponseBypassStepPosition), new object[] { bypassStepPosition });
      }
    }

    public delegate void UpdateResponseBypassStepPositionCallback(ushort argBypassStepPosition);

    private void SetResponseBypassStepPosition(ushort argBypassStepPosition)
    {
      // Uses width 6 because step positions can exceed three digits; 300 shows as "   300".
      this.txtbBypassStepPositionValue.Text = String.Format("{0,6:0}", argBypassStepPosition);
    }

    /// <summary>
    /// Big-endian combine: bytes 0x01 and 0x2C give 256 + 44 = 300.
    /// </summary>
    private ushort BytesToWord(byte argByte1, byte argByte2)
    {
      ushort myWord = (ushort)((argByte1 << 8) + argByte2);

      return myWord;
    }

    #endregion RESPONSE HANDLERS

    #region START, STOP BUTTONS

    private void btnStartTest_Click(object sender, RoutedEventArgs e)
    {
      byte[] testData = new byte[2];

      testData[0] = ACTION_ENTER_TEST_MODE;
      testData[1] = 0; // Dummy

      // Set before sending so the control response is read as an entry into test mode.
      _lastTestModeCommand = ACTION_ENTER_TEST_MODE;

      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testData);

      // The labels switch right away and do not wait for the device to confirm test mode.
      this.lblTestIsStopped.Visibility = Visibility.Hidden;
      this.lblTestIsRunning.Visibility = Visibility.Visible;
    }

    private void btnStopTest_Click(object sender, RoutedEventArgs e)
    {
      byte[] testData = new byte[2];

      testData[0] = ACTION_LEAVE_TEST_MODE;
      testData[1] = 0; // Dummy

      // Makes the next control response clear _isInTestMode and any pending bypass change, which
      // stops the timer from sending bypass requests.
      _lastTestModeCommand = ACTION_LEAVE_TEST_MODE;

      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testData);

      this.lblTestIsStopped.Visibility = Visibility.Visible;
      this.lblTestIsRunning.Visibility = Visibility.Hidden;
    }

    private void btnExitTest_Click(object sender, RoutedEventArgs e)
    {
      byte[] testData = new byte[2];

      testData[0] = ACTION_LEAVE_TEST_MODE;
      testData[1] = 0; // Dummy

      // Sends the leave request and closes the dialog through DialogResult; _lastTestModeCommand
      // is left as it was.
      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testData);

      this.lblTestIsStopped.Visibility = Visibility.Visible;
      this.lblTestIsRunning.Visibility = Visibility.Hidden;

      this.DialogResult = true;
    }

  #endregion START, STOP BUTTONS

    #region WINDOW_CLOSING

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      byte[] testData = new byte[2];

      testData[0] = ACTION_LEAVE_TEST_MODE;
      testData[1] = 0; // Dummy

      // The same leave request is sent when the window closes by any route.
      _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testData);

      this.lblTestIsStopped.Visibility = Visibility.Visible;
      this.lblTestIsRunning.Visibility = Visibility.Hidden;

      this.DialogResult = true;
    }

    #endregion WINDOW_CLOSING

    #region CommandBinding_Executed

    private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      // Any command other than CommandBypassOpen is handled as Close. A change is flagged only
      // when the requested mode differs from the current one, so repeated clicks on the same
      // button send nothing new.
      if (e.Command == FlairTestBypassDialog.CommandBypassOpen)
      {
        if (!_actualBypassMode)
        {
          _actualBypassMode = true;
          _setBypassModeChanged = true; // Also set when switching to test mode!
        }
        else
        { // Do nothing
        }
      }
      else
      {
        if (_actualBypassMode)
        {
          _actualBypassMode = false;
          _setBypassModeChanged = true; // Also set when switching to test mode!
        }
        else
        { // Do nothing
        }
      }
    }

    #endregion CommandBinding_Executed

    #region SET_LANGUAGE

    private void SetLanguageDictionary()
    {
      ResourceDictionary dict = new ResourceDictionary();
      // The dictionary is chosen from the current thread's culture name, for example "de-DE".
      dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
      this.Resources.MergedDictionaries.Add(dict);
    }

    #endregion SET_LANGUAGE
  }
}
