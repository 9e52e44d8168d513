/*
 * Shows a device's current readings as labelled rows. Each row's caption and unit come from a
 * parameter object exposed by a view model that the control creates for itself. Captions are
 * looked up in a language resource dictionary using each parameter's Description as the key. That
 * dictionary is chosen from the current thread culture in the constructor and merged again on
 * every language change, after which the captions are looked up again. Units are copied once, on
 * the first Loaded event, because they come straight from the view model and do not depend on the
 * resources.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300W300;

namespace VelraLia.DalveTro.View.Devices.Mivolia300W300
{
    /// <summary>
    /// Interaction logic for Mivolia300W300ActualStateView_01.xaml
    /// </summary>
    public partial class Mivolia300W300ActualStateView_01 : UserControl
    {
        /// <summary>
        /// The pair is public so code outside the view can compare a device version number against
        /// it; nothing in this class reads either value.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;      // Version 1.1.1
        public const uint VALID_LAST_VERSION  = 99999;      // Version 9.9.9

        /// <summary>
        /// Created once in the constructor and never replaced, so the caption and unit lookups
        /// always read the same parameter objects that the XAML bindings use.
        /// </summary>
        private Mivolia300W300ActualStateViewModel_01 _viewModel = null;
        /// <summary>
        /// WPF raises Loaded again each time the control re-enters the visual tree, for example
        /// when it is re-shown. This flag keeps the caption and unit setup to the first of those
        /// events.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Mivolia300W300ActualStateView_01()
        {
            // Must come first: it creates the named row controls that the next line and the later
            // setup code touch.
            InitializeComponent();

            // Hidden still reserves the row's layout space, unlike Collapsed. Its caption and unit
            // are still filled in below.
            paramPerilexPosition.Visibility = Visibility.Hidden;    // Disabled for now

            // Create and configure the ViewModel
            _viewModel = new Mivolia300W300ActualStateViewModel_01();
            // Set after the view model exists so the bindings in the XAML resolve against this
            // instance.
            DataContext = _viewModel;

            // Set the language
            SetLanguageDictionary();

            // Register for language changes
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // Register for events
            Loaded += ExcellentActualStateView_Loaded;
        }


        #region Language

        /// <summary>
        /// The new dictionary must be merged before the captions are looked up again, or
        /// FindResource would still return the old language's strings. Units are left alone.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // The culture string is the culture name, such as "en-US". InterfaceLanguage maps it
            // to a dictionary source. Each call appends one more merged dictionary and keeps the
            // earlier ones. When keys clash, WPF resolves them from the most recently added merged
            // dictionary, so the current language wins for every key it defines.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            // Activate the language dictionary for this module
            Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// FindResource searches this control's resources and then its ancestors' and the
        /// application's. If a key is missing it throws rather than returning null, so every
        /// Description used here must exist in some reachable dictionary. ToString turns the found
        /// object into the caption text.
        /// </summary>
        private void SetUITextItems()
        {
            // Fan Settings
            paramFanMode.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            // Operation Info
            paramPerilexPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
            // Same pattern for the operation info rows. Each row's caption key is the Description
            // of the matching view-model parameter.
            paramSwitchPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramContact1.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            paramContact2.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            paramDipswitch.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();

            paramBypassStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassCurrent.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramPostheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            paramPostheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            paramEWTStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            paramFrostStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            // If any lookup in this method throws, the captions after it keep their previous text.
            paramFanStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            // Environment
            paramTemperatureInside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            // The environment rows follow the same lookup. Each result replaces the control's
            // current caption.
            paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            paramFilterNotification.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();

            // EBus
            paramSyncGenErrorCount.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            // CO2
            paramCO2Sensor1Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // Each CO2 sensor is shown as a captioned status row followed by a value row with an
            // empty caption, so the sensor's name appears once per pair. The status caption's key
            // is taken from the Value parameter's Description.
            paramCO2Sensor1Value.ParameterName = string.Empty;
            paramCO2Sensor2Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = string.Empty;
            paramCO2Sensor3Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = string.Empty;
            paramCO2Sensor4Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = string.Empty;
        }

        /// <summary>
        /// On the first Loaded only, fills in the captions and then the units. Later Loaded events
        /// do nothing, and afterwards only language changes update the captions.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // The captions need the language dictionary that the constructor merged. From here
                // on, only the language-change handler updates them.
                SetUITextItems();

                // Fan Settings
                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                // Units are plain values on the parameter objects, not resource keys, so they are
                // assigned directly with no lookup.
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                // Operation Info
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

                // Environment
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramOptionTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;

                // EBus
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // CO2
                paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared only after every assignment has succeeded. If a lookup above throws, the
                // flag stays true and the next Loaded event runs the whole setup again.
                _firstLoadedEvent = false;
            }
        }

        #endregion
    }
}
