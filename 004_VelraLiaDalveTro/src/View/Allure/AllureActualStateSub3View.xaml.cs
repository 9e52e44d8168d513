/*
 * Shows nine input and output parameters of the Allure actual state, filling each labelled control
 * from the view model's parameter data. Names are localized strings looked up in the resource
 * dictionaries, using each parameter's Description as the key, while units are copied as given.
 * The language dictionary is merged in the constructor, so the later lookups in Loaded and on a
 * language change can find it. Names are refreshed on every language change, but units only on the
 * first load.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Allure;

namespace VelraLia.DalveTro.View.Allure
{
    public partial class AllureActualStateSub3View : UserControl
    {
        /// <summary>
        /// Created by this view and set as its DataContext, so the bindings and the code below read
        /// the same parameter data.
        /// </summary>
        private AllureActualStateSub3ViewModel _viewModel;
        /// <summary>
        /// Loaded can fire again each time the control re-enters the visual tree, for example when
        /// its tab is shown again, so this flag limits the setup to the first time.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public AllureActualStateSub3View()
        {
            InitializeComponent();

            _viewModel = new AllureActualStateSub3ViewModel();
            DataContext = _viewModel;

            SetLanguageDictionary();

            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            Loaded += AllureActualStateSub3View_Loaded;
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Order matters here: the new dictionary must be merged before the names are looked up
            // again, or the strings of the old language would still be found.
            SetLanguageDictionary();
            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            // Adds a new dictionary on each call, chosen by the current thread's culture name; WPF
            // searches merged dictionaries from the last one added, so the newest language wins
            // over those merged earlier.
            ResourceDictionary languageDictionary = new ResourceDictionary();
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(languageDictionary);
        }

        private void SetUITextItems()
        {
            // Each Description is a resource key, not display text, and FindResource throws if no
            // dictionary in reach holds the key, so every Description needs an entry in the
            // language dictionaries.
            paramInputFanMaximumSwitch.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentInputFanMaximumSwitch.Description).ToString();
            paramInputFanOffSwitch.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentInputFanOffSwitch.Description).ToString();
            paramInputCommonSwitch.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentInputCommonSwitch.Description).ToString();
            paramInputFlameCurrentState.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentInputFlameCurrentState.Description).ToString();
            paramInputCoolSwitch.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentInputCoolSwitch.Description).ToString();
            paramOutputAlarmContact.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentOutputAlarmContact.Description).ToString();
            paramOutputGasValve.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentOutputGasValve.Description).ToString();
            paramOutputCoolContact.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentOutputCoolContact.Description).ToString();
            paramOutputIgnition.ParameterName = this.FindResource(_viewModel.ModelAllureParameterData.CurrentOutputIgnition.Description).ToString();
        }

        private void AllureActualStateSub3View_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                SetUITextItems();

                // Units are set only here and are not looked up as resources, so a language change
                // leaves them unchanged.
                paramInputFanMaximumSwitch.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentInputFanMaximumSwitch.Unit;
                paramInputFanOffSwitch.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentInputFanOffSwitch.Unit;
                paramInputCommonSwitch.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentInputCommonSwitch.Unit;
                paramInputFlameCurrentState.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentInputFlameCurrentState.Unit;
                paramInputCoolSwitch.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentInputCoolSwitch.Unit;
                paramOutputAlarmContact.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOutputAlarmContact.Unit;
                paramOutputGasValve.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOutputGasValve.Unit;
                paramOutputCoolContact.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOutputCoolContact.Unit;
                paramOutputIgnition.ParameterUnit = _viewModel.ModelAllureParameterData.CurrentOutputIgnition.Unit;

                _firstLoadedEvent = false;
            }
        }
    }
}
