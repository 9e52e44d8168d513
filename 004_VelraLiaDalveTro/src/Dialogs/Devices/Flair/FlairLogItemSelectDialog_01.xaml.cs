/*
 * Lets the user choose which Flair data items the data item logger records, with one checkbox per
 * data item type. The constructor loads the language dictionary for the current culture and sets
 * each box from the logger's current active state. CheckItemsMainGroup and CheckItemsAll change
 * only the boxes, and nothing reaches the logger until StoreNewSettings writes each box back with
 * SetActiveLogItem. The constructor, CheckItemsAll and StoreNewSettings cover the same 56 boxes in
 * the same order, so a new item needs an entry in each of them plus a checkbox in the XAML.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs.Devices.Flair
{
    /// <summary>
    /// Dialog for selecting log items for the Flair appliances (Fwl100, Ease200, Flair225 .. Flair600)
    /// </summary>
    public partial class FlairLogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        #region Private Members

        /// <summary>Instance of WTW Data item logger</summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        #endregion

        #region Constants

        /// <summary>First valid firmware version</summary>
        public const uint VALID_FIRST_VERSION = 10101;

        /// <summary>Last valid firmware version</summary>
        public const uint VALID_LAST_VERSION = 99999;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FlairLogItemSelectDialog_01()
        {
            // Creates the named checkboxes from the XAML; every later statement in the constructor
            // uses them, so this call must come first.
            InitializeComponent();

            // Merges the dictionary picked for Thread.CurrentThread.CurrentCulture, passed by its
            // name such as "en-US"; the constructor calls this once, so each dialog adds one
            // dictionary.
            SetLanguageDictionary();

            // The constructor reads through, and StoreNewSettings writes to, the object returned
            // by WTWDataItemLogger.Instance.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Each box starts from the logger's stored state for its item, so opening the dialog
            // shows the current selection; the dialog keeps no copy of its own apart from the
            // boxes.
            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);
            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            // The two fan speed boxes are loaded and stored like the rest but are not part of
            // CheckItemsMainGroup.
            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlairTemperatureInside);
            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);
            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
            // From the filter notification on, every item lies outside CheckItemsMainGroup and
            // only CheckItemsAll changes it in bulk.
            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            // Each of the four CO2 sensors has two boxes, status and value, which the logger
            // treats as separate items.
            chkBoxCO2Sensor1Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status);
            chkBoxCO2Sensor1Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value);
            chkBoxCO2Sensor2Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status);
            chkBoxCO2Sensor2Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value);
            chkBoxCO2Sensor3Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status);
            chkBoxCO2Sensor3Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value);
            chkBoxCO2Sensor4Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status);
            chkBoxCO2Sensor4Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value);
            chkBoxInletFanState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanState);
            chkBoxExhaustFanState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanState);
            chkBoxFanControlType.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanControlType);
            chkBoxWTWActiveFunction.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualWTWActiveFunction);
            chkBoxBypassSenseLevel.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassSenseLevel);
            chkBoxBypassStepPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStepPosition);
            chkBoxInletFanTemperature.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanTemperature);
            chkBoxExhaustFanTemperature.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature);
            chkBoxInletFanRelHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanRelHumidity);
            chkBoxExhaustFanRelHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanRelHumidity);
            chkBoxInletFanPWMSetting.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanPWMSetting);
            chkBoxExhaustFanPWMSetting.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanPWMSetting);
            chkBoxFanFrostReduction.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanFrostReduction);
            chkBoxExternalHeaterStatus.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternalHeaterStatus);
            chkBoxExternalHeaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternalHeaterPower);
            chkBoxSignalOutput.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualSignalOutput);
            chkBoxExternRelay1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternRelay1);
            chkBoxExternRelay2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternRelay2);
            chkBoxExternAnaInput1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaInput1);
            chkBoxExternAnaInput2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaInput2);
            chkBoxExternAnaOutput1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaOutput1);
            chkBoxExternAnaOutput2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaOutput2);
            // The version items are loaded and stored like the measurement items; whether one is
            // logged depends only on its box.
            chkBoxBaseSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBaseSoftwareVersion);
            chkBoxBaseHardwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBaseHardwareVersion);
            chkBoxUIFSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFSoftwareVersion);
            chkBoxUIFHardwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFHardwareVersion);
            chkBoxUIFImageTblVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFImageTblVersion);
            chkBoxUIFLanguageTblVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFLanguageTblVersion);
            chkBoxExtensionSoftwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExtensionSoftwareVersion);
            chkBoxExtensionHardwareVersion.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualExtensionHardwareVersion);
            chkBoxVirtualDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch);
            // The two flow counters and the filter days item close the list; the same three end
            // CheckItemsAll and StoreNewSettings.
            chkBoxTotalFlow1000M3.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTotalFlow1000M3);
            chkBoxFilterFlow1000M3.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterFlow1000M3);
            chkBoxFilterFlowDays.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterFlowDays);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Check all checkboxes for main group
        /// </summary>
        /// <param name="argCheck">Check wanted</param>
        public void CheckItemsMainGroup(bool argCheck)
        {
            // Sets the eleven main-group boxes: fan mode, set and actual inlet and exhaust flow,
            // inside and outside temperature, frost state, preheater state and power, and bypass
            // state. All other boxes keep their state, and the logger is not touched until
            // StoreNewSettings runs.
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
        /// Check all checkboxes for all items
        /// </summary>
        /// <param name="argCheck">Check wanted</param>
        public void CheckItemsAll(bool argCheck)
        {
            // Sets all 56 boxes to argCheck, the same set the constructor loads; like
            // CheckItemsMainGroup, it changes only the boxes.
            chkBoxFanMode.IsChecked = argCheck;
            chkBoxSetInletFlow.IsChecked = argCheck;
            chkBoxSetExhaustFlow.IsChecked = argCheck;
            chkBoxActInletFlow.IsChecked = argCheck;
            chkBoxActExhaustFlow.IsChecked = argCheck;
            // Unlike CheckItemsMainGroup, this method includes the two fan speed boxes.
            chkBoxSpeedInletFan.IsChecked = argCheck;
            chkBoxSpeedExhaustFan.IsChecked = argCheck;
            chkBoxTempInside.IsChecked = argCheck;
            chkBoxTempOutside.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxPreheaterState.IsChecked = argCheck;
            chkBoxPreheaterPower.IsChecked = argCheck;
            chkBoxBypassState.IsChecked = argCheck;
            chkBoxFilterState.IsChecked = argCheck;
            chkBoxCO2Sensor1Status.IsChecked = argCheck;
            chkBoxCO2Sensor1Value.IsChecked = argCheck;
            chkBoxCO2Sensor2Status.IsChecked = argCheck;
            chkBoxCO2Sensor2Value.IsChecked = argCheck;
            chkBoxCO2Sensor3Status.IsChecked = argCheck;
            chkBoxCO2Sensor3Value.IsChecked = argCheck;
            chkBoxCO2Sensor4Status.IsChecked = argCheck;
            chkBoxCO2Sensor4Value.IsChecked = argCheck;
            chkBoxInletFanState.IsChecked = argCheck;
            chkBoxExhaustFanState.IsChecked = argCheck;
            chkBoxFanControlType.IsChecked = argCheck;
            chkBoxWTWActiveFunction.IsChecked = argCheck;
            chkBoxBypassSenseLevel.IsChecked = argCheck;
            chkBoxBypassStepPosition.IsChecked = argCheck;
            chkBoxInletFanTemperature.IsChecked = argCheck;
            chkBoxExhaustFanTemperature.IsChecked = argCheck;
            chkBoxInletFanRelHumidity.IsChecked = argCheck;
            chkBoxExhaustFanRelHumidity.IsChecked = argCheck;
            chkBoxInletFanPWMSetting.IsChecked = argCheck;
            chkBoxExhaustFanPWMSetting.IsChecked = argCheck;
            chkBoxFanFrostReduction.IsChecked = argCheck;
            chkBoxExternalHeaterStatus.IsChecked = argCheck;
            chkBoxExternalHeaterPower.IsChecked = argCheck;
            chkBoxSignalOutput.IsChecked = argCheck;
            chkBoxExternRelay1.IsChecked = argCheck;
            chkBoxExternRelay2.IsChecked = argCheck;
            chkBoxExternAnaInput1.IsChecked = argCheck;
            chkBoxExternAnaInput2.IsChecked = argCheck;
            chkBoxExternAnaOutput1.IsChecked = argCheck;
            chkBoxExternAnaOutput2.IsChecked = argCheck;
            chkBoxBaseSoftwareVersion.IsChecked = argCheck;
            chkBoxBaseHardwareVersion.IsChecked = argCheck;
            chkBoxUIFSoftwareVersion.IsChecked = argCheck;
            chkBoxUIFHardwareVersion.IsChecked = argCheck;
            chkBoxUIFImageTblVersion.IsChecked = argCheck;
            chkBoxUIFLanguageTblVersion.IsChecked = argCheck;
            chkBoxExtensionSoftwareVersion.IsChecked = argCheck;
            chkBoxExtensionHardwareVersion.IsChecked = argCheck;
            chkBoxVirtualDipSwitch.IsChecked = argCheck;
            chkBoxTotalFlow1000M3.IsChecked = argCheck;
            chkBoxFilterFlow1000M3.IsChecked = argCheck;
            // Ends with the same box as the constructor and StoreNewSettings, so the three lists
            // line up entry by entry.
            chkBoxFilterFlowDays.IsChecked = argCheck;
        }

        /// <summary>
        /// Store "WTW Data Items" settings for logging
        /// </summary>
        public void StoreNewSettings()
        {
            // Writes every box back in one pass, including boxes the user left alone, which keep
            // the value loaded in the constructor unless a Check method changed them. IsChecked is
            // a bool? and is handed to SetActiveLogItem as it is. If one call throws, the items
            // after it are not stored.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlairTemperatureInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside, chkBoxTempOutside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status, chkBoxCO2Sensor1Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value, chkBoxCO2Sensor1Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status, chkBoxCO2Sensor2Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value, chkBoxCO2Sensor2Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status, chkBoxCO2Sensor3Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value, chkBoxCO2Sensor3Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status, chkBoxCO2Sensor4Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value, chkBoxCO2Sensor4Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanState, chkBoxInletFanState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanState, chkBoxExhaustFanState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanControlType, chkBoxFanControlType.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualWTWActiveFunction, chkBoxWTWActiveFunction.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassSenseLevel, chkBoxBypassSenseLevel.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStepPosition, chkBoxBypassStepPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanTemperature, chkBoxInletFanTemperature.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature, chkBoxExhaustFanTemperature.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanRelHumidity, chkBoxInletFanRelHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanRelHumidity, chkBoxExhaustFanRelHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualInletFanPWMSetting, chkBoxInletFanPWMSetting.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExhaustFanPWMSetting, chkBoxExhaustFanPWMSetting.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanFrostReduction, chkBoxFanFrostReduction.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternalHeaterStatus, chkBoxExternalHeaterStatus.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternalHeaterPower, chkBoxExternalHeaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualSignalOutput, chkBoxSignalOutput.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternRelay1, chkBoxExternRelay1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternRelay2, chkBoxExternRelay2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaInput1, chkBoxExternAnaInput1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaInput2, chkBoxExternAnaInput2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaOutput1, chkBoxExternAnaOutput1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExternAnaOutput2, chkBoxExternAnaOutput2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBaseSoftwareVersion, chkBoxBaseSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBaseHardwareVersion, chkBoxBaseHardwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFSoftwareVersion, chkBoxUIFSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFHardwareVersion, chkBoxUIFHardwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFImageTblVersion, chkBoxUIFImageTblVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualUIFLanguageTblVersion, chkBoxUIFLanguageTblVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExtensionSoftwareVersion, chkBoxExtensionSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualExtensionHardwareVersion, chkBoxExtensionHardwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch, chkBoxVirtualDipSwitch.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTotalFlow1000M3, chkBoxTotalFlow1000M3.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterFlow1000M3, chkBoxFilterFlow1000M3.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterFlowDays, chkBoxFilterFlowDays.IsChecked);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Set language dictionary
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new dictionary is built for each dialog, with its Source set to the location
            // returned for the culture name.
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Added to this control's own merged dictionaries, so resource lookups from this
            // control and its children find it without changing application-wide resources.
            this.Resources.MergedDictionaries.Add(dict);
        }

        #endregion
    }
}
