/*
 * Lets the user choose whether the connected appliance acts as master (number 0) or as a slave
 * numbered 1 to 9, and writes that choice to the appliance as a parameter write request. The
 * constructor picks a parameter index from the current appliance type and registers a
 * write-parameter response handler on the shared data item manager; the Closed handler unregisters
 * it, so the two must stay paired. The radio commands switch between master and slave mode. The
 * increment and decrement buttons, visible only in slave mode, step the number within its range.
 * On OK the index and number are packed into three bytes and sent before the dialog closes, and
 * SlaveNumber gives the caller the final choice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for ChangeSlaveNumberDialog.xaml
    /// </summary>
    public partial class ChangeSlaveNumberDialog : Window
    {
        /// <summary>
        /// Zero marks master mode; slave numbers run from 1 to 9, the only values the arrow buttons
        /// can reach.
        /// </summary>
        public const byte MASTER_SLAVE_NUMBER = 0;
        public const byte SLAVE_NUMBER_MINIMUM = 1;
        public const byte SLAVE_NUMBER_MAXIMUM = 9;

        /// <summary>
        /// Routed commands for selecting master or slave mode; both are handled by
        /// CommandBinding_Executed, which tells them apart by reference.
        /// </summary>
        public static readonly RoutedCommand CommandSelectMaster = new RoutedCommand();
        public static readonly RoutedCommand CommandSelectSlave = new RoutedCommand();

        /// <summary>
        /// Shared manager for the default appliance, used both to send the write and to receive its
        /// response.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;
        /// <summary>
        /// Parameter index sent as the first command byte; set per appliance type in the
        /// constructor and left at zero for types the switch does not list.
        /// </summary>
        private byte _eBusSlaveNumberIndex;

        /// <summary>
        /// Current selection: 0 in master mode, otherwise 1 to 9. It is held as a short, so
        /// btnOk_Click splits it into a high byte and a low byte.
        /// </summary>
        private short _slaveNumber;
        private bool _changeSlaveNumberEnabled;

        public ChangeSlaveNumberDialog()
        {
            InitializeComponent();
            SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            // The dialog always opens in master mode with number 0 and the arrows hidden, whatever
            // number the appliance currently uses.
            rBtnSelectMaster.IsChecked = true;
            rBtnSelectSlave.IsChecked = false;

            _slaveNumber = MASTER_SLAVE_NUMBER;
            // Width 1 and custom format "0" render the number as a plain integer, e.g. 0 as "0"
            // and 7 as "7".
            txtbValue.Text = string.Format("{0,1:0}", _slaveNumber);
            this.ChangeSlaveNumberEnabled = false;

            // Maps the appliance type to the parameter index that holds its bus slave number;
            // several appliance families share index 6.
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceCommon.ApplianceType.Excellent180:
                case ApplianceCommon.ApplianceType.Excellent300:
                case ApplianceCommon.ApplianceType.Excellent400:
                case ApplianceCommon.ApplianceType.CWLF250:
                case ApplianceCommon.ApplianceType.CWLF350:
                case ApplianceCommon.ApplianceType.Sky150:
                case ApplianceCommon.ApplianceType.Sky300:
                case ApplianceCommon.ApplianceType.CWLTower300:
                case ApplianceCommon.ApplianceType.Excellent450:
                case ApplianceCommon.ApplianceType.RenoventElan300:
                case ApplianceCommon.ApplianceType.Nather300:
                case ApplianceCommon.ApplianceType.Sky200:
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair200:
                case ApplianceCommon.ApplianceType.Flair225:
                case ApplianceCommon.ApplianceType.Flair300:
                case ApplianceCommon.ApplianceType.Flair325:
                case ApplianceCommon.ApplianceType.Flair400:
                case ApplianceCommon.ApplianceType.Flair450:
                case ApplianceCommon.ApplianceType.Flair600:                    
                    _eBusSlaveNumberIndex = 6;
                    break;

                case ApplianceCommon.ApplianceType.ConstantRPM400:
                    _eBusSlaveNumberIndex = 10;
                    break;

                case ApplianceCommon.ApplianceType.Elan10:
                case ApplianceCommon.ApplianceType.Elan16:
                case ApplianceCommon.ApplianceType.Elan25:
                case ApplianceCommon.ApplianceType.Elan4:
                case ApplianceCommon.ApplianceType.DecentralAir70:
                    _eBusSlaveNumberIndex = 209;
                    break;

                case ApplianceCommon.ApplianceType.Mivolia300WH32SC325:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SC400:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA225:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA600:
                    _eBusSlaveNumberIndex = 6;   // Flair devices
                    break;
            }
           
            // Registered here and unregistered in ChangeSlaveNumberDialog_Closed, so the handler
            // stays attached for the dialog's lifetime.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameter, HandleWriteParameterResponse);

            this.Closed += new EventHandler(ChangeSlaveNumberDialog_Closed);
        }

        private void ChangeSlaveNumberDialog_Closed(object sender, EventArgs e)
        {
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameter, HandleWriteParameterResponse);
        }

        public short SlaveNumber
        {
            get { return (_slaveNumber); }
        }

        /// <summary>
        /// Write-only switch for slave editing: true shows the increment and decrement buttons and
        /// their images, false hides them. Hidden keeps their layout space, so the dialog does not
        /// resize.
        /// </summary>
        private bool ChangeSlaveNumberEnabled
        {
            set
            {
                _changeSlaveNumberEnabled = value;
                if (value == true)
                {
                    btnIncrementValue.Visibility = Visibility.Visible;
                    btnDecrementValue.Visibility = Visibility.Visible;
                    imgIncrementValue.Visibility = Visibility.Visible;
                    imgDecrementValue.Visibility = Visibility.Visible;
                }
                else
                {
                    btnIncrementValue.Visibility = Visibility.Hidden;
                    btnDecrementValue.Visibility = Visibility.Hidden;
                    imgIncrementValue.Visibility = Visibility.Hidden;
                    imgDecrementValue.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Any command other than CommandSelectMaster counts as slave selection. Switching to slave
        /// from 0 starts at 1, so a slave never has number 0; switching back to master resets the
        /// number to 0 and hides the arrows.
        /// </summary>
        private void CommandBinding_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == CommandSelectMaster)
            {
                if (_slaveNumber != MASTER_SLAVE_NUMBER)
                {
                    _slaveNumber = MASTER_SLAVE_NUMBER;
                    txtbValue.Text = string.Format("{0,1:0}", _slaveNumber);
                }
                this.ChangeSlaveNumberEnabled = false;
            }
            else
            {
                if (_slaveNumber == MASTER_SLAVE_NUMBER) // then slave number is not valid
                {
                    _slaveNumber = SLAVE_NUMBER_MINIMUM;
                    txtbValue.Text = string.Format("{0,1:0}", _slaveNumber);
                }
                this.ChangeSlaveNumberEnabled = true;
            }
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Clamped at the maximum: 8 becomes 9, and further clicks leave it at 9.
            if (_slaveNumber < SLAVE_NUMBER_MAXIMUM)
            {
                _slaveNumber++;
                txtbValue.Text = string.Format("{0,1:0}", _slaveNumber);
            }
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Stops at 1, so the decrement button can never turn a slave back into the master.
            if (_slaveNumber > SLAVE_NUMBER_MINIMUM)
            {
                _slaveNumber--;
                txtbValue.Text = string.Format("{0,1:0}", _slaveNumber);
            }
        }

        public delegate void WriteParameterResponseCallback();

        /// <summary>
        /// Invoke runs the parameterless overload on the dispatcher thread and waits for it, so the
        /// message box is shown on the UI thread whichever thread raised the response.
        /// </summary>
        private void HandleWriteParameterResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new WriteParameterResponseCallback(this.HandleWriteParameterResponse), new object[] { });
        }

        private void HandleWriteParameterResponse()
        {
            MessageBox.Show("Response received");  
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            bool slaveNumberChangeCanBegin = true;

            // Only moving to a slave number asks for confirmation; choosing master (0) sends the
            // write straight away.
            if (_slaveNumber != MASTER_SLAVE_NUMBER) // if slave number != 0
            {
                slaveNumberChangeCanBegin = FENRATRADialog.ShowQuestion("ChangeSlaveNumberDialogTitle", "ChangeSlaveNumberDialogWarningQuestion");
            }

            if (slaveNumberChangeCanBegin == true)
            {
                // Payload is the parameter index, then the slave number's high byte and low byte.
                // Example: index 6 and slave 3 give {6, 0, 3}; since the number is at most 9, the
                // high byte is always 0.
                byte[] commandData = new byte[3];

                commandData[0] = _eBusSlaveNumberIndex;
                commandData[1] = (byte)(_slaveNumber >> 8);
                commandData[2] = (byte)(_slaveNumber & 0xFF);

                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameter, commandData);

                // Setting DialogResult closes the modal dialog, which fires Closed and unregisters
                // the response handler.
                this.DialogResult = true;
            }
            else
            {
                // A declined confirmation closes the dialog as cancelled without sending anything.
                this.DialogResult = false;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Merges the string dictionary chosen for the current thread culture into the window
        /// resources, so resource lookups resolve localized text.
        /// </summary>
        private void SetLanguageDictionary()
        {
            Uri uri;
            ResourceDictionary dictionary = new ResourceDictionary();

            uri = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            dictionary.Source = uri;
            this.Resources.MergedDictionaries.Add(dictionary);
        }
    }
}
