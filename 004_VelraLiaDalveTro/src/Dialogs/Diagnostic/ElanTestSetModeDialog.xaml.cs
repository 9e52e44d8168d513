/*
 * A WPF diagnostic window that drives device self-tests through the shared WTWDataItemManager and
 * shows what the device replies. It registers one response handler per command type when loaded
 * and removes the same pairs when unloaded. Button and checkbox handlers send the requests: test
 * mode start and stop, fan, display digits, backlight, frost and cooling outputs, stop-all, soft
 * and factory reset, and a read of the buttons state. Each status handler checks the reply length
 * against the command's expected size, builds a label string, and marshals it to the UI thread
 * through the application dispatcher. The backlight and fan tests pack an on flag and a percentage
 * into one ushort.
 */
using System;
using System.Windows;
using System.Threading;
using System.ComponentModel;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;

namespace VelraLia.DalveTro.Dialogs.Diagnostic
{
    /// <summary>
    /// Interaction logic for ElanTestSetModeDialog.xaml
    /// </summary>
    public partial class ElanTestSetModeDialog : Window
    {
        /// <summary>
        /// Signature used to marshal the buttons value from a response handler to
        /// SetResponseUIFButtonsValue on the UI thread.
        /// </summary>
        public delegate void UpdateResponseRPMCallback(ushort argUIFButtonsValue);
        /// <summary>
        /// Signature used by every status handler to pass its built string to
        /// SetResponseBypassStatus through Dispatcher.Invoke.
        /// </summary>
        public delegate void UpdateTextBox1Callback(string argText);


        public enum FanType
        {
            Inlet,
            Exhaust
        };

        private const byte SET_TEST_VALUE_ON            = 1;
        private const byte SET_TEST_VALUE_OFF           = 0;
        /// <summary>
        /// Sent as the single value byte of ElanCommandTestMode by the start and stop buttons.
        /// </summary>
        private const byte START_TEST_COMMAND           = 1;
        private const byte STOP_TEST_COMMAND             = 0;

        private const ushort REPEAT_COUNT_SWITCH_VALUE  = 10;

        private const ushort MAX_ALLOWED_STEP_SIZE      = 1000;

        private const double TEST_TIMER_UPDATE_TIME     = 2;

        private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

        private const ushort MINIMUM_PERCENTAGE         = 0;
        private const ushort MAXIMUM_PERCENTAGE         = 100;

        /// <summary>
        /// Set once in the constructor and shared by every register, unregister and send call in
        /// this window.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng = null;

        private ushort _stepSize = 1;
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
        private bool _setValueChanged = false;
        private bool _isInTestMode = false;
        private bool _updateTimerRunning = false;

        WTWDataItem.DataItemType _testCommand = WTWDataItem.DataItemType.TestCommandSetInletPWM;
        WTWDataItem.DataItemType _readRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;
        /// <summary>
        /// Kept in one field so that registering, unregistering and the scan button all refer to
        /// the same item type.
        /// </summary>
        WTWDataItem.DataItemType _readUIFButtonsCommand = WTWDataItem.DataItemType.ReadActualButtons;

        FanType _fan = FanType.Inlet;
        ushort _actualValue = 0;
        ushort _actualPWMValue = 0;
        ushort _minPWMValue = 0;
        ushort _maxPWMValue = 0;

        ushort _minValue = 0;
        ushort _maxValue = 0;

        /// <summary>
        /// InitializeComponent runs first so the window's resources exist before the language
        /// dictionary is merged into them.
        /// </summary>
        public ElanTestSetModeDialog(string argTitle, string argDescription)
        {
            InitializeComponent(); //all elements from the xaml-file created

            SetLanguageDictionary();

            // The manager instance is fetched for the default appliance id; this window does not
            // choose a device.
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            // Registration is tied to Loaded and Unloaded rather than the constructor, so the
            // response handlers are attached only while the window is in the visual tree.
            this.Loaded += new RoutedEventHandler(ElanTestSetModeDialog_Loaded);
            this.Unloaded += new RoutedEventHandler(ElanTestSetModeDialog_Unloaded);
        }

