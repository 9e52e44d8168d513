/*
 * WPF user control that lets the user pick which device data items the shared WTWDataItemLogger
 * records, with one checkbox per item. The constructor loads a localized resource dictionary, then
 * copies each item's current logging state from the logger into its checkbox. CheckItemsMainGroup
 * and CheckItemsAll only change the checkboxes, so the logger is not affected until
 * StoreNewSettings writes every checkbox back. Callers are expected to use the bulk-check helpers
 * first and then call StoreNewSettings to apply the choice.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs.Devices.LorviNo
{
    /// <summary>
    /// Interaction logic for LorviNoLogItemSelectDialog_01.xaml
    /// </summary>
    public partial class LorviNoLogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        /// <summary>
        /// Holds WTWDataItemLogger.Instance, so the dialog reads and writes the same logger state
        /// as any other code that uses that instance.
        /// </summary>
        private WTWDataItemLogger      _loggerWTWDataItems;

        /// <summary>
        /// Both bounds hold the same value. They are public constants and are not read anywhere in
        /// this class.
        /// </summary>
        public const uint VALID_FIRST_VERSION = (10104);
        public const uint VALID_LAST_VERSION  = (10104);


        /// <summary>
        /// InitializeComponent has to run first, because the named checkboxes only exist after the
        /// XAML loads. The seventeen checkboxes are then filled with the logger's current state.
        /// </summary>
        public LorviNoLogItemSelectDialog_01()
        {
            InitializeComponent(); SetLanguageDictionary();

            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // The item-to-checkbox pairing used here must stay the same as the one in
            // StoreNewSettings. Otherwise an item's state would load into one box and be saved
            // from another.
            this.chkBoxFanMode.IsChecked            = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);

            this.chkBoxSetInletFlow.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);

            this.chkBoxSetExhaustFlow.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);

            this.chkBoxSpeedInletFan.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);

            this.chkBoxSpeedExhaustFan.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);

            this.chkBoxTempInside.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);

            this.chkBoxTempOutside.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);

            this.chkBoxFrostState.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);

            this.chkBoxPreheaterState.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);

            this.chkBoxPreheaterPower.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);

            this.chkBoxSwitchPosition.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);

            this.chkBoxBypassState.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);

            this.chkBoxBypassCurrent.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);

            this.chkBoxFilterState.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);

            this.chkBoxDipSwitch.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            this.chkBoxRelativeHumidity.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);

            this.chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);
        }


        /// <summary>
        /// Sets only nine of the seventeen boxes. The two fan-speed boxes, switch position, bypass
        /// current, filter, dip switch, relative humidity and humidity boost keep their current
        /// state. Only the UI changes here, and the logger stays untouched until StoreNewSettings
        /// runs.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            this.chkBoxFanMode.IsChecked        = argCheck;

            this.chkBoxSetInletFlow.IsChecked   = argCheck;

            this.chkBoxSetExhaustFlow.IsChecked = argCheck;

            this.chkBoxTempInside.IsChecked     = argCheck;

            this.chkBoxTempOutside.IsChecked    = argCheck;

            this.chkBoxFrostState.IsChecked     = argCheck;

            this.chkBoxPreheaterState.IsChecked = argCheck;

            this.chkBoxPreheaterPower.IsChecked = argCheck;

            this.chkBoxBypassState.IsChecked    = argCheck;
        }


        /// <summary>
        /// Covers the same seventeen checkboxes as the constructor and StoreNewSettings. A new log
        /// item needs a line in all three places, and in CheckItemsMainGroup too if it belongs to
        /// that group.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            this.chkBoxFanMode.IsChecked            = argCheck;

            this.chkBoxSetInletFlow.IsChecked       = argCheck;

            this.chkBoxSetExhaustFlow.IsChecked     = argCheck;

            this.chkBoxSpeedInletFan.IsChecked      = argCheck;

            this.chkBoxSpeedExhaustFan.IsChecked    = argCheck;

            this.chkBoxTempInside.IsChecked         = argCheck;

            this.chkBoxTempOutside.IsChecked        = argCheck;

            this.chkBoxFrostState.IsChecked         = argCheck;

            this.chkBoxPreheaterState.IsChecked     = argCheck;

            this.chkBoxPreheaterPower.IsChecked     = argCheck;

            this.chkBoxSwitchPosition.IsChecked     = argCheck;

            this.chkBoxBypassState.IsChecked        = argCheck;

            this.chkBoxBypassCurrent.IsChecked      = argCheck;

            this.chkBoxFilterState.IsChecked        = argCheck;

            this.chkBoxDipSwitch.IsChecked          = argCheck;

            this.chkBoxRelativeHumidity.IsChecked   = argCheck;

            this.chkBoxHumidityBoostState.IsChecked = argCheck;
        }


        /// <summary>
        /// Writes back every checkbox, not just the ones the user changed. Each item's setting in
        /// the logger therefore ends up matching what the dialog shows. IsChecked is a nullable
        /// bool and is passed on without conversion.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode,            this.chkBoxFanMode.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet,  this.chkBoxSetInletFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust,this.chkBoxSetExhaustFlow.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet,        this.chkBoxSpeedInletFan.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust,      this.chkBoxSpeedExhaustFan.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside,         this.chkBoxTempInside.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside,        this.chkBoxTempOutside.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus,        this.chkBoxFrostState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus,    this.chkBoxPreheaterState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower,     this.chkBoxPreheaterPower.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch,     this.chkBoxSwitchPosition.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus,       this.chkBoxBypassState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent,      this.chkBoxBypassCurrent.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, this.chkBoxFilterState.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch,          this.chkBoxDipSwitch.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity,   this.chkBoxRelativeHumidity.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState, this.chkBoxHumidityBoostState.IsChecked);
        }


        /// <summary>
        /// Builds a resource dictionary for the current thread's culture and merges it into this
        /// control's own Resources. Lookups from this control and its children can then find the
        /// localized strings.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();

            // The culture's ToString gives its name, such as "en-US".
            // InterfaceLanguage.SelectLanguageDictionary turns that name into the dictionary's
            // Source.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // The dictionary is added rather than replacing an existing one. If this were called
            // again, another dictionary would be appended, and with WPF merged dictionaries the
            // last one added wins for duplicate keys.
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
