// ===========================================================================
// NameSpace(s)
// ===========================================================================
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using VelraLia.TelvaLio;

using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.DecentralAir70
{
    /// <summary>
    /// Lets the user select which data items are logged
    /// </summary>
    public partial class DecentralAir70LogItemSelectDialog_01 : System.Windows.Controls.UserControl, InterfaceLogItemSelectDialog
    {

        // ===========================================================================
        // CLASS MEMBERS
        // ========================================================================
        #region CLASS MEMBERS
        private WTWDataItemLogger _loggerWTWDataItems;

        /// <summary>
        /// C# has no octal literals, so the leading zero is ignored: this constant holds the
        /// decimal value 10101, and the one below holds 99999. Both are public, so they take part
        /// in the type's contract even though nothing in this class reads them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 010101;
        public const uint VALID_LAST_VERSION = 099999;

        #endregion
        // ===========================================================================
        // CONSTRUCTOR & DESTRUCTOR
        // ===========================================================================
        #region CONSTRUCTOR & DESTRUCTOR
        public DecentralAir70LogItemSelectDialog_01()
        {
            // InitializeComponent must run first because it creates the named checkbox fields from
            // the XAML. Every later line dereferences those fields, and before this call they are
            // still null. The language dictionary is merged right after, appended to whatever
            // merged dictionaries the markup already declared.
            InitializeComponent();
            this.SetLanguageDictionary();

            // The logger is a shared singleton, so this dialog reads and writes the same
            // active-item table the rest of the program uses. The dialog keeps no copy of its own;
            // what it shows is only a snapshot taken here. A change reaches the logger only when
            // StoreNewSettings runs.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Each of these 22 base items is always shown, and its checkbox is seeded from the
            // logger's current flag. The pairs here must match the pairs in StoreNewSettings one
            // for one. If a checkbox were wired to a different DataItemType here than there,
            // opening and saving the dialog would move a flag from one item to another.
            this.chkBoxSystemStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualSystemStatus);
            this.chkBoxVentilationMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualVentilationMode);
            this.chkBoxFlowSetpoint.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFlowSetpoint);
            this.chkBoxFlowActualValue.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFlow);
            this.chkBoxFanPWMSetpoint.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint);
            this.chkBoxFanSpeed.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanSpeed);
            this.chkBoxFanStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanStatus);
            this.chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
            this.chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
            this.chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);
            this.chkBoxOperatingTime.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours);
            this.chkBoxSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualSoftwareVersion);
            this.chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            this.chkBoxFiltersUsedInDays.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInDays);
            this.chkBoxFiltersUsedInM3h.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3);
            this.chkBoxTotalFlowInM3h.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3);
            this.chkBoxCapDetection.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualtCapDetection);
            this.chkBoxBypassStepPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition);
            this.chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
            this.chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            this.chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            this.chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);

            // The seven extra items exist only when the serviced appliance reports the Plus
            // extension, so their checkboxes are shown and seeded only then. The extension is
            // checked again in each CheckItems method rather than stored. Those methods therefore
            // assume it has not changed since construction.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxRelativeHumidity.Visibility = Visibility.Visible;
                this.chkBoxHumidityBoostState.Visibility = Visibility.Visible;
                this.chkBoxActualCO2SensorStatus.Visibility = Visibility.Visible;
                this.chkBoxActualCO2SensorValue.Visibility = Visibility.Visible;
                this.chkBoxSwitchPosition.Visibility = Visibility.Visible;
                this.chkBoxContact1.Visibility = Visibility.Visible;
                this.chkBoxPlusSoftwareVersion.Visibility = Visibility.Visible;

                // These seven boxes are seeded from the logger only in the Plus branch. Otherwise
                // they keep the forced false set in the else branch below.
                this.chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);
                this.chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);
                this.chkBoxActualCO2SensorStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualCO2SensorStatus);
                this.chkBoxActualCO2SensorValue.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualCO2SensorValue);
                this.chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
                this.chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1);
                this.chkBoxPlusSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualPlusSoftwareVersion);
            }
            else
            {
                // Collapsed removes the boxes from layout entirely rather than leaving blank space
                // as Hidden would. The user therefore cannot reach or toggle them.
                this.chkBoxRelativeHumidity.Visibility = Visibility.Collapsed;
                this.chkBoxHumidityBoostState.Visibility = Visibility.Collapsed;
                this.chkBoxActualCO2SensorStatus.Visibility = Visibility.Collapsed;
                this.chkBoxActualCO2SensorValue.Visibility = Visibility.Collapsed;
                this.chkBoxSwitchPosition.Visibility = Visibility.Collapsed;
                this.chkBoxContact1.Visibility = Visibility.Collapsed;
                this.chkBoxPlusSoftwareVersion.Visibility = Visibility.Collapsed;

                // The hidden boxes are forced to false because StoreNewSettings writes all seven
                // Plus items no matter which extension is fitted. For example, if
                // ReadActualContact1 was active from an earlier Plus session and the appliance now
                // has no Plus extension, this box stays false. Saving then switches logging of
                // that item off instead of keeping the stale flag.
                this.chkBoxRelativeHumidity.IsChecked = false;
                this.chkBoxHumidityBoostState.IsChecked = false;
                this.chkBoxActualCO2SensorStatus.IsChecked = false;
                this.chkBoxActualCO2SensorValue.IsChecked = false;
                this.chkBoxSwitchPosition.IsChecked = false;
                this.chkBoxContact1.IsChecked = false;
                this.chkBoxPlusSoftwareVersion.IsChecked = false;
            }
        }
        #endregion
        // ===========================================================================
        // EVENTS
        // ===========================================================================
        #region EVENTS
        #endregion
        // ===========================================================================
        // METHODS
        // ===========================================================================
        #region METHODS
        public void CheckItemsMainGroup(bool argCheck)
        {
            // Only the checkboxes change here; the logger is untouched until StoreNewSettings.
            // This main group is a subset of 11 base items. It leaves fan PWM setpoint, fan
            // status, DIP switch, operating time, software version, filter state, filters used
            // (days and m3), total flow, cap detection and bypass step position as they were.
            this.chkBoxSystemStatus.IsChecked = argCheck;
            this.chkBoxVentilationMode.IsChecked = argCheck;
            this.chkBoxFlowSetpoint.IsChecked = argCheck;
            this.chkBoxFlowActualValue.IsChecked = argCheck;
            this.chkBoxFanSpeed.IsChecked = argCheck;
            this.chkBoxTempInside.IsChecked = argCheck;
            this.chkBoxTempOutside.IsChecked = argCheck;
            this.chkBoxBypassState.IsChecked = argCheck;
            this.chkBoxFrostState.IsChecked = argCheck;
            this.chkBoxPreheaterState.IsChecked = argCheck;
            this.chkBoxPreheaterPower.IsChecked = argCheck;

            // The Plus boxes are touched only when the extension is Plus, so hidden boxes keep
            // their forced false. Only four of the seven Plus items belong to the main group;
            // switch position, contact 1 and the Plus software version keep their state.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxRelativeHumidity.IsChecked = argCheck;
                this.chkBoxHumidityBoostState.IsChecked = argCheck;
                this.chkBoxActualCO2SensorStatus.IsChecked = argCheck;
                this.chkBoxActualCO2SensorValue.IsChecked = argCheck;
            }
        }

        public void CheckItemsAll(bool argCheck)
        {
            // Sets all 22 base checkboxes to the same value, in a different order than the
            // constructor but covering the same set. The choice is not saved until
            // StoreNewSettings runs. Calling this with false and then saving turns off logging of
            // every base item.
            this.chkBoxSystemStatus.IsChecked = argCheck;
            this.chkBoxVentilationMode.IsChecked = argCheck;
            this.chkBoxFlowSetpoint.IsChecked = argCheck;
            this.chkBoxFlowActualValue.IsChecked = argCheck;
            this.chkBoxFanPWMSetpoint.IsChecked = argCheck;
            this.chkBoxFanSpeed.IsChecked = argCheck;
            this.chkBoxFanStatus.IsChecked = argCheck;
            this.chkBoxTempInside.IsChecked = argCheck;
            this.chkBoxTempOutside.IsChecked = argCheck;
            this.chkBoxDipSwitch.IsChecked = argCheck;
            this.chkBoxOperatingTime.IsChecked = argCheck;
            this.chkBoxSoftwareVersion.IsChecked = argCheck;
            this.chkBoxFilterState.IsChecked = argCheck;
            this.chkBoxFiltersUsedInDays.IsChecked = argCheck;
            this.chkBoxFiltersUsedInM3h.IsChecked = argCheck;
            this.chkBoxTotalFlowInM3h.IsChecked = argCheck;
            this.chkBoxBypassState.IsChecked = argCheck;
            this.chkBoxFrostState.IsChecked = argCheck;
            this.chkBoxPreheaterState.IsChecked = argCheck;
            this.chkBoxPreheaterPower.IsChecked = argCheck;
            this.chkBoxCapDetection.IsChecked = argCheck;
            this.chkBoxBypassStepPosition.IsChecked = argCheck;

            // As in CheckItemsMainGroup, the Plus boxes are changed only when they are visible.
            // CheckItemsAll(true) on a non-Plus appliance therefore still saves false for all
            // seven extension items.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxRelativeHumidity.IsChecked = argCheck;
                this.chkBoxHumidityBoostState.IsChecked = argCheck;
                this.chkBoxActualCO2SensorStatus.IsChecked = argCheck;
                this.chkBoxActualCO2SensorValue.IsChecked = argCheck;
                this.chkBoxSwitchPosition.IsChecked = argCheck;
                this.chkBoxContact1.IsChecked = argCheck;
                this.chkBoxPlusSoftwareVersion.IsChecked = argCheck;
            }
        }

        /// <summary>
        /// Copies every checkbox back into the shared logger, 22 base items and then 7 Plus items,
        /// 29 calls in all. Each state is passed as the nullable IsChecked value. Nothing here
        /// validates the selection, so an all-unchecked dialog is written as is. A caller that does
        /// not invoke this method discards the user's changes, because the constructor only read
        /// from the logger.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualSystemStatus, this.chkBoxSystemStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualVentilationMode, this.chkBoxVentilationMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFlowSetpoint, this.chkBoxFlowSetpoint.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFlow, this.chkBoxFlowActualValue.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint, this.chkBoxFanPWMSetpoint.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanSpeed, this.chkBoxFanSpeed.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFanStatus, this.chkBoxFanStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, this.chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, this.chkBoxTempOutside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, this.chkBoxDipSwitch.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours, this.chkBoxOperatingTime.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualSoftwareVersion, this.chkBoxSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, this.chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInDays, this.chkBoxFiltersUsedInDays.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3, this.chkBoxFiltersUsedInM3h.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3, this.chkBoxTotalFlowInM3h.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualtCapDetection, this.chkBoxCapDetection.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition, this.chkBoxBypassStepPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, this.chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, this.chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, this.chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, this.chkBoxPreheaterPower.IsChecked);

            // These seven are written without checking the extension. That is correct only
            // because, without Plus, the constructor cleared the boxes and neither CheckItems
            // method changes them, so each of these calls writes false.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity, this.chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState, this.chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualCO2SensorStatus, this.chkBoxActualCO2SensorStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualCO2SensorValue, this.chkBoxActualCO2SensorValue.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, this.chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1, this.chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.DecentralReadActualPlusSoftwareVersion, this.chkBoxPlusSoftwareVersion.IsChecked);

        }
        #endregion
        // ===========================================================================
        // PRIVATE METHODS
        // ===========================================================================
        #region PRIVATE METHODS
        private void SetLanguageDictionary()
        {

            // Builds a fresh dictionary whose Source is chosen from the current thread's culture
            // name, for example "en-US" as returned by CultureInfo.ToString. The choice of file
            // for that name is left to InterfaceLanguage.SelectLanguageDictionary. The constructor
            // calls this once, so a later change of the thread culture does not reload the strings
            // for an existing dialog.
            ResourceDictionary dict = new ResourceDictionary();

            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Adding the dictionary to this control's own Resources scopes the localized strings
            // to this dialog and its children instead of the whole application. Resource lookups
            // made from here on can find keys in it.
            this.Resources.MergedDictionaries.Add(dict);
        }
        #endregion
    }
}