        private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pairs each command type with the handler that formats its reply; a registration added
        /// here needs a matching removal in ElanTestSetModeDialog_Unloaded, which lists the same
        /// pairs.
        /// </summary>
        private void ElanTestSetModeDialog_Loaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanCommandTestMode, HandleTestCommandTestModeResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandFanTest, HandleFanTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, HandleDisplayDigitsTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, HandleDisplayBacklightTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, HandleOutputFrostTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, HandleOutputCoolTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandStopAllTests, HandleStopAllTestResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ElanCommandSoftReset, HandleSoftResetResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.CommandFactoryReset, HandleFactoryResetResponse);

            _wtwDataItemMng.RegisterItemForRequest(_readUIFButtonsCommand, HandleActualUIFButtonsResponse);
        }

        /// <summary>
        /// Mirrors the Loaded handler pair for pair, so no handler of this window stays attached
        /// after it unloads.
        /// </summary>
        private void ElanTestSetModeDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanCommandTestMode, HandleTestCommandTestModeResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandFanTest, HandleFanTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, HandleDisplayDigitsTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, HandleDisplayBacklightTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, HandleOutputFrostTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, HandleOutputCoolTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanTestCommandStopAllTests, HandleStopAllTestResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ElanCommandSoftReset, HandleSoftResetResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.CommandFactoryReset, HandleFactoryResetResponse);

            _wtwDataItemMng.UnRegisterItemForRequest(_readUIFButtonsCommand, HandleActualUIFButtonsResponse);
        }

        /// <summary>
        /// Writes to a control, so it has to run on the UI thread; every caller reaches it through
        /// Dispatcher.Invoke.
        /// </summary>
        private void SetResponseBypassStatus(string argText)
        {
            textBox1.Text = argText;
        }

        /// <summary>
        /// A null event gives "Empty", a reply of the wrong length gives "Error", otherwise the
        /// status byte is shown in decimal; for example a reply of RspSize bytes whose status byte
        /// is 1 gives "Testmode: 1".
        /// </summary>
        private void HandleTestCommandTestModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdCommandTestMode.RspSize)
                {
                    str = "Testmode: " + e.ItemResponseData[(int)ElanEBusCommands.CmdCommandTestMode.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            // Invoke runs the update on the application's UI thread and waits until it is done, so
            // textBox1 is only touched from that thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }


        /// <summary>
        /// Same pattern as the test mode handler, laid out by CmdTestCommandFan; replies to the fan
        /// test checkbox and speed button land here.
        /// </summary>
        private void HandleFanTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandFan.RspSize)
                {
                    str = "Fan: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandFan.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Formats replies to the display digits request sent by checkBox2, using the
        /// CmdTestCommandDisplay layout.
        /// </summary>
        private void HandleDisplayDigitsTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandDisplay.RspSize)
                {
                    str = "Display: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandDisplay.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Formats replies to the backlight requests from checkBox1 and button1, using the
        /// CmdTestCommandBacklight layout.
        /// </summary>
        private void HandleDisplayBacklightTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandBacklight.RspSize)
                {
                    str = "Backlight: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandBacklight.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

     
        /// <summary>
        /// Formats replies to the frost output toggle, using the
        /// CmdTestCommandOutputFrostProtection layout.
        /// </summary>
        private void HandleOutputFrostTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandOutputFrostProtection.RspSize)
                {
                    str = "Output frost: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandOutputFrostProtection.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Formats replies to the cooling unit toggle, using the CmdTestCommandOutputCoolingUnit
        /// layout.
        /// </summary>
        private void HandleOutputCoolTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandOutputCoolingUnit.RspSize)
                {
                    str = "Output cool: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandOutputCoolingUnit.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

      
        /// <summary>
        /// Formats the reply to the stop-all request; all status handlers share textBox1, so the
        /// last reply to arrive is the one shown.
        /// </summary>
        private void HandleStopAllTestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdTestCommandStopAllTests.RspSize)
                {
                    str = "Stop all: " + e.ItemResponseData[(int)ElanEBusCommands.CmdTestCommandStopAllTests.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Formats the reply to the soft reset request, using the CmdCommandSoftReset layout.
        /// </summary>
        private void HandleSoftResetResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdCommandSoftReset.RspSize)
                {
                    str = "Soft reset: " + e.ItemResponseData[(int)ElanEBusCommands.CmdCommandSoftReset.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Unlike the other handlers, the size and status index come from CommonEBusCommands rather
        /// than ElanEBusCommands.
        /// </summary>
        private void HandleFactoryResetResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string str = "";

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)CommonEBusCommands.CmdCommandFactoryReset.RspSize)
                {
                    str = "Factory reset: " + e.ItemResponseData[(int)CommonEBusCommands.CmdCommandFactoryReset.ValueStatus].ToString();
                }
                else
                {
                    str = "Error";
                }
            }
            else
            {
                str = "Empty";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new UpdateTextBox1Callback(this.SetResponseBypassStatus), str);
        }

        /// <summary>
        /// Differs from the status handlers: a null event posts nothing, and a reply of the wrong
        /// length posts 0 instead of an error text.
        /// </summary>
        private void HandleActualUIFButtonsResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            ushort data = 0;

            if (e != null)
            {
                if (e.ItemResponseData.Length == (int)ElanEBusCommands.CmdReadActualUIFButtons.RspSize)
                {
                    // The single status byte is widened to ushort; no second byte is combined into
                    // it.
                    data = e.ItemResponseData[(int)ElanEBusCommands.CmdReadActualUIFButtons.ButtonsStatus];
                }

                System.Windows.Application.Current.Dispatcher.Invoke(new UpdateResponseRPMCallback(this.SetResponseUIFButtonsValue), data);
            }
        }

        /// <summary>
        /// Shows the raw buttons value in decimal, with no decoding of individual bits.
        /// </summary>
        private void SetResponseUIFButtonsValue(ushort argUIFButtonsValue)
        {
            txtBUIFButtons.Text = argUIFButtonsValue.ToString();
        }

        /// <summary>
        /// Combines two bytes with the first as the high byte; for example 0x01 and 0x2C give 256 +
        /// 44 = 300.
        /// </summary>
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            return (ushort) ((ushort) (argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Sends START_TEST_COMMAND (1) as a single byte; the reply arrives in
        /// HandleTestCommandTestModeResponse.
        /// </summary>
        private void btnStartTest_Click(object sender, RoutedEventArgs e)
        {
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanCommandTestMode, START_TEST_COMMAND); //start testmode
        }

        private void btnStopTest_Click(object sender, RoutedEventArgs e)
        {
            // Sends STOP_TEST_COMMAND (0) on the same item type as the start button.
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanCommandTestMode, STOP_TEST_COMMAND); //stop testmode
        }

        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window when it was opened with ShowDialog.
            DialogResult = true;
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();
            // The dictionary is picked from the current thread's culture name, such as "en-US",
            // and merged into this window's resources.
            langRd.Source = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Sets the result to true whenever the window closes, so a ShowDialog caller sees true
            // however the window was closed.
            DialogResult = true;
        }

        /// <summary>
        /// UIF Test code
        /// </summary>
        private void checkBox1_Click(object sender, RoutedEventArgs e)
        {
            // An indeterminate checkbox (IsChecked null) sends nothing.
            if (checkBox1.IsChecked.HasValue)
            {
                if (checkBox1.IsChecked.Value == true)
                {
                   // Bit 8 (256) carries the on flag and the low byte the percentage; with
                   // backlighttestWaarde at 30 the value is 256 | 30 = 286 (0x011E), while
                   // unchecking sends just 30.
                   _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, (ushort)(256 | backlighttestWaarde)); 
                }
                else
                {
                   _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, (ushort)(0 | backlighttestWaarde)); 
                }   
            }
        }


        private void checkBox2_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the display digits test with a single byte, 1 when checked and 0 when
            // unchecked.
            if (checkBox2.IsChecked.HasValue)
            {
                if (checkBox2.IsChecked.Value == true)
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, (byte)(1)); 
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, (byte)(0)); 
                }   
            }
        }

        /// <summary>
        /// Backlight percentage cycled by button1 through 10, 20, … 100; it starts at 10 and never
        /// drops to 0.
        /// </summary>
        ushort backlighttestWaarde = 10;
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // At the maximum the value wraps to 10; otherwise it rises by 10, so 90 becomes 100
            // and 100 becomes 10.
            if (backlighttestWaarde >= MAXIMUM_PERCENTAGE)
            {
                backlighttestWaarde = 10;
            }
            else
            {
                backlighttestWaarde += 10;
            }

            button1.Content = "Light: " + backlighttestWaarde.ToString() + "%";

            // A request is sent only while checkBox1 is checked; when unchecked only the label
            // changes, and the next check sends the level chosen here.
            if (checkBox1.IsChecked.HasValue)
            {
                if (checkBox1.IsChecked.Value == true)
                {
                   _wtwDataItemMng.SendRequestCommand( WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, (ushort)(256 | backlighttestWaarde)); 
                }
            }
        }

        private void checkBoxOutFrost_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the frost protection output test with a 1 or 0 byte; an indeterminate state
            // sends nothing.
            if (checkBoxOutFrost.IsChecked.HasValue)
            {
                if (checkBoxOutFrost.IsChecked.Value == true)
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, (byte)(1)); 
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, (byte)(0)); 
                }   
            }
        }

        private void checkBoxCoolUnit_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the cooling unit output test with a 1 or 0 byte; an indeterminate state
            // sends nothing.
            if (checkBoxCoolUnit.IsChecked.HasValue)
            {
                if (checkBoxCoolUnit.IsChecked.Value == true)
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, (byte)(1)); 
                }
                else
                {
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, (byte)(0)); 
                }   
            }
        }

        /// <summary>
        /// Fan speed percentage cycled by buttonFanSpeed in steps of 5 from 0 to 100.
        /// </summary>
        ushort fanSpeedSetPoint = 0;
        private void buttonFanSpeed_Click(object sender, RoutedEventArgs e)
        {
            // Because the steps are multiples of 5 the value reaches exactly 100 and then wraps to
            // 0, so 95 becomes 100 and 100 becomes 0.
            if (fanSpeedSetPoint >= MAXIMUM_PERCENTAGE)
            {
                fanSpeedSetPoint = 0;
            }
            else
            {
                fanSpeedSetPoint += 5;
            }

            buttonFanSpeed.Content = "Speed: " + fanSpeedSetPoint.ToString() + "%";

            // Like the backlight button, the new speed is sent only while the fan test checkbox is
            // checked.
            if (checkBoxFanTest.IsChecked.HasValue)
            {
                if (checkBoxFanTest.IsChecked.Value == true)
                {
                   // Same packing as the backlight: 256 marks the test as on and the low byte
                   // holds the speed; 35 % gives 256 | 35 = 291.
                   _wtwDataItemMng.SendRequestCommand( WTWDataItem.DataItemType.ElanTestCommandFanTest, (ushort)(256 | fanSpeedSetPoint)); 
                }
            }
        }

        private void checkBoxFanTest_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxFanTest.IsChecked.HasValue)
            {
                // Checking sends the on flag with the current speed; unchecking sends the speed
                // alone, so the flag bit is cleared.
                if (checkBoxFanTest.IsChecked.Value == true)
                {
                   _wtwDataItemMng.SendRequestCommand( WTWDataItem.DataItemType.ElanTestCommandFanTest, (ushort)(256 | fanSpeedSetPoint)); 
                }
                else
                {
                   _wtwDataItemMng.SendRequestCommand( WTWDataItem.DataItemType.ElanTestCommandFanTest, (ushort)(0 | fanSpeedSetPoint)); 
                }  
            }
        }


        private void buttonStopAll_Click(object sender, RoutedEventArgs e)
        {
            // Sent with no value; the reply goes to HandleStopAllTestResponse. The checkboxes keep
            // their state on screen after this.
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ElanTestCommandStopAllTests);
        }

        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            // Requests a soft reset; the reply is shown by HandleSoftResetResponse.
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ElanCommandSoftReset);
        }

        private void buttonResetFactory_Click(object sender, RoutedEventArgs e)
        {

            // Requests a factory reset with no value and no confirmation step in this handler; the
            // reply goes to HandleFactoryResetResponse.
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.CommandFactoryReset);
        }
        
        private void btnScanButtons_Click(object sender, RoutedEventArgs e)
        {

            // Reads the buttons state once per click; the reply reaches
            // HandleActualUIFButtonsResponse and is shown in txtBUIFButtons.
            _wtwDataItemMng.SendRequestCommand(_readUIFButtonsCommand);
        }

    }
}
