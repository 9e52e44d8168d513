/*
 * Lets the user choose which appliance data items the shared WTWDataItemLogger instance should
 * log, shown as a user control of checkboxes. The constructor first loads localized strings, then
 * copies each item's active flag from the logger into its checkbox. A second group of fourteen
 * items is shown and loaded only when ServicedAppliance.CurrentExtension is Plus; otherwise that
 * group is collapsed and cleared. CheckItemsMainGroup and CheckItemsAll change only the
 * checkboxes, so nothing reaches the logger until StoreNewSettings copies every checkbox state
 * back. Any flags changed on the logger between construction and that call are overwritten by it.
 */
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using VelraLia.DalveTro.BusinessLogic;
using Microsoft.Win32;
using VelraLia.DalveTro.Common;


namespace VelraLia.DalveTro.Dialogs.Devices.Mivolia300C
{
    /// <summary>
    /// Interaction logic for Mivolia300CLogItemSelectDialog_01.xaml
    /// </summary>
    public partial class Mivolia300CLogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        /// <summary>
        /// Reference to the logger singleton, taken once in the constructor. It is the source of
        /// the initial checkbox states and the target of StoreNewSettings, so both directions go
        /// through the same object.
        /// </summary>
        WTWDataItemLogger _loggerWTWDataItems;

        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION  = 99999;

