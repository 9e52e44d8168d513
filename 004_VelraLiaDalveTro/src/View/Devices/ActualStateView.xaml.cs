/*
 * Creates an ActualStateViewModel as the data context and keeps the control's language resources
 * in step with the interface culture. A language dictionary is merged at construction and again on
 * each language-change event, and the text refresh runs once on the first Loaded event and after
 * each language change.
 */
using VelraLia.DalveTro.ViewModel.Devices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Threading;
using System.Windows.Threading;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View.Devices
{
    public partial class ActualStateView : UserControl
    {
        private ActualStateViewModel _viewModel = null;
        private bool _firstLoadedEvent = true;

        public ActualStateView()
        {
            InitializeComponent();

            _viewModel = new ActualStateViewModel();
            this.DataContext = _viewModel;

            SetLanguageDictionary();
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            this.Loaded += ActualStateView_Loaded;

        }

        private void InterfaceLanguage_LanguageChangedEvent(
            object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();

            SetUITextItems();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary languageDictionary = new ResourceDictionary();

            languageDictionary.Source =
               InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            // WPF searches merged dictionaries from the last one added, so the newest language
            // wins lookups. Earlier dictionaries stay merged.
            this.Resources.MergedDictionaries.Add(languageDictionary);
        }

        private void SetUITextItems()
        {
        }

        private void ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; the flag limits
            // this refresh to the first time.
            if (_firstLoadedEvent == true)
            {
                SetUITextItems();
                _firstLoadedEvent = false;
            }
        }
    }
}
