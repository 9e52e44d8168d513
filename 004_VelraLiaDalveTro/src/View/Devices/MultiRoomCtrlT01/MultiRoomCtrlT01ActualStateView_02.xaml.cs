using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.MultiRoomCtrlT01
{
    public partial class MultiRoomCtrlT01ActualStateView_02 : UserControl
    {
       //--------------------------------------------------------------------------------------------------
        // Set the range for the program version of the device that can be supported
        // Valid first version
        public const uint VALID_FIRST_VERSION = 10102;
        
        // Latest valid version
        public const uint VALID_LAST_VERSION = 10102;

        //--------------------------------------------------------------------------------------------------
        MultiRoomCtrlT01ActualStateViewModel_02 _viewModel;

        private bool _firstLoadedEvent = true;
    
 //--------------------------------------------------------------------------------------------------
        public MultiRoomCtrlT01ActualStateView_02()
        {
            InitializeComponent();

            // Create and initiate the ViewModel
            _viewModel = new MultiRoomCtrlT01ActualStateViewModel_02();

            // Set the DataContext for the ViewModel
            DataContext = _viewModel;

            SetLanguageDictionary();

            // Set the content strings based on the selected language
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // Subscribe for load event of Window to be able to e.g. to set language
            // (not possible at constructor -> no visual tree available there)
            // Observe that if event not specified things will not work so don't 
            // erase this line.;-)
            Loaded += new RoutedEventHandler(MultiRoomCtrlT01ActualStateView_02_Loaded);
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // First try to load the new language dictionary
            SetLanguageDictionary();

            // Then force a rebind of all the Text blocks
            // (make them read the string resource again, since it's changed)
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();

            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        private void SetUITextItems()
        {
            paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramDeviceID.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();
            paramOperatingTime.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            paramMRCStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentMRCStatus.Description).ToString();
            paramSerialNumber.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();
        }

        private void MultiRoomCtrlT01ActualStateView_02_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                paramDeviceID.ParameterUnit = _viewModel.ModelParameterData.CurrentDeviceID.Unit;
                paramOperatingTime.ParameterUnit = _viewModel.ModelParameterData.CurrentOperatingTime.Unit;
                paramMRCStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentMRCStatus.Unit;
                paramSerialNumber.ParameterUnit = _viewModel.ModelParameterData.CurrentSerialNumber.Unit;

                _firstLoadedEvent = false;
            }
        }

    }
}
