/*
 * A WPF user control that lets the user choose which data item types the shared WTWDataItemLogger
 * records. The constructor first builds the visual tree, then merges a resource dictionary picked
 * from the thread's culture, then loads seventeen check boxes from the logger's current active
 * flags. CheckItemsMainGroup and CheckItemsAll only change the check boxes. The logger is left
 * untouched until StoreNewSettings writes every box back, one data item type per call. A caller
 * can therefore bulk-toggle, let the user adjust, and commit at the end.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs.Devices.LorviNo
{
    // ====================================================================
    //    description:
    //       logging item selection dialog for main groups
    // ====================================================================

    public partial class LorviNoLogItemSelectDialog_02 : UserControl, InterfaceLogItemSelectDialog
    {
        #region ---------- attributes ----------

        /// <summary>
        /// Set once in the constructor from WTWDataItemLogger.Instance. The initial load and
        /// StoreNewSettings both go through this same reference, so the flags read at start-up and
        /// the flags written later belong to the same logger object.
        /// </summary>
        private        WTWDataItemLogger _loggerWTWDataItems;
        public  const  uint              VALID_FIRST_VERSION = 10105; /*minimum valid version number*/
        public  const  uint              VALID_LAST_VERSION  = 99999; /*maximum valid version number*/

        #endregion

        #region ---------- constructor(s) ----------

        // --------------------------------------------------------------------
        // constructor
        // --------------------------------------------------------------------

        public LorviNoLogItemSelectDialog_02()
        {
            // Must run first, because it creates the named check boxes; the assignments below
            // would dereference null fields if it came later.
            InitializeComponent();

            // Called once per instance. Each call adds another merged dictionary, so calling it
            // again would stack duplicates.
            SetLanguageDictionary();

            // prepare members
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // fill control items with current status
            chkBoxFanMode.IsChecked              = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode); 
            // Each box mirrors exactly one DataItemType, in the same order as in StoreNewSettings.
            // Adding a logged item means adding a named check box and a matching line here, in
            // CheckItemsAll, in StoreNewSettings and, if it belongs to the main group, in
            // CheckItemsMainGroup. Otherwise the box would not load, toggle or save.
            chkBoxSetInletFlow.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet); 
            chkBoxSetExhaustFlow.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust); 
            chkBoxSpeedInletFan.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet); 
            chkBoxSpeedExhaustFan.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust); 
            chkBoxTempInside.IsChecked           = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside); 
            chkBoxTempOutside.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside); 
            chkBoxFrostState.IsChecked           = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus); 
            chkBoxPreheaterState.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus); 
            chkBoxPreheaterPower.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower); 
            chkBoxSwitchPosition.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch); 
            chkBoxBypassState.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus); 
            chkBoxBypassCurrent.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent); 
            chkBoxFilterState.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification); 
            chkBoxDipSwitch.IsChecked            = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);
            chkBoxRelativeHumidity.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            chkBoxHumidityBoostState.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);
        }

        #endregion

        #region ---------- interface methods ----------

        /// <summary>
        /// Sets only nine of the seventeen boxes: fan mode, both flow setpoints, both temperatures,
        /// frost, both preheater items and bypass state. The other eight keep their state. For
        /// example, CheckItemsAll(false) followed by CheckItemsMainGroup(true) leaves nine boxes
        /// checked and eight unchecked. Nothing is written to the logger here.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            chkBoxFanMode.IsChecked              = argCheck; 
            chkBoxSetInletFlow.IsChecked         = argCheck; 
            chkBoxSetExhaustFlow.IsChecked       = argCheck; 
            chkBoxTempInside.IsChecked           = argCheck; 
            chkBoxTempOutside.IsChecked          = argCheck; 
            chkBoxFrostState.IsChecked           = argCheck; 
            chkBoxPreheaterState.IsChecked       = argCheck; 
            chkBoxPreheaterPower.IsChecked       = argCheck; 
            chkBoxBypassState.IsChecked          = argCheck;
        }

        /// <summary>
        /// Sets every one of the seventeen boxes to the same value, which overwrites any individual
        /// choices. As with the main-group variant, the change is visible only in the UI until
        /// StoreNewSettings runs.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            chkBoxFanMode.IsChecked              = argCheck; 
            chkBoxSetInletFlow.IsChecked         = argCheck; 
            chkBoxSetExhaustFlow.IsChecked       = argCheck; 
            chkBoxSpeedInletFan.IsChecked        = argCheck; 
            chkBoxSpeedExhaustFan.IsChecked      = argCheck; 
            chkBoxTempInside.IsChecked           = argCheck; 
            chkBoxTempOutside.IsChecked          = argCheck; 
            chkBoxFrostState.IsChecked           = argCheck; 
            chkBoxPreheaterState.IsChecked       = argCheck; 
            chkBoxPreheaterPower.IsChecked       = argCheck; 
            chkBoxSwitchPosition.IsChecked       = argCheck; 
            chkBoxBypassState.IsChecked          = argCheck; 
            chkBoxBypassCurrent.IsChecked        = argCheck; 
            chkBoxFilterState.IsChecked          = argCheck; 
            chkBoxDipSwitch.IsChecked            = argCheck;
            chkBoxRelativeHumidity.IsChecked     = argCheck;
            chkBoxHumidityBoostState.IsChecked   = argCheck;
        }

        /// <summary>
        /// Writes all seventeen flags unconditionally, including boxes the user never touched, so
        /// the logger ends up matching the dialog exactly. IsChecked is a nullable bool in WPF and
        /// is passed through as it is, without conversion.
        /// </summary>
        public void StoreNewSettings()
        {
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode,             chkBoxFanMode.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet,   chkBoxSetInletFlow.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet,         chkBoxSpeedInletFan.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust,       chkBoxSpeedExhaustFan.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside,          chkBoxTempInside.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside,         chkBoxTempOutside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus,         chkBoxFrostState.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus,     chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower,      chkBoxPreheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch,      chkBoxSwitchPosition.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus,        chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent,       chkBoxBypassCurrent.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification,  chkBoxFilterState.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch,           chkBoxDipSwitch.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity,    chkBoxRelativeHumidity.IsChecked); 
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState,  chkBoxHumidityBoostState.IsChecked); 
        }

        #endregion

        #region ---------- supporting methods ----------

        // --------------------------------------------------------------------
        //     get the dictionary for selected language
        // --------------------------------------------------------------------

        private void SetLanguageDictionary()
        {
            // A fresh dictionary is used so that its Source can be set to the language file chosen
            // for the current culture.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture name, for example "en-US", comes from the calling thread's
            // CurrentCulture, not from any setting stored in this control.
            // SelectLanguageDictionary maps that name to the dictionary source.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Merging into this control's own Resources scopes the language texts to this dialog
            // and its children. In WPF, dictionaries merged later win lookups over earlier ones.
            this.Resources.MergedDictionaries.Add(dict);
        }

        #endregion
    }
}
