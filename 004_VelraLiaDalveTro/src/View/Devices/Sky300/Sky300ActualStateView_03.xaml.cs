/*
 * Shows the live state of a unit as a set of parameter controls. Their labels and units come from
 * the view model's ModelParameterData, where each entry carries a Description key and a Unit
 * string. The constructor creates the view model, merges a language dictionary picked from the
 * thread's current culture, and subscribes to the static language-changed event; the first Loaded
 * event then fills every label and unit. Labels are resource lookups keyed by Description, so they
 * are redone on each language change. Units are plain copies and are set only once.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Sky300;
using System;
using System.Windows;
using System.Windows.Controls;


namespace VelraLia.DalveTro.View.Devices.Sky300
{
    /// <summary>
    /// Interaction logic for Sky300ActualStateView_03.xaml
    /// </summary>
    public partial class Sky300ActualStateView_03 : UserControl
    {

        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;


        #region Private Data Members
        /// <summary>
        /// The ViewModel for the class
        /// </summary>
        Sky300ActualStateViewModel_03 _viewModel;
        /// <summary>
        /// Indicates whether the Loaded event is handled for the first time
        /// </summary>
        private bool _firstLoadedEvent = true;
        #endregion


        #region Constructor(s)
        /// <summary>
        /// Default constructor for the class
        /// </summary>
        public Sky300ActualStateView_03()
        {
            // Initialize Components
            InitializeComponent();

            // Create ViewModel
            _viewModel = new Sky300ActualStateViewModel_03();

            // Set DataContext
            this.DataContext = _viewModel;

            // Set language specific strings in GUI
            SetLanguageDictionary();

            // Subscribe to interface language events
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            // Subscribe to control events
            this.Loaded += new RoutedEventHandler(Sky300ActualStateView_Loaded);
        }
        #endregion


        #region Event handling
        /// <summary>
        /// Raised for every language change anywhere in the program, because the event is static
        /// and not tied to this instance.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Order matters: the new dictionary must be merged before the labels are looked up
            // again, or the lookups would still find the previous language's strings.
            SetLanguageDictionary();
            // ParameterName receives a plain string copied out of the dictionary. Merging new
            // resources alone would therefore leave the old text on screen, and this call rewrites
            // each label.
            SetUITextItems();
        }
        #endregion


        #region Methods
        /// <summary>
        /// Select the correct language dictionary for ths GUI
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new dictionary is built on every call rather than editing the one merged earlier.
            // WPF searches merged dictionaries from the last added back to the first, so keys in
            // the newest language win over copies still in the list.
            ResourceDictionary languageDictionary = new ResourceDictionary();
            // The choice follows the thread's CurrentCulture name (for example "en-US"), not a
            // stored setting. A language change only shows up here if the culture was switched
            // before the event fired.
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Adding the dictionary to this control's own Resources scopes the strings to this
            // view. FindResource starts its search here before walking up to parent and
            // application resources.
            this.Resources.MergedDictionaries.Add(languageDictionary);
        }
        /// <summary>
        /// Set the texts for all relevant GUI items based on data received from the unit
        /// </summary>
        private void SetUITextItems()
        {
            // Each label is the resource whose key is the parameter's Description: a Description
            // of K yields whatever the merged dictionaries hold under K. FindResource throws when
            // K is found neither in this control nor in its ancestors or the application. In that
            // case every assignment after the failing one is skipped.
            paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            // Switch, contact, dipswitch, version and component-status rows follow the same
            // lookup. Each control must be paired with the model entry of matching meaning.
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

            // Sensor, humidity, pressure and error-count rows use the same pattern. Adding a row
            // means adding one line here and one in the unit block of the Loaded handler.
            paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            // Each CO2 sensor uses two controls. The status control's label is looked up from the
            // Value entry's Description, so the Value entry's key must exist in the dictionary
            // even though the text sits on the status row.
            paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // The value control gets an empty name rather than a lookup, so it shows no label text
            // of its own. Its unit is still assigned on first load.
            paramCO2Sensor1Value.ParameterName = String.Empty;
            paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = String.Empty;
            paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = String.Empty;
            paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = String.Empty;
        }
        /// <summary>
        /// Handle the Page Loaded event.
        /// </summary>
        /// <param name="sender">Sender object - not used.</param>
        /// <param name="e">Event arguments - not used.</param>
        private void Sky300ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag limits the unit assignments and the first label pass to one run, even
            // though WPF can raise Loaded again when the control is re-added. Later label updates
            // come only through the language-changed handler.
            if (_firstLoadedEvent)
            {
                // Set texts in the view that are based on the received data from the unit
                SetUITextItems();

                // Units are copied straight from the model rather than looked up as resources, so
                // a later language change leaves them unchanged.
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

                // The second group mirrors the label block in SetUITextItems line for line. A
                // control left out here keeps whatever unit its XAML gave it.
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramOptionTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // Status controls take the unit of the Status entry, while their labels came from
                // the Value entry's Description. Both entries are therefore read for each of the
                // four sensors.
                paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // The flag is cleared only after every label and unit assignment. If a
                // FindResource call in SetUITextItems throws, the flag stays true and the next
                // Loaded event runs the whole block again.
                _firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
