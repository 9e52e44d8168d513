/*
 * A WPF control that shows a list of live device values for one ventilation unit, each as a
 * parameter control with a localized name and a unit. The constructor creates the view model,
 * makes it the binding source and loads a language dictionary. Names are filled in on the first
 * Loaded event, which also copies the units. When the interface language changes, the dictionary
 * is swapped and the names are filled in again; the units are not touched then. The name lookups
 * go through the merged resource dictionaries, so a dictionary must be in place before any name is
 * read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.DecentralAir70;

namespace VelraLia.DalveTro.View.Devices.DecentralAir70
{
    /// <summary>
    /// Interaktionslogik für DecentralAir70ActualStateView_02.xaml
    /// </summary>
    public partial class DecentralAir70ActualStateView_02 : UserControl
    {
        /// <summary>
        /// Versions are packed as one digit for the major part and two digits each for the minor
        /// and patch parts, so 10701 reads as 1, 07, 01. With fixed-width fields, comparing two
        /// packed values as plain integers gives the same order as comparing the versions.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10701;  // 1.07.01
        public const uint VALID_LAST_VERSION = 99999;   // 9.99.99

        /// <summary>
        /// Created once per control and never replaced. It is both the DataContext and the source
        /// of every parameter's description key and unit.
        /// </summary>
        private DecentralAir70ActualStateViewModel_02 _viewModel;

        /// <summary>
        /// WPF raises Loaded again each time the control is put back into a visual tree. This flag
        /// keeps the one-time setup from running more than once.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public DecentralAir70ActualStateView_02()
        {
            // The named param* controls only exist after this call, so every later step that
            // touches them has to come after it.
            InitializeComponent();

            _viewModel = new DecentralAir70ActualStateViewModel_02();

            this.DataContext = _viewModel;

            // The first dictionary goes in before any handler can run, so the first SetUITextItems
            // call finds its keys.
            SetLanguageDictionary();
            // InterfaceLanguage raises this event to every subscriber, so each instance of the
            // control refreshes its own names.
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            // Names and units are filled in on Loaded rather than here.
            this.Loaded += new System.Windows.RoutedEventHandler(ExcellentActualStateView_Loaded);
        }

        #region Language Feature
        /// <summary>
        /// Only the names are refreshed here; units keep the values copied on first load.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before the names are looked up again, or the old
            // language's strings would be found.
            SetLanguageDictionary();

            SetUITextItems();
        }

        /// <summary>
        /// Adds a dictionary and removes none, so the merged list grows by one on every language
        /// change. WPF searches merged dictionaries from the last one added backwards, so the
        /// newest language wins for any key it defines.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();

            // The current thread's culture name, such as "de-DE", picks the dictionary file. Its
            // Source URI comes from InterfaceLanguage.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Each parameter's Description is a resource key, not display text. FindResource searches
        /// this control's resources, including the merged language dictionaries, then its parents
        /// and the application. It throws if no match is found, so every Description key must exist
        /// in the active dictionary chain.
        /// </summary>
        private void SetUITextItems()
        {
            // The same lookup pattern repeats for each parameter control below; the blank lines
            // only group the controls.
            paramSystemStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSystemStatus.Description).ToString();
            paramVentilationMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentVentilationMode.Description).ToString();
            paramFlowSetpoint.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFlowSetpoint.Description).ToString();
            paramFlow.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFlowActualValue.Description).ToString();
            paramFanPWMSetpoint.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPWMFan.Description).ToString();
            paramFanSpeed.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSpeedFan.Description).ToString();
            paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentTemperatureInside.Description).ToString();
            paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentTemperatureOutside.Description).ToString();
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRHSensorValue.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityControlStatus.Description).ToString();
            paramActualCO2SensorStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2SensorStatus.Description).ToString();
            paramActualCO2SensorValue.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2SensorValue.Description).ToString();

            paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFlowSwitchPosition.Description).ToString();
            paramContact1.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExternalContact1.Description).ToString();
            paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramEBusPowerState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusPowerStatus.Description).ToString();
            paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrors.Description).ToString();
            paramOperatingTime.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramPlusSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPlusSoftwareVersion.Description).ToString();
            paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramFiltersUsedInDays.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterUsedInDays.Description).ToString();
            paramFiltersUsedInM3.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterUsedInM3.Description).ToString();
            paramTotalFlowInM3.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentTotalFlowInM3.Description).ToString();
            paramBypassStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramCapDetection.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCapDetection.Description).ToString();
            paramBypassStepPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStepPosition.Description).ToString();
            paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();

        }
        #endregion

        /// <summary>
        /// Runs the one-time setup: it sets the localized names first and then copies each unit.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // On a second Loaded, for example after the control is removed and added again,
            // nothing is redone. Names stay current through the language event instead.
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                // Units are assigned as they are stored, without a resource lookup, so they do not
                // change with the interface language.
                paramSystemStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentSystemStatus.Unit;
                paramVentilationMode.ParameterUnit = _viewModel.ModelParameterData.CurrentVentilationMode.Unit;
                paramFlowSetpoint.ParameterUnit = _viewModel.ModelParameterData.CurrentFlowSetpoint.Unit;
                paramFlow.ParameterUnit = _viewModel.ModelParameterData.CurrentFlowActualValue.Unit;
                paramFanPWMSetpoint.ParameterUnit = _viewModel.ModelParameterData.CurrentPWMFan.Unit;
                paramFanSpeed.ParameterUnit = _viewModel.ModelParameterData.CurrentSpeedFan.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;

                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentTemperatureInside.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentTemperatureOutside.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRHSensorValue.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityControlStatus.Unit;
                paramActualCO2SensorStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2SensorStatus.Unit;
                paramActualCO2SensorValue.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2SensorValue.Unit;

                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentFlowSwitchPosition.Unit;
                paramContact1.ParameterUnit = _viewModel.ModelParameterData.CurrentExternalContact1.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramEBusPowerState.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusPowerStatus.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrors.Unit;
                paramOperatingTime.ParameterUnit = _viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramPlusSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentPlusSoftwareVersion.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramFiltersUsedInDays.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterUsedInDays.Unit;
                paramFiltersUsedInM3.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterUsedInM3.Unit;
                paramTotalFlowInM3.ParameterUnit = _viewModel.ModelParameterData.CurrentTotalFlowInM3.Unit;
                paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramCapDetection.ParameterUnit = _viewModel.ModelParameterData.CurrentCapDetection.Unit;
                paramBypassStepPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStepPosition.Unit;
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;

                // The flag is cleared only after every name and unit is set. If a lookup throws,
                // the next Loaded retries the whole setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
