/*
 * Lets the user pick which appliance data items are logged for an Excellent300 unit, as a WPF user
 * control with one check box per data item. The constructor merges the language resources, takes
 * the WTWDataItemLogger instance and copies each item's active flag into its check box, showing
 * the Plus-extension boxes only when the serviced appliance reports the Plus extension.
 * CheckItemsMainGroup and CheckItemsAll only change check boxes and never touch the logger;
 * StoreNewSettings is the one step that writes box states back. The expected order is: construct,
 * let the user or the bulk methods change boxes, then call StoreNewSettings to commit, or drop the
 * control to discard the changes.
 */
using VelraLia.TelvaLio;
using System.Windows;
using System.Windows.Controls;

using Threading = System.Threading;
using ServiceTool = VelraLia.DalveTro;
using TelvaLio= VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Dialogs.Devices.Excellent300
{
    /// <summary>
    /// Interactionlogic for Excellent300LogItemSelectDialog_02.xaml
    /// </summary>
    public partial class Excellent300LogItemSelectDialog_02 : UserControl, InterfaceLogItemSelectDialog
    {
        #region local variables

        /// <summary>
        /// Contains an instance of the WTWDataItemLogger class.
        /// This is an own interface that enables to program to store, load
        /// and clear active log items, without directly interacting with the FENRATRAConfigDevice
        /// class content.
        /// </summary>
        private ServiceTool.BusinessLogic.WTWDataItemLogger _loggerWTWDataItems;

        #endregion

        #region constant values
        /// <summary>
        /// Lower bound of the version range tied to this dialog variant, with VALID_LAST_VERSION as
        /// the upper bound. Both are public const, so their values are copied into any assembly
        /// that references them at compile time; changing a value here only takes effect in those
        /// callers after they are rebuilt too.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        /// <summary>
        /// Upper bound of the version range; together with VALID_FIRST_VERSION it spans 10604 to
        /// 99999, read by whatever code chooses between dialog variants.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        #endregion

        #region construction and destruction
        /**
         * <summary>
         * In the initialize function we initialize the controls
         * with the last read values from memory. The last values
         * will be read from the interface or initialized with
         * default values.
         * </summary>
         */
        public Excellent300LogItemSelectDialog_02()
        {
            // initialize the user interface controls
            InitializeComponent();

            // set the corrext language dictionary
            SetLanguageDictionary();

            // use the instance of the WTWDataItemLogger
            _loggerWTWDataItems = ServiceTool.BusinessLogic.WTWDataItemLogger.Instance;

            // current state of the log items
            chkBoxFanMode.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFanMode);
            // Each box is paired with exactly one DataItemType, and the same pairs appear again in
            // StoreNewSettings; when adding or renaming a box, both places must use the same enum
            // value, or the stored flag will load into one box and be saved from another.
            chkBoxSetInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
            chkBoxSetExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
            chkBoxActInletFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualInlet);
            chkBoxActExhaustFlow.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
            chkBoxSpeedInletFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet);
            chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanExhaust);
            chkBoxTempInside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempInside);
            chkBoxTempOutside.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOutside);
            chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRelativeHumidity);
            chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualHumidityBoostState);
            chkBoxActInletPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualInlet);
            chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualExhaust);
            chkBoxFrostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFrostStatus);
            chkBoxPreheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterStatus);
            chkBoxPreheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterPower);
            chkBoxSwitchPosition.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPositionSwitch);
            chkBoxBypassState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassStatus);
            chkBoxBypassCurrent.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassCurrent);
            chkBoxFilterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFilterNotification);
            chkBoxDipSwitch.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualDipswitch);

            // The extension is read once here, at construction. The Plus-only items are both shown
            // and loaded from the logger in this branch, so a box the user can see always starts
            // from the stored state.
            if (ServiceTool.Common.ServicedAppliance.CurrentExtension == ServiceTool.Common.ApplianceCommon.ExtensionType.Plus)
            {
                // Visibility is set explicitly in both branches instead of relying on the XAML
                // default, so the result does not depend on how the boxes are declared in markup.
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
                // These flags are read only for Plus appliances; for other extensions the stored
                // values are never loaded into the hidden boxes.
                chkBoxTempOption.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOption);
                chkBoxPostheaterState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterStatus);
                chkBoxPostheaterPower.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterPower);
                chkBoxContact1.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualContact1);
                chkBoxContact2.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualContact2);
                chkBoxEWTState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualEWTStatus);
                chkBoxCO2Sensor1Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor1Status);
                chkBoxCO2Sensor1Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor1Value);
                chkBoxCO2Sensor2Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor2Status);
                chkBoxCO2Sensor2Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor2Value);
                chkBoxCO2Sensor3Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor3Status);
                chkBoxCO2Sensor3Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor3Value);
                chkBoxCO2Sensor4Status.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor4Status);
                chkBoxCO2Sensor4Value.IsChecked = _loggerWTWDataItems.GetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor4Value);
            }
            else
            {
                // Collapsed, rather than Hidden, removes the boxes from layout, so the remaining
                // boxes close up without leaving empty space where the Plus items would be.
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
                // The hidden boxes are forced to false because StoreNewSettings writes every box,
                // visible or not. Without this, a non-Plus appliance would save whatever the XAML
                // default was for items it does not have, which could switch those items on in the
                // logger.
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

            

            // The Perilex box is always collapsed and unchecked for this device, whatever the
            // extension. StoreNewSettings never writes it, so its stored flag is left untouched by
            // this dialog.
            chkBoxPerilexPosition.Visibility = System.Windows.Visibility.Collapsed; // Excellent300 has no extra Position Switch
            chkBoxPerilexPosition.IsChecked = false;

        }

        #endregion

        #region interface

        /// <summary>
        /// Sets only the core subset of eleven boxes (fan mode, the four flow values, inside and
        /// outside temperature, frost, the two preheater items and bypass state) to argCheck. Every
        /// other box keeps its current state, so calling this with true after CheckItemsAll(false)
        /// gives exactly that subset, while calling it after CheckItemsAll(true) leaves the rest
        /// checked as well.
        /// </summary>
        public void CheckItemsMainGroup(bool argCheck)
        {
            // No extension check is needed here, because every box in this group exists on all
            // Excellent300 variants and is visible in both constructor branches.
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
        /// Sets every applicable box to argCheck. It covers the twenty-one boxes that are always
        /// visible, and the Plus-only boxes only when the appliance reports the Plus extension. The
        /// Perilex box is never included.
        /// </summary>
        public void CheckItemsAll(bool argCheck)
        {
            // Same boxes, in the same order, as the unconditional block in the constructor; a box
            // added there should also be added here so that select-all and clear-all stay
            // complete.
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


            // The extension is read again on each call instead of being cached from the
            // constructor. On a non-Plus appliance the collapsed boxes are skipped, so they stay
            // false even after CheckItemsAll(true), and StoreNewSettings then writes false for
            // those items.
            if (ServiceTool.Common.ServicedAppliance.CurrentExtension == ServiceTool.Common.ApplianceCommon.ExtensionType.Plus)
            {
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

        /// <summary>
        /// Copies the state of every check box into the logger, one SetActiveLogItem call per
        /// DataItemType, thirty-five in all. This is the only method here that changes logger
        /// state, so a caller that does not invoke it leaves all stored flags as they were when the
        /// dialog opened.
        /// </summary>
        public void StoreNewSettings()
        {
            // IsChecked is a nullable bool and is passed through unchanged. The constructor and
            // both bulk methods only ever assign true, false or the logger's own value, so no step
            // in this class produces a null.
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
            // The Plus-only items, such as this one, are written unconditionally. On a non-Plus
            // appliance their boxes were forced to false in the constructor and are skipped by
            // CheckItemsAll, so this call switches those items off in the logger rather than
            // leaving them as they were.
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualTempOption, chkBoxTempOption.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualRelativeHumidity, chkBoxRelativeHumidity.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualHumidityBoostState, chkBoxHumidityBoostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterStatus, chkBoxPostheaterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPostheaterPower, chkBoxPostheaterPower.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualContact1, chkBoxContact1.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualContact2, chkBoxContact2.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualEWTStatus, chkBoxEWTState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
            // The CO2 sensor entries go in status-then-value pairs for sensors 1 to 4. Each pair
            // maps to its own pair of boxes, so a status flag and its value flag can be stored
            // independently of each other.
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor1Status, chkBoxCO2Sensor1Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor1Value, chkBoxCO2Sensor1Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor2Status, chkBoxCO2Sensor2Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor2Value, chkBoxCO2Sensor2Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor3Status, chkBoxCO2Sensor3Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor3Value, chkBoxCO2Sensor3Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor4Status, chkBoxCO2Sensor4Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(ServiceTool.BusinessLogic.WTWDataItem.DataItemType.ReadActualCO2Sensor4Value, chkBoxCO2Sensor4Value.IsChecked);
        }
        #endregion

        #region private functions

        /**
         * <summary>
         * In this function the correct language for this dialog is opened and set in the
         * resource merged dictionaries.
         * </summary>
         */
        private void SetLanguageDictionary()
        {
            // A new dictionary is created on each call and appended, so calling this more than
            // once would stack duplicate dictionaries; the constructor calls it once, right after
            // InitializeComponent.
            ResourceDictionary languageDictionary = new ResourceDictionary();

            // The culture name comes from the current thread at construction time, for example
            // "en-US" formatted by CultureInfo.ToString;
            // InterfaceLanguage.SelectLanguageDictionary maps that name to the dictionary Source
            // URI. A culture change made after the control is built has no effect on it.
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(Threading.Thread.CurrentThread.CurrentCulture.ToString());

            // Adding to the control's own MergedDictionaries scopes these strings to this control
            // and its children, and resource lookups that resolve at runtime pick up the added
            // entries.
            Resources.MergedDictionaries.Add(languageDictionary);
        }
        #endregion
    }
}
