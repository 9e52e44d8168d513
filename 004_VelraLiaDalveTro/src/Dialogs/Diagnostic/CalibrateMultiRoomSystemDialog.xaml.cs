/*
 * A WPF dialog for picking a valve address (9 to 61, shown in hex) and a valve angle (0 to 360
 * degrees) and sending them to the device through the shared data item manager. The buttons only
 * change the in-memory values and set a dirty flag. A 2-second DispatcherTimer sends the latest
 * address and angle pair, at most once per tick, and in MRC mode also polls the MRC status.
 * Response handlers are registered on Loaded and unregistered on Unloaded. Two 0.2-second timers
 * set the step size back to 1 when their buttons are released. Closing sends the stop-test command
 * and stops the update timer.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace VelraLia.DalveTro.Dialogs.Diagnostic
{
    public partial class CalibrateMultiRoomSystemDialog : Window
    {
        /// <summary>
        /// Used to marshal the parsed status value onto the UI thread through Dispatcher.Invoke in
        /// HandleActualMRCStatusResponse.
        /// </summary>
        public delegate void UpdateResponseMRCStatusCallback(UInt16 argMRCStatusValue);

        private WTWDataItemManager _wtwDataItemMng = null;
        private WTWDataItem.DataItemType _testCommand = WTWDataItem.DataItemType.TestCommandSetInletPWM;
        private WTWDataItem.DataItemType _readRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;

        /// <summary>
        /// These bytes are the payload of MRCCommandSetMode: 0 starts test mode and 1 stops it;
        /// START_TEST_MODE is also reused as the payload of MRCCommandReset.
        /// </summary>
        private const byte START_TEST_MODE = 0;
        private const byte STOP_TEST_MODE = 1;
        /// <summary>
        /// The number of clicks made at the current step size before the step grows tenfold.
        /// </summary>
        private const UInt16 REPEAT_COUNT_SWITCH_VALUE = 10;
        /// <summary>
        /// The step is multiplied by 10 only while it is below this, so it goes 1, 10, 100, 1000
        /// and then stays at 1000.
        /// </summary>
        private const UInt16 MAX_ALLOWED_STEP_SIZE = 1000;
        /// <summary>
        /// Seconds between ticks of the update timer; each tick sends pending changes and, in MRC
        /// mode, a status request.
        /// </summary>
        private const double TEST_TIMER_UPDATE_TIME = 2.0;
        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        /// <summary>
        /// With "X2" formatting these limits display as 0x09 and 0x3D.
        /// </summary>
        private const ushort MINIMUM_VALVE_ADDRESS = 9;
        private const ushort MAXIMUM_VALVE_ADDRESS = 61;
        private const ushort MINIMUM_VALVE_ANGLE = 0;
        private const ushort MAXIMUM_VALVE_ANGLE = 360;

        /// <summary>
        /// _stepSize and _repeatCount are shared by all four increment and decrement buttons, so
        /// ramping on the address also affects the angle and the other way round.
        /// </summary>
        private UInt16 _stepSize = 1;
        private UInt16 _repeatCount = REPEAT_COUNT_SWITCH_VALUE;

        private DispatcherTimer _updateTestTimer = null;
        private DispatcherTimer _repeatBtnTestTimerAddr = null;
        private DispatcherTimer _repeatBtnTestTimerAngle = null;

        private Boolean _isMRC = false;
        /// <summary>
        /// A dirty flag set by every value-changing click and cleared by the update tick once the
        /// values are sent.
        /// </summary>
        private bool _setValueChanged = false;
        private Boolean _isInTestMode = false;
        /// <summary>
        /// Keeps the update timer from starting twice if Loaded fires again, and lets
        /// Window_Closing stop it only when it is running.
        /// </summary>
        private Boolean _updateTimerRunning = false;

        /// <summary>
        /// _actualValue* hold the current selection, while _actualStoredValue* hold the values
        /// copied at the last send.
        /// </summary>
        private UInt16 _actualValueAddress = 0;
        private UInt16 _actualValueAngle = 0;

        private UInt16 _actualStoredValueAddress = 0;
        private UInt16 _actualStoredValueAngle = 0;

        private UInt16 _minValueAddress = 0;
        private UInt16 _maxValueAddress = 0;
        private UInt16 _minValueAngle = 0;
        private UInt16 _maxValueAngle = 0;


        /// <summary>
        /// argTitle and argDescription are tried as resource keys first and fall back to literal
        /// text. argIsMRC picks which buttons are visible and whether the update tick polls the MRC
        /// status.
        /// </summary>
        public CalibrateMultiRoomSystemDialog(String argTitle, String argDescription, Boolean argIsMRC)
        {
            InitializeComponent();
            // Must run before the FindResource calls below so that the language strings are in the
            // window's resources.
            SetLanguageDictionary();

            _minValueAddress = MINIMUM_VALVE_ADDRESS;
            _maxValueAddress = MAXIMUM_VALVE_ADDRESS;
            _minValueAngle = MINIMUM_VALVE_ANGLE;
            _maxValueAngle = MAXIMUM_VALVE_ANGLE;

            _actualValueAddress = MINIMUM_VALVE_ADDRESS;
            _actualStoredValueAddress = MINIMUM_VALVE_ADDRESS;
            _actualValueAngle = MINIMUM_VALVE_ANGLE;
            _actualStoredValueAngle = MINIMUM_VALVE_ANGLE;

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            _isMRC = argIsMRC;
            // MRC mode hides the angle step and limit buttons and shows the start, stop and reset
            // buttons; the other mode shows the opposite set.
            if (_isMRC)
            {
                btnValveAngleIncValue.Visibility = Visibility.Hidden;
                btnValveAngleDecrValue.Visibility = Visibility.Hidden;

                btnValveAngleSetMinimum.Visibility = Visibility.Hidden;
                btnValveAngleSetMaximum.Visibility = Visibility.Hidden;

                btnStartTest.Visibility = Visibility.Visible;
                btnStopTest.Visibility = Visibility.Visible;

                btnReset.Visibility = Visibility.Visible;

            }
            else
            {
                btnValveAngleIncValue.Visibility = Visibility.Visible;
                btnValveAngleDecrValue.Visibility = Visibility.Visible;

                btnValveAngleSetMinimum.Visibility = Visibility.Visible;
                btnValveAngleSetMaximum.Visibility = Visibility.Visible;

                btnStartTest.Visibility = Visibility.Hidden;
                btnStopTest.Visibility = Visibility.Hidden;

                btnReset.Visibility = Visibility.Hidden;
            }

            // Created here but started only in the Loaded handler.
            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += _updateTestTimer_Tick;

            _repeatBtnTestTimerAddr = new DispatcherTimer();
            _repeatBtnTestTimerAddr.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimerAddr.Tick += _repeatBtnTestTimerAddr_Tick;

            _repeatBtnTestTimerAngle = new DispatcherTimer();
            _repeatBtnTestTimerAngle.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
            _repeatBtnTestTimerAngle.Tick += _repeatBtnTestTimerAngle_Tick;

            // display actual values
            txtbValveAddress.Text = "0x" + _actualValueAddress.ToString("X2");
            // "{0,3:0}" right-aligns the value in three characters with no decimals, so 5 shows as
            // "  5 °".
            txtbValueAngle.Text = String.Format(@"{0,3:0} °", _actualValueAngle);

            // "X2" gives at least two uppercase hex digits, so 9 shows as "0x09" and 61 as "0x3D".
            txtbValveAddressMinimumValue.Text = "0x" + _minValueAddress.ToString("X2");
            txtbValveAddressMaximumValue.Text = "0x" + _maxValueAddress.ToString("X2");
            txtbValveAngleMinimumValue.Text = String.Format(@"{0,3:0} °", _minValueAngle);
            txtbValveAngleMaximumValue.Text = String.Format(@"{0,3:0} °", _maxValueAngle);

            _testCommand = WTWDataItem.DataItemType.TestCommandSetInletPWM;
            _readRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;

            // A missing key makes FindResource throw ResourceReferenceKeyNotFoundException, and
            // the raw arguments are then shown as they are. Any other exception only shows a
            // message box, leaving the title and description unset.
            try
            {
               Title = FindResource(argTitle).ToString();
               txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
               Title = argTitle;
               txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
         
            Loaded += new RoutedEventHandler(CalibrateMultiRoomSystemDialog_Loaded);
            Unloaded += new RoutedEventHandler(CalibrateMultiRoomSystemDialog_Unloaded);
        }

        /// <summary>
        /// When neither address button is held, the shared step goes back to 1 with a full repeat
        /// count, so the next click starts slowly again.
        /// </summary>
        private void _repeatBtnTestTimerAddr_Tick(object sender, EventArgs e)
        {
            if (!btnValveAddrIncValue.IsPressed &&
                !btnValveAddrDecrValue.IsPressed)
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        /// <summary>
        /// Same reset as the address timer, but it checks the angle buttons.
        /// </summary>
        private void _repeatBtnTestTimerAngle_Tick(object sender, EventArgs e)
        {
            if (!btnValveAngleIncValue.IsPressed &&
                !btnValveAngleDecrValue.IsPressed)
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        /// <summary>
        /// Clicks between ticks are merged: only the latest address and angle pair is sent, at most
        /// once per 2 seconds.
        /// </summary>
        private void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            if (_setValueChanged)
            {
                _actualStoredValueAngle = _actualValueAngle;
                _actualStoredValueAddress = _actualValueAddress;
                _setValueChanged = false;
                // The address fits in a byte because the clamping keeps it between 9 and 61.
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCommandSetAngle, (byte)_actualStoredValueAddress, _actualStoredValueAngle);
            }
            if (_isMRC)
            {
                // The reply arrives through HandleActualMRCStatusResponse, which is registered in
                // the Loaded handler.
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualMRCStatus);
            }
        }

        private void CalibrateMultiRoomSystemDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Each handler is registered per data item type with the manager; the same types are
            // unregistered in the Unloaded handler.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandReset,
                 new WTWDataItem.HandleRequestItemResponse(HandleMRCCommandResetResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.CommandFactoryReset,
                new WTWDataItem.HandleRequestItemResponse(HandleCommandFactoryResetResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode,
                 new WTWDataItem.HandleRequestItemResponse(HandleMRCCommandSetModeResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle,
                 new WTWDataItem.HandleRequestItemResponse(HandleValveCommandSetAngleResponse));
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualMRCStatus,
                 new WTWDataItem.HandleRequestItemResponse(HandleActualMRCStatusResponse));

            // The repeat timers are started on every Loaded, while the update timer is guarded by
            // _updateTimerRunning.
            _repeatBtnTestTimerAddr.Start();
            _repeatBtnTestTimerAngle.Start();
            if (!_updateTimerRunning)
            {
                _updateTestTimer.Start();
                _updateTimerRunning = true;
            }
        }

        /// <summary>
        /// The update timer is not stopped here; Window_Closing stops it.
        /// </summary>
        private void CalibrateMultiRoomSystemDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _repeatBtnTestTimerAddr.Stop();
            _repeatBtnTestTimerAngle.Stop();

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandReset,
                 new WTWDataItem.HandleRequestItemResponse(HandleMRCCommandResetResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.CommandFactoryReset,
                new WTWDataItem.HandleRequestItemResponse(HandleCommandFactoryResetResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode,
                 new WTWDataItem.HandleRequestItemResponse(HandleMRCCommandSetModeResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle,
                 new WTWDataItem.HandleRequestItemResponse(HandleValveCommandSetAngleResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualMRCStatus,
                 new WTWDataItem.HandleRequestItemResponse(HandleActualMRCStatusResponse));
        }

        private void HandleMRCCommandResetResponse(Object sender,
                          WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        private void HandleCommandFactoryResetResponse(Object sender,
                          WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        private void HandleMRCCommandSetModeResponse(Object sender,
                          WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        private void HandleValveCommandSetAngleResponse(Object sender,
                          WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread through the dispatcher call in HandleActualMRCStatusResponse.
        /// </summary>
        private void SetResponseMRCStatusValue(UInt16 argMRCStatusValue)
        {
            txtbMRCStatusValue.Text = argMRCStatusValue.ToString();
        }

        private void HandleActualMRCStatusResponse(Object sender,
                          WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Stays 0 and is still displayed when the payload is not exactly three bytes long.
            UInt16 mrcStatus = 0;

            if (e != null)
            {
                if (e.ItemResponseData.Length == 3)
                {
                    // Only the middle byte of the three-byte payload is taken as the status.
                    mrcStatus = e.ItemResponseData[1];
                }

                // Invoke runs SetResponseMRCStatusValue on the application's dispatcher thread and
                // blocks until it finishes, so the TextBlock is touched only on that thread.
                Application.Current.Dispatcher.Invoke(
                     new UpdateResponseMRCStatusCallback(this.SetResponseMRCStatusValue),
                     new object[] { mrcStatus });
            }
        }

        /// <summary>
        /// Combines two bytes high byte first; for example 0x01 and 0x2C give 0x012C, which is 300.
        /// </summary>
        private UInt16 BytesToWord(Byte argByte1, Byte argByte2)
        {
            return (UInt16)((argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Jumping to a limit leaves _stepSize and _repeatCount unchanged.
        /// </summary>
        private void btnValveAngleSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            _actualValueAngle = _minValueAngle;
            _setValueChanged = true;
            txtbValueAngle.Text = String.Format(@"{0,3:0} °", _actualValueAngle);
        }

        private void btnValveAngleSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValueAngle = _maxValueAngle;
            _setValueChanged = true;
            txtbValueAngle.Text = String.Format(@"{0,3:0} °", _actualValueAngle);
        }

        /// <summary>
        /// With the starting values, clicks 1 to 10 count _repeatCount down to 0 at step 1. Click
        /// 11 raises the step to 10, refills the count and adds 10. Near the top the value clamps:
        /// 355 plus 10 gives 360.
        /// </summary>
        private void btnValveAngleIncValue_Click(object sender, RoutedEventArgs e)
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

            // The sum is computed as int, so it cannot wrap around as a UInt16 before the
            // comparison.
            if (_actualValueAngle + _stepSize <= _maxValueAngle)
            {
                _actualValueAngle += _stepSize;
            }
            else
            {
                _actualValueAngle = _maxValueAngle;
            }
            txtbValueAngle.Text = String.Format(@"{0,3:0} °", _actualValueAngle);
            _setValueChanged = true;
   
        }

        private void btnValveAngleDecrValue_Click(object sender, RoutedEventArgs e)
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

            // The subtraction is done as int, so 5 minus 10 gives -5, fails the check and clamps
            // to 0 instead of wrapping to a large UInt16.
            if (_actualValueAngle - _stepSize >= _minValueAngle)
            {
               _actualValueAngle -= _stepSize;
            }
            else
            {
               _actualValueAngle = _minValueAngle;
            }
            txtbValueAngle.Text = String.Format(@"{0,3:0} °", _actualValueAngle);
            _setValueChanged = true;

        }

        /// <summary>
        /// Jumping to a limit marks the value dirty, so the next update tick sends it.
        /// </summary>
        private void btnValveAddressSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            _actualValueAddress = _minValueAddress;
            _setValueChanged = true;
            txtbValveAddress.Text = "0x" + _actualValueAddress.ToString("X2");
        }

        private void btnValveAddressSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValueAddress = _maxValueAddress;
            _setValueChanged = true;
            txtbValveAddress.Text = "0x" + _actualValueAddress.ToString("X2");
        }

        /// <summary>
        /// Uses the same step ramp as the angle buttons; for example, at 55 with step 10 the
        /// address clamps to 61.
        /// </summary>
        private void btnValveAddrIncValue_Click(object sender, RoutedEventArgs e)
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

            if (_actualValueAddress + _stepSize <= _maxValueAddress)
            {
                _actualValueAddress += _stepSize;
            }
            else
            {
                _actualValueAddress = _maxValueAddress;
            }
            txtbValveAddress.Text = "0x" + _actualValueAddress.ToString("X2");
            _setValueChanged = true;
        }

        /// <summary>
        /// As with the angle, the int subtraction lets values below 9 be detected and clamped to 9.
        /// </summary>
        private void btnValveAddrDecrValue_Click(object sender, RoutedEventArgs e)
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

            if (_actualValueAddress - _stepSize >= _minValueAddress)
            {
                _actualValueAddress -= _stepSize;
            }
            else
            {
                _actualValueAddress = _minValueAddress;
            }
            txtbValveAddress.Text = "0x" + _actualValueAddress.ToString("X2");
            _setValueChanged = true;
        }

        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            // Sends MRCCommandSetMode with payload byte 0; the response goes to
            // HandleMRCCommandSetModeResponse.
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, START_TEST_MODE);
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, STOP_TEST_MODE);
        }

        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and makes it return true.
            this.DialogResult = true;
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();
            // The dictionary is chosen from the current thread's culture name and merged into the
            // window resources that FindResource searches.
            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The stop-test command is sent on every close, whatever the mode and even if no test
            // was started.
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, STOP_TEST_MODE);
            
            if (_updateTimerRunning)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            this.DialogResult = true;
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            // Sends MRCCommandReset using the START_TEST_MODE byte (0) as its payload.
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandReset, START_TEST_MODE);
        }

        private void btnFactoryReset_Click(object sender, RoutedEventArgs e)
        {
            // The factory reset command carries no payload byte, unlike the mode and reset
            // commands.
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.CommandFactoryReset);
        }
    }
}
