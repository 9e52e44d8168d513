/*
 * Code-behind for a read-only panel of device parameter rows. It creates its own view model as
 * DataContext, hides the one row this device type lacks, and fills each row's label and unit from
 * the view model's parameter data. Labels come from a language resource dictionary, using each
 * parameter's Description as the key. Labels are set on the first Loaded event and again whenever
 * the interface language changes. Units are copied once, on the first Loaded event only.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.ConstantRPM400;



namespace VelraLia.DalveTro.View.Devices.ConstantRPM400
{
    /// <summary>
    /// Interaction logic for ConstantRPM400ActualStateView_01.xaml
    /// </summary>
    public partial class ConstantRPM400ActualStateView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10505;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Assigned only in the constructor, so every label and unit lookup reads the same
        /// ModelParameterData instance that the XAML sees through DataContext.
        /// </summary>
        private ConstantRPM400ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// WPF can raise Loaded more than once, for example each time the control is re-added to
        /// the visual tree; this flag limits the label and unit setup to the first occurrence.
        /// </summary>
        private bool _firstLoadedEvent = true;

        //================================================================================================================


        public ConstantRPM400ActualStateView_01()
        {
            InitializeComponent();

            // Hidden rather than Collapsed, so the row still takes up its layout space; its label
            // and unit are still filled in below like every other row.
            paramPerilexPosition.Visibility = Visibility.Hidden;           // Not present in this device type

            _viewModel = new ConstantRPM400ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // Merged before any FindResource call, so the keys used in SetUITextItems can be
            // resolved on the first Loaded event.
            SetLanguageDictionary();                                        // Initialize language strings
            // The handler reloads the dictionary and then relabels the rows, leaving the units
            // untouched.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            this.Loaded += ConstantRPM400ActualStateView_Loaded;
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before relabelling, otherwise FindResource would
            // still return the strings of the previously merged language.
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            // Each call appends a fresh dictionary to MergedDictionaries. WPF searches merged
            // dictionaries from the last added to the first, so the newest language wins for the
            // keys it defines, and earlier dictionaries still answer keys it lacks.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture name of the current thread, such as en-US, selects the dictionary
            // source. The culture is read at call time, so a changed CurrentCulture only takes
            // effect on the next language-changed event.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Converts the text items in the view setup form language specific text strings
        /// </summary>
        private void SetUITextItems()
        {
            // Each parameter's Description acts as a resource key. FindResource throws if the key
            // is found in no reachable resource dictionary, so every Description used here needs
            // an entry in the language files.
            paramFanMode.ParameterName              = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            paramInletFlowSetting.ParameterName     = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName   = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName  = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            paramPerilexPosition.ParameterName      = this.FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
            paramSwitchPosition.ParameterName       = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramDipswitch.ParameterName            = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName      = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramBypassStatus.ParameterName         = this.FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassCurrent.ParameterName        = this.FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            paramPreheaterStatus.ParameterName      = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName       = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramFrostStatus.ParameterName          = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramFanStatus.ParameterName            = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            paramTemperatureInside.ParameterName    = this.FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName   = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramFilterNotification.ParameterName   = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramSyncGenErrorCount.ParameterName    = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();
        }

        //==============================================================================================================
        #region Actual state view start and stop

        /// <summary>
        /// Handle the Loaded event for this view
        /// </summary>
        private void ConstantRPM400ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // After the first pass, rows keep their labels and units across later Loaded events;
            // relabelling comes only from the language-changed handler.
            if (_firstLoadedEvent)
            {

                SetUITextItems();

                // Units are copied as plain values rather than looked up as resources, so a
                // language change leaves them as they are.
                paramFanMode.ParameterUnit              = _viewModel.ModelParameterData.CurrentFanMode.Unit;
                paramInletFlowSetting.ParameterUnit     = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit   = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                paramInletFanSpeedActual.ParameterUnit  = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                paramPerilexPosition.ParameterUnit      = _viewModel.ModelParameterData.CurrentPerilexPosition.Unit;
                paramSwitchPosition.ParameterUnit       = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramDipswitch.ParameterUnit            = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramSoftwareVersion.ParameterUnit      = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramBypassStatus.ParameterUnit         = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramBypassCurrent.ParameterUnit        = _viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                paramPreheaterStatus.ParameterUnit      = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit       = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                paramFrostStatus.ParameterUnit          = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramFanStatus.ParameterUnit            = _viewModel.ModelParameterData.CurrentFanStatus.Unit;

                paramTemperatureInside.ParameterUnit    = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit   = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramFilterNotification.ParameterUnit   = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramSyncGenErrorCount.ParameterUnit    = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // Cleared only after every row is set up, so an exception above leaves the flag
                // set and the whole setup runs again on the next Loaded event.
                _firstLoadedEvent = false;
            }

        }

        #endregion

    }
}
