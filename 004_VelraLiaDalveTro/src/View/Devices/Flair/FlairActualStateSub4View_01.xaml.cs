/*
 * Fills a panel of parameter controls (base, UIF and extension module versions, serial number,
 * virtual dipswitch, operating hours, flow and filter counters) with labels, units and visibility
 * taken from the view model's ModelFlairParameterData. Labels are resolved through FindResource,
 * with each parameter's Description used as a resource key, so they follow the language dictionary
 * merged into this control. The constructor builds the view model and merges the current-culture
 * dictionary, and the first Loaded event then applies labels, units and visibility once. After
 * that, an appliance attach reapplies all three, while a language change re-merges the dictionary
 * and reapplies only labels and units.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    public partial class FlairActualStateSub4View_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION    = 10101;
        public const uint VALID_LAST_VERSION     = 99999;

        /// <summary>
        /// Created in the constructor, so it already exists when any of the event handlers below
        /// runs.
        /// </summary>
        FlairActualStateSub4ViewModel_01 _viewModel = null;

        /// <summary>
        /// Set to true at the end of the constructor; the Loaded handler clears it after the first
        /// pass, so later Loaded events do nothing.
        /// </summary>
        private bool _firstLoadedEvent = false;

        //  **************************************************************************************
        //  PUBLIC METHODS & CONSTRUCTOR
        //  **************************************************************************************

        public FlairActualStateSub4View_01()
        {
            this.InitializeComponent();

            _viewModel = new FlairActualStateSub4ViewModel_01();
            DataContext = _viewModel;

            // Merged before the Loaded handler or any event can call SetUITextItems, so
            // FindResource has the current language's strings to find.
            SetLanguageDictionary();

            _firstLoadedEvent = true;

            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;

            this.Loaded += FlairActualStateSub4View_01_Loaded;
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            SetUITextItems();
            // Visibility is reapplied only here and on the first load; the language handler leaves
            // it alone because visibility reads no resources.
            SetUIFAttributes();
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The dictionary must be merged before SetUITextItems runs; otherwise FindResource
            // would still return the previous language's strings.
            SetLanguageDictionary();

            SetUITextItems();
        }

        //  **************************************************************************************
        //  PRIVATE METHODS
        //  **************************************************************************************

        private void SetLanguageDictionary()
        {
            ResourceDictionary    ResDic = new ResourceDictionary();

            ResDic.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(ResDic);
        }

        /// <summary>
        /// Each Description is used as a resource key, and the resource found is turned into text
        /// with ToString. FindResource throws ResourceReferenceKeyNotFoundException when a key is
        /// in no reachable dictionary, so every Description here must exist in each language file.
        /// </summary>
        private void SetUITextItems()
        {
            //  Base
            paramBaseSoftwareVersion.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Description).ToString();
            paramBaseHardwareVersion.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Description).ToString();
            paramSerialNumber.ParameterName        = FindResource(_viewModel.ModelFlairParameterData.CurrentSerialNumber.Description).ToString();
            paramVirtualDipswitch.ParameterName     = FindResource(_viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Description).ToString();
            paramTotalOperatingHours.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentOperatingTime.Description).ToString();
            paramTotalFlow1000M3.ParameterName     = FindResource(_viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Description).ToString();
            paramFilterFlow1000M3.ParameterName    = FindResource(_viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Description).ToString();
            paramFilterFlowDays.ParameterName      = FindResource(_viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Description).ToString();  

            //  UIF
            paramUIFSoftwareVersion.ParameterName    = FindResource(_viewModel.ModelFlairParameterData.CurrentSoftwareVersionUIFModule.Description).ToString();
            paramUIFHardwareVersion.ParameterName    = FindResource(_viewModel.ModelFlairParameterData.CurrentHardwareVersionUIFModule.Description).ToString();
            paramUIFImageTblVersion.ParameterName    = FindResource(_viewModel.ModelFlairParameterData.CurrentImageVersionUIFModule.Description).ToString();
            paramUIFLanguageTblVersion.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentLanguageVersionUIFModule.Description).ToString();

            //  Extension
            paramExtensionSoftwareVersion.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentSoftwareVersionExtensionModule.Description).ToString();
            paramExtensionHardwareVersion.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentHardwareVersionExtensionModule.Description).ToString();

            //  Base
            paramBaseSoftwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Unit;
            paramBaseHardwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Unit;
            paramSerialNumber.ParameterUnit        = _viewModel.ModelFlairParameterData.CurrentSerialNumber.Unit;
            paramVirtualDipswitch.ParameterUnit     = _viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Unit;
            paramTotalOperatingHours.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOperatingTime.Unit;
            paramTotalFlow1000M3.ParameterUnit     = _viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Unit;
            paramFilterFlow1000M3.ParameterUnit    = _viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Unit;
            paramFilterFlowDays.ParameterUnit      = _viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Unit;

            //  UIF
            paramUIFSoftwareVersion.ParameterUnit    = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionUIFModule.Unit;
            paramUIFHardwareVersion.ParameterUnit    = _viewModel.ModelFlairParameterData.CurrentHardwareVersionUIFModule.Unit;
            paramUIFImageTblVersion.ParameterUnit    = _viewModel.ModelFlairParameterData.CurrentImageVersionUIFModule.Unit;
            paramUIFLanguageTblVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentLanguageVersionUIFModule.Unit;

            //  Extension
            paramExtensionSoftwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionExtensionModule.Unit;
            paramExtensionHardwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentHardwareVersionExtensionModule.Unit;
        }

        private void SetUIFAttributes()
        {
            //  Base
            paramBaseSoftwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Visibility;
            paramBaseHardwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Visibility;
            paramSerialNumber.Visibility        = _viewModel.ModelFlairParameterData.CurrentSerialNumber.Visibility;
            paramVirtualDipswitch.Visibility     = _viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Visibility;
            paramTotalOperatingHours.Visibility = _viewModel.ModelFlairParameterData.CurrentOperatingTime.Visibility;
            paramTotalFlow1000M3.Visibility     = _viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Visibility;
            paramFilterFlow1000M3.Visibility    = _viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Visibility;
            paramFilterFlowDays.Visibility      = _viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Visibility;

            //  UIF
            paramUIFSoftwareVersion.Visibility    = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionUIFModule.Visibility;
            paramUIFHardwareVersion.Visibility    = _viewModel.ModelFlairParameterData.CurrentHardwareVersionUIFModule.Visibility;
            paramUIFImageTblVersion.Visibility    = _viewModel.ModelFlairParameterData.CurrentImageVersionUIFModule.Visibility;
            paramUIFLanguageTblVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentLanguageVersionUIFModule.Visibility;

            //  Extension
            paramExtensionSoftwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionExtensionModule.Visibility;
            paramExtensionHardwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentHardwareVersionExtensionModule.Visibility;
        }

        private void FlairActualStateSub4View_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first Loaded applies texts and visibility; later Loaded events, such as
            // when the control is shown again, keep what the attach and language handlers last
            // set.
            if (_firstLoadedEvent == true)
            {
                SetUITextItems();
                SetUIFAttributes();

                _firstLoadedEvent = false;
            }
        }
    }
}
