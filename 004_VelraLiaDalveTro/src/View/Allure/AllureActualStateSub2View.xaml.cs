/*
 * Shows fan-related current values (flow, pressure, RPM, PWM, states and version fields), each in
 * a labelled parameter control whose name and unit come from one entry of the view model's
 * ModelAllureParameterData. Setup runs in three steps: the constructor creates the view model,
 * sets it as DataContext, merges the culture's resource dictionary and hooks two events. The first
 * Loaded event resolves every Description key to a localized name and copies every Unit. Each
 * later language-change notification merges a fresh dictionary and re-resolves the names, leaving
 * the units as they were first set.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Allure;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Allure
{
    /// <summary>
    /// Interaction logic for AllureActualStateSub2View.xaml
    /// </summary>
    public partial class AllureActualStateSub2View : UserControl
    {
        /// <summary>
        /// Single view model for the lifetime of the control; the XAML bindings and the code below
        /// read the same ModelAllureParameterData object.
        /// </summary>
        private AllureActualStateSub2ViewModel _viewModel;
        /// <summary>
        /// Starts true and is cleared at the end of the first complete Loaded run, because WPF can
        /// raise Loaded more than once for the same control.
        /// </summary>
        private bool _firstLoadedEvent = true;

        /// <summary>
        /// DataContext is assigned after InitializeComponent, so bindings declared in XAML resolve
        /// against this view model once it is set.
        /// </summary>
        public AllureActualStateSub2View()
        {
            InitializeComponent();

            _viewModel = new AllureActualStateSub2ViewModel();
            DataContext = _viewModel;

            SetLanguageDictionary();
            // The handler is attached through the InterfaceLanguage type rather than an instance,
            // so the notification comes from InterfaceLanguage regardless of which view is
            // showing.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            // Names and units are filled in on Loaded, so until then the controls show whatever
            // their XAML defaults are.
            Loaded += AllureActualStateSub2View_Loaded;
        }

        /// <summary>
        /// Order matters: with SetUITextItems called first, FindResource would still return text
        /// from the previous dictionary.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Builds a new ResourceDictionary on every call, loading it from the Uri that
        /// InterfaceLanguage selects for the current thread's culture name.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // The new dictionary is appended after any earlier ones; lookups check the most
            // recently merged dictionary first, so its entries override older ones with the same
            // key.
            Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Every ParameterName is a fresh lookup of the entry's Description key; a key missing from
        /// all reachable resources makes FindResource throw, and the remaining names are then left
        /// unset.
        /// </summary>
        private void SetUITextItems()
        {
            // The first five entries belong to fan 1 and carry flow, pressure and state values;
            // the fan 2 entries below carry RPM and PWM values instead.
            paramSystemFan1FlowSetpoint.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan1FlowSetpoint.Description).ToString();
            paramSystemFan1Flow.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan1Flow.Description).ToString();
            paramSystemFan1Pressure.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan1Pressure.Description).ToString();
            paramSystemFan1State.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan1State.Description).ToString();
            paramSystemFan1AlarmState.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan1AlarmState.Description).ToString();

            paramSystemFan2RPM.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan2RPM.Description).ToString();
            paramSystemFan2PWMSetpoint.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan2PWMSetpoint.Description).ToString();
            paramSystemFan2PWM.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFan2PWM.Description).ToString();

            paramFlueGasFanRPMSetpoint.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMSetpoint.Description).ToString();
            paramFlueGasFanRPM.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanRPM.Description).ToString();
            paramFlueGasFanIgnitionRPM.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanIgnitionRPM.Description).ToString();
            paramFlueGasFanState.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanState.Description).ToString();
            paramFlueGasFanRPMMinimum.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMMinimum.Description).ToString();
            paramFlueGasFanRPMMaximum.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMMaximum.Description).ToString();
            paramFlueGasFanRPMCVMaximum.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMCVMaximum.Description).ToString();

            paramSystemFanVersion.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFanVersion.Description).ToString();
            paramSystemFanSoftwareVersion.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFanSoftwareVersion.Description).ToString();
            paramSystemFanHardwareVersion.ParameterName = FindResource(_viewModel.ModelAllureParameterData.CurrentSystemFanHardwareVersion.Description).ToString();
        }

        /// <summary>
        /// Runs the full naming and unit setup once; later Loaded events do nothing, and later name
        /// updates come only from the language-change handler.
        /// </summary>
        private void AllureActualStateSub2View_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                // Copied as plain values without resource lookup; the view never reassigns them,
                // even after a language change.
                paramSystemFan1FlowSetpoint.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan1FlowSetpoint.Unit;
                paramSystemFan1Flow.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan1Flow.Unit;
                paramSystemFan1Pressure.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan1Pressure.Unit;
                paramSystemFan1State.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan1State.Unit;
                paramSystemFan1AlarmState.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan1AlarmState.Unit;

                paramSystemFan2RPM.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan2RPM.Unit;
                paramSystemFan2PWMSetpoint.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan2PWMSetpoint.Unit;
                paramSystemFan2PWM.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFan2PWM.Unit;

                paramFlueGasFanRPMSetpoint.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMSetpoint.Unit;
                paramFlueGasFanRPM.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanRPM.Unit;
                paramFlueGasFanIgnitionRPM.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanIgnitionRPM.Unit;
                paramFlueGasFanState.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanState.Unit;
                paramFlueGasFanRPMMinimum.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMMinimum.Unit;
                paramFlueGasFanRPMMaximum.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMMaximum.Unit;
                paramFlueGasFanRPMCVMaximum.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentFlueGasFanRPMCVMaximum.Unit;

                // The version entries get units the same way as the measurements, taking whatever
                // Unit value their entries carry.
                paramSystemFanVersion.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFanVersion.Unit;
                paramSystemFanSoftwareVersion.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFanSoftwareVersion.Unit;
                paramSystemFanHardwareVersion.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentSystemFanHardwareVersion.Unit;

                // Set last, so a failure in any earlier lookup leaves the flag true and the next
                // Loaded event runs the setup again.
                _firstLoadedEvent = false;
            }
        }
    }
}
