/*
 * A WPF user control that shows the current state values of a multi-room controller, each as a
 * labelled parameter element with a unit. The constructor creates its own view model, uses it as
 * the DataContext, merges a language resource dictionary chosen from the current thread culture,
 * and subscribes to the global language-change event. The first Loaded event fills every
 * parameter's display name and unit from the view model's ModelParameterData. Later language
 * changes merge a fresh dictionary and refresh only the names, since units are not language
 * resources.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using System.Threading;

namespace VelraLia.DalveTro.View.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01ActualStateView_01.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01ActualStateView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 0x00000000;
        public const uint VALID_LAST_VERSION = 0x00002775;
        /// <summary>
        /// Created once in the constructor and also set as DataContext, so markup bindings and the
        /// name and unit lookups below read the same ModelParameterData instance.
        /// </summary>
        private MultiRoomCtrlT01ActualStateViewModel_01 _viewModel;

        /// <summary>
        /// WPF raises Loaded again each time the control re-enters a visual tree; this flag keeps
        /// the name and unit setup to the first time only.
        /// </summary>
        bool _firstLoadedEvent = true;

        public MultiRoomCtrlT01ActualStateView_01()
        {
            // Must run before anything touches the named param elements, because
            // InitializeComponent is what creates them from the markup.
            InitializeComponent();

            _viewModel = new MultiRoomCtrlT01ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // initial language selection for dynamic text
            SetLanguageDictionary();
            // The handler refreshes names through SetUITextItems, which uses both the view model
            // and the merged dictionary, so both are set up before this subscription.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            //Set texts and units on the first load
            this.Loaded += new RoutedEventHandler(MultiRoomCtrlT01ActualStateViewModel_01_Loaded);
        }

        /// <summary>
        /// Merges the dictionary before refreshing the names, so FindResource already sees the
        /// entries of the newly chosen language.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            // Each call adds a new dictionary instead of replacing one; WPF searches merged
            // dictionaries from last to first, so the most recently added language wins any key
            // lookup.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture name, for example "en-US", selects the dictionary Uri; the culture is
            // read from the thread that runs this call, which is the UI thread when it is called
            // from the constructor.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        private void SetUITextItems()
        {
            // Each parameter's Description serves as a resource key. FindResource searches this
            // control's resources, then its ancestors and the application resources, and throws if
            // the key is absent, so every Description must have an entry in the active dictionary.
            paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramDeviceID.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();

            paramEBusPoolGroup.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrPoolGroup.Description).ToString();
            paramEBusSlaveNumber.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrSlaveNumber.Description).ToString();
            paramOperatingTime.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            paramEBusMasterAddress.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrMasterAddress.Description).ToString();
            paramEBusSlaveAddress.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusAddrSlaveAddress.Description).ToString();
            paramMRCStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCStatus.Description).ToString();
            paramSerialNumber.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();
            // The kitchen and units 01 to 06 each get a valve-status name and a CO2-status name.
            paramValveStatusKitchen.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusKitchenValve.Description).ToString();
            paramCO2StatusKitchen.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusKitchenCO2.Description).ToString();
            paramValveStatusUnit01.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit01Valve.Description).ToString();
            paramCO2StatusUnit01.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit01CO2.Description).ToString();
            paramValveStatusUnit02.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit02Valve.Description).ToString();
            paramCO2StatusUnit02.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit02CO2.Description).ToString();
            paramValveStatusUnit03.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit03Valve.Description).ToString();
            paramCO2StatusUnit03.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit03CO2.Description).ToString();
            paramValveStatusUnit04.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit04Valve.Description).ToString();
            paramCO2StatusUnit04.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit04CO2.Description).ToString();
            paramValveStatusUnit05.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit05Valve.Description).ToString();
            paramCO2StatusUnit05.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit05CO2.Description).ToString();
            paramValveStatusUnit06.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit06Valve.Description).ToString();
            paramCO2StatusUnit06.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentMRCConfigStatusUnit06CO2.Description).ToString();
        }

        private void MultiRoomCtrlT01ActualStateViewModel_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Units are copied only here; a language change later leaves them unchanged because
            // they come straight from the model, not from the resource dictionary.
            if (_firstLoadedEvent)
            {
                // Names are filled here rather than in the constructor; by now the constructor has
                // merged the dictionary and created the view model that this lookup needs.
                SetUITextItems();
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramDeviceID.ParameterUnit = _viewModel.ModelParameterData.CurrentDeviceID.Unit;

                // Each ParameterUnit is the Unit string of the matching model parameter, paired
                // with the same element whose name SetUITextItems set.
                paramEBusPoolGroup.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrPoolGroup.Unit;
                paramEBusSlaveNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrSlaveNumber.Unit;
                paramOperatingTime.ParameterUnit = _viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                paramEBusMasterAddress.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrMasterAddress.Unit;
                paramEBusSlaveAddress.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusAddrSlaveAddress.Unit;
                paramMRCStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCStatus.Unit;
                paramSerialNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentSerialNumber.Unit;
                paramValveStatusKitchen.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusKitchenValve.Unit;
                paramCO2StatusKitchen.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusKitchenCO2.Unit;
                paramValveStatusUnit01.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit01Valve.Unit;
                paramCO2StatusUnit01.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit01CO2.Unit;
                paramValveStatusUnit02.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit02Valve.Unit;
                paramCO2StatusUnit02.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit02CO2.Unit;
                paramValveStatusUnit03.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit03Valve.Unit;
                paramCO2StatusUnit03.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit03CO2.Unit;
                paramValveStatusUnit04.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit04Valve.Unit;
                paramCO2StatusUnit04.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit04CO2.Unit;
                paramValveStatusUnit05.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit05Valve.Unit;
                paramCO2StatusUnit05.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit05CO2.Unit;
                paramValveStatusUnit06.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit06Valve.Unit;
                paramCO2StatusUnit06.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCConfigStatusUnit06CO2.Unit;

                // Cleared only after all names and units are assigned, so an exception above
                // leaves the flag set and the next Loaded retries the setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
