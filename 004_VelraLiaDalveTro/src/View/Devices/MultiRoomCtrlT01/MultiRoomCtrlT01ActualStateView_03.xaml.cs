/*
 * Code-behind for a WPF control that shows a device's current software version, device ID,
 * operating time, status and serial number. The constructor creates the view model, makes it the
 * DataContext, merges a language dictionary chosen from the current thread culture and subscribes
 * to the static language-changed event. On the first Loaded event the five parameter controls get
 * their captions and their units. Each caption is a resource looked up by that parameter's
 * Description. Later language changes refresh only the captions.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
 
namespace VelraLia.DalveTro.View.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01ActualStateView_03.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01ActualStateView_03 : UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 10103;
        public const UInt32 VALID_LAST_VERSION = 99999;
        #region Fields
        private MultiRoomCtrlT01ActualStateViewModel_03 _viewModel;
        private Boolean _firstLoadedEvent = true;
        #endregion
        #region Constructor
        public MultiRoomCtrlT01ActualStateView_03()
        {
            InitializeComponent();

            _viewModel = new MultiRoomCtrlT01ActualStateViewModel_03();

            DataContext = _viewModel;

            SetLanguageDictionary();
            // The handler runs on every language change from here on and re-merges a dictionary
            // and rebuilds the captions; units are not touched because they come from the model,
            // not from resources.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            Loaded += MultiRoomCtrlT01ActualStateView_03_Loaded;
        }

        #endregion Constructor

        #region Methods
        private void InterfaceLanguage_LanguageChangedEvent(Object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // Each call appends another dictionary, so after two language changes three are
            // merged; WPF resolves a key from the last-added dictionary first, so the newest
            // language wins.
            Resources.MergedDictionaries.Add(resources);
        }

        private void SetUITextItems()
        {
            // FindResource throws if a Description key is found in none of the merged
            // dictionaries, so every Description used here must exist as a key there.
            paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            paramDeviceID.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDeviceID.Description).ToString();
            paramOperatingTime.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOperatingTime.Description).ToString();
            paramMRCStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentMRCStatus.Description).ToString();
            paramSerialNumber.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSerialNumber.Description).ToString();
        }

        private void MultiRoomCtrlT01ActualStateView_03_Loaded(Object sender, RoutedEventArgs e)
        {
            // Loaded fires again whenever the control re-enters the visual tree; the flag limits
            // caption and unit setup to the first time, while language changes keep captions
            // current afterwards.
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

        #endregion Methods
    }
}
