/*
 * Code-behind for a WPF user control that shows a list of device parameter rows. Each row is a
 * named control whose ParameterName and ParameterUnit come from the matching entry of the view
 * model's ModelParameterData. The constructor builds the view model, makes it the DataContext,
 * merges a language dictionary for the thread's culture and subscribes to the language-changed
 * event. The first Loaded event fills in localized names and units; later language changes merge a
 * new dictionary and re-resolve only the names, so units are set once.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.LorviNo;

namespace VelraLia.DalveTro.View.Devices.LorviNo
{
    public partial class LorviNoActualStateView_01 : UserControl
    {
        /// <summary>
        /// Both bounds are 10104, so the range holds a single value, the one just below where
        /// LorviNoActualStateView_02's range starts.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 10104;

        /// <summary>
        /// Created in the constructor; its ModelParameterData supplies each row's description key
        /// and unit.
        /// </summary>
        private LorviNoActualStateViewModel_01 _viewModel;
        /// <summary>
        /// Cleared at the end of the first Loaded run, so the setup there happens once even though
        /// WPF raises Loaded again each time the control re-enters a visual tree.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public LorviNoActualStateView_01()
        {
            // Creates the named param controls from the XAML, which every later step depends on.
            InitializeComponent();

            _viewModel = new LorviNoActualStateViewModel_01();
            DataContext = _viewModel;
            // Merged before Loaded so that the first FindResource calls already find the language
            // keys.
            SetLanguageDictionary();
            // A language change made anywhere refreshes this control's names, even if it has not
            // been loaded yet.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            Loaded += LorviNoActualStateView_Loaded;
        }

        /// <summary>
        /// The new dictionary has to be merged before the names are looked up again, or
        /// FindResource would still return the previous language's strings.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            var dict = new ResourceDictionary();
            // The culture name, for example "en-US", selects the Uri assigned as the dictionary's
            // Source.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());

            // Each call appends another dictionary and none is removed; WPF searches merged
            // dictionaries starting from the last one added, so the newest language wins for any
            // key defined more than once.
            Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Each row's visible name is found by using the parameter's Description as a resource key;
        /// FindResource throws when no reachable dictionary holds that key, so every Description
        /// needs an entry.
        /// </summary>
        private void SetUITextItems()
        {
            paramFanMode.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();
            paramSwitchPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramDipswitch.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramBypassStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassCurrent.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramFrostStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramFanStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            paramTemperatureInside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramFilterNotification.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramSyncGenErrorCount.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
        }

        /// <summary>
        /// One-time setup: names come from SetUITextItems, while units are copied straight from the
        /// view model and are not resource lookups, so a language switch leaves them as they are.
        /// </summary>
        private void LorviNoActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;
                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramBypassCurrent.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // Only reached after every row is filled, so if a lookup above throws, the flag
                // stays true and the next Loaded retries the whole setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
