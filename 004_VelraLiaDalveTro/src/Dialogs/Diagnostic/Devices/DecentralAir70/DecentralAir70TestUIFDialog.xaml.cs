using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using static VelraLia.DalveTro.BusinessLogic.WTWDataItem;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using static VelraLia.DalveTro.BusinessLogic.Commands.DecentralEBusCommands;
using System.ComponentModel;
using System.Threading;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.DecentralAir70
{
    /// <summary>
    /// Interaction logic for DecentralAir70TestUIFDialog.xaml
    /// </summary>
    public partial class DecentralAir70TestUIFDialog : Window
    {
        public delegate void UpdateActualUIFButtonsCallback(ushort argUIFButtons);
        public delegate void UpdatePrepareTestUIFCallback(bool argTestRunning);

        // Data updating command codes
        const byte START_TEST_COMMAND = 0x01;
        const byte STOP_TEST_COMMAND = 0x00;

        // Change the PWM percentage with this much during SpinRepeat button click, ie when you keep the spin
        // button pressed the PWM percentage will change upwards or downwards:
        const ushort REPEAT_COUNT_SWITCH_VALUE = 10;

        // Error check value - maximum allowed jump size between two PWM values
        const ushort MAX_ALLOWED_STEP_SIZE = 1000;

        // How often should the tool send the LED colors and request the actual UIF buttons:
        const double TEST_TIMER_UPDATE_TIME = 2.0;

        // The spinUpDown buttons has a repeat function which byt nature is a bit too fast for the value to be updated
        // the way we want it, therefor a timer is used that postpones the update a bit
        // Value is in seconds. Default: 0.2
        const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        // Minimum PWM % allowed
        const ushort MINIMUM_PERCENTAGE = 0;

        // Maximum PWM % allowed
        const ushort MAXIMUM_PERCENTAGE = 100;

        // Minimum PWM allowed
        const ushort MINIMUM_PWM = 0;

        // Maximum PWM allowed
        const ushort MAXIMUM_PWM = 15999;

        // WTW-manager to update data itemsGroup
        private WTWDataItemManager _wtwDataItemMng;

        // If the UIF test is active:
        private bool _isInTestMode;

        // Send LED colors and request actual UIF buttons.
        private DispatcherTimer _updateTestTimer;

        // Is the timer enabled?
        private bool _updateTimerRunning;

        // Last send message type
        private byte _lastSendTestMode;

        const UInt16 NR_OF_UIF_LEDS = 5;
        const UInt16 NR_OF_LED_COLORS = 2;
        const UInt16 LED_COLOR_RED = 0;
        const UInt16 LED_COLOR_GREEN = 1;

        bool[,] _ledSelector = new bool[NR_OF_UIF_LEDS, NR_OF_LED_COLORS];
        bool _ledUpdated;

        public DecentralAir70TestUIFDialog(string argTitle, string argDescription)
        {
            InitializeComponent();

            for (UInt16 led = 0; led < NR_OF_UIF_LEDS; led++)
            {
                for (UInt16 color = 0; color < NR_OF_LED_COLORS; color++)
                {
                    _ledSelector[led, color] = false;
                }
            }
            _ledUpdated = false;
            chkBoxLedRed1.IsEnabled = false;
            chkBoxLedGreen1.IsEnabled = false;
            chkBoxLedRed2.IsEnabled = false;
            chkBoxLedGreen2.IsEnabled = false;
            chkBoxLedRed3.IsEnabled = false;
            chkBoxLedGreen3.IsEnabled = false;
            chkBoxLedRed4.IsEnabled = false;
            chkBoxLedGreen4.IsEnabled = false;
            chkBoxLedRed5.IsEnabled = false;
            chkBoxLedGreen5.IsEnabled = false;

            SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            _updateTestTimer = new DispatcherTimer();
            _updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
            _updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

            try
            {
                this.Title = this.FindResource(argTitle).ToString();
                this.txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
                this.txtbDescription.Text = argDescription;
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }

            this.Loaded += new RoutedEventHandler(TestFanDialog_Loaded);
            this.Unloaded += new RoutedEventHandler(TestFanDialog_Unloaded);
        }

        /// <summary>
        /// Update Timer with regular INTERVAL, ie 2 sek.
        /// 
        /// Sends the selected LED colors when they have changed, and requests the actual UIF buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _updateTestTimer_Tick(object sender, EventArgs e)
        {
            byte[] cmdTestCommandSetLedColor = new byte[(int)CmdTestCommandSetLedColor.CmdSize];

            if (_ledUpdated == true)
            {
                cmdTestCommandSetLedColor[(int)CmdTestCommandSetLedColor.FieldIndexCommand] = (byte)CmdTestCommandSetLedColor.DefCommand;
                for (UInt16 led = 0; led < NR_OF_UIF_LEDS; led++)
                {
                    cmdTestCommandSetLedColor[(int)(CmdTestCommandSetLedColor.FieldIndexLed1 + led)] = 0;
                    if (_ledSelector[led, LED_COLOR_GREEN] == true)
                    {
                        cmdTestCommandSetLedColor[(int)(CmdTestCommandSetLedColor.FieldIndexLed1 + led)]++;
                    }
                    if (_ledSelector[led, LED_COLOR_RED] == true)
                    {
                        cmdTestCommandSetLedColor[(int)(CmdTestCommandSetLedColor.FieldIndexLed1 + led)] += 2;
                    }
                }
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, cmdTestCommandSetLedColor);
                _ledUpdated = false;
            }
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.DecentralReadActualUIFButtons);
        }

        private void TestFanDialog_Loaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandBypass, HandleDecentralTestCommandBypassResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralReadActualUIFButtons, HandleActualUIFButtonsResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, HandleTestCommandSetLedColorResponse);
        }

        private void TestFanDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralCommandTestMode, HandleDecentralCommandTestModeResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandBypass, HandleDecentralTestCommandBypassResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralReadActualUIFButtons, HandleActualUIFButtonsResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, HandleTestCommandSetLedColorResponse);
        }

        /// <summary>
        /// Handle the received response on a set LED color request.
        /// 
        /// srcAddr, destAddr, cmdGroup and dataCnt is already copntrolled before this method is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleTestCommandSetLedColorResponse(object sender, RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                long cmdLength = e.ItemResponseData.Length;

                // Check so that the number of received data bytes equals the definition:
                if (cmdLength != (long)CmdTestCommandSetLedColor.RspSize)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Handle the received response on a bypass test request.
        /// 
        /// srcAddr, destAddr, cmdGroup and dataCnt is already copntrolled before this method is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleDecentralTestCommandBypassResponse(object sender, RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                long cmdLength = e.ItemResponseData.Length;

                // Check so that the number of received data bytes equals the definition:
                if (cmdLength != (long)CmdTestCommandBypass.RspSize)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Handle the received response on a test mode request.
        /// 
        /// srcAddr, destAddr, cmdGroup and dataCnt is already copntrolled before this method is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleDecentralCommandTestModeResponse(object sender, RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                if (e.ItemResponseData.Length != (long)CmdCommandTestMode.RspSize)
                {
                    return;
                }
                UInt16 rspIndex = e.ItemResponseData[(int)(CmdCommandTestMode.FieldIndexResponse)];         // 0: command accepted

                if (_lastSendTestMode == START_TEST_COMMAND && rspIndex == 0)
                {
                    _isInTestMode = true;
                    if (_updateTimerRunning == false)
                    {
                        _updateTestTimer.Start();
                        _updateTimerRunning = true;
                    }
                    _ledUpdated = true;
                }
                else
                {
                    _isInTestMode = false;
                    if (_updateTimerRunning == true)
                    {
                        _updateTestTimer.Stop();
                        _updateTimerRunning = false;
                    }
                }


                Application.Current.Dispatcher.Invoke(new UpdatePrepareTestUIFCallback(this.UpdatePrepareTestUIF), new object[] { _isInTestMode });

            }
        }

        private void UpdatePrepareTestUIF(bool argTestRunning)
        {
            chkBoxLedRed1.IsEnabled = argTestRunning;
            chkBoxLedGreen1.IsEnabled = argTestRunning;
            chkBoxLedRed2.IsEnabled = argTestRunning;
            chkBoxLedGreen2.IsEnabled = argTestRunning;
            chkBoxLedRed3.IsEnabled = argTestRunning;
            chkBoxLedGreen3.IsEnabled = argTestRunning;
            chkBoxLedRed4.IsEnabled = argTestRunning;
            chkBoxLedGreen4.IsEnabled = argTestRunning;
            chkBoxLedRed5.IsEnabled = argTestRunning;
            chkBoxLedGreen5.IsEnabled = argTestRunning;
        }

        /// <summary>
        /// Handle response on actual UIF buttons request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleActualUIFButtonsResponse(object sender, RequestItemResponseEventArgs e)
        {
            ushort UIFButtons = 0;

            if (e != null)
            {
                if (e.ItemResponseData.Length == (long)CmdReadActualUIFButtons.RspSize)
                {
                    UIFButtons = BytesToWord(e.ItemResponseData[(int)CmdReadActualUIFButtons.FieldIndexUIFButton1],
										     e.ItemResponseData[(int)CmdReadActualUIFButtons.FieldIndexUIFButton2]);
                }

                Application.Current.Dispatcher.Invoke(new UpdateActualUIFButtonsCallback(this.SetActualUIFButtonsValue), new object[] { UIFButtons });

            }
        }

        /// <summary>
        /// Show the actual UIF button states
        /// </summary>
        /// <param name="argUIFButtons"></param>
        private void SetActualUIFButtonsValue(ushort argUIFButtons)
        {
            chkBoxButtonUp.IsChecked = ((argUIFButtons & 0x01) == 0x01);
            chkBoxButtonDown.IsChecked = ((argUIFButtons & 0x02) == 0x02);
        }

        /// <summary>
        /// Takes two bytes and concatenates them to a ushort.
        /// 
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <returns></returns>
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            ushort returnValue = 0;

            returnValue = (ushort)(argByte1 << 8);
            returnValue += (ushort)(argByte2);

            return returnValue;
        }

        private UInt32 BytesToLong(byte argByte1, byte argByte2, byte argByte3, byte argByte4)
        {
            UInt32 returnValue = 0;

            returnValue = (uint)argByte1 << 24;
            returnValue += (uint)argByte2 << 16;
            returnValue += (uint)argByte3 << 8;
            returnValue += argByte4;

            return returnValue;
        }


        /// <summary>
        /// Send start test message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, START_TEST_COMMAND) == true)
            {
                _lastSendTestMode = START_TEST_COMMAND;
            }
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND) == true)
            {
                _lastSendTestMode = STOP_TEST_COMMAND;
                if (_updateTimerRunning == true)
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
            if (_updateTimerRunning == true)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Load the language dictionary according to the language used in windows settings.
        /// 
        /// This method is dependent of "SelectLanguageDictionary()" in the static
        /// class "InterfaceLanguage"
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Handle the closing event, and stop the test... if it was running
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.DecentralCommandTestMode, STOP_TEST_COMMAND) == true)
            {
                _lastSendTestMode = STOP_TEST_COMMAND;
            }
            if (_updateTimerRunning == true)
            {
                _updateTestTimer.Stop();
                _updateTimerRunning = false;
            }
            this.DialogResult = true;
        }
        private void chkBoxLedRed1_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedRed1.IsChecked.HasValue == true)
            {
                if (chkBoxLedRed1.IsChecked.Value != _ledSelector[0, LED_COLOR_RED])
                {
                    _ledSelector[0, LED_COLOR_RED] = chkBoxLedRed1.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedGreen1_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedGreen1.IsChecked.HasValue == true)
            {
                if (chkBoxLedGreen1.IsChecked.Value != _ledSelector[0, LED_COLOR_GREEN])
                {
                    _ledSelector[0, LED_COLOR_GREEN] = chkBoxLedGreen1.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedRed2_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedRed2.IsChecked.HasValue == true)
            {
                if (chkBoxLedRed2.IsChecked.Value != _ledSelector[1, LED_COLOR_RED])
                {
                    _ledSelector[1, LED_COLOR_RED] = chkBoxLedRed2.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedGreen2_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedGreen2.IsChecked.HasValue == true)
            {
                if (chkBoxLedGreen2.IsChecked.Value != _ledSelector[1, LED_COLOR_GREEN])
                {
                    _ledSelector[1, LED_COLOR_GREEN] = chkBoxLedGreen2.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedRed3_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedRed3.IsChecked.HasValue == true)
            {
                if (chkBoxLedRed3.IsChecked.Value != _ledSelector[2, LED_COLOR_RED])
                {
                    _ledSelector[2, LED_COLOR_RED] = chkBoxLedRed3.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedGreen3_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedGreen3.IsChecked.HasValue == true)
            {
                if (chkBoxLedGreen3.IsChecked.Value != _ledSelector[2, LED_COLOR_GREEN])
                {
                    _ledSelector[2, LED_COLOR_GREEN] = chkBoxLedGreen3.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedRed4_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedRed4.IsChecked.HasValue == true)
            {
                if (chkBoxLedRed4.IsChecked.Value != _ledSelector[3, LED_COLOR_RED])
                {
                    _ledSelector[3, LED_COLOR_RED] = chkBoxLedRed4.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedGreen4_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedGreen4.IsChecked.HasValue == true)
            {
                if (chkBoxLedGreen4.IsChecked.Value != _ledSelector[3, LED_COLOR_GREEN])
                {
                    _ledSelector[3, LED_COLOR_GREEN] = chkBoxLedGreen4.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedRed5_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedRed5.IsChecked.HasValue == true)
            {
                if (chkBoxLedRed5.IsChecked.Value != _ledSelector[4, LED_COLOR_RED])
                {
                    _ledSelector[4, LED_COLOR_RED] = chkBoxLedRed5.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }

        private void chkBoxLedGreen5_Click(object sender, RoutedEventArgs e)
        {
            if (chkBoxLedGreen5.IsChecked.HasValue == true)
            {
                if (chkBoxLedGreen5.IsChecked.Value != _ledSelector[4, LED_COLOR_GREEN])
                {
                    _ledSelector[4, LED_COLOR_GREEN] = chkBoxLedGreen5.IsChecked.Value;
                    _ledUpdated = true;
                }
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