        /// <summary>
        /// The order matters. InitializeComponent creates the named checkboxes, the language
        /// dictionary is merged, and only then are the checkboxes filled from the logger and the
        /// extension-dependent group shown or hidden.
        /// </summary>
        public Mivolia300CLogItemSelectDialog_01()
        {
            // Must run before any chkBox field is touched, because those fields are assigned while
            // the XAML loads. Moving a checkbox assignment above this call would throw a
            // NullReferenceException.
            InitializeComponent();
            
            // Determine and set the language for the user control.
            SetLanguageDictionary();

            // Set the contents of the dialog.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // V9024 - set the logitem selection options in the checkboxes.
            chkBoxFanMode.IsChecked             = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);
            // With the fan-mode line above, these 21 base items are loaded from the logger for
            // every extension type. They are exactly the 21 base items that CheckItemsAll sets
            // unconditionally.
            chkBoxSetInletFlow.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxActInletFlow.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            chkBoxActExhaustFlow.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            chkBoxSpeedInletFan.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
            chkBoxTempOutside.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
            chkBoxRelativeHumidity.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            chkBoxHumidityBoostState.IsChecked  = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);           
            chkBoxActInletPressure.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            chkBoxActExhaustPressure.IsChecked  = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
            chkBoxFrostState.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);
            chkBoxSwitchPosition.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
            chkBoxBypassState.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
            chkBoxBypassCurrent.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);
            chkBoxFilterState.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
            chkBoxDipSwitch.IsChecked           = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);

            // From V1.4 new E-BUS connection on LIP.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                // Set Visibility of the PLUS E-BUS connection.
                chkBoxTempOption.Visibility         = Visibility.Visible;
                // Only the Plus extension exposes these fourteen extra items. Making them visible
                // here is paired with loading their stored flags just below.
                chkBoxPostheaterState.Visibility    = Visibility.Visible;
                chkBoxPostheaterPower.Visibility    = Visibility.Visible;
                chkBoxContact1.Visibility           = Visibility.Visible;
                chkBoxContact2.Visibility           = Visibility.Visible;
                chkBoxEWTState.Visibility           = Visibility.Visible;
                chkBoxCO2Sensor1Status.Visibility   = Visibility.Visible;
                chkBoxCO2Sensor1Value.Visibility    = Visibility.Visible;
                chkBoxCO2Sensor2Status.Visibility   = Visibility.Visible;
                chkBoxCO2Sensor2Value.Visibility    = Visibility.Visible;
                chkBoxCO2Sensor3Status.Visibility   = Visibility.Visible;
                chkBoxCO2Sensor3Value.Visibility    = Visibility.Visible;
                chkBoxCO2Sensor4Status.Visibility   = Visibility.Visible;
                chkBoxCO2Sensor4Value.Visibility    = Visibility.Visible;
                
                // V9024 - set the logitem selection options in the checkboxes.
                chkBoxTempOption.IsChecked          = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption);
                // In the Plus branch the extended items start from the logger's stored flags, the
                // same way the base items do. Reopening the dialog therefore shows what was saved
                // last time.
                chkBoxPostheaterState.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                chkBoxPostheaterPower.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower);
                chkBoxContact1.IsChecked            = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1);
                chkBoxContact2.IsChecked            = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2);
                chkBoxEWTState.IsChecked            = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus);
                chkBoxCO2Sensor1Status.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status);
                chkBoxCO2Sensor1Value.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value);
                chkBoxCO2Sensor2Status.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status);
                chkBoxCO2Sensor2Value.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value);
                chkBoxCO2Sensor3Status.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status);
                chkBoxCO2Sensor3Value.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value);
                chkBoxCO2Sensor4Status.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status);
                chkBoxCO2Sensor4Value.IsChecked     = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value);
            }
            else
            {
                // Set Visibility of the STANDARD E-BUS connection.
                chkBoxTempOption.Visibility         = Visibility.Collapsed;
                // Collapsed rather than Hidden, so the unused checkboxes take no layout space and
                // the Standard dialog has no gaps where the Plus items would be.
                chkBoxPostheaterState.Visibility    = Visibility.Collapsed;
                chkBoxPostheaterPower.Visibility    = Visibility.Collapsed;
                chkBoxContact1.Visibility           = Visibility.Collapsed;
                chkBoxContact2.Visibility           = Visibility.Collapsed;
                chkBoxEWTState.Visibility           = Visibility.Collapsed;
                chkBoxCO2Sensor1Status.Visibility   = Visibility.Collapsed;
                chkBoxCO2Sensor1Value.Visibility    = Visibility.Collapsed;
                chkBoxCO2Sensor2Status.Visibility   = Visibility.Collapsed;
                chkBoxCO2Sensor2Value.Visibility    = Visibility.Collapsed;
                chkBoxCO2Sensor3Status.Visibility   = Visibility.Collapsed;
                chkBoxCO2Sensor3Value.Visibility    = Visibility.Collapsed;
                chkBoxCO2Sensor4Status.Visibility   = Visibility.Collapsed;
                chkBoxCO2Sensor4Value.Visibility    = Visibility.Collapsed;

                // Set the checks to false.
                chkBoxTempOption.IsChecked          = false;
                // Clearing these matters because StoreNewSettings writes all fourteen extended
                // items whatever the extension type. Forcing them to false here means a Standard
                // appliance stores them as unchecked rather than keeping whatever the logger held
                // before.
                chkBoxPostheaterState.IsChecked     = false;
                chkBoxPostheaterPower.IsChecked     = false;
                chkBoxContact1.IsChecked            = false;
                chkBoxContact2.IsChecked            = false;
                chkBoxEWTState.IsChecked            = false;
                chkBoxCO2Sensor1Status.IsChecked    = false;
                chkBoxCO2Sensor1Value.IsChecked     = false;
                chkBoxCO2Sensor2Status.IsChecked    = false;
                chkBoxCO2Sensor2Value.IsChecked     = false;
                chkBoxCO2Sensor3Status.IsChecked    = false;
                chkBoxCO2Sensor3Value.IsChecked     = false;
                chkBoxCO2Sensor4Status.IsChecked    = false;
                chkBoxCO2Sensor4Value.IsChecked     = false;
            }
        }


        /// <summary>
        /// Sets or clears a fixed subset of 11 of the 21 base items: fan mode, the four flow
        /// values, inside and outside temperature, frost, preheater state and power, and bypass
        /// state. Fan speeds, humidity, pressures, switch position, bypass current, filter and dip
        /// switch keep their current state, as do all extended items.
        /// </summary>
        public void CheckItemsMainGroup(Boolean argCheck)
        {
            // Example: with argCheck false, these 11 boxes are cleared while, say, a checked
            // fan-speed box stays checked. This is therefore not a full reset;
            // CheckItemsAll(false) is.
            chkBoxFanMode.IsChecked             = argCheck;
            chkBoxSetInletFlow.IsChecked        = argCheck;
            chkBoxSetExhaustFlow.IsChecked      = argCheck;
            chkBoxActInletFlow.IsChecked        = argCheck;
            chkBoxActExhaustFlow.IsChecked      = argCheck;
            chkBoxTempInside.IsChecked          = argCheck;
            chkBoxTempOutside.IsChecked         = argCheck;
            chkBoxFrostState.IsChecked          = argCheck;
            chkBoxPreheaterState.IsChecked      = argCheck;
            chkBoxPreheaterPower.IsChecked      = argCheck;
            chkBoxBypassState.IsChecked         = argCheck;
        }

        /// <summary>
        /// Sets all 21 base items, and the 14 extended items only on a Plus appliance, for 35 in
        /// all. Like CheckItemsMainGroup it changes only the user interface; the logger is
        /// untouched until StoreNewSettings runs.
        /// </summary>
        public void CheckItemsAll(Boolean argCheck)
        {
            chkBoxFanMode.IsChecked                 = argCheck;
            chkBoxSetInletFlow.IsChecked            = argCheck;
            chkBoxSetExhaustFlow.IsChecked          = argCheck;
            chkBoxActInletFlow.IsChecked            = argCheck;
            chkBoxActExhaustFlow.IsChecked          = argCheck;
            chkBoxSpeedInletFan.IsChecked           = argCheck;
            chkBoxSpeedExhaustFan.IsChecked         = argCheck;
            chkBoxTempInside.IsChecked              = argCheck;
            chkBoxTempOutside.IsChecked             = argCheck;
            chkBoxRelativeHumidity.IsChecked        = argCheck;
            chkBoxHumidityBoostState.IsChecked      = argCheck;          
            chkBoxActInletPressure.IsChecked        = argCheck;
            chkBoxActExhaustPressure.IsChecked      = argCheck;
            chkBoxFrostState.IsChecked              = argCheck;
            chkBoxPreheaterState.IsChecked          = argCheck;
            chkBoxPreheaterPower.IsChecked          = argCheck;
            chkBoxSwitchPosition.IsChecked          = argCheck;
            chkBoxBypassState.IsChecked             = argCheck;
            chkBoxBypassCurrent.IsChecked           = argCheck;
            chkBoxFilterState.IsChecked             = argCheck;
            chkBoxDipSwitch.IsChecked               = argCheck;
            
            // Uses the same test as the constructor, so on a Standard appliance the collapsed
            // extended boxes keep the false value the constructor gave them. Calling
            // CheckItemsAll(true) then cannot select items the user cannot see.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                chkBoxTempOption.IsChecked          = argCheck;
                chkBoxPostheaterState.IsChecked     = argCheck;
                chkBoxPostheaterPower.IsChecked     = argCheck;
                chkBoxContact1.IsChecked            = argCheck;
                chkBoxContact2.IsChecked            = argCheck;
                chkBoxEWTState.IsChecked            = argCheck;
                chkBoxCO2Sensor1Status.IsChecked    = argCheck;
                chkBoxCO2Sensor1Value.IsChecked     = argCheck;
                chkBoxCO2Sensor2Status.IsChecked    = argCheck;
                chkBoxCO2Sensor2Value.IsChecked     = argCheck;
                chkBoxCO2Sensor3Status.IsChecked    = argCheck;
                chkBoxCO2Sensor3Value.IsChecked     = argCheck;
                chkBoxCO2Sensor4Status.IsChecked    = argCheck;
                chkBoxCO2Sensor4Value.IsChecked     = argCheck;
            }
        }

        /// <summary>
        /// Copies all 35 checkbox states back into the logger with one SetActiveLogItem call per
        /// item, base and extended interleaved. No extension check is made here. Correct storage of
        /// the extended items on a Standard appliance relies on the constructor having cleared
        /// them.
        /// </summary>
        public void StoreNewSettings()
        {
            // Each call passes the checkbox's IsChecked value as it stands. Whatever
            // CheckItemsMainGroup or CheckItemsAll set, or the user clicked since construction, is
            // what gets stored.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
            // An extended item written between base items. On a Standard appliance its checkbox is
            // collapsed and was set to false in the constructor, so false is stored.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOption, chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity, chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState, chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            // The postheater status and power, like the temperature option above, exist only on
            // Plus appliances. They are written here without a check, relying on the cleared state
            // of their hidden checkboxes.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterStatus, chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPostheaterPower, chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
            // The contact inputs are extended items. On a Standard appliance they arrive here as
            // false for the same reason as the other collapsed boxes.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact1, chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualContact2, chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualEWTStatus, chkBoxEWTState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
            // The eight CO2 sensor entries, a status and a value for each of four sensors, are the
            // last extended items. Together with the six above they make up the fourteen Plus-only
            // flags.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status, chkBoxCO2Sensor1Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value, chkBoxCO2Sensor1Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status, chkBoxCO2Sensor2Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value, chkBoxCO2Sensor2Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status, chkBoxCO2Sensor3Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value, chkBoxCO2Sensor3Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status, chkBoxCO2Sensor4Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value, chkBoxCO2Sensor4Value.IsChecked);
        }


        /// <summary>
        /// Private method to determine the specific type of language to use
        /// within the user control.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new dictionary is built on each call and appended to this control's merged
            // dictionaries. If several merged dictionaries define the same key, WPF uses the one
            // added last.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture is passed as its string name, for example "en-US", and
            // InterfaceLanguage.SelectLanguageDictionary maps it to the dictionary source. The
            // thread culture at construction time decides the language for the life of this
            // control.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Merging into this control's own Resources keeps the chosen strings local to the
            // control rather than changing application-wide resources. Elements inside the control
            // find them through normal resource lookup.
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
