/*
 * Lets the user pick which device data items get logged, as a WPF user control. The constructor
 * loads a translation dictionary for the current thread culture. It then reads each item's active
 * flag from the shared WTWDataItemLogger singleton into a matching checkbox. CheckItemsMainGroup
 * and CheckItemsAll change only the checkboxes. Checkbox changes reach the logger only when
 * StoreNewSettings writes every box back, with one SetActiveLogItem call per item type.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;

// FENRATRA_14_01_S07 \S01
// Version numbering x.mm.z
// x = major version   1: First indication of WTW type configured
//                     2: Next indication of WTW type configured
// mm = module version identification, same as FENRATRA
// z = possible dll or development version
// FENRATRA_18_02_S01 \S01
namespace VelraLia.DalveTro.Dialogs.Devices.Nather300
  {
  /// <summary>
  /// Interaction logic for Nather300LogItemSelectDialog_01.xaml
  /// </summary>
  public partial class Nather300LogItemSelectDialog_01 : UserControl, InterfaceLogItemSelectDialog
    {
    // Private declarations
    WTWDataItemLogger _loggerWTWDataItems;

    // Constant declarations
    // FENRATRA_18_02_S01 \S01
    public const uint VALID_FIRST_VERSION = 10703; // First supported version 1.07.03
    public const uint VALID_LAST_VERSION  = 99999; // This must be aligned for next generation WTW

    /***************************************************************************/
    // Nather300LogItemSelectDialog constructor
    /***************************************************************************/
    public Nather300LogItemSelectDialog_01()
      {
      // InitializeComponent must run first, because it creates the named checkboxes; any
      // assignment to a chkBox field before this call would hit a null reference.
      InitializeComponent();
      // FENRATRA_16_01_S02 \S09
      SetLanguageDictionary();
      // The field holds the shared logger instance, so StoreNewSettings writes to the same object
      // the constructor reads from.
      _loggerWTWDataItems = WTWDataItemLogger.Instance;
      // Main page
      chkBoxFanMode.IsChecked         = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode);

      // Each checkbox is seeded from the logger's current flag for one item type. This pairing
      // must stay identical to the one in StoreNewSettings, or a box would show one item's flag
      // and save it under another.
      chkBoxSetInletFlow.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet);
      chkBoxSetExhaustFlow.IsChecked  = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust);
      chkBoxActInletFlow.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet);
      chkBoxActExhaustFlow.IsChecked  = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust);
      chkBoxSpeedInletFan.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet);
      chkBoxSpeedExhaustFan.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust);

      // Climate readings: inside and outside temperature, relative humidity and humidity boost
      // state.
      chkBoxTempInside.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside);
      chkBoxTempOutside.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside);
      chkBoxRelativeHumidity.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity);
      chkBoxHumidityBoostState.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState);

      // Actual pressures on the inlet and exhaust side.
      chkBoxActInletPressure.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet);
      chkBoxActExhaustPressure.IsChecked = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust);

      // Status items: frost, preheater, switch position, bypass, filter and dip switch, each with
      // its own item type.
      chkBoxFrostState.IsChecked       = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus);
      chkBoxPreheaterState.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus);
      chkBoxPreheaterPower.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower);
      chkBoxSwitchPosition.IsChecked   = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch);
      chkBoxBypassState.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus);
      chkBoxBypassCurrent.IsChecked    = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent);
      chkBoxFilterState.IsChecked      = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification);
      chkBoxDipSwitch.IsChecked        = _loggerWTWDataItems.GetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch);
      // Not available so far
      chkBoxPerilexPosition.Visibility = Visibility.Collapsed;
      // The Perilex box is hidden and forced off. It is left out of CheckItemsAll and
      // StoreNewSettings, so it never changes a logger flag.
      chkBoxPerilexPosition.IsChecked  = false;
      }

    /***************************************************************************/
    // Check checkbox items main group
    /***************************************************************************/
    public void CheckItemsMainGroup(bool argCheck)
      {
      // The main group is 11 of the 21 logged items. Fan speeds, humidity, pressures, switch
      // position, bypass current, filter and dip switch are not touched here, so they keep
      // whatever state they had rather than being cleared.
      chkBoxFanMode.IsChecked            = argCheck;
      chkBoxSetInletFlow.IsChecked       = argCheck;
      chkBoxSetExhaustFlow.IsChecked     = argCheck;
      chkBoxActInletFlow.IsChecked       = argCheck;
      chkBoxActExhaustFlow.IsChecked     = argCheck;
      chkBoxTempInside.IsChecked         = argCheck;
      chkBoxTempOutside.IsChecked        = argCheck;
      chkBoxFrostState.IsChecked         = argCheck;
      chkBoxPreheaterState.IsChecked     = argCheck;
      chkBoxPreheaterPower.IsChecked     = argCheck;
      // Bypass state is the only bypass item in the main group; bypass current is left alone.
      chkBoxBypassState.IsChecked        = argCheck;
      }

    /***************************************************************************/
    // Check checkbox items all
    /***************************************************************************/
    public void CheckItemsAll(bool argCheck)
      {
      // Covers all 21 items that StoreNewSettings saves, in the same order; the hidden Perilex box
      // is skipped, so it stays unchecked.
      chkBoxFanMode.IsChecked            = argCheck;
      chkBoxSetInletFlow.IsChecked       = argCheck;
      chkBoxSetExhaustFlow.IsChecked     = argCheck;
      chkBoxActInletFlow.IsChecked       = argCheck;
      chkBoxActExhaustFlow.IsChecked     = argCheck;
      chkBoxSpeedInletFan.IsChecked      = argCheck;
      chkBoxSpeedExhaustFan.IsChecked    = argCheck;
      chkBoxTempInside.IsChecked         = argCheck;
      chkBoxTempOutside.IsChecked        = argCheck;
      chkBoxRelativeHumidity.IsChecked   = argCheck;
      chkBoxHumidityBoostState.IsChecked = argCheck;
      chkBoxActInletPressure.IsChecked   = argCheck;
      chkBoxActExhaustPressure.IsChecked = argCheck;
      chkBoxFrostState.IsChecked         = argCheck;
      chkBoxPreheaterState.IsChecked     = argCheck;
      chkBoxPreheaterPower.IsChecked     = argCheck;
      chkBoxSwitchPosition.IsChecked     = argCheck;
      chkBoxBypassState.IsChecked        = argCheck;
      chkBoxBypassCurrent.IsChecked      = argCheck;
      chkBoxFilterState.IsChecked        = argCheck;
      // Dip switch is the last item, matching its position in the constructor and
      // StoreNewSettings.
      chkBoxDipSwitch.IsChecked = argCheck;
      }

    /***************************************************************************/
    // Store new settings
    /***************************************************************************/
    public void StoreNewSettings()
      {
      // Each checkbox's IsChecked value is handed to the logger under the same item type the
      // constructor read it from. Nothing is checked for changes, so every item is written on each
      // call.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFanMode, chkBoxFanMode.IsChecked);

      // Flow setpoints and actual flows, inlet before exhaust, as in the constructor.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, chkBoxSetInletFlow.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, chkBoxSetExhaustFlow.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualInlet, chkBoxActInletFlow.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, chkBoxActExhaustFlow.IsChecked);
      // Fan speed items are saved here even though CheckItemsMainGroup does not change them.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanInlet, chkBoxSpeedInletFan.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, chkBoxSpeedExhaustFan.IsChecked);

      // Climate items, in the same order as loaded.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempInside, chkBoxTempInside.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualTempOutside, chkBoxTempOutside.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualRelativeHumidity, chkBoxRelativeHumidity.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualHumidityBoostState, chkBoxHumidityBoostState.IsChecked);

      // Inlet and exhaust pressure flags.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualInlet, chkBoxActInletPressure.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, chkBoxActExhaustPressure.IsChecked);

      // Status items. Together with the lines above, this makes 21 SetActiveLogItem calls, one for
      // each checkbox that CheckItemsAll sets.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFrostStatus, chkBoxFrostState.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterStatus, chkBoxPreheaterState.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPreheaterPower, chkBoxPreheaterPower.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualPositionSwitch, chkBoxSwitchPosition.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassStatus, chkBoxBypassState.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualBypassCurrent, chkBoxBypassCurrent.IsChecked);
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualFilterNotification, chkBoxFilterState.IsChecked);
      // The Perilex item has no call here, so whatever flag the logger holds for it is left
      // unchanged.
      _loggerWTWDataItems.SetActiveLogItem(WTWDataItem.DataItemType.ReadActualDipswitch, chkBoxDipSwitch.IsChecked);
      }

    // Private methods
    // FENRATRA_16_01_S02 \S10
    /***************************************************************************/
    // Set language dictionary main window
    /***************************************************************************/
    private void SetLanguageDictionary()
      {
      // A fresh dictionary is built for each control instance rather than shared.
      ResourceDictionary TranslateDictionary = new ResourceDictionary();
      // The culture name comes from the current thread's CultureInfo, for example "en-US".
      // InterfaceLanguage turns it into the source of the dictionary to load.
      TranslateDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
      // Merging into this control's own Resources limits the translated strings to this control
      // and its children, instead of the whole application.
      this.Resources.MergedDictionaries.Add(TranslateDictionary);
      }
    }
  }
