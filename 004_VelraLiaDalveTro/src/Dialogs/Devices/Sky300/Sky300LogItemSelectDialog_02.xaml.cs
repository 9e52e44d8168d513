/*
 * A WPF user control that lets the user choose which appliance data items the shared logger
 * records. The constructor merges the language resources, then copies the logger's current on/off
 * state for each item into its checkbox. Six extra checkboxes are shown only when the serviced
 * appliance has the Plus extension; otherwise they are hidden and cleared. CheckItemsMainGroup and
 * CheckItemsAll only change checkbox states here, and StoreNewSettings writes every checkbox state
 * back to the logger, so the two stay in step only through that final call.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.Sky300
{
    /// <summary>
    /// Interaction logic for Sky300LogItemSelectDialog_02.xaml
    /// </summary>
    public partial class Sky300LogItemSelectDialog_02 : UserControl, InterfaceLogItemSelectDialog
    {
        # region Fields

        /// <summary>
        /// Holds the logger singleton, fetched once in the constructor. The initial checkbox states
        /// are read from it and StoreNewSettings writes back to it, so this dialog shows and edits
        /// the same shared selection that other users of the singleton see.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        /// <summary>
        /// Public version bounds, paired with VALID_LAST_VERSION. This class never compares against
        /// them, so how the range is applied is decided by whatever code reads these constants.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10502;
        public const uint VALID_LAST_VERSION = 10603; 

        # endregion

        # region Constructors

        /// <summary>
        /// Order matters. The XAML elements must exist before anything touches them, the resources
        /// are merged next, and only then are the checkbox states loaded from the logger.
        /// </summary>
        public Sky300LogItemSelectDialog_02()
        {
            // Creates the checkbox fields declared in the XAML. Every later line that uses chkBox
            // fields depends on this running first.
            InitializeComponent();
            // Merges the culture-specific text resources before the control is shown, so labels
            // that look up resources find them in this control's dictionary.
            SetLanguageDictionary();

            // Taking the singleton rather than building a new logger means the loaded states are
            // the ones the rest of the program is logging with.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // GetActiveLogItem's result is assigned straight to IsChecked. These 21 base items are
            // loaded for every extension type, while the six Plus-only items are handled below.
            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFanMode);
            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempInside);
            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOutside);
            chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualHumidityBoostState);
            chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterPower);
            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPositionSwitch);
            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassStatus);
            chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassCurrent);
            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFilterNotification);
            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualDipswitch);

            // Decides whether the six Plus-only items are offered. The same test is repeated in
            // CheckItemsAll, so both places must change together if the rule changes.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                //Only applicable for Sky 300 Plus
                chkBoxTempOption.Visibility = Visibility.Visible;
                // Made visible together with chkBoxTempOption above. All six Plus-only checkboxes
                // share one visibility rule.
                chkBoxPostheaterState.Visibility = Visibility.Visible;
                chkBoxPostheaterPower.Visibility = Visibility.Visible;
                chkBoxContact1.Visibility = Visibility.Visible;
                chkBoxContact2.Visibility = Visibility.Visible;
                chkBoxEWTState.Visibility = Visibility.Visible;

                //Only applicable for Sky 300 Plus
                chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOption);
                // Plus-only states are read from the logger only in this branch. On other
                // appliances the logger's stored value for these items is never shown.
                chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterPower);
                chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualContact1);
                chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualContact2);
                chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualEWTStatus);
            }
            else
            {
                // Collapsed rather than Hidden, so the unused checkboxes take no layout space.
                chkBoxTempOption.Visibility = Visibility.Collapsed;
                chkBoxPostheaterState.Visibility = Visibility.Collapsed;
                chkBoxPostheaterPower.Visibility = Visibility.Collapsed;
                chkBoxContact1.Visibility = Visibility.Collapsed;
                chkBoxContact2.Visibility = Visibility.Collapsed;
                chkBoxEWTState.Visibility = Visibility.Collapsed;

                // Clearing the hidden boxes matters because StoreNewSettings writes all 27 items
                // without an extension check. A non-Plus appliance therefore ends up with these
                // six items switched off in the logger when settings are stored.
                chkBoxTempOption.IsChecked = false;
                chkBoxPostheaterState.IsChecked = false;
                chkBoxPostheaterPower.IsChecked = false;
                chkBoxContact1.IsChecked = false;
                chkBoxContact2.IsChecked = false;
                chkBoxEWTState.IsChecked = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets 11 of the 21 base checkboxes to argCheck. Fan speeds, humidity, boost state,
        /// pressures, switch position, bypass current, filter and dipswitch keep their current
        /// state, and so do the six Plus-only boxes. For example, CheckItemsMainGroup(false) after
        /// CheckItemsAll(true) leaves those 10 base boxes ticked.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            chkBoxFanMode.IsChecked = argCheck;
            chkBoxSetInletFlow.IsChecked = argCheck;
            chkBoxSetExhaustFlow.IsChecked = argCheck;
            chkBoxActInletFlow.IsChecked = argCheck;
            chkBoxActExhaustFlow.IsChecked = argCheck;
            chkBoxTempInside.IsChecked = argCheck;
            chkBoxTempOutside.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxPreheaterState.IsChecked = argCheck;
            chkBoxPreheaterPower.IsChecked = argCheck;
            chkBoxBypassState.IsChecked = argCheck;
        }

        /// <summary>
        /// Sets all 21 base checkboxes to argCheck, and the six Plus-only ones as well when the
        /// appliance is a Plus. Nothing reaches the logger until StoreNewSettings runs.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            chkBoxFanMode.IsChecked = argCheck;
            chkBoxSetInletFlow.IsChecked = argCheck;
            chkBoxSetExhaustFlow.IsChecked = argCheck;
            chkBoxActInletFlow.IsChecked = argCheck;
            chkBoxActExhaustFlow.IsChecked = argCheck;
            chkBoxSpeedInletFan.IsChecked = argCheck;
            chkBoxSpeedExhaustFan.IsChecked = argCheck;
            chkBoxTempInside.IsChecked = argCheck;
            chkBoxTempOutside.IsChecked = argCheck;
            chkBoxRelativeHumidity.IsChecked = argCheck;
            chkBoxHumidityBoostState.IsChecked = argCheck;
            chkBoxActInletPressure.IsChecked = argCheck;
            chkBoxActExhaustPressure.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxPreheaterState.IsChecked = argCheck;
            chkBoxPreheaterPower.IsChecked = argCheck;
            chkBoxSwitchPosition.IsChecked = argCheck;
            chkBoxBypassState.IsChecked = argCheck;
            chkBoxBypassCurrent.IsChecked = argCheck;
            chkBoxFilterState.IsChecked = argCheck;
            chkBoxDipSwitch.IsChecked = argCheck;

            // Without this guard, CheckItemsAll(true) would tick the collapsed boxes on a non-Plus
            // appliance, and StoreNewSettings would then switch on items the user could not see.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                //Only applicable for Sky 300 Plus
                chkBoxTempOption.IsChecked = argCheck;
                chkBoxPostheaterState.IsChecked = argCheck;
                chkBoxPostheaterPower.IsChecked = argCheck;
                chkBoxContact1.IsChecked = argCheck;
                chkBoxContact2.IsChecked = argCheck;
                chkBoxEWTState.IsChecked = argCheck;
            }
        }

        /// <summary>
        /// Writes one state per item for all 27 items, the 21 base items plus the six Plus-only
        /// ones, using each checkbox's IsChecked value as it is. The Plus-only items are written
        /// even when collapsed, which relies on the constructor and CheckItemsAll keeping them
        /// false on non-Plus appliances.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
            // The Plus-only items are mixed in with the base items here, not grouped as in the
            // constructor. When an item is added, check that it appears in the constructor, in
            // CheckItemsAll and in this list.
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOption, chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualRelativeHumidity, chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualHumidityBoostState, chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterStatus, chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterPower, chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualContact1, chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualContact2, chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualEWTStatus, chkBoxEWTState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(BusinessLogic.WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Voegt de Language Dictionary toe.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new dictionary is created each time the control is constructed, so every instance
            // carries its own merged copy of the language resources.
            ResourceDictionary languageDictionary = new ResourceDictionary();
            // The current thread's culture name, such as "en-US", is passed to
            // SelectLanguageDictionary, which returns the Source address of the dictionary to
            // load. Setting Source loads the resources immediately.
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Merged into this control's own Resources and not the application's, so the strings
            // apply within this control and its children only.
            this.Resources.MergedDictionaries.Add(languageDictionary);
        }

        #endregion
    }
}
