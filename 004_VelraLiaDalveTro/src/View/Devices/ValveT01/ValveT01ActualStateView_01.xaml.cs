/*
 * Code-behind for a read-only panel of valve parameters that takes each control's name from a
 * localized resource dictionary and its unit from the view model. The constructor merges the
 * dictionary for the current thread culture and subscribes to the language-change event. The first
 * Loaded event then sets names and units, and each later language change merges a fresh dictionary
 * and resets only the names. Resource keys come from each parameter's Description, so a dictionary
 * must be merged before SetUITextItems runs.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.ValveT01;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.ValveT01
{
    /// <summary>
    /// Interaction logic for ValveT01ActualStateView_01.xaml
    /// </summary>
    public partial class ValveT01ActualStateView_01 : UserControl
    {
        #region constructure region
        public const uint VALID_FIRST_VERSION = 0x00;
        public const uint VALID_LAST_VERSION = 0x1869F;

        private ValveT01ActualStateViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public ValveT01ActualStateView_01()
        {
            InitializeComponent();

            _viewModel = new ValveT01ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // The dictionary is merged here, before the first Loaded event, so that FindResource
            // in SetUITextItems can already find the localized keys.
            this.SetLanguageDictionary();

            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            this.Loaded += Sky150ActualStateView_Loaded;
        }
        #endregion

        #region Event handling
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary is merged first so that the names read in the next step come from
            // the newly selected language.
            this.SetLanguageDictionary();
            this.SetUITextItems();
        }
        #endregion

        #region Private methods

        private void SetLanguageDictionary()
        {
            // Each call creates and adds a new dictionary, and earlier ones stay in
            // MergedDictionaries. WPF lookup favours the last-added merged dictionary, so the
            // newest language wins for the keys it defines.
            ResourceDictionary dict = new ResourceDictionary();

            // The culture name, for example "en-US", is passed to SelectLanguageDictionary, and
            // its result becomes the dictionary Source.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            this.Resources.MergedDictionaries.Add(dict);
        }

        private void SetUITextItems()
        { 
            // Each Description is used as a resource key. FindResource throws if no dictionary in
            // scope holds that key, so every Description must exist in the merged language
            // resources.
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramDeviceID.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();
            paramEBusPoolGroup.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrPoolGroup.Description).ToString();
            paramEBusSlaveNumber.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrSlaveNumber.Description).ToString();
            paramOperatingTime.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();

            paramEBusMasterAddress.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrMasterAddress.Description).ToString();
            paramEBusSlaveAddress.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrSlaveAddress.Description).ToString();
            paramSerialNumber.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();

            paramValveStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentValveStatus.Description).ToString();
            paramValvePosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentValvePosition.Description).ToString();
            paramEndPositionStepCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEndPositionStepCount.Description).ToString();
            paramPositionStepCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPositionStepCount.Description).ToString();
            paramRunDirection.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRunDirection.Description).ToString();
            paramConfigurationValid.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentConfigurationValid.Description).ToString();
        }
        #endregion

        private void Sky150ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // Names and units are set only once, because Loaded can fire again when the control
            // re-enters the tree. Later name changes come from the language-change handler.
            if (_firstLoadedEvent)
            {
                this.SetUITextItems();

                // Units are copied from the view model as they are, with no resource lookup, so
                // they stay the same when the interface language changes.
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramDeviceID.ParameterUnit = _viewModel.ModelParameterData.CurrentDeviceID.Unit;
                paramEBusPoolGroup.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrPoolGroup.Unit;
                paramEBusSlaveNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrSlaveNumber.Unit;

                paramOperatingTime.ParameterUnit = _viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                paramEBusMasterAddress.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrMasterAddress.Unit;
                paramEBusSlaveAddress.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrSlaveAddress.Unit;
                paramSerialNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentSerialNumber.Unit;

                paramValveStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentValveStatus.Unit;
                paramValvePosition.ParameterUnit = _viewModel.ModelParameterData.CurrentValvePosition.Unit;
                paramEndPositionStepCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEndPositionStepCount.Unit;
                paramPositionStepCount.ParameterUnit = _viewModel.ModelParameterData.CurrentPositionStepCount.Unit;

                paramRunDirection.ParameterUnit = _viewModel.ModelParameterData.CurrentRunDirection.Unit;
                paramConfigurationValid.ParameterUnit = _viewModel.ModelParameterData.CurrentConfigurationValid.Unit;

                // The flag is cleared only after every control is filled. If a lookup above
                // throws, the next Loaded event runs the whole block again.
                _firstLoadedEvent = false;
            }
        }
    }
}
