/*
 * Builds a panel of labelled parameter displays, one per current-state value held in its view
 * model's ModelAllureParameterData, with each entry supplying a Description (a resource key) and a
 * Unit. The constructor creates the view model, makes it the DataContext and merges a language
 * resource dictionary for the current culture. On the first Loaded event every display gets its
 * localized name and its unit, while later language changes merge a new dictionary and then
 * re-resolve only the names. Units are copied once and are not refreshed afterwards.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Allure;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Allure
{
    /// <summary>
    /// Interaction logic for AllureActualStateSub1View.xaml
    /// </summary>
    public partial class AllureActualStateSub1View : UserControl
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every name and unit below comes
        /// from the same ModelAllureParameterData instance that the XAML bindings see through
        /// DataContext.
        /// </summary>
        private AllureActualStateSub1ViewModel _viewModel;
        /// <summary>
        /// Loaded fires again each time the control is re-attached to a visual tree, for example
        /// when a hosting tab is reselected; this flag limits the one-time setup to the first of
        /// those events.
        /// </summary>
        private bool _firstLoadedEvent = true;

        /// <summary>
        /// InitializeComponent must run first so that the named param controls exist before any
        /// handler can touch them.
        /// </summary>
        public AllureActualStateSub1View()
        {
            InitializeComponent();

            _viewModel = new AllureActualStateSub1ViewModel();
            DataContext = _viewModel;

            SetLanguageDictionary();
            // If the language changes before the first Loaded event, the handler fills in the
            // names early, and the Loaded handler then sets them again from the same dictionaries.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            Loaded += AllureActualStateSub1View_Loaded;
        }

        /// <summary>
        /// The dictionary must be merged before the names are re-read, because FindResource
        /// resolves against Resources, including its merged dictionaries, at call time.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// The dictionary's Source comes from InterfaceLanguage for the culture of the thread
        /// running this call, so the culture must already be switched on that thread when the event
        /// is raised.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Earlier dictionaries stay merged; WPF searches MergedDictionaries from the last one
            // added backwards, so the newest language's strings take precedence for keys they
            // define.
            Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Each Description is used as a resource key; FindResource also searches parent elements
        /// and application resources, and it throws ResourceNotFoundException when no dictionary
        /// defines the key.
        /// </summary>
        private void SetUITextItems()
        {
            paramSafetyTemperature1.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSafetyTemperature1.Description).ToString();
            paramSafetyTemperature2.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSafetyTemperature2.Description).ToString();
            paramSystemTemperature.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemTemperature.Description).ToString();
            paramOutsideTemperature.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentOutsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentOptionTemperature.Description).ToString();
            paramSystemTemperatureSetpoint.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemTemperatureSetpoint.Description).ToString();
            paramEBusTemperatureSetpoint.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentEBusTemperatureSetpoint.Description).ToString();

            paramFlameCurrent.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlameCurrent.Description).ToString();
            paramMaskedFlameCurrent.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentMaskedFlameCurrent.Description).ToString();
            paramHeatDemand.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentHeatDemand.Description).ToString();
            paramBurnerState.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentBurnerState.Description).ToString();
            paramErrorCode.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentErrorCode.Description).ToString();
            paramCurrentBlocking.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentCurrentBlocking.Description).ToString();
            paramPreviousBlocking.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentPreviousBlocking.Description).ToString();
            paramCascadeTimeoutCounter.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentCascadeTimeoutCounter.Description).ToString();
            paramParameter4AM.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentParameter4AM.Description).ToString();
            paramParameter4CA.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentParameter4CA.Description).ToString();
        }

        /// <summary>
        /// Names are set here rather than in the constructor; only ParameterName is set again on
        /// language change, because the units are plain strings from the view model, not resource
        /// keys.
        /// </summary>
        private void AllureActualStateSub1View_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                // Units are assigned directly without a resource lookup, so they appear unchanged
                // in every language.
                paramSafetyTemperature1.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSafetyTemperature1.Unit;
                paramSafetyTemperature2.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSafetyTemperature2.Unit;
                paramSystemTemperature.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemTemperature.Unit;
                paramOutsideTemperature.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOutsideTemperature.Unit;
                paramOptionTemperature.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOptionTemperature.Unit;
                paramSystemTemperatureSetpoint.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemTemperatureSetpoint.Unit;
                paramEBusTemperatureSetpoint.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentEBusTemperatureSetpoint.Unit;

                paramFlameCurrent.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlameCurrent.Unit;
                paramMaskedFlameCurrent.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentMaskedFlameCurrent.Unit;
                paramHeatDemand.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentHeatDemand.Unit;
                paramBurnerState.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentBurnerState.Unit;
                paramErrorCode.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentErrorCode.Unit;
                paramCurrentBlocking.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentCurrentBlocking.Unit;
                paramPreviousBlocking.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentPreviousBlocking.Unit;
                paramCascadeTimeoutCounter.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentCascadeTimeoutCounter.Unit;
                paramParameter4AM.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentParameter4AM.Unit;
                paramParameter4CA.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentParameter4CA.Unit;

                // Cleared only after every assignment has run; if a lookup above throws, the flag
                // stays true and the next Loaded event retries the whole setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
