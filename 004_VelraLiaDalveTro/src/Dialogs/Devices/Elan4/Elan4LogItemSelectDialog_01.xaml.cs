/*
 * A WPF control that picks which Elan readout items the data item logger records. The constructor
 * first loads the localized resource dictionary. It then sets each of 29 checkboxes from the
 * logger's active flag for the matching data item type. CheckItemsMainGroup and CheckItemsAll
 * change only the checkboxes; the logger sees nothing until StoreNewSettings copies every checkbox
 * state back with SetActiveLogItem. The checkbox-to-item pairing is written out three times
 * (constructor, CheckItemsAll, StoreNewSettings), so an item added to one list must be added to
 * the others.
 */
using System;
using System.Threading;
using System.Windows.Controls;
using System.Windows;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs.Devices.Elan4
{
    public partial class Elan4LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
        /// <summary>
        /// Logger taken from WTWDataItemLogger.Instance; the constructor reads from it and
        /// StoreNewSettings writes to it.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems;

        /// <summary>
        /// Public bounds of a version number range, 10104 at the low end. Neither constant is read
        /// inside this class.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10104u;
        /// <summary>
        /// Upper bound of the same range.
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 99999u;

        //-------------------------------------------------------------------------------
        public Elan4LogItemSelectDialog_01()
        {
            // Must run before any checkbox is touched, because it creates the named controls
            // declared in the XAML. Without it the assignments below would hit null fields.
            InitializeComponent();

            // Merges the culture-specific texts into this control's own Resources before the
            // checkboxes are set.
            SetLanguageDictionary();

            // Cached once so all later reads and writes go through the same logger instance.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            //------------------------------------------------------
            // Initialize new checkbox settings
            //------------------------------------------------------
            chkBoxElanStatus.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualElanStatus);

            // Each line pairs one checkbox with one DataItemType. GetActiveLogItem's result goes
            // straight into the nullable IsChecked. StoreNewSettings must use the same pairing, or
            // a box would save its state to a different item.
            chkBoxFanSetpoint.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanSetpoint);
            chkBoxFanRPMSpeed.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed);
            chkBoxFanStatus.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanStatus);

            // FilterDaysLeft is loaded and stored like the rest, but CheckItemsMainGroup leaves it
            // out, so only CheckItemsAll or a direct click changes it.
            chkBoxFilterDaysLeft.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft);

            chkBoxCoilTemperature.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCoilTemperature);

            chkBoxInputCooling.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputCooling);
            chkBoxInputError.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputError);

            // DeviceID through OperatingTime are 13 items. Of these, CheckItemsMainGroup sets only
            // FrostState, OutputCooling and OutputFrostProtection.
            chkBoxDeviceID.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDeviceID);
            chkBoxSoftwareVersion.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion);
            chkBoxDipSwitch.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDipSwitch);
            chkBoxDirtyFilterState.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState);
            chkBoxOutputCooling.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputCooling);
            chkBoxOutputFrostProtection.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection);
            chkBoxSwitchPosition.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSwitchPosition);
            chkBoxEBusSwitchPosition.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition);
            chkBoxActiveSwitchPosition.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition);
            chkBoxFrostState.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFrostState);
            chkBoxEBusPowerState.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusPowerState);
            chkBoxSerialNumber.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSerialNumber);
            chkBoxOperatingTime.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOperatingTime);

            // Four CO2 sensors with a status and a value item each, giving eight checkboxes.
            chkBoxCO2Sensor1Status.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Status);
            chkBoxCO2Sensor1Value.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Value);
            chkBoxCO2Sensor2Status.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Status);
            chkBoxCO2Sensor2Value.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Value);
            chkBoxCO2Sensor3Status.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Status);
            chkBoxCO2Sensor3Value.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Value);
            chkBoxCO2Sensor4Status.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Status);
            chkBoxCO2Sensor4Value.IsChecked =
                _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Value);

        }
        //-------------------------------------------------------------------------------
        public void CheckItemsMainGroup(bool argCheck)
        {
            // Sets exactly ten checkboxes and leaves the other 19 as they are. For example, if
            // SerialNumber is checked, CheckItemsMainGroup(false) clears the ten main items and
            // SerialNumber stays checked. Nothing reaches the logger until StoreNewSettings runs.
            chkBoxElanStatus.IsChecked = argCheck;

            chkBoxFanSetpoint.IsChecked = argCheck;
            chkBoxFanRPMSpeed.IsChecked = argCheck;
            chkBoxFanStatus.IsChecked = argCheck;

            // Coil temperature sits in the main group. FilterDaysLeft, which the constructor sets
            // between the fan and coil items, does not.
            chkBoxCoilTemperature.IsChecked = argCheck;

            chkBoxInputCooling.IsChecked = argCheck;
            chkBoxInputError.IsChecked = argCheck;

            // FrostState appears here next to the outputs, though the constructor sets it among
            // the device items.
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxOutputCooling.IsChecked = argCheck;
            chkBoxOutputFrostProtection.IsChecked = argCheck;
        }
        //-------------------------------------------------------------------------------
        public void CheckItemsAll(bool argCheck)
        {
            // Sets all 29 checkboxes to the same value, the same set the constructor loads and
            // StoreNewSettings saves. Like the main group call, it changes only the UI state.
            chkBoxElanStatus.IsChecked = argCheck;

            chkBoxFanSetpoint.IsChecked = argCheck;
            chkBoxFanRPMSpeed.IsChecked = argCheck;
            chkBoxFanStatus.IsChecked = argCheck;

            // This and the device and CO2 lines below are what CheckItemsAll sets beyond
            // CheckItemsMainGroup's ten.
            chkBoxFilterDaysLeft.IsChecked = argCheck;

            chkBoxCoilTemperature.IsChecked = argCheck;

            chkBoxInputCooling.IsChecked = argCheck;
            chkBoxInputError.IsChecked = argCheck;

            chkBoxDeviceID.IsChecked = argCheck;
            chkBoxSoftwareVersion.IsChecked = argCheck;
            chkBoxDipSwitch.IsChecked = argCheck;
            chkBoxDirtyFilterState.IsChecked = argCheck;
            chkBoxOutputCooling.IsChecked = argCheck;
            chkBoxOutputFrostProtection.IsChecked = argCheck;
            chkBoxSwitchPosition.IsChecked = argCheck;
            chkBoxEBusSwitchPosition.IsChecked = argCheck;
            chkBoxActiveSwitchPosition.IsChecked = argCheck;
            chkBoxFrostState.IsChecked = argCheck;
            chkBoxEBusPowerState.IsChecked = argCheck;
            chkBoxSerialNumber.IsChecked = argCheck;
            chkBoxOperatingTime.IsChecked = argCheck;

            // Status and value of each CO2 sensor are always set together here.
            chkBoxCO2Sensor1Status.IsChecked = argCheck;
            chkBoxCO2Sensor1Value.IsChecked = argCheck;
            chkBoxCO2Sensor2Status.IsChecked = argCheck;
            chkBoxCO2Sensor2Value.IsChecked = argCheck;
            chkBoxCO2Sensor3Status.IsChecked = argCheck;
            chkBoxCO2Sensor3Value.IsChecked = argCheck;
            chkBoxCO2Sensor4Status.IsChecked = argCheck;
            chkBoxCO2Sensor4Value.IsChecked = argCheck;
        }
        //-------------------------------------------------------------------------------
        public void StoreNewSettings()
        {
            // Writes back every checkbox in the same order and pairing as the constructor, so
            // loading and then storing without user changes hands each item its own value again.
            // Each nullable IsChecked is passed through unchanged. Any checkbox edits, including
            // those from CheckItemsMainGroup or CheckItemsAll, are lost unless this method is
            // called.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualElanStatus,
                chkBoxElanStatus.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanSetpoint,
                chkBoxFanSetpoint.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed,
                chkBoxFanRPMSpeed.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFanStatus,
                chkBoxFanStatus.IsChecked);

            // Saved even though the main group never changes it, so its own state is kept.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft,
                chkBoxFilterDaysLeft.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCoilTemperature,
                chkBoxCoilTemperature.IsChecked);

            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputCooling,
                chkBoxInputCooling.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualInputError,
                chkBoxInputError.IsChecked);

            // The 13 device and state items follow in the same order the constructor reads them.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDeviceID,
                chkBoxDeviceID.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion,
                chkBoxSoftwareVersion.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDipSwitch,
                chkBoxDipSwitch.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState,
                chkBoxDirtyFilterState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputCooling,
                chkBoxOutputCooling.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection,
                chkBoxOutputFrostProtection.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSwitchPosition,
                chkBoxSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition,
                chkBoxEBusSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition,
                chkBoxActiveSwitchPosition.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualFrostState,
                chkBoxFrostState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualEBusPowerState,
                chkBoxEBusPowerState.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualSerialNumber,
                chkBoxSerialNumber.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualOperatingTime,
                chkBoxOperatingTime.IsChecked);

            // Eight CO2 entries, matching the eight checkboxes loaded at the end of the
            // constructor.
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Status,
                chkBoxCO2Sensor1Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Value,
                chkBoxCO2Sensor1Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Status,
                chkBoxCO2Sensor2Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Value,
                chkBoxCO2Sensor2Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Status,
                chkBoxCO2Sensor3Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Value,
                chkBoxCO2Sensor3Value.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Status,
                chkBoxCO2Sensor4Status.IsChecked);
            _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Value,
                chkBoxCO2Sensor4Value.IsChecked);


        }
        //-------------------------------------------------------------------------------
        private void SetLanguageDictionary()
        {
            //language initial setup
            ResourceDictionary dict = new ResourceDictionary();
            // The culture name of the current thread, such as "en-US", picks the dictionary.
            // Setting Source loads that resource dictionary.
            dict.Source =
                InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Added to this control's Resources, not the application's, so each new instance
            // merges its own copy. The texts apply only within this control.
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
