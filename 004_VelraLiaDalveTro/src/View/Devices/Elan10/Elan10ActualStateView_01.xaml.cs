/*
 * Code-behind for a user control that shows the current state of an Elan10 device as labelled
 * parameter controls, backed by a view model it creates itself. The constructor merges a
 * culture-specific resource dictionary and subscribes to the static language-change event. Each
 * language change merges a fresh dictionary and re-reads every parameter label, using each
 * parameter's Description as a resource key. The first Loaded event sets the initial labels and
 * copies each parameter's Unit once. Labels depend on a dictionary already being merged, so
 * SetLanguageDictionary must run before SetUITextItems.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.Elan10;

namespace VelraLia.DalveTro.View.Devices.Elan10
{
    /// <summary>
    /// Interaction logic for Elan10ActualStateView_01.xaml
    /// </summary>
    public partial class Elan10ActualStateView_01 : UserControl
    {
        #region Fields

        public const uint VALID_FIRST_VERSION = 10103;

        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created in the constructor and used as DataContext; its ModelParameterData supplies the
        /// Description (resource key) and Unit for every parameter control.
        /// </summary>
        private VelraLia.DalveTro.ViewModel.Devices.Elan10.Elan10ActualStateViewModel_01 _viewModel;

        #endregion

        #region Constructor

        public Elan10ActualStateView_01()
        {
            // Must run first so the named param controls exist and the XAML resources are in place
            // before a language dictionary is merged on top of them.
            InitializeComponent();

            _viewModel = new Elan10ActualStateViewModel_01();
            // XAML bindings on this control and its children resolve against this view model.
            this.DataContext = _viewModel;

            this.SetLanguageDictionary();
            // The event is declared on the InterfaceLanguage type, so this handler runs for every
            // language change anywhere while the subscription exists.
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            this.Loaded += new RoutedEventHandler(Elan10ActualStateView_01_Loaded);
        }

        void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before the labels are re-read, otherwise
            // FindResource would still return strings from the previous language.
            SetLanguageDictionary();
            this.SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            // Build Resource Dictionary by current Thread
            ResourceDictionary rd = new ResourceDictionary();
            // The culture name string, for example "en-US", is passed in, and the returned value
            // becomes the dictionary's Source.
            rd.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Every call appends another dictionary rather than replacing one; WPF searches merged
            // dictionaries from last to first, so the most recently added language wins for any
            // shared key.
            this.Resources.MergedDictionaries.Add(rd);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each parameter's Description is a resource key, not display text; FindResource searches
        /// this control's resources, including the merged dictionaries, then its ancestors and the
        /// application, and throws if the key is found nowhere, so every Description must exist in
        /// the language dictionaries. Only names are set here; units are untouched.
        /// </summary>
        private void SetUITextItems()
        {
            this.paramElanStatus.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentElanStatus.Description).ToString();

            this.paramFanSetpoint.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentFanSetpoint.Description).ToString();
            this.paramFanRPMSpeed.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentFanRPMSpeed.Description).ToString();
            this.paramFanStatus.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            this.paramDirtyFilterState.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentDirtyFilterState.Description).ToString();
            this.paramFilterDaysLeft.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentFilterDaysLeft.Description).ToString();

            this.paramExhaustTemperature.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentExhaustTemperature.Description).ToString();
            this.paramCoilTemperature.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentCoilTemperature.Description).ToString();
            this.paramInputCooling.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentInputCooling.Description).ToString();
            this.paramInputError.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentInputError.Description).ToString();
            this.paramOutputCooling.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentOutputCooling.Description).ToString();
            this.paramOutputFrostProtection.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentOutputFrostProtection.Description).ToString();

            this.paramSwitchPosition.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            this.paramEBusSwitchPosition.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentEBusSwitchPosition.Description).ToString();
            this.paramActiveSwitchPosition.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentActiveSwitchPosition.Description).ToString();
            this.paramFrostStatus.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentFrostState.Description).ToString();
            this.paramEBusPowerState.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentEBusPowerState.Description).ToString();
            this.paramSoftwareVersion.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            this.paramDeviceID.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();
            this.paramDipswitch.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentDipswitch.Description).ToString();
            this.paramOperatingTime.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            this.paramSerialNumber.ParameterName = this.FindResource(this._viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();
        }
        #endregion

        #region Events

        /// <summary>
        /// WPF can raise Loaded again each time the control re-enters the visual tree; this flag
        /// limits the label and unit setup to the first time.
        /// </summary>
        private bool _firstLoadedEvent = true;

        void Elan10ActualStateView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // The constructor only merges the dictionary, so the labels are first filled in
                // here, once the named controls are loaded.
                this.SetUITextItems();

                // Units are copied as-is from the view model rather than looked up as resources,
                // so they are not refreshed on a language change.
                this.paramElanStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentElanStatus.Unit;

                this.paramFanSetpoint.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanSetpoint.Unit;
                this.paramFanRPMSpeed.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanRPMSpeed.Unit;
                this.paramFanStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanStatus.Unit;
                this.paramDirtyFilterState.ParameterUnit = this._viewModel.ModelParameterData.CurrentDirtyFilterState.Unit;
                this.paramFilterDaysLeft.ParameterUnit = this._viewModel.ModelParameterData.CurrentFilterDaysLeft.Unit;

                this.paramExhaustTemperature.ParameterUnit = this._viewModel.ModelParameterData.CurrentExhaustTemperature.Unit;
                this.paramCoilTemperature.ParameterUnit = this._viewModel.ModelParameterData.CurrentCoilTemperature.Unit;
                this.paramInputCooling.ParameterUnit = this._viewModel.ModelParameterData.CurrentInputCooling.Unit;
                this.paramInputError.ParameterUnit = this._viewModel.ModelParameterData.CurrentInputError.Unit;
                this.paramOutputCooling.ParameterUnit = this._viewModel.ModelParameterData.CurrentOutputCooling.Unit;
                this.paramOutputFrostProtection.ParameterUnit = this._viewModel.ModelParameterData.CurrentOutputFrostProtection.Unit;

                this.paramSwitchPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                this.paramEBusSwitchPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentEBusSwitchPosition.Unit;
                this.paramActiveSwitchPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentActiveSwitchPosition.Unit;
                this.paramFrostStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFrostState.Unit;
                this.paramEBusPowerState.ParameterUnit = this._viewModel.ModelParameterData.CurrentEBusPowerState.Unit;
                this.paramSoftwareVersion.ParameterUnit = this._viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                this.paramDeviceID.ParameterUnit = this._viewModel.ModelParameterData.CurrentDeviceID.Unit;
                this.paramDipswitch.ParameterUnit = this._viewModel.ModelParameterData.CurrentDipswitch.Unit;
                this.paramOperatingTime.ParameterUnit = this._viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                this.paramSerialNumber.ParameterUnit = this._viewModel.ModelParameterData.CurrentSerialNumber.Unit;

                // Cleared only after every assignment, so any later Loaded event skips the whole
                // block.
                _firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
