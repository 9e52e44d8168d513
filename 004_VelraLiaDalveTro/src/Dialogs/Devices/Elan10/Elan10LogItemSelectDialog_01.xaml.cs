/*
 * Shows one checkbox per Elan10 reading and keeps those boxes in step with the shared
 * WTWDataItemLogger, which holds the flags for the items that are logged. The constructor merges
 * the language resources and then sets all 21 boxes from the logger's current flags.
 * CheckItemsMainGroup and CheckItemsAll change only the boxes on screen. Nothing reaches the
 * logger until StoreNewSettings writes every box back, so a caller must construct, let the user
 * edit, and then call StoreNewSettings to commit. If the control is dropped without that call, the
 * logger keeps its old settings.
 */
using System.Windows.Controls;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.TelvaLio;
using System.Windows;
using System.Threading;

namespace VelraLia.DalveTro.Dialogs.Devices.Elan10
{
    /// <summary>
    /// Interaction logic for Elan10LogItemSelectDialog_01.xaml
    /// </summary>
    public partial class Elan10LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {

        // ------------------------------------------------------------

        private WTWDataItemLogger _loggerWTWDataItems;

        public const uint VALID_FIRST_VERSION = 10103;
        public const uint VALID_LAST_VERSION = 99999;

        // ------------------------------------------------------------

        /// <summary>
        /// Constructor
        /// </summary>
        public Elan10LogItemSelectDialog_01()
        {
            // This call must come first, because it creates the named chkBox elements from the
            // XAML that the following lines read and write.
            InitializeComponent();
            SetLanguageDictionary();

            // The singleton is kept so that the constructor's reads and StoreNewSettings' writes
            // both go to the same logger instance.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Each box starts from the logger's flag for its own item type. The same box-to-type
            // pairing is repeated in StoreNewSettings, and the two must match. If they drift
            // apart, opening and saving the dialog would move a setting onto a different item.
            chkBoxElanStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualElanStatus);
            chkBoxFanSetpoint.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanSetpoint);
            chkBoxFanRPMSpeed.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed);
            chkBoxFanStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanStatus);
            chkBoxFilterDaysLeft.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft);
            chkBoxCoilTemperature.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCoilTemperature);
            chkBoxInputCooling.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputCooling);
            chkBoxInputError.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputError);
            chkBoxDeviceID.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDeviceID);
            chkBoxSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion);
            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDipSwitch);
            chkBoxDirtyFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState);
            chkBoxOutputCooling.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputCooling);
            chkBoxOutputFrostProtection.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection);
            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSwitchPosition);
            chkBoxEBusSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition);
            chkBoxActiveSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFrostState);
            chkBoxEBusPowerState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusPowerState);
            chkBoxSerialNumber.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSerialNumber);
            chkBoxOperatingTime.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOperatingTime);
        }

        // ------------------------------------------------------------

        public void CheckItemsMainGroup( bool argCheck)
        {
            // Only ten of the 21 boxes are set here. FilterDaysLeft, DeviceID, SoftwareVersion,
            // DipSwitch, DirtyFilterState, the three switch-position boxes, EBusPowerState,
            // SerialNumber and OperatingTime keep whatever state they had. For example,
            // CheckItemsAll(false) followed by CheckItemsMainGroup(true) leaves exactly these ten
            // boxes ticked.
            chkBoxElanStatus.IsChecked = argCheck;
            chkBoxFanSetpoint.IsChecked = argCheck;
            chkBoxFanRPMSpeed.IsChecked = argCheck;
            chkBoxFanStatus.IsChecked = argCheck;
            chkBoxCoilTemperature.IsChecked = argCheck;
            chkBoxInputCooling.IsChecked = argCheck;
            chkBoxInputError.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxOutputCooling.IsChecked = argCheck;
            chkBoxOutputFrostProtection.IsChecked = argCheck;
        }

        /// <summary>
        /// Sets every one of the 21 boxes to the same value. Adding a new item means touching this
        /// list, the constructor and StoreNewSettings together, or that item will be skipped by one
        /// of them.
        /// </summary>
        public void CheckItemsAll( bool argCheck)
        {
            chkBoxElanStatus.IsChecked = argCheck;
            chkBoxFanSetpoint.IsChecked = argCheck;
            chkBoxFanRPMSpeed.IsChecked = argCheck;
            chkBoxFanStatus.IsChecked = argCheck;
            chkBoxFilterDaysLeft.IsChecked = argCheck;
            chkBoxCoilTemperature.IsChecked = argCheck;
            chkBoxInputCooling.IsChecked = argCheck;
            chkBoxInputError.IsChecked = argCheck;
            chkBoxDeviceID.IsChecked = argCheck;
            chkBoxSoftwareVersion.IsChecked = argCheck;
            chkBoxDipSwitch.IsChecked = argCheck;
            chkBoxDirtyFilterState.IsChecked = argCheck;
            chkBoxOutputCooling.IsChecked = argCheck;
            chkBoxOutputFrostProtection.IsChecked = argCheck;
            chkBoxSwitchPosition.IsChecked = argCheck;
            chkBoxEBusSwitchPosition.IsChecked = argCheck;
            chkBoxActiveSwitchPosition.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxEBusPowerState.IsChecked = argCheck;            
            chkBoxSerialNumber.IsChecked = argCheck;
            chkBoxOperatingTime.IsChecked = argCheck;
        }

        /// <summary>
        /// Commits the on-screen choices by writing each box's IsChecked value, a nullable bool,
        /// unchanged to the logger, one item type per call. All 21 types are written on every call,
        /// including ones the user did not touch, so the logger ends up matching the dialog
        /// exactly.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualElanStatus, chkBoxElanStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanSetpoint, chkBoxFanSetpoint.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed, chkBoxFanRPMSpeed.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanStatus, chkBoxFanStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft, chkBoxFilterDaysLeft.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCoilTemperature, chkBoxCoilTemperature.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputCooling, chkBoxInputCooling.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputError, chkBoxInputError.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDeviceID, chkBoxDeviceID.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion, chkBoxSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDipSwitch, chkBoxDipSwitch.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState, chkBoxDirtyFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputCooling, chkBoxOutputCooling.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection, chkBoxOutputFrostProtection.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSwitchPosition, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition, chkBoxEBusSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition, chkBoxActiveSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFrostState, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusPowerState, chkBoxEBusPowerState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSerialNumber, chkBoxSerialNumber.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOperatingTime, chkBoxOperatingTime.IsChecked);
        }


        /// <summary>
        /// Chooses the resource file for the current thread's culture name, such as "en-US". It
        /// then merges that file into this control's own resources, so lookups inside the control
        /// find the localized texts. Each call appends another merged dictionary, which is why the
        /// constructor calls it only once.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dictionary = new ResourceDictionary();
            dictionary.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dictionary);
        }




    }
}
