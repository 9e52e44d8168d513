/*
 * A WPF control that lets the user choose which readings the logger from
 * WTWDataItemLogger.Instance records for an Excellent 400 appliance. The constructor merges a
 * culture-specific resource dictionary and then sets each checkbox from the logger's current
 * active flag. The six extension boxes are shown and loaded only for the Plus extension; otherwise
 * they are collapsed and cleared, and the Perilex box is always hidden. CheckItemsMainGroup and
 * CheckItemsAll only change checkboxes. The logger sees no change until StoreNewSettings writes
 * every box back to the same instance that the constructor read from.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.Excellent400
{
    /// <summary>
    /// Interaction logic for Excellent400LogItemSelectDialog_01.xaml
    /// </summary>
    public partial class Excellent400LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        #region Attributes

        /// <summary>
        /// Shared logger instance, read in the constructor and written in StoreNewSettings, so this
        /// control edits that instance's active-item flags rather than a private copy.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        public const uint VALID_FIRST_VERSION = 10401;
        public const uint VALID_LAST_VERSION = 10403;

        #endregion

        #region Constructor

        public Excellent400LogItemSelectDialog_01()
        {
            // Must run first, because the chkBox fields are created from the XAML here; touching
            // any of them earlier would throw a null reference.
            InitializeComponent();

            // Load language dependent dictionary
            this.SetLanguageDictionary();

            // The logger has to be assigned before the reads below, which all go through this
            // field.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;
            // Each box starts from the logger's stored flag for its item type, so reopening the
            // control shows the selection saved by the last StoreNewSettings call.
            this.chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);
            this.chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            this.chkBoxSetExhaustFlow.IsChecked  = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            this.chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            this.chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            this.chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            this.chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            this.chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
            this.chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
            this.chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            this.chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
            this.chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            this.chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            this.chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);
            this.chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
            this.chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
            this.chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);
            this.chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            this.chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            // The extension type decides both the visibility and the starting value of the six
            // extension items, so the two branches must keep the same six boxes.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxTempOption.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxPostheaterState.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxPostheaterPower.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxContact1.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxContact2.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxEWTState.Visibility = System.Windows.Visibility.Visible;
                this.chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption);
                this.chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                this.chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower);
                this.chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1);
                this.chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2);
                this.chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus);
            }
            else
            {
                this.chkBoxTempOption.Visibility = System.Windows.Visibility.Collapsed;
                this.chkBoxPostheaterState.Visibility = System.Windows.Visibility.Collapsed;
                this.chkBoxPostheaterPower.Visibility = System.Windows.Visibility.Collapsed;
                this.chkBoxContact1.Visibility = System.Windows.Visibility.Collapsed;
                this.chkBoxContact2.Visibility = System.Windows.Visibility.Collapsed;
                this.chkBoxEWTState.Visibility = System.Windows.Visibility.Collapsed;
                // These are forced false, not left at their XAML default. StoreNewSettings writes
                // all six extension items unconditionally, so storing on a non-Plus appliance
                // turns those items off in the logger.
                this.chkBoxTempOption.IsChecked = false;
                this.chkBoxPostheaterState.IsChecked = false;
                this.chkBoxPostheaterPower.IsChecked = false;
                this.chkBoxContact1.IsChecked = false;
                this.chkBoxContact2.IsChecked = false;
                this.chkBoxEWTState.IsChecked = false;
            }

            // Perilex not available on Excellent 400
            this.chkBoxPerilexPosition.Visibility = System.Windows.Visibility.Collapsed;
            // No Perilex item is written in StoreNewSettings, so whatever the logger holds for
            // Perilex stays unchanged, whatever this hidden box holds.
            this.chkBoxPerilexPosition.IsChecked = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets a fixed subset of 11 base boxes to argCheck and leaves the rest untouched. For
        /// example, calling CheckItemsAll(true) and then this method with false leaves both fan
        /// speeds, both pressures, switch position, bypass current, filter and dip switch checked.
        /// No extension box is included, and nothing reaches the logger here.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            this.chkBoxFanMode.IsChecked = argCheck;
            this.chkBoxSetInletFlow.IsChecked = argCheck;
            this.chkBoxSetExhaustFlow.IsChecked = argCheck;
            this.chkBoxActInletFlow.IsChecked = argCheck;
            this.chkBoxActExhaustFlow.IsChecked = argCheck;
            this.chkBoxTempInside.IsChecked = argCheck;
            this.chkBoxTempOutside.IsChecked = argCheck;
            this.chkBoxFrostState.IsChecked = argCheck;
            this.chkBoxPreheaterState.IsChecked = argCheck;
            this.chkBoxPreheaterPower.IsChecked = argCheck;
            this.chkBoxBypassState.IsChecked = argCheck;
        }

        /// <summary>
        /// Sets all 19 base boxes to argCheck. The six extension boxes are changed only for the
        /// Plus extension. Like CheckItemsMainGroup, this only affects the UI until
        /// StoreNewSettings is called.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            this.chkBoxFanMode.IsChecked = argCheck;
            this.chkBoxSetInletFlow.IsChecked = argCheck;
            this.chkBoxSetExhaustFlow.IsChecked = argCheck;
            this.chkBoxActInletFlow.IsChecked = argCheck;
            this.chkBoxActExhaustFlow.IsChecked = argCheck;
            this.chkBoxSpeedInletFan.IsChecked = argCheck;
            this.chkBoxSpeedExhaustFan.IsChecked = argCheck;
            this.chkBoxTempInside.IsChecked = argCheck;
            this.chkBoxTempOutside.IsChecked = argCheck;
            this.chkBoxActInletPressure.IsChecked = argCheck;
            this.chkBoxActExhaustPressure.IsChecked = argCheck;
            this.chkBoxFrostState.IsChecked = argCheck;
            this.chkBoxPreheaterState.IsChecked = argCheck;
            this.chkBoxPreheaterPower.IsChecked = argCheck;
            this.chkBoxSwitchPosition.IsChecked = argCheck;
            this.chkBoxBypassState.IsChecked = argCheck;
            this.chkBoxBypassCurrent.IsChecked = argCheck;
            this.chkBoxFilterState.IsChecked = argCheck;
            this.chkBoxDipSwitch.IsChecked = argCheck;

            // This check keeps hidden extension boxes at the false set by the constructor. Without
            // it, CheckItemsAll(true) followed by StoreNewSettings would activate extension items
            // that the user never saw on a non-Plus appliance.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxTempOption.IsChecked = argCheck;
                this.chkBoxPostheaterState.IsChecked = argCheck;
                this.chkBoxPostheaterPower.IsChecked = argCheck;
                this.chkBoxContact1.IsChecked = argCheck;
                this.chkBoxContact2.IsChecked = argCheck;
                this.chkBoxEWTState.IsChecked = argCheck;
            }
        }

        /// <summary>
        /// Copies all 25 checkboxes into the logger, one SetActiveLogItem call per item type,
        /// passing IsChecked as the nullable bool it is. It covers the six extension items whatever
        /// the extension, which is why the constructor and CheckItemsAll keep hidden boxes false.
        /// Call it only once the selection is accepted, because it overwrites every one of these
        /// flags at once.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, this.chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, this.chkBoxSetInletFlow.IsChecked );
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, this.chkBoxSetExhaustFlow.IsChecked );
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, this.chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, this.chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, this.chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, this.chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, this.chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, this.chkBoxTempOutside.IsChecked);
            // Written even on non-Plus appliances; the box is then collapsed and false, so this
            // call clears the flag.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption, this.chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet, this.chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, this.chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, this.chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, this.chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, this.chkBoxPreheaterPower.IsChecked);
            // Postheater items follow the same rule as the other extension items: they are stored
            // from boxes that are false when collapsed.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus, this.chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower, this.chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, this.chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, this.chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent, this.chkBoxBypassCurrent.IsChecked);
            // Contact1 and Contact2 are also extension items, stored here unconditionally.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1, this.chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2, this.chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, this.chkBoxFilterState.IsChecked);
            // EWT status is the last extension item, likewise stored regardless of the extension
            // type.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus, this.chkBoxEWTState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, this.chkBoxDipSwitch.IsChecked);
        }

        /// <summary>
        /// Adds one localized dictionary to this control's merged dictionaries, so resource lookups
        /// from the control and its children can find the language-specific entries. Each call adds
        /// another dictionary, and the constructor calls it once, right after InitializeComponent.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // Get language dependend resource dictionary
            ResourceDictionary dict = new ResourceDictionary();
            // CultureInfo.ToString gives the culture name, such as "en-US", for the current
            // thread. InterfaceLanguage turns that name into the Source of the dictionary, so the
            // language follows the culture of the thread that constructs the control.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        #endregion
    }
}
