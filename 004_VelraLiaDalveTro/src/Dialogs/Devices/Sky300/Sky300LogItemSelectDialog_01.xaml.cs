/*
 * A WPF user control that lets the user pick which appliance data items the shared data-item
 * logger records, with one checkbox per item. The constructor copies the logger's current active
 * flag for each item into its checkbox. Six extra items are shown and loaded only when the
 * serviced appliance has the Plus extension; otherwise they are hidden and forced to false.
 * CheckItemsMainGroup and CheckItemsAll change only the checkboxes. Nothing reaches the logger
 * until StoreNewSettings writes every checkbox state back, so edits are lost if that call is
 * skipped.
 */
using VelraLia.TelvaLio;

using VelraLia.TorreZo;

using VelraLia.DalveTro.BusinessLogic;


using System.Collections.Generic;




using System.Windows;

using System.Windows.Controls;



using System.Threading;

using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.Sky300
{
    /// <summary>
    /// Interaction logic for Sky300LogItemSelectDialog_01.xaml
    /// </summary>
    public partial class Sky300LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        #region Fields
        /// <summary>
        /// The logger singleton, captured once in the constructor. Both the initial checkbox states
        /// and StoreNewSettings go through this same shared instance, so other users of the logger
        /// see the stored choices.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;
        #endregion

        #region Submerge Versions
        /// <summary>
        /// Public bounds of a version range, 10401 to 10403. Because they are const, their values
        /// are compiled into any code that reads them, and reading them needs no instance of the
        /// dialog.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10401;
        public const uint VALID_LAST_VERSION = 10403;
        #endregion

        #region Constructor (Initialisation)
        public Sky300LogItemSelectDialog_01()
        {
            // Must run first, because it creates the checkbox fields from the XAML. Touching any
            // chkBox field before this call would throw a NullReferenceException.
            InitializeComponent();
            // Merges the culture-specific string resources into this control's resources.
            SetLanguageDictionary();

            // Cached here so the constructor and StoreNewSettings both use the same object.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Each base item's checkbox starts from the logger's current flag, so reopening the
            // dialog shows the last stored selection rather than a default.
            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);

            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);

            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);

            chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);

            chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);

            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);

            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);

            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);

            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);

            chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet);

            chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust);

            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);

            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);

            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);

            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);

            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);

            chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);

            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);

            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            // The six Plus-only items (option temperature, postheater state and power, two
            // contacts, EWT state) depend on the extension. When it is not Plus they are
            // collapsed, so they take no layout space, and unchecked.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                chkBoxTempOption.Visibility = Visibility.Visible;
                chkBoxPostheaterState.Visibility = Visibility.Visible;
                chkBoxPostheaterPower.Visibility = Visibility.Visible;
                chkBoxContact1.Visibility = Visibility.Visible;
                chkBoxContact2.Visibility = Visibility.Visible;
                chkBoxEWTState.Visibility = Visibility.Visible;

                chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption);
                chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower);
                chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1);
                chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2);
                chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus);
            }
            else
            {
                chkBoxTempOption.Visibility = Visibility.Collapsed;
                chkBoxPostheaterState.Visibility = Visibility.Collapsed;
                chkBoxPostheaterPower.Visibility = Visibility.Collapsed;
                chkBoxContact1.Visibility = Visibility.Collapsed;
                chkBoxContact2.Visibility = Visibility.Collapsed;
                chkBoxEWTState.Visibility = Visibility.Collapsed;

                // Forced false rather than left at the XAML default. StoreNewSettings writes all
                // 25 items whatever the extension is, so on a non-Plus appliance these six are
                // stored as inactive.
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
        #region Actions with Main Group
        /// <summary>
        /// Sets 11 checkboxes: fan mode, both flow setpoints, both actual flows, inside and outside
        /// temperatures, frost state, preheater state and power, and bypass state. Fan speeds,
        /// pressures, switch position, bypass current, filter state, dip switch and all Plus-only
        /// items keep their current state. For example, with argCheck true and only the dip switch
        /// checked before, 12 boxes end up checked.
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
        #endregion

        #region Actions with All
        /// <summary>
        /// Sets all 19 base checkboxes to argCheck, and the six Plus-only ones too when the
        /// extension is Plus, giving 25 in that case. Only the checkboxes change; the logger is
        /// untouched until StoreNewSettings runs.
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

            // Without this guard, checking all on a non-Plus appliance would tick the six hidden
            // boxes. StoreNewSettings would then enable logging of items the user cannot see.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                chkBoxTempOption.IsChecked = argCheck;
                chkBoxPostheaterState.IsChecked = argCheck;
                chkBoxPostheaterPower.IsChecked = argCheck;
                chkBoxContact1.IsChecked = argCheck;
                chkBoxContact2.IsChecked = argCheck;
                chkBoxEWTState.IsChecked = argCheck;
            }
        }
        #endregion

        #region Store new settings
        /// <summary>
        /// Writes all 25 item flags to the logger, one call per data item, by passing each
        /// checkbox's nullable IsChecked value directly. Items are written regardless of
        /// visibility. Hidden Plus-only boxes were set false by the constructor and CheckItemsAll
        /// leaves them alone, so for a non-Plus appliance they are stored as inactive.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);

            // The option temperature is written even when its checkbox is collapsed, so its stored
            // flag follows the checkbox value set in the constructor.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption, chkBoxTempOption.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);

            // Postheater items are Plus-only. Like the option temperature, they are stored
            // unconditionally from their checkbox state.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus, chkBoxPostheaterState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower, chkBoxPostheaterPower.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1, chkBoxContact1.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2, chkBoxContact2.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus, chkBoxEWTState.IsChecked);

            // The last write; after it every data item shown in this dialog has its active flag
            // updated in the logger.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
        }
        #endregion

        #region Language Management

        // -- Instantiate Dictionary for the user chosen language -- //
        private void SetLanguageDictionary()
        {
            // Builds a resource dictionary for the current thread's culture, whose ToString gives
            // a name such as "en-US". InterfaceLanguage maps that name to the dictionary source.
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Added to this control's own merged dictionaries, so string lookups inside the dialog
            // resolve against the selected language without affecting other windows. Each call
            // adds another dictionary, and the constructor calls it once.
            this.Resources.MergedDictionaries.Add(dict);
        }
        #endregion
        #endregion
    }
}
