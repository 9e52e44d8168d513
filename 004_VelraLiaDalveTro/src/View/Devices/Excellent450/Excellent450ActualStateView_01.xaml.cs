/*
 * Shows the live state of an Excellent450 unit as a set of named parameter controls, using a view
 * model created here as their data context, while this code-behind fills in each control's label
 * and unit. Labels come from a language resource dictionary chosen from the current thread
 * culture. Each model parameter's Description is the resource key for its label. Labels are
 * rebuilt whenever the static InterfaceLanguage event reports a language change. Units come
 * straight from the model parameters and are set once, on the first Loaded event. The constructor
 * and the change handler both merge a dictionary before any label lookup, which the lookups need.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;
using VelraLia.DalveTro.ViewModel.Devices.Excellent450;
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using System.ComponentModel.Design.Serialization;

namespace VelraLia.DalveTro.View.Devices.Excellent450
{
    /// <summary>
    /// Interaction logic for Excellent450ActualStateView_01.xaml
    /// </summary>
    public partial class Excellent450ActualStateView_01 : UserControl
    {
        /// <summary>
        /// Public const values are copied into the compiled code of any other assembly that reads
        /// them, so changing them needs those callers rebuilt as well.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created once in the constructor and never replaced; it is both the DataContext and the
        /// source of every label key and unit read below.
        /// </summary>
        Excellent450ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// Stays true until the first Loaded event has run its setup. WPF raises Loaded again each
        /// time the control is re-attached to a visual tree, and this flag keeps the setup from
        /// repeating.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Excellent450ActualStateView_01()
        {
            // Must run first: it creates the named controls declared in XAML, and every param
            // field used later is null before it.
            InitializeComponent();
            
            // hide visible components which are not used
            paramPerilexPosition.Visibility = Visibility.Hidden;

            _viewModel = new Excellent450ActualStateViewModel_01();
            
            // Controls declared in the XAML inherit this object as their binding source.
            this.DataContext = _viewModel;
            // Merged here so the resource keys exist before the first label lookup in the Loaded
            // handler.
            SetLanguageDictionary();
            // The handler can run before Loaded has fired; SetUITextItems needs only the merged
            // dictionary and the view model, and both exist by this point.
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
            this.Loaded += new RoutedEventHandler(ExcellentActualStateView_Loaded);
        }

        /// <summary>
        /// Order matters: the new dictionary has to be merged before the labels are looked up
        /// again, otherwise FindResource would still return the previous language's text.
        /// </summary>
        void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Each call adds another dictionary rather than replacing the earlier one. WPF searches
        /// merged dictionaries from the last added back to the first, so the newest language wins
        /// for any key present in both.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();

            // The culture name, such as "en-US", is passed to InterfaceLanguage, which returns the
            // Uri of the dictionary to load; setting Source loads it at once.
            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        /// <summary>
        /// Each label's resource key is the Description of the matching model parameter, and
        /// ToString turns the found resource into the label text. FindResource throws if a key is
        /// absent from every reachable dictionary, so a new parameter needs its key present in the
        /// merged dictionaries.
        /// </summary>
        private void SetUITextItems()
        {
            // The Description acts only as a lookup key here; the text shown comes from the
            // dictionary, so it follows the active language.
            paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();
            // The Perilex row is hidden but still labelled, so its text stays current if it is
            // made visible later.
            paramPerilexPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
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
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
            // Each CO2 sensor's status row takes its label from that sensor's value parameter, and
            // the value row beneath it gets an empty name, so one label heads each status and
            // value pair.
            paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            paramCO2Sensor1Value.ParameterName = string.Empty;
            paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = string.Empty;
            paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = string.Empty;
            paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = string.Empty;                     
        }

        /// <summary>
        /// Runs on every Loaded event but does its work only the first time, when labels and units
        /// are applied together.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // Labels are set here as well as on language change, so the first display shows
                // them even if no change event ever arrives.
                SetUITextItems();
                // get known units from the model and assign to some of the view's  controls
                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                // Units are copied once and are not refreshed by the language handler, so they
                // stay as the model gave them at first load.
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;
                paramPerilexPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentPerilexPosition.Unit;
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
                // Unlike the labels, each CO2 status row takes its unit from the sensor's status
                // parameter, and each value row takes its unit from the value parameter.
                paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;
                // Cleared only after every assignment above has succeeded; if any lookup throws,
                // the next Loaded event repeats the whole setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
