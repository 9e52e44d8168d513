/*
 * Gives a user control that lets the user choose which data items the shared data-item logger
 * records for this device type. The constructor loads the localized resource dictionary first and
 * then copies each item's current active flag from the logger singleton into a checkbox. The
 * bulk-check methods change only the checkboxes. Nothing reaches the logger until StoreNewSettings
 * writes every checkbox back, so the caller decides whether edits are committed. The same fifteen
 * checkbox and item pairs appear in the constructor, CheckItemsAll and StoreNewSettings, so adding
 * an item means editing all three places.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs.Devices.ConstantRPM400
{
    /// <summary>
    /// Interaction logic for ConstantRPM400LogItemSelectDialog_01.xaml
    /// </summary>
    public partial class ConstantRPM400LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        /// <summary>
        /// This holds the process-wide logger instance, so settings stored here are seen by every
        /// other user of WTWDataItemLogger.Instance.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        public const uint VALID_FIRST_VERSION = 10505;
        public const uint VALID_LAST_VERSION = 99999;

        public ConstantRPM400LogItemSelectDialog_01()
        {
            // InitializeComponent must run first, because the named checkboxes do not exist until
            // the XAML has been loaded.
            InitializeComponent();

            // The language dictionary is merged before any resource-based text is needed, and it
            // is chosen from the culture at construction time.
            SetLanguageDictionary();

            // The logger is fetched before the checkboxes are filled, because each line below
            // reads one item's active flag from it.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Set checkboxes based on current log item settings

            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);
            // Each checkbox mirrors exactly one data item type, and StoreNewSettings writes the
            // same pairs back.
            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);
            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
            chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);
            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            // Hide unused checkboxes

            chkBoxPerilexPosition.Visibility = System.Windows.Visibility.Collapsed;
            // The Perilex item is hidden and unchecked. Because StoreNewSettings never writes it,
            // this dialog leaves the logger's setting for that item unchanged.
            chkBoxPerilexPosition.IsChecked = false;
        }

        /// <summary>
        /// Check main group items.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            // The main group is a subset of nine items. The fan speeds, switch position, bypass
            // current, filter state and dip switch keep whatever state they had.
            chkBoxFanMode.IsChecked = argCheck;
            chkBoxSetInletFlow.IsChecked = argCheck;
            chkBoxSetExhaustFlow.IsChecked = argCheck;
            chkBoxTempInside.IsChecked = argCheck;
            chkBoxTempOutside.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxPreheaterState.IsChecked = argCheck;
            chkBoxPreheaterPower.IsChecked = argCheck;
            chkBoxBypassState.IsChecked = argCheck;
        }

        /// <summary>
        /// Check all items.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            // This covers all fifteen stored items. The hidden Perilex checkbox is left unchecked.
            chkBoxFanMode.IsChecked = argCheck;
            chkBoxSetInletFlow.IsChecked = argCheck;
            chkBoxSetExhaustFlow.IsChecked = argCheck;
            chkBoxSpeedInletFan.IsChecked = argCheck;
            chkBoxSpeedExhaustFan.IsChecked = argCheck;
            chkBoxTempInside.IsChecked = argCheck;
            chkBoxTempOutside.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxPreheaterState.IsChecked = argCheck;
            chkBoxPreheaterPower.IsChecked = argCheck;
            chkBoxSwitchPosition.IsChecked = argCheck;
            chkBoxBypassState.IsChecked = argCheck;
            chkBoxBypassCurrent.IsChecked = argCheck;
            chkBoxFilterState.IsChecked = argCheck;
            chkBoxDipSwitch.IsChecked = argCheck;
        }

        /// <summary>
        /// Store new settings.
        /// </summary>
        public void StoreNewSettings()
        {
            // This is the only place the dialog writes to the logger. It passes each checkbox's
            // nullable IsChecked value and overwrites all fifteen items, including ones the user
            // did not touch.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
        }

        /// <summary>
        /// Set language
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A fresh dictionary is created each time, and its Source is chosen from the current
            // thread's culture name, for example "en-US".
            System.Windows.ResourceDictionary rd = new System.Windows.ResourceDictionary();
            rd.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // The dictionary is added to MergedDictionaries rather than replacing Resources, so
            // resources defined in the XAML are kept.
            this.Resources.MergedDictionaries.Add(rd);
        }
    }
}
