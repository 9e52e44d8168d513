/*
 * Code-behind for a WPF user control that lists two external contacts, two relay outputs, two
 * analogue inputs and two analogue outputs, an option temperature and an EWT status. The
 * constructor builds a private view model as data context, merges the language dictionary for the
 * current culture, and subscribes to the static language-change and appliance-attach events and to
 * Loaded. For each of the ten rows, the label is a resource looked up by the parameter's
 * Description, while the unit and visibility are copied straight from ModelFlairParameterData. A
 * language change refreshes only text, while appliance attach and Loaded refresh both text and
 * visibility.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    public partial class Mivolia300WH32SActualStateSub3View_01 : UserControl
    {
        #region constants

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        #endregion

        #region attributes

        /// <summary>
        /// Created in the constructor and shared with the XAML bindings through DataContext.
        /// </summary>
        Mivolia300WH32SActualStateSub3ViewModel_01 _viewModel;
        /// <summary>
        /// True until the first Loaded event is handled, then false.
        /// </summary>
        private bool _firstLoadedEvent = true;

        #endregion

        #region constructor
        public Mivolia300WH32SActualStateSub3View_01()
        {
            // Creates the named param controls, so it has to run before anything writes to them.
            InitializeComponent();
            _viewModel = new Mivolia300WH32SActualStateSub3ViewModel_01();
            this.DataContext = _viewModel;
            // The merge has to come before any text refresh, because the labels are resolved as
            // resource keys.
            SetLanguageDictionary();
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            // Attach can change which parameters apply and how they are described, so this handler
            // refreshes both text and visibility.
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            Loaded += Mivolia300WH32SActualStateSub3View_01_Loaded;
        }
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();
        }
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Merging first makes FindResource in SetUITextItems return the new language's strings
            // instead of the old ones.
            SetLanguageDictionary();
            SetUITextItems();
        }
        /// <summary>
        /// Each call adds a new merged dictionary built from the current thread's culture name. WPF
        /// looks in the most recently added dictionary first, so the latest language takes
        /// precedence.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
        /// <summary>
        /// Each Description is a resource key, and FindResource throws if no merged dictionary
        /// contains it, which stops the refresh at that row.
        /// </summary>
        private void SetUITextItems()
        {
            paramExtContact1.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtContact1Position.Description).ToString();
            paramExtContact2.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtContact2Position.Description).ToString();
            paramExtRelay1.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Description).ToString();
            paramExtRelay2.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Description).ToString();
            paramExtAnaInput1.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Description).ToString();
            paramExtAnaInput2.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Description).ToString();
            paramExtAnaOutput1.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Description).ToString();
            paramExtAnaOutput2.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Description).ToString();
            paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtTemperature.Description).ToString();
            paramEWTStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentEWTStatus.Description).ToString();

            // Units are taken as stored and are not translated.
            paramExtContact1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtContact1Position.Unit;
            paramExtContact2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtContact2Position.Unit;
            paramExtRelay1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Unit;
            paramExtRelay2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Unit;
            paramExtAnaInput1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Unit;
            paramExtAnaInput2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Unit;
            paramExtAnaOutput1.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Unit;
            paramExtAnaOutput2.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Unit;
            paramOptionTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Unit;
            paramEWTStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentEWTStatus.Unit;
        }
        /// <summary>
        /// Sets the Visibility of all ten rows from the matching parameters, which lets rows that
        /// do not apply be hidden.
        /// </summary>
        private void SetUIFAttributes()
        {
            paramExtContact1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtContact1Position.Visibility;
            paramExtContact2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtContact2Position.Visibility;
            paramExtRelay1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_01.Visibility;
            paramExtRelay2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtRelayOutput_02.Visibility;
            paramExtAnaInput1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_01.Visibility;
            paramExtAnaInput2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueInput_02.Visibility;
            paramExtAnaOutput1.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_01.Visibility;
            paramExtAnaOutput2.Visibility = _viewModel.ModelFlairParameterData.CurrentExtAnaloqueOutput_02.Visibility;
            paramOptionTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Visibility;
            paramEWTStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentEWTStatus.Visibility;
        }
        /// <summary>
        /// Repeats both refreshes on every Loaded, so a control shown again after leaving the
        /// visual tree picks up the current data.
        /// </summary>
        private void Mivolia300WH32SActualStateSub3View_01_Loaded(object sender, RoutedEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();

            // Only marks that the first load is over; the refreshes above do not depend on it.
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
