/*
 * Shows a read-only panel of the Nather 300's current parameters. The constructor creates a view
 * model, makes it the DataContext and merges a language resource dictionary. On the first Loaded
 * event, each named parameter control gets its label and unit from the view model's
 * ModelParameterData. Labels are found by using each parameter's Description as a resource key, so
 * they resolve against whichever dictionary was merged last. A language change merges a fresh
 * dictionary and relabels the controls, while units are set only once.
 */
using System;
using System.Windows;
using System.Windows.Controls;


using System.Resources;
using System.Threading;

using VelraLia;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Nather;
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.View.Devices.Nather
{
    /// <summary>
    /// Interaction logic for Nather300ActualStateView_01.xaml
    /// </summary>
    public partial class Nather300ActualStateView_01 : UserControl
    {
        /// <summary>
        /// Public constants, so their values are compiled into any code that reads them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10703u;
        public const uint VALID_LAST_VERSION = 99999u;
        /// <summary>
        /// Created in the constructor and never replaced, so every label and unit lookup reads the
        /// same ModelParameterData instance.
        /// </summary>
        private Nather300ActualStateViewModel_01 _viewModel;

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is removed from the
        /// visual tree and added again; this flag limits the label and unit setup to the first
        /// time.
        /// </summary>
        private Boolean _firstLoadedEvent = true;
        
        #region "Constructors"
        public Nather300ActualStateView_01()
        {
            // Must run first, because it creates the named parameter controls that SetUITextItems
            // and the Loaded handler write to.
            InitializeComponent();

            _viewModel = new Nather300ActualStateViewModel_01();
            // The view model becomes the binding source for the XAML, so it has to exist before
            // any binding is evaluated.
            this.DataContext = _viewModel;

            // Merges the dictionary for the current thread's culture now, so its keys are already
            // there when the Loaded handler calls SetUITextItems.
            SetLanguageDictionary();

            // Runs InterfaceLanguage_LanguageChangedEvent on each later language switch, so the
            // labels follow the chosen language after the first load.
            VelraLia.TelvaLio.InterfaceLanguage.LanguageChangedEvent += new VelraLia.TelvaLio.InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
            this.Loaded += new System.Windows.RoutedEventHandler(ExcellentActualStateView_Loaded);
        }
        #endregion

        #region Handle language
        /// <summary>
        /// Language changed event
        /// </summary>
        /// <param name="sender">The calling object</param>
        /// <param name="e">Language event parameters</param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, VelraLia.TelvaLio.InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary must be merged before relabelling, since SetUITextItems resolves
            // its keys through this control's Resources.
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Set language dictionary source
        /// </summary>
        private void SetLanguageDictionary()
        {
            // Each call appends a new dictionary rather than replacing the earlier one. WPF
            // searches merged dictionaries from the last one added, so the newest language takes
            // priority for every key it defines.
            ResourceDictionary langRd = new ResourceDictionary();
            // The thread's CurrentCulture name (for example "en-US"), not CurrentUICulture, is
            // passed to InterfaceLanguage.SelectLanguageDictionary, whose result becomes the
            // dictionary's Source URI.
            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(langRd);
        }

        /// <summary>
        /// Sets the visible name of every parameter control by using the matching parameter's
        /// Description as a resource key and turning the found resource into a string. FindResource
        /// throws ResourceNotFoundException when a key is found neither in this control, nor its
        /// ancestors, nor the application resources, so every Description must be present in a
        /// merged dictionary.
        /// </summary>
        private void SetUITextItems()
        {
            paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();
            paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramBypassStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassCurrent.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
        }
        #endregion

        /// <summary>
        /// Runs on every Loaded event but acts only on the first. Labels come from SetUITextItems,
        /// while units are copied straight from each parameter's Unit with no resource lookup.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();
                // Units are copied only here, so a later language change leaves them as they are
                // and renames only the labels.
                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;
                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramBypassCurrent.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // Cleared last, so if anything above throws (such as a missing resource key) the
                // flag stays set and the whole setup is tried again on the next Loaded.
                _firstLoadedEvent = false;
            }
        }
    }
}
