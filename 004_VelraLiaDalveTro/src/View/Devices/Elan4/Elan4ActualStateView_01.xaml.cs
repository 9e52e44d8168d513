/*
 * Shows an Elan4 device's current-state parameters in a WPF user control and gives each parameter
 * row a label in the interface language and a unit. The constructor creates the view model, sets
 * it as DataContext, merges the language dictionary for the current thread culture, and subscribes
 * to the shared language-change event. On the first Loaded event, the labels are resolved and the
 * units are copied from the view model's parameter data onto the named param controls. A language
 * change merges a fresh dictionary and resolves the labels again, but leaves the units alone. A
 * dictionary must be merged before labels are resolved, because FindResource searches those merged
 * dictionaries.
 */
namespace VelraLia.DalveTro.View.Devices.Elan4
{
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using VelraLia.TelvaLio;
    using VelraLia.DalveTro.ViewModel.Devices.Elan4;

    /// <summary>
    /// Interaction logic for Elan4ActualStateView_01.xaml
    /// </summary>
    public partial class Elan4ActualStateView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created once in the constructor and also used as DataContext, so bindings and the
        /// code-behind lookups read the same ModelParameterData.
        /// </summary>
        private Elan4ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// Starts true and is cleared at the end of the first Loaded handler. WPF can raise Loaded
        /// again when the control re-enters the visual tree, and this flag keeps those later events
        /// from doing anything.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Elan4ActualStateView_01()
        {
            this.InitializeComponent();

            _viewModel = new Elan4ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // Merged before any label lookup. SetUITextItems looks up resource keys through
            // FindResource, so it depends on a dictionary already being present.
            this.SetLanguageDictionary();

            // The event is static on InterfaceLanguage, so the subscription is made once per view
            // instance and never removed in this class.
            TelvaLio.InterfaceLanguage.LanguageChangedEvent += this.InterfaceLanguage_LanguageChangedEvent;

            // Labels and units are not set here. They wait for Loaded, which in this code runs
            // after InitializeComponent has created the named param controls.
            this.Loaded += new RoutedEventHandler(Elan4ActualStateView_01_Loaded);
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary is merged first so that the label lookup that follows sees the
            // new language's strings.
            this.SetLanguageDictionary();
            // Only the names are refreshed here. Units were copied once on first load and are not
            // localised again.
            this.SetUITextItems();
        }

        /// <summary>
        /// Set the language dictionary resource.
        /// The language used is defined by the culture info of the current thread.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new dictionary is added on every call, and none of the earlier ones is removed.
            var langResource = new ResourceDictionary();

            // The culture's string form, for example "en-US", is passed as the selector, and the
            // returned value becomes the dictionary Source.
            langResource.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // In WPF, when several merged dictionaries hold the same key, the one added later
            // wins. That lets a dictionary merged after a language change override the earlier
            // strings.
            this.Resources.MergedDictionaries.Add(langResource);
        }

        /// <summary>
        /// Pupulate all view items with text matching the selected language.
        /// </summary>
        private void SetUITextItems()
        {
            // Each parameter's Description is used as a resource key, not as display text. If a
            // key is missing from every dictionary in scope, FindResource throws, which stops the
            // remaining rows from getting labels.
            paramElanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentElanStatus.Description).ToString();
            paramFanSetpoint.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanSetpoint.Description).ToString();
            paramFanRPMSpeed.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanRPMSpeed.Description).ToString();
            paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            paramDirtyFilterState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDirtyFilterState.Description).ToString();
            paramFilterDaysLeft.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterDaysLeft.Description).ToString();

            paramExhaustTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustTemperature.Description).ToString();
            paramCoilTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCoilTemperature.Description).ToString();
            paramInputCooling.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInputCooling.Description).ToString();
            paramInputError.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInputError.Description).ToString();
            paramOutputCooling.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutputCooling.Description).ToString();
            paramOutputFrostProtection.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutputFrostProtection.Description).ToString();

            paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramEBusSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSwitchPosition.Description).ToString();
            paramActiveSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentActiveSwitchPosition.Description).ToString();

            paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostState.Description).ToString();
            paramEBusPowerState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusPowerState.Description).ToString();
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramDeviceID.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();
            paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitch.Description).ToString();
            paramOperatingTime.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            paramSerialNumber.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();

            // For each CO2 sensor, the status row's label comes from the sensor's Value parameter
            // description, and the matching value row gets an empty name. The sensor therefore
            // shows one visible label across its two rows.
            paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // An empty string here leaves the value row with no label text of its own.
            paramCO2Sensor1Value.ParameterName = string.Empty;
            paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = string.Empty;
            paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = string.Empty;
            paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = string.Empty;
        }

        /// <summary>
        /// Elan actual state view has been loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Elan4ActualStateView_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Guards the one-time setup, so labels and units are written only on the first Loaded
            // event.
            if (_firstLoadedEvent == true)
            {
                // Resolves the labels now because the named controls exist at this point. Later
                // updates to the labels come only from the language-change handler.
                this.SetUITextItems();

                // Units are copied as plain values, not bound. A unit that changes later in the
                // view model will not show up in these controls.
                paramElanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentElanStatus.Unit;
                paramFanSetpoint.ParameterUnit = _viewModel.ModelParameterData.CurrentFanSetpoint.Unit;
                paramFanRPMSpeed.ParameterUnit = _viewModel.ModelParameterData.CurrentFanRPMSpeed.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;
                paramDirtyFilterState.ParameterUnit = _viewModel.ModelParameterData.CurrentDirtyFilterState.Unit;
                paramFilterDaysLeft.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterDaysLeft.Unit;

                paramExhaustTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustTemperature.Unit;
                paramCoilTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentCoilTemperature.Unit;
                paramInputCooling.ParameterUnit = _viewModel.ModelParameterData.CurrentInputCooling.Unit;
                paramInputError.ParameterUnit = _viewModel.ModelParameterData.CurrentInputError.Unit;
                paramOutputCooling.ParameterUnit = _viewModel.ModelParameterData.CurrentOutputCooling.Unit;
                paramOutputFrostProtection.ParameterUnit = _viewModel.ModelParameterData.CurrentOutputFrostProtection.Unit;

                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramEBusSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSwitchPosition.Unit;
                paramActiveSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentActiveSwitchPosition.Unit;
                
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostState.Unit;
                paramEBusPowerState.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusPowerState.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramDeviceID.ParameterUnit = _viewModel.ModelParameterData.CurrentDeviceID.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitch.Unit;
                paramOperatingTime.ParameterUnit = _viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                paramSerialNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentSerialNumber.Unit;

                // The CO2 units are read from the Status and Value parameters separately, unlike
                // the labels above, which both come from the Value parameter.
                paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared last, so a second Loaded event that arrives after this point skips the
                // whole block.
                _firstLoadedEvent = false;
            }
        }
    }
}
