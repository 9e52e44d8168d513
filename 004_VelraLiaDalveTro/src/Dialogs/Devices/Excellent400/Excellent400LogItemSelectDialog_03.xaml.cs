/*
 * A WPF user control that lets the user choose which appliance data items the shared data-item
 * logger records. The constructor loads the current choice for each item from the logger into a
 * checkbox. Items belonging to the extended appliance type are shown and loaded only when
 * ServicedAppliance.CurrentExtension is Plus; otherwise they are collapsed and unchecked.
 * CheckItemsMainGroup and CheckItemsAll change only checkbox states, so nothing reaches the logger
 * until StoreNewSettings copies every checkbox back. Until that call, the dialog's state lives
 * only in its checkboxes, and the logger keeps its previous selection.
 */
using System;

using System.Windows;
using System.Windows.Controls;

using System.Threading;


using VelraLia.TelvaLio;

using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Dialogs.Devices.Excellent400
{
    public partial class Excellent400LogItemSelectDialog_03 : UserControl, InterfaceLogItemSelectDialog
    {
        /// <summary>
        /// The logger object obtained from WTWDataItemLogger.Instance in the constructor. It is
        /// both the source of the initial checkbox states and the target of StoreNewSettings. Any
        /// other code that uses the same Instance property works on the same object.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        /// <summary>
        /// Public version bounds tied to this dialog variant. Nothing in this class reads them, so
        /// they matter only to code outside it that compares against them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604u;
        public const uint VALID_LAST_VERSION = 99999u;

        ////////////////////////////////////////////////////////////////////////////////
        // Constructor
        ////////////////////////////////////////////////////////////////////////////////
        public Excellent400LogItemSelectDialog_03()
        {
            // Must run first, because it creates the named checkboxes that every later statement
            // in the constructor reads or writes.
            InitializeComponent();

            // Merges the language resources into this control before any checkbox state is set.
            // Texts looked up through this control's resources then come from the dictionary
            // chosen for the current culture.
            SetLanguageDictionary();

            // get instance
            this._loggerWTWDataItems = WTWDataItemLogger.Instance;

            // Each base item's checkbox starts with the logger's current selection for the
            // matching data item type. The result is cast to Boolean before it goes into the
            // nullable IsChecked, so a freshly opened dialog always shows checked or unchecked and
            // never the indeterminate state.
            this.chkBoxFanMode.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFanMode);

            this.chkBoxSetInletFlow.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);

            this.chkBoxSetExhaustFlow.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);

            this.chkBoxActInletFlow.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFlowActualInlet);

            this.chkBoxActExhaustFlow.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFlowActualExhaust);

            // The fan speed, humidity, pressure, switch, bypass current, filter and dip switch
            // items loaded from here on belong to the full set only. CheckItemsMainGroup leaves
            // them alone.
            this.chkBoxSpeedInletFan.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualRPMFanInlet);
       
            this.chkBoxSpeedExhaustFan.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
                      
            this.chkBoxTempInside.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualTempInside);
            
            this.chkBoxTempOutside.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualTempOutside);
            
            this.chkBoxRelativeHumidity.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            
            this.chkBoxHumidityBoostState.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualHumidityBoostState);

            this.chkBoxActInletPressure.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            
            this.chkBoxActExhaustPressure.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
          
            this.chkBoxFrostState.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFrostStatus);

            this.chkBoxPreheaterState.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            
            this.chkBoxPreheaterPower.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualPreheaterPower);

            this.chkBoxSwitchPosition.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualPositionSwitch);
      
            this.chkBoxBypassState.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualBypassStatus);

            this.chkBoxBypassCurrent.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualBypassCurrent);
        
            this.chkBoxFilterState.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualFilterNotification);

            // The 21st and last base item. The same 21 items are loaded here regardless of
            // appliance extension, and CheckItemsAll sets the same 21.
            this.chkBoxDipSwitch.IsChecked =
                (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                    WTWDataItem.DataItemType.ReadActualDipswitch);

            // check applicance using the extended firmware, is so, display extended option
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                // On a Plus appliance, the 14 extended checkboxes (temperature option, postheater,
                // two contacts, EWT and four CO2 sensors with status and value) are made visible.
                // They must become visible before they are loaded so the user can see and change
                // what will be stored.
                this.chkBoxTempOption.Visibility = Visibility.Visible;

                this.chkBoxPostheaterState.Visibility = Visibility.Visible;
                this.chkBoxPostheaterPower.Visibility = Visibility.Visible;

                this.chkBoxContact1.Visibility = Visibility.Visible;
                this.chkBoxContact2.Visibility = Visibility.Visible;

                this.chkBoxEWTState.Visibility = Visibility.Visible;

                this.chkBoxCO2Sensor1Status.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor1Value.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor2Status.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor2Value.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor3Status.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor3Value.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor4Status.Visibility = Visibility.Visible;
                this.chkBoxCO2Sensor4Value.Visibility = Visibility.Visible;

                // The extended items load their states from the logger in the same way as the base
                // items, but only in the Plus branch.
                this.chkBoxTempOption.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualTempOption);

                this.chkBoxPostheaterState.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualPostheaterStatus);

                this.chkBoxPostheaterPower.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualPostheaterPower);

                this.chkBoxContact1.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualContact1);

                this.chkBoxContact2.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualContact2);

                this.chkBoxEWTState.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualEWTStatus);

                this.chkBoxCO2Sensor1Status.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor1Status);

                this.chkBoxCO2Sensor1Value.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor1Value);

                this.chkBoxCO2Sensor2Status.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor2Status);

                this.chkBoxCO2Sensor2Value.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor2Value);

                this.chkBoxCO2Sensor3Status.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor3Status);

                this.chkBoxCO2Sensor3Value.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor3Value);

                this.chkBoxCO2Sensor4Status.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor4Status);

                this.chkBoxCO2Sensor4Value.IsChecked =
                    (Boolean)this._loggerWTWDataItems.GetActiveLogItem(
                        WTWDataItem.DataItemType.ReadActualCO2Sensor4Value);
            }
            else
            {
                // For any extension other than Plus, the extended checkboxes are collapsed, so
                // they take no layout space and cannot be clicked.
                this.chkBoxTempOption.Visibility = Visibility.Collapsed;

                this.chkBoxPostheaterState.Visibility = Visibility.Collapsed;
                this.chkBoxPostheaterPower.Visibility = Visibility.Collapsed;

                this.chkBoxContact1.Visibility = Visibility.Collapsed;
                this.chkBoxContact2.Visibility = Visibility.Collapsed;

                this.chkBoxEWTState.Visibility = Visibility.Collapsed;

                this.chkBoxCO2Sensor1Status.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor1Value.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor2Status.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor2Value.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor3Status.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor3Value.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor4Status.Visibility = Visibility.Collapsed;
                this.chkBoxCO2Sensor4Value.Visibility = Visibility.Collapsed;

                // Forcing the hidden checkboxes to false matters because StoreNewSettings writes
                // all 35 items unconditionally. On a non-Plus appliance, every extended item is
                // therefore stored as not logged, whatever the logger held before.
                this.chkBoxTempOption.IsChecked = (Boolean)false;

                this.chkBoxPostheaterState.IsChecked = (Boolean)false;
                this.chkBoxPostheaterPower.IsChecked = (Boolean)false;

                this.chkBoxContact1.IsChecked = (Boolean)false;
                this.chkBoxContact2.IsChecked = (Boolean)false;

                this.chkBoxEWTState.IsChecked = (Boolean)false;

                this.chkBoxCO2Sensor1Status.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor1Value.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor2Status.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor2Value.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor3Status.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor3Value.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor4Status.IsChecked = (Boolean)false;
                this.chkBoxCO2Sensor4Value.IsChecked = (Boolean)false;
            }
            
            // The perilex position checkbox is collapsed and unchecked on every path, whatever the
            // extension type.
            this.chkBoxPerilexPosition.Visibility = Visibility.Collapsed;
            this.chkBoxPerilexPosition.IsChecked = (Boolean)false;
        }

        /// <summary>
        /// Sets or clears the 11 main-group items: fan mode, the four flow setpoints and actuals,
        /// inside and outside temperature, frost state, preheater state and power, and bypass
        /// state. Every other checkbox keeps its state, and the logger is not touched until
        /// StoreNewSettings runs.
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
        /// Sets or clears every base item. It also sets the extended items, but only when the
        /// appliance is Plus. For example, on a non-Plus appliance CheckItemsAll(true) checks the
        /// 21 base boxes, and the 14 hidden extended boxes stay false from the constructor. A
        /// following StoreNewSettings then writes 21 true and 14 false values.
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
            this.chkBoxRelativeHumidity.IsChecked = argCheck;
            this.chkBoxHumidityBoostState.IsChecked = argCheck;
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
            
            // CurrentExtension is read again at call time rather than remembered from
            // construction. Keeping both checks on the same condition stops hidden checkboxes from
            // being turned on behind the user's back.
            if (ServicedAppliance.CurrentExtension == ApplianceCommon.ExtensionType.Plus)
            {
                this.chkBoxTempOption.IsChecked = argCheck;

                this.chkBoxPostheaterState.IsChecked = argCheck;
                this.chkBoxPostheaterPower.IsChecked = argCheck;

                this.chkBoxContact1.IsChecked = argCheck;
                this.chkBoxContact2.IsChecked = argCheck;

                this.chkBoxEWTState.IsChecked = argCheck;

                this.chkBoxCO2Sensor1Status.IsChecked = argCheck;
                this.chkBoxCO2Sensor1Value.IsChecked = argCheck;
                this.chkBoxCO2Sensor2Status.IsChecked = argCheck;
                this.chkBoxCO2Sensor2Value.IsChecked = argCheck;
                this.chkBoxCO2Sensor3Status.IsChecked = argCheck;
                this.chkBoxCO2Sensor3Value.IsChecked = argCheck;
                this.chkBoxCO2Sensor4Status.IsChecked = argCheck;
                this.chkBoxCO2Sensor4Value.IsChecked = argCheck;
            }
        }
        
        /// <summary>
        /// Copies all 35 checkboxes back into the shared logger, one SetActiveLogItem call per data
        /// item type. The calls run whether or not a checkbox is visible. Because of this, the
        /// constructor's false defaults for hidden items are what get stored on non-Plus
        /// appliances. Unlike the constructor, no cast is applied here, so the nullable IsChecked
        /// value is passed on as it stands.
        /// </summary>
        public void StoreNewSettings()
        {
            // The write order does not follow the constructor's grouping. Each call is independent
            // and keyed only by its data item type, so the order has no effect on the result.
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFanMode,
                this.chkBoxFanMode.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFlowSetpointInlet,
                this.chkBoxSetInletFlow.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust,
                this.chkBoxSetExhaustFlow.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFlowActualInlet,
                this.chkBoxActInletFlow.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFlowActualExhaust,
                this.chkBoxActExhaustFlow.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualRPMFanInlet,
                this.chkBoxSpeedInletFan.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualRPMFanExhaust,
                this.chkBoxSpeedExhaustFan.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualTempInside,
                this.chkBoxTempInside.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualTempOutside,
                this.chkBoxTempOutside.IsChecked);

            // The temperature option is an extended item, yet it is written together with the base
            // temperatures. On a non-Plus appliance its value is false from the constructor.
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualTempOption,
                this.chkBoxTempOption.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualRelativeHumidity,
                this.chkBoxRelativeHumidity.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualHumidityBoostState,
                this.chkBoxHumidityBoostState.IsChecked);                
 
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPressureActualInlet,
                this.chkBoxActInletPressure.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPressureActualExhaust,
                this.chkBoxActExhaustPressure.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFrostStatus,
                this.chkBoxFrostState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPreheaterStatus,
                this.chkBoxPreheaterState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPreheaterPower,
                this.chkBoxPreheaterPower.IsChecked);

            // The postheater state and power are extended items. They hold the logger's values
            // only on Plus appliances and are false otherwise.
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPostheaterStatus,
                this.chkBoxPostheaterState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPostheaterPower,
                this.chkBoxPostheaterPower.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualPositionSwitch,
                this.chkBoxSwitchPosition.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualBypassStatus,
                this.chkBoxBypassState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualBypassCurrent,
                this.chkBoxBypassCurrent.IsChecked);

            // The two contacts are extended items, written under the same rule as the other
            // extended items.
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualContact1,
                this.chkBoxContact1.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualContact2,
                this.chkBoxContact2.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualFilterNotification,
                this.chkBoxFilterState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualEWTStatus,
                this.chkBoxEWTState.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualDipswitch,
                this.chkBoxDipSwitch.IsChecked);

            // The eight CO2 sensor status and value items are the last writes. Like the other
            // extended items, they carry the user's choice only on a Plus appliance.
            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor1Status,
                this.chkBoxCO2Sensor1Status.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor1Value,
                this.chkBoxCO2Sensor1Value.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor2Status,
                this.chkBoxCO2Sensor2Status.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor2Value,
                this.chkBoxCO2Sensor2Value.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor3Status,
                this.chkBoxCO2Sensor3Status.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor3Value,
                this.chkBoxCO2Sensor3Value.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor4Status,
                this.chkBoxCO2Sensor4Status.IsChecked);

            this._loggerWTWDataItems.SetActiveLogItem(
                WTWDataItem.DataItemType.ReadActualCO2Sensor4Value,
                this.chkBoxCO2Sensor4Value.IsChecked);
        }

        //////////////////////////////////////////// SetLanguageDictionary()
        private void SetLanguageDictionary()
        {
            // A new dictionary is created on each call and added to MergedDictionaries without
            // removing earlier ones. Calling this method more than once would stack several
            // dictionaries. The constructor calls it once.
            ResourceDictionary dict = new ResourceDictionary();
            // The current thread's culture name, for example "de-DE", is turned into a dictionary
            // source by InterfaceLanguage.SelectLanguageDictionary. The culture is read when the
            // constructor runs, so a later culture change does not reach an already created
            // dialog.
            dict.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Merging into this control's own Resources limits the language texts to this control
            // and its children, rather than the whole application.
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
