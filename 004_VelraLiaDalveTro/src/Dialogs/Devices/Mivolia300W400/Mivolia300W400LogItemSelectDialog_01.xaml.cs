/*
 * Shows one checkbox per logger data item type and keeps each box in step with the shared logger
 * singleton. The constructor loads the language resources, then seeds every box from the
 * singleton's current active state. The fourteen Plus-only boxes are shown and seeded only when
 * the serviced appliance's extension is Plus; otherwise they are collapsed and forced to false.
 * CheckItemsMainGroup and CheckItemsAll only change box states, and nothing reaches the logger
 * until StoreNewSettings writes all 35 box states back. The expected order is: construct, let the
 * user or helpers toggle boxes, then call StoreNewSettings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using VelraLia.TelvaLio;
using bsItemLogger = VelraLia.DalveTro.BusinessLogic.WTWDataItemLogger;
using bsItem = VelraLia.DalveTro.BusinessLogic.WTWDataItem;
using appCommon = VelraLia.DalveTro.Common.ApplianceCommon;
using servAppl = VelraLia.DalveTro.Common.ServicedAppliance;

namespace VelraLia.DalveTro.Dialogs.Devices.Mivolia300W400
{
    /// <summary>
    /// Interaction logic for Mivolia300W400LogItemSelectDialog_01.xaml
    /// </summary>
    public partial class Mivolia300W400LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        // Singleton
        private bsItemLogger _loggerWTWDataItems;
        //
        // Class constants
        //
        public const UInt32 VALID_FIRST_VERSION = 010101;
        /// <summary>
        /// C# has no octal literals, so the leading zeros are ignored and this pair holds the
        /// decimal values 10101 and 99999, with the first below the last.
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 099999;

        // Constructor
        public Mivolia300W400LogItemSelectDialog_01()
        {
            // Must run before anything else here, because it creates the named checkbox fields;
            // touching chkBox... earlier would throw a NullReferenceException.
            InitializeComponent();

            // Merges the culture's string resources into this control's own Resources, so each new
            // instance loads its own copy of the dictionary.
            SetLanguageDictionary();
            // Obtain reference to Singleton object
            _loggerWTWDataItems = bsItemLogger.Instance;

            //
            // Setup Items
            //

            // Main
            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFanMode);
            // Each box is paired with exactly one DataItemType. The same pairs are repeated in
            // CheckItemsAll and StoreNewSettings, so adding an item means adding a line in all
            // three places.
            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFlowActualInlet);
            chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFlowActualExhaust);
            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualTempInside);
            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualTempOutside);
            chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualRelativeHumidity);
            chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualHumidityBoostState);
            chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPressureActualInlet);
            chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPressureActualExhaust);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPreheaterPower);
            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPositionSwitch);
            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualBypassStatus);
            chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualBypassCurrent);
            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualFilterNotification);
            // This is the last of the 21 base items, which are shown and seeded whatever the
            // appliance extension.
            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualDipswitch);
              
            // CurrentExtension is read once here, so the Plus boxes' visibility is fixed for the
            // life of this instance. CheckItemsAll reads it again on each call.
            if (servAppl.CurrentExtension == appCommon.ExtensionType.Plus)
            {
                // Plus appliances expose the optional temperature, postheater, contacts, EWT and
                // four CO2 sensors, each sensor with a status and a value box.
                chkBoxTempOption.Visibility = System.Windows.Visibility.Visible;
                chkBoxPostheaterState.Visibility = System.Windows.Visibility.Visible;
                chkBoxPostheaterPower.Visibility = System.Windows.Visibility.Visible;
                chkBoxContact1.Visibility = System.Windows.Visibility.Visible;
                chkBoxContact2.Visibility = System.Windows.Visibility.Visible;
                chkBoxEWTState.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor1Status.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor1Value.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor2Status.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor2Value.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor3Status.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor3Value.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor4Status.Visibility = System.Windows.Visibility.Visible;
                chkBoxCO2Sensor4Value.Visibility = System.Windows.Visibility.Visible;

                // Plus items
                chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualTempOption);
                // The Plus boxes are seeded only after being made visible, and only in this
                // branch, so their state comes from the logger just as the base boxes' state does.
                chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPostheaterStatus);
                chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualPostheaterPower);
                chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualContact1);
                chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualContact2);
                chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualEWTStatus);
                chkBoxCO2Sensor1Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor1Status);
                chkBoxCO2Sensor1Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor1Value);
                chkBoxCO2Sensor2Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor2Status);
                chkBoxCO2Sensor2Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor2Value);
                chkBoxCO2Sensor3Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor3Status);
                chkBoxCO2Sensor3Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor3Value);
                chkBoxCO2Sensor4Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor4Status);
                chkBoxCO2Sensor4Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor4Value);
            }
            else
            {
                // Collapsed rather than Hidden, so the unused boxes take no layout space and the
                // base items close up.
                chkBoxTempOption.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxPostheaterState.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxPostheaterPower.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxContact1.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxContact2.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxEWTState.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor1Status.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor1Value.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor2Status.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor2Value.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor3Status.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor3Value.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor4Status.Visibility = System.Windows.Visibility.Collapsed;
                chkBoxCO2Sensor4Value.Visibility = System.Windows.Visibility.Collapsed;

                // The boxes are forced off because StoreNewSettings writes these 14 types
                // unconditionally. On a non-Plus appliance this stores false for them and clears
                // any active state left from an earlier Plus session.
                chkBoxTempOption.IsChecked = false;
                chkBoxPostheaterState.IsChecked = false;
                chkBoxPostheaterPower.IsChecked = false;
                chkBoxContact1.IsChecked = false;
                chkBoxContact2.IsChecked = false;
                chkBoxEWTState.IsChecked = false;
                chkBoxCO2Sensor1Status.IsChecked = false;
                chkBoxCO2Sensor1Value.IsChecked = false;
                chkBoxCO2Sensor2Status.IsChecked = false;
                chkBoxCO2Sensor2Value.IsChecked = false;
                chkBoxCO2Sensor3Status.IsChecked = false;
                chkBoxCO2Sensor3Value.IsChecked = false;
                chkBoxCO2Sensor4Status.IsChecked = false;
                chkBoxCO2Sensor4Value.IsChecked = false;
            }
        }

        //
        // Dialog Control functionality
        //

        // Check all items in the first group
        public void CheckItemsMainGroup(Boolean argCheck)
        {
            // Touches only 11 of the 21 base boxes. Fan speeds, humidity, boost, pressures, switch
            // position, bypass current, filter and dipswitch keep their state, and Plus items are
            // never touched here.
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
        // Check all items in both groups
        public void CheckItemsAll(Boolean argCheck)
        {
            // Sets every base box, then the Plus boxes when applicable. For example,
            // CheckItemsAll(false) on a Plus appliance clears all 35 boxes, so the next
            // StoreNewSettings turns off every item.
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

            // On a non-Plus appliance the hidden boxes are skipped, so they keep the false set in
            // the constructor. "Select all" therefore cannot switch on items the appliance lacks.
            if (servAppl.CurrentExtension == appCommon.ExtensionType.Plus)
            {
               // These Plus boxes mirror the Plus branch of the constructor, and their order
               // matches it.
               chkBoxTempOption.IsChecked = argCheck;
               chkBoxPostheaterState.IsChecked = argCheck;
               chkBoxPostheaterPower.IsChecked = argCheck;
               chkBoxContact1.IsChecked = argCheck;
               chkBoxContact2.IsChecked = argCheck;
               chkBoxEWTState.IsChecked = argCheck;
               chkBoxCO2Sensor1Status.IsChecked = argCheck;
               chkBoxCO2Sensor1Value.IsChecked = argCheck;
               chkBoxCO2Sensor2Status.IsChecked = argCheck;
               chkBoxCO2Sensor2Value.IsChecked = argCheck;
               chkBoxCO2Sensor3Status.IsChecked = argCheck;
               chkBoxCO2Sensor3Value.IsChecked = argCheck;
               chkBoxCO2Sensor4Status.IsChecked = argCheck;
               chkBoxCO2Sensor4Value.IsChecked = argCheck;
            }
        }

        // Store newly selected items in the Loggers singleton
        public void StoreNewSettings()
        {
            // Writes every box, visible or not, as one independent call per DataItemType. The
            // order interleaves Plus and base items and follows neither the UI nor the
            // constructor; only the box-to-type pairing matters.
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
            // The Plus-only TempOption is written even on non-Plus appliances. Its box is false
            // there, so the type is stored as inactive.
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualTempOption, chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualRelativeHumidity, chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualHumidityBoostState, chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            // The postheater items sit between the preheater and switch-position writes. Their
            // boxes are forced false on non-Plus appliances, so the stored value is inactive
            // there.
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPostheaterStatus, chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPostheaterPower, chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
            // The contact items are Plus-only too, and they follow the same rule: visible and
            // editable only on Plus, otherwise stored as false.
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualContact1, chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualContact2, chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualEWTStatus, chkBoxEWTState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
            // The four CO2 sensors store status and value separately. One can be logged without
            // the other, e.g. status on and value off.
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor1Status, chkBoxCO2Sensor1Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor1Value, chkBoxCO2Sensor1Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor2Status, chkBoxCO2Sensor2Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor2Value, chkBoxCO2Sensor2Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor3Status, chkBoxCO2Sensor3Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor3Value, chkBoxCO2Sensor3Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor4Status, chkBoxCO2Sensor4Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(bsItem.DataItemType.ReadActualCO2Sensor4Value, chkBoxCO2Sensor4Value.IsChecked);
        }

        #region Language

        /// <summary>
        /// Picks the resource dictionary for the current thread's culture name, such as "de-DE",
        /// via InterfaceLanguage, and merges it so the XAML's resource lookups find localized
        /// strings.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A fresh dictionary is needed for each call; setting Source loads its contents, and
            // the dictionary is then added to MergedDictionaries rather than replacing existing
            // resources.
            ResourceDictionary languageDictionary = new ResourceDictionary();

            // Get the source path of the culture corresponding dictionary
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            // Add the culture corresponding dictionary to the menu resource
            Resources.MergedDictionaries.Add(languageDictionary);
        }

        #endregion
    }
}
