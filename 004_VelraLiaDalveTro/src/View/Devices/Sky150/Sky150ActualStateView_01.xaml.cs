/*
 * Fills a grid of parameter fields with live unit readings. Each field takes its label from a
 * string resource whose key is the matching reading's Description, and its unit from the reading's
 * Unit. The constructor builds the view model, makes it the DataContext, merges the resource
 * dictionary for the current culture and subscribes to the shared language-change event. On first
 * load, labels and units are written. On each later language change, a newer dictionary is merged
 * and only the labels are looked up again, because units take no resource lookup.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.Sky150;
using System.ComponentModel;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View.Devices.Sky150
{
    /// <summary>
    /// Interaction logic for Sky150ActualStateView_01.xaml
    /// </summary>
    public partial class Sky150ActualStateView_01 : UserControl
    {
        /// <summary>
        /// Bounds of the version range this view is declared for, 10504 to 10603; the diagnostics
        /// view shares the lower bound but uses 99999 as its upper.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10504;
        public const uint VALID_LAST_VERSION = 10603;

        /// <summary>
        /// Created once in the constructor and never replaced; SetUITextItems and the Loaded
        /// handler read its ModelParameterData for both resource keys and units.
        /// </summary>
        Sky150ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// Loaded fires again each time the control re-enters the visual tree; this flag limits the
        /// label and unit setup to the first time.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Sky150ActualStateView_01()
        {
            //Standard initialization of a view
            InitializeComponent();
            _viewModel = new Sky150ActualStateViewModel_01();
            this.DataContext = _viewModel;

            //Subscribe to language change
            SetLanguageDictionary();
            // The dictionary merged just above lets FindResource find the label keys when Loaded
            // runs later; the handler subscribed here repeats that merge for every later language
            // change.
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            this.Loaded += Sky150ActualStateView_Loaded;
        }

        /// <summary>
        /// Refresh on new language selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Order matters: the new dictionary must be merged first, otherwise SetUITextItems
            // would resolve the keys against the previously selected language.
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Builds a dictionary from the source that SelectLanguageDictionary picks for the current
        /// culture name, for example "en-US", and appends it to this control's merged dictionaries.
        /// Older dictionaries are kept. WPF searches merged dictionaries from the last added
        /// backwards, so the newest language wins for every key it defines, and a key it lacks
        /// still resolves to an older one.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = null;
            langRd = new ResourceDictionary()
            {
                Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString())
            };
            //If the newly created resource is not added to the merged dictionaries, the controls will not be updated with the new language     
            this.Resources.MergedDictionaries.Add(langRd);
        }
     
        /// <summary>
        /// Set User interface items with language support
        /// </summary>
        private void SetUITextItems()
        {
            //Description
            paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            // Each Description is used as a resource key, not as display text. FindResource throws
            // if no reachable dictionary defines that key, so a new reading added here needs a
            // matching key in the language dictionaries.
            paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();
            paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramContact1.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            paramContact2.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramBypassStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassCurrent.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramPostheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            paramPostheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            paramEWTStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();

            // The humidity, pressure and bus error rows use the same key lookup. All 30 fields set
            // here must also appear in the unit block of the Loaded handler, or a field ends up
            // with a label but no unit.
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
        }

        /// <summary>
        /// Runs on every Loaded but does its work only on the first: labels through SetUITextItems,
        /// then units copied straight from each reading's Unit. Units are copied once with no
        /// resource lookup, so a language change leaves them as they were at first load.
        /// </summary>
        private void Sky150ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            //GUI initialization
            if (_firstLoadedEvent)
            {
                // Labels come first, so the initial text follows the dictionary merged in the
                // constructor.
                SetUITextItems();

                //Units
                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;
                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramContact1.ParameterUnit = _viewModel.ModelParameterData.CurrentContact1Position.Unit;
                paramContact2.ParameterUnit = _viewModel.ModelParameterData.CurrentContact2Position.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramBypassCurrent.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                paramPostheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterStatus.Unit;
                paramPostheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterPower.Unit;
                paramEWTStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentEWTStatus.Unit;
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramOptionTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;        

                // Cleared only after all labels and units are set. If a FindResource call throws,
                // the flag stays true and the next Loaded runs the whole setup again.
                _firstLoadedEvent = false;
            }
        }
    }
}
