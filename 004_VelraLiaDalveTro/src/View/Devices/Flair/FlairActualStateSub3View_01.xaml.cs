/*
 * Fills one page of Flair current-state parameters (external digital contacts and relays, external
 * analog inputs and outputs, an optional temperature and an EWT status) by copying labels, units
 * and visibility from its own view model onto named parameter controls. SetUITextItems and
 * SetUIFAttributes push one-off snapshots rather than bindings. An appliance attach and the Loaded
 * event run both methods, while a language change merges a new dictionary and then reruns only the
 * text method. Labels are resource lookups keyed by each parameter's Description.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairActualStateSub3View_01.xaml
    /// </summary>
    public partial class FlairActualStateSub3View_01 : System.Windows.Controls.UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        //UI support
        private FlairActualStateSub3ViewModel_01 _viewModel;
        //first time layout view is loaded
        private bool _firstLoadedEvent = true;

        public FlairActualStateSub3View_01()
        {
            // The XAML tree must exist before the param* fields used by the refresh methods are
            // assigned.
            InitializeComponent();

            // This page has its own view model instance. Its ModelFlairParameterData supplies
            // every Description, Unit and Visibility read below.
            _viewModel = new FlairActualStateSub3ViewModel_01();
            // Bind control to data-layer
            this.DataContext = _viewModel;

            // default language
            this.SetLanguageDictionary();
            // Both events are subscribed through the type names, so every instance gets its own
            // handlers and is refreshed by each later event, even when it is not displayed.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // appliance attach
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            // Loaded can fire again whenever the control re-enters a visual tree, and each time it
            // re-syncs labels and visibility.
            this.Loaded += FlairActualStateSub3View_01_Loaded;
        }

        /// <summary>
        /// device has been attached
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            // After an attach, text and visibility are both copied again from the parameter data.
            this.SetUITextItems();
            this.SetUIFAttributes();
        }

        /// <summary>
        /// language has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The merge must come first, or FindResource in SetUITextItems would still return
            // strings from the earlier dictionary. Visibility is untouched by a language change.
            this.SetLanguageDictionary();
            this.SetUITextItems();
        }

        /// <summary>
        /// set xaml resource to current cultureInfo
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dictionary = new ResourceDictionary();

            // The culture name from CultureInfo.ToString(), for example "en-US", is turned into
            // the Uri that loads the dictionary.
            dictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Each call appends another dictionary. WPF searches merged dictionaries from last to
            // first, so the newest language takes precedence for every key it defines.
            this.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// set all text items with correct language variable
        /// </summary>
        private void SetUITextItems()
        {
            //extern digital I/O
            this.paramExtContact1.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtContact1Position.Description).ToString();
            // Each Description is a resource key, and FindResource throws
            // ResourceNotFoundException when no dictionary in scope holds it.
            this.paramExtContact2.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtContact2Position.Description).ToString();
            this.paramExtRelay1.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Description).ToString();
            this.paramExtRelay2.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Description).ToString();

            //extern analog I/O
            this.paramExtAnaInput1.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Description).ToString();
            this.paramExtAnaInput2.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Description).ToString();
            this.paramExtAnaOutput1.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Description).ToString();
            this.paramExtAnaOutput2.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Description).ToString();
            this.paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtTemperature.Description).ToString();
            
            //special functions
            this.paramEWTStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentEWTStatus.Description).ToString();

            //extern digital I/O
            this.paramExtContact1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtContact1Position.Unit;
            // Units are taken as given by the parameter data and are not looked up in the language
            // dictionary.
            this.paramExtContact2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtContact2Position.Unit;
            this.paramExtRelay1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Unit;
            this.paramExtRelay2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Unit;

            //extern analog I/O
            this.paramExtAnaInput1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Unit;
            this.paramExtAnaInput2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Unit;
            this.paramExtAnaOutput1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Unit;
            this.paramExtAnaOutput2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Unit;
            this.paramOptionTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Unit;

            //special functions
            this.paramEWTStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentEWTStatus.Unit;
        }

        /// <summary>
        /// set all ui parameter attributes
        /// </summary>
        private void SetUIFAttributes()
        {
            //extern digital I/O
            this.paramExtContact1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtContact1Position.Visibility;
            // These are plain assignments, not bindings, so later Visibility changes in the
            // parameter data appear only after the next attach or Loaded refresh.
            this.paramExtContact2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtContact2Position.Visibility;
            this.paramExtRelay1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Visibility;
            this.paramExtRelay2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Visibility;

            //extern analog I/O
            this.paramExtAnaInput1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Visibility;
            this.paramExtAnaInput2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Visibility;
            this.paramExtAnaOutput1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Visibility;
            this.paramExtAnaOutput2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Visibility;
            this.paramOptionTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Visibility;

            //special functions
            this.paramEWTStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentEWTStatus.Visibility;
        }

        /// <summary>
        /// view has been loaded --> refresh all text items and ui attributes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlairActualStateSub3View_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Text is refreshed before visibility, matching the order in the attach handler.
            this.SetUITextItems();
            this.SetUIFAttributes();
            // The flag turns false on the first Loaded event and stays false. The refresh above
            // runs on every Loaded event regardless of it.
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
        }
    }
}
