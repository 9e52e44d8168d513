/*
 * A WPF user control that lets the user choose which appliance data items the shared data item
 * logger records. The constructor loads the language resources, then copies each item's current
 * active flag from the logger singleton into its checkbox. Six extra checkboxes are shown only
 * when the serviced appliance has the Plus extension. CheckItemsMainGroup and CheckItemsAll change
 * only the checkboxes, and nothing reaches the logger until StoreNewSettings copies every checkbox
 * state back, so the caller must invoke it to commit the user's choice.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.CWLF250
{
    public partial class CWLF250LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        // Supported software versions
        #region SUPPORTED_VERSIONS
        public const uint VALID_FIRST_VERSION = 10809;
        /// <summary>
        /// VALID_LAST_VERSION is the upper bound paired with VALID_FIRST_VERSION above; as public
        /// constants they can be read from the type without creating the control.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;
        #endregion

        //Data item logger variable
        private WTWDataItemLogger _loggerWTWDataItems;

        /// <summary>
        /// Builds the control in a fixed order: language resources first, then the checkbox states
        /// read from the logger, then visibility and state for the extension-dependent boxes.
        /// </summary>
        public CWLF250LogItemSelectDialog_01()
        {
            // Creates the checkbox fields declared in XAML; every later line in the constructor
            // dereferences them, so this call has to come first.
            this.InitializeComponent();

            //Set language dictionary
            this.SetLanguageDictionary();

            // The logger is a singleton, so the flags read here and written in StoreNewSettings
            // are shared with every other user of WTWDataItemLogger.Instance.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            //*************************main group****************************************
            this.chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);
            // Each checkbox starts with the logger's current active flag for the matching data
            // item, so opening the control shows the existing selection rather than a default.
            this.chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            this.chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            this.chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            this.chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            this.chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            this.chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            this.chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
            this.chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
            this.chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            this.chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);
            this.chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            this.chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
            this.chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            this.chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            this.chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);

            //**************************** regulation group **********************
            this.chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
            this.chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            this.chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            //********************* plus only items ***************************
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                // Plus appliances get six extra boxes, made visible here and filled from the
                // logger in the same way as the main group.
                this.chkBoxTempOption.Visibility = Visibility.Visible;
                this.chkBoxPostheaterState.Visibility = Visibility.Visible;
                this.chkBoxPostheaterPower.Visibility = Visibility.Visible;
                this.chkBoxContact1.Visibility = Visibility.Visible;
                this.chkBoxContact2.Visibility = Visibility.Visible;
                this.chkBoxEWTState.Visibility = Visibility.Visible;

                this.chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption);
                this.chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                this.chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower);
                this.chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1);
                this.chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2);
                this.chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus);
            }
            else
            {
                // Without the Plus extension the six boxes are collapsed and forced to false, not
                // read from the logger.
                this.chkBoxTempOption.Visibility = Visibility.Collapsed;
                this.chkBoxPostheaterState.Visibility = Visibility.Collapsed;
                this.chkBoxPostheaterPower.Visibility = Visibility.Collapsed;
                this.chkBoxContact1.Visibility = Visibility.Collapsed;
                this.chkBoxContact2.Visibility = Visibility.Collapsed;
                this.chkBoxEWTState.Visibility = Visibility.Collapsed;
                // StoreNewSettings writes these boxes unconditionally, so clearing them here means
                // saving on a non-Plus appliance marks those six items inactive in the logger.
                this.chkBoxTempOption.IsChecked = false;
                this.chkBoxPostheaterState.IsChecked = false;
                this.chkBoxPostheaterPower.IsChecked = false;
                this.chkBoxContact1.IsChecked = false;
                this.chkBoxContact2.IsChecked = false;
                this.chkBoxEWTState.IsChecked = false;
            }

            // The Perilex position box is hidden and unchecked in every case, and StoreNewSettings
            // writes no item for it.
            this.chkBoxPerilexPosition.Visibility = Visibility.Collapsed;
            this.chkBoxPerilexPosition.IsChecked = false;

        }

        //Check items in main group
        public void CheckItemsMainGroup(bool argCheck)
        {
            // Sets only ten boxes: the fan, speed, humidity and pressure boxes and the regulation
            // group keep their state, so CheckItemsMainGroup(true) leaves chkBoxSpeedInletFan as
            // it was. The change stays in the UI until StoreNewSettings runs.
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
        }

        //Check all items
        public void CheckItemsAll(bool argCheck)
        {
            // Sets the 19 boxes shown for every extension, covering both the main and regulation
            // groups.
            this.chkBoxFanMode.IsChecked = argCheck;
            this.chkBoxSetInletFlow.IsChecked = argCheck;
            this.chkBoxSetExhaustFlow.IsChecked = argCheck;
            this.chkBoxActInletFlow.IsChecked = argCheck;
            this.chkBoxActExhaustFlow.IsChecked = argCheck;
            this.chkBoxSpeedInletFan.IsChecked = argCheck;
            this.chkBoxSpeedExhaustFan.IsChecked = argCheck;
            this.chkBoxTempInside.IsChecked = argCheck;
            this.chkBoxTempOutside.IsChecked = argCheck;
            this.chkBoxRelativeHumidity.IsChecked = argCheck;
            this.chkBoxHumidityBoostState.IsChecked = argCheck;
            this.chkBoxActInletPressure.IsChecked = argCheck;
            this.chkBoxActExhaustPressure.IsChecked = argCheck;
            this.chkBoxFrostState.IsChecked = argCheck;
            this.chkBoxPreheaterState.IsChecked = argCheck;
            this.chkBoxPreheaterPower.IsChecked = argCheck;
            this.chkBoxSwitchPosition.IsChecked = argCheck;
            this.chkBoxFilterState.IsChecked = argCheck;
            this.chkBoxDipSwitch.IsChecked = argCheck;

            //plus only items
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                // The six Plus boxes are set only on Plus appliances; elsewhere they keep the
                // false value from the constructor, which keeps hidden items inactive when saved.
                this.chkBoxTempOption.IsChecked = argCheck;
                this.chkBoxPostheaterState.IsChecked = argCheck;
                this.chkBoxPostheaterPower.IsChecked = argCheck;
                this.chkBoxContact1.IsChecked = argCheck;
                this.chkBoxContact2.IsChecked = argCheck;
                this.chkBoxEWTState.IsChecked = argCheck;
            }
        }

        // Store new logging data item settings
        public void StoreNewSettings()
        {
            // Writes all 25 items back in one pass, regardless of extension; on a non-Plus
            // appliance the six hidden boxes still hold false from the constructor, because
            // neither bulk method changes them there. The value passed is the checkbox's
            // IsChecked, which is a nullable bool.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, this.chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, this.chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, this.chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, this.chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, this.chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, this.chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, this.chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, this.chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, this.chkBoxTempOutside.IsChecked);
            // The option temperature item sits here among the standard items but is one of the
            // Plus-only boxes; its order in this list has no link to the group layout.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption, this.chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity, this.chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState, this.chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet, this.chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, this.chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, this.chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, this.chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, this.chkBoxPreheaterPower.IsChecked);
            // The postheater, contact and EWT items are written for every appliance; that is why
            // the constructor clears them when the extension is not Plus.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus, this.chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower, this.chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, this.chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1, this.chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2, this.chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, this.chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus, this.chkBoxEWTState.IsChecked);
            // The dip switch is the last item written; the Perilex position box has no matching
            // call, so its state never reaches the logger.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, this.chkBoxDipSwitch.IsChecked);
        }

        //Set language dictionary
        private void SetLanguageDictionary()
        {
            // Loads the text resources for the current culture into this control only; the
            // constructor calls it once, before any checkbox is touched.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture's ToString gives its name, for example "en-US", and InterfaceLanguage
            // maps that name to the URI of a resource dictionary.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Merging adds the dictionary to this control's own resources, so resource lookups
            // from the control's XAML can find the localized entries without changing
            // application-wide resources.
            this.Resources.MergedDictionaries.Add(dict);
        }

    }
}
