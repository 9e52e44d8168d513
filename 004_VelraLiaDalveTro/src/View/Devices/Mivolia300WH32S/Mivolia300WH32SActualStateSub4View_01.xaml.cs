/*
 * Shows eight device parameters (software and hardware versions, serial number, virtual dipswitch,
 * operating hours, total flow, filter usage in volume and days) as labelled rows whose text, unit
 * and visibility come from the view model's parameter data. Each label is looked up in a language
 * resource dictionary chosen from the current thread culture, using the parameter's Description as
 * the resource key. Texts and visibility are first applied on the first Loaded event and again
 * whenever an appliance is attached. A language change merges a fresh dictionary and then
 * reapplies the texts only.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using System.Threading;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    /// <summary>
    /// Interaction logic for Mivolia300WH32SActualStateSub4View_01.xaml
    /// </summary>
    public partial class Mivolia300WH32SActualStateSub4View_01 : UserControl
    {
        // middle range for supported versions of this GUI Layout
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created once in the constructor and kept as the DataContext; its ModelFlairParameterData
        /// supplies the resource key (Description), Unit and Visibility for every parameter row set
        /// below.
        /// </summary>
        private Mivolia300WH32SActualStateSub4ViewModel_01 _viewModel;

        //The first Contentpresenter invoke only, used for loading dynamically the text in UI control
        private bool _firstLoadedEvent = true;

        public Mivolia300WH32SActualStateSub4View_01()
        {
            InitializeComponent();

            _viewModel = new Mivolia300WH32SActualStateSub4ViewModel_01();

            this.DataContext = _viewModel;

            //All actions for the displayed texts, language definations handling
            SetLanguageDictionary();
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            ServicedAppliance.ApplianceAttachEvent += new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);

            // Event for loaded
            Loaded += Mivolia300WH32SActualStateSub4View_01_Loaded;
        }

        /// <summary>
        /// Reapplies labels, units and visibility from the current parameter data; unlike the
        /// language handler it does not merge a new dictionary first.
        /// </summary>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();
        }

        /// <summary>
        /// Update the displyed texts of all elements on UI, if the languge is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The dictionary must be merged before SetUITextItems runs, otherwise FindResource
            // would still resolve the keys against the previous language; visibility is not
            // reapplied here.
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// Identify current language (by using thread info) and update the languag dictionairy for the resources according to current thread info
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();

            // The culture name, such as en-US as produced by CultureInfo.ToString, is passed to
            // SelectLanguageDictionary, which returns the Uri of the dictionary to load.
            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            // Each call appends another dictionary, and WPF searches merged dictionaries from last
            // to first, so the most recently added language wins for every key it defines.
            this.Resources.MergedDictionaries.Add(langRd);
        }

        /// <summary>
        /// Sets the label and unit of the eight parameter controls. Labels are localized by using
        /// each parameter's Description as a resource key, and FindResource throws
        /// ResourceNotFoundException if neither the merged dictionaries nor any ancestor defines
        /// that key. Units are copied as they are, without translation.
        /// </summary>
        private void SetUITextItems()
        {
            this.paramBaseSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Description).ToString();
            this.paramBaseHardwareVersion.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Description).ToString();
            this.paramSerialNumber.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentSerialNumber.Description).ToString();
            this.paramVirtualDipswitch.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Description).ToString();
            this.paramTotalOperatingHours.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentOperatingTime.Description).ToString();
            this.paramTotalFlow1000M3.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Description).ToString();
            this.paramFilterFlow1000M3.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Description).ToString();
            this.paramFilterFlowDays.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Description).ToString();

            this.paramBaseSoftwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Unit;
            this.paramBaseHardwareVersion.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Unit;
            this.paramSerialNumber.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSerialNumber.Unit;
            this.paramVirtualDipswitch.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Unit;
            this.paramTotalOperatingHours.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOperatingTime.Unit;
            this.paramTotalFlow1000M3.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Unit;
            this.paramFilterFlow1000M3.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Unit;
            this.paramFilterFlowDays.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Unit;
        }

        /// <summary>
        /// Copies each parameter's Visibility to its control, so the view model's parameter data
        /// decides which rows are shown, hidden or collapsed.
        /// </summary>
        private void SetUIFAttributes()
        {
            this.paramBaseSoftwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentSoftwareVersionBaseModule.Visibility;
            this.paramBaseHardwareVersion.Visibility = _viewModel.ModelFlairParameterData.CurrentHardwareVersionBaseModule.Visibility;
            this.paramSerialNumber.Visibility = _viewModel.ModelFlairParameterData.CurrentSerialNumber.Visibility;
            this.paramVirtualDipswitch.Visibility = _viewModel.ModelFlairParameterData.CurrentVirtualDipswitch.Visibility;
            this.paramTotalOperatingHours.Visibility = _viewModel.ModelFlairParameterData.CurrentOperatingTime.Visibility;
            this.paramTotalFlow1000M3.Visibility = _viewModel.ModelFlairParameterData.CurrentTotalFlowIn1000M3.Visibility;
            this.paramFilterFlow1000M3.Visibility = _viewModel.ModelFlairParameterData.CurrentFiltersUsedIn1000M3.Visibility;
            this.paramFilterFlowDays.Visibility = _viewModel.ModelFlairParameterData.CurrentFiltersUsedInDays.Visibility;
        }

        /// <summary>
        /// load event for the flairActualState Layer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mivolia300WH32SActualStateSub4View_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the control re-enters the visual tree, for example
            // when its tab is reselected. The flag limits the initial text and visibility setup to
            // the first time, after which only the attach and language events update them.
            if (_firstLoadedEvent == true)
            {
                SetUITextItems();

                SetUIFAttributes();

                _firstLoadedEvent = false;
            }
        }
    }
}
