/*
 * Shows a live-state panel for a device by filling in the names and units of its parameter
 * controls from a view model. The constructor creates the view model and makes it the DataContext,
 * merges a language resource dictionary, and hooks both a language-change event and the Loaded
 * event. On the first Loaded event each parameter control gets its display name, looked up in the
 * resources under the parameter's Description key, and its unit string. When the interface
 * language changes, the view merges a fresh dictionary and relabels the names. The units stay as
 * set on first load.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.CWLTower;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.CWLTower300
{
    public partial class CWLTower300ActualStateView_01 : UserControl
    {
        /// <summary>
        /// The first and last bounds hold the same value, so the range they describe covers exactly
        /// one value.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10603;
        public const uint VALID_LAST_VERSION = 10603;

        /// <summary>
        /// Created once in the constructor and never replaced. Both the labelling code and the
        /// Loaded handler read ModelParameterData through it, so every control is named and united
        /// from this same instance.
        /// </summary>
        private CWLTower300ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is taken out of the
        /// visual tree and put back. This flag lets the label and unit setup run only on the first
        /// event.
        /// </summary>
        private bool _firstLoadedEvent = true;

        /// <summary>
        /// InitializeComponent must come first, because it creates the named param* controls that
        /// later code writes to.
        /// </summary>
        public CWLTower300ActualStateView_01()
        {
            InitializeComponent();

            _viewModel = new CWLTower300ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // The dictionary has to be merged before the first Loaded event, because
            // SetUITextItems looks its keys up with FindResource.
            SetLanguageDictionary();
            // From here on, every language change merges a new dictionary and relabels the
            // parameter names, even before the first Loaded event.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // Names and units are filled in when the control loads, not in the constructor.
            this.Loaded += ExcellentActualStateView_Loaded;
        }

        /// <summary>
        /// The order matters here. The new dictionary must be merged before SetUITextItems runs, or
        /// FindResource would still return strings from the previous language.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Each call adds one more dictionary and keeps the earlier ones. WPF searches merged
        /// dictionaries starting with the one added last, so the newest language answers any key it
        /// defines. Keys it lacks still fall back to an older dictionary.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary languageDictionary = new ResourceDictionary();

            // The language is chosen from the culture of the thread running this code, not from
            // the language-change event's arguments.
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());

            this.Resources.MergedDictionaries.Add(languageDictionary);
        }

        /// <summary>
        /// Each parameter's Description is used as a resource key. FindResource searches this
        /// control's resources, then its logical parents and the application, and throws if the key
        /// is found nowhere. The found resource is turned into text with ToString. Units are not
        /// touched here, so a language change renames the parameters but leaves their units as
        /// first set.
        /// </summary>
        private void SetUITextItems()
        {
            this.paramFanMode.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            this.paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            this.paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            this.paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            this.paramExhaustFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            this.paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            this.paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            this.paramSwitchPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            this.paramContact1.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            this.paramContact2.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            this.paramDipswitch.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            this.paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            this.paramBypassStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            this.paramBypassCurrent.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            this.paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            this.paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            this.paramPostheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            this.paramPostheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            this.paramEWTStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            this.paramFrostStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            this.paramFanStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            this.paramTemperatureInside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            this.paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            this.paramFilterNotification.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            this.paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            this.paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            this.paramActualPressureInlet.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            this.paramActualPressureExhaust.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            this.paramSyncGenErrorCount.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
        }

        /// <summary>
        /// On the first call, names are set through SetUITextItems and units are copied directly
        /// from the view model data. Later calls do nothing.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                // Units go in as the raw Unit values, with no resource lookup, so they do not
                // follow the interface language.
                this.paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                this.paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                this.paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                this.paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                this.paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                this.paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                this.paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                this.paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                this.paramContact1.ParameterUnit = _viewModel.ModelParameterData.CurrentContact1Position.Unit;
                this.paramContact2.ParameterUnit = _viewModel.ModelParameterData.CurrentContact2Position.Unit;
                this.paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                this.paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                this.paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                this.paramBypassCurrent.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                this.paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                this.paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                this.paramPostheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterStatus.Unit;
                this.paramPostheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterPower.Unit;
                this.paramEWTStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentEWTStatus.Unit;
                this.paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                this.paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;
                this.paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                this.paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                this.paramOptionTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                this.paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                this.paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                this.paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                this.paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                this.paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;
                this.paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // The flag is cleared only after every assignment succeeds. If one of the lookups
                // above throws, the flag stays true and the next Loaded event runs the whole
                // sequence again.
                _firstLoadedEvent = false;
            }
        }
    }
}
