/*
 * Shows a device's live state as a panel of parameter controls. Each control is labelled with
 * localized text and a unit taken from the view model's ModelParameterData. The constructor builds
 * the controls, attaches a fresh view model as DataContext, merges the current language dictionary
 * and subscribes to language changes and Loaded. Names are first written on the first Loaded,
 * because FindResource needs the merged dictionary. They are rewritten on every language change.
 * Units are written once, on the first Loaded only. Each label is found by using a parameter's
 * Description as a resource key.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Excellent400;

namespace VelraLia.DalveTro.View.Devices.Excellent400
{
    public partial class Excellent400ActualStateView_03 : UserControl
    {
        /// <summary>
        /// Public version bounds; as const members they are static and can be read through the type
        /// name without an instance.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created once in the constructor and never replaced; every label key and unit below is
        /// read from its ModelParameterData, so that data must already be populated when Loaded
        /// fires.
        /// </summary>
        private Excellent400ActualStateViewModel_03 _viewModel;
        /// <summary>
        /// WPF can raise Loaded more than once for the same element, for example when it is removed
        /// from and re-added to the visual tree; this flag limits the label and unit setup to the
        /// first time.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Excellent400ActualStateView_03()
        {
            // Must run before anything else here, because the named controls such as
            // paramPerilexPosition exist only once the XAML has been loaded.
            InitializeComponent();

            // Collapsed removes the row from layout entirely rather than leaving an empty gap as
            // Hidden would; its name and unit are still assigned later like any other row.
            this.paramPerilexPosition.Visibility = Visibility.Collapsed;

            _viewModel = new Excellent400ActualStateViewModel_03();
            // Bindings declared in the XAML resolve against this view model from here on.
            this.DataContext = _viewModel;

            // Merged now so that FindResource in SetUITextItems, first called from the Loaded
            // handler, can resolve the Description keys.
            SetLanguageDictionary();
            // On each language change the dictionary is merged again and names are refreshed, but
            // units are left as they were set on first load.
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
            Loaded += ExcellentActualStateView_Loaded;
        }

        /// <summary>
        /// Order matters: the new dictionary must be merged before the names are looked up, or the
        /// old language's text would be found.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Picks a dictionary source from the current thread's culture name, such as "en-US", and
        /// appends it to MergedDictionaries. WPF searches merged dictionaries from last to first,
        /// so keys in the newest one win. Earlier dictionaries stay in the collection, so each
        /// language change adds one more entry.
        /// </summary>
        private void SetLanguageDictionary()
        {
            System.Windows.ResourceDictionary langRd = new System.Windows.ResourceDictionary();
            langRd.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        /// <summary>
        /// Each Description is used as a resource key; FindResource throws
        /// ResourceReferenceKeyNotFoundException when a key is in no reachable dictionary, so a
        /// Description without a matching entry makes this method fail partway, leaving later
        /// controls unnamed.
        /// </summary>
        private void SetUITextItems()
        {
            // Control field names are presented with language dictionary text.
            this.paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            this.paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            this.paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            this.paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            this.paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            this.paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            this.paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            // Named like the other rows even though the constructor collapsed it, so it is ready
            // if its Visibility is changed elsewhere.
            this.paramPerilexPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
            this.paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            this.paramContact1.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            this.paramContact2.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            this.paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            this.paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();

            this.paramBypassStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            this.paramBypassCurrent.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();

            this.paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            this.paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            this.paramPostheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            this.paramPostheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            this.paramEWTStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();

            this.paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            this.paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            this.paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            this.paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            this.paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            this.paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            this.paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();

            this.paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            this.paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();

            this.paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            // The status control is labelled from the sensor's Value parameter description, not
            // its Status parameter; the pair appears under one label.
            this.paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // The value control gets an empty name so the sensor's label is shown only once for
            // the status/value pair; the same pattern repeats for sensors 2 to 4.
            this.paramCO2Sensor1Value.ParameterName = string.Empty;

            this.paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            this.paramCO2Sensor2Value.ParameterName = string.Empty;

            this.paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            this.paramCO2Sensor3Value.ParameterName = string.Empty;

            this.paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            this.paramCO2Sensor4Value.ParameterName = string.Empty;
        }

        /// <summary>
        /// All setup here runs on the first Loaded only, so names come from the dictionary merged
        /// in the constructor, plus any language change received before the control first loaded.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // Names are set before units; if a resource key is missing, the exception leaves
                // the flag true, and the next Loaded retries the whole sequence.
                SetUITextItems();

                // Units are copied as plain strings from the parameter objects, are not looked up
                // in the language dictionary, and are not refreshed on later language changes.
                this.paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                this.paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                this.paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                this.paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                this.paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                this.paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                this.paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                this.paramPerilexPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentPerilexPosition.Unit;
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

                // Unlike the names, status units come from the Status parameters and value units
                // from the Value parameters, so each control of a pair can show its own unit.
                this.paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                this.paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                this.paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                this.paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                this.paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                this.paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                this.paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                this.paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared only after every assignment has succeeded, so a failure above does not
                // stop a later Loaded from running this setup again.
                _firstLoadedEvent = false;
            }
        }
    }
}
