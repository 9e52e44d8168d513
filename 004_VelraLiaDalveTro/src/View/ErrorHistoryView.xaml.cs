/*
 * Code-behind for the error history screen. The view model is created on the first Loaded with
 * localized header texts, and every Loaded and Unloaded loads and unloads the error overview. A
 * language change merges the new dictionary, then pushes new header texts to the view model. Both
 * reset buttons act on the slave of the selected tab and then refresh the overview.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.ViewModel;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View
{
    /// <summary>
    /// Interaction logic for ErrorHistoryView.xaml
    /// </summary>
    public partial class ErrorHistoryView : UserControl
    {
        /// <summary>
        /// Null until the first Loaded event, so the other handlers depend on that event having
        /// run.
        /// </summary>
        ErrorHistoryViewModel _viewModel;

        private bool _firstLoadedEvent = true;

        public ErrorHistoryView()
        {
            InitializeComponent();
 
            Loaded += new RoutedEventHandler(ErrorHistoryView_Loaded);
            Unloaded += new RoutedEventHandler(ErrorHistoryView_Unloaded);
        }

        private void ErrorHistoryView_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadErrorOverview();
        }

        private void ErrorHistoryView_Loaded(object sender, RoutedEventArgs e)
        {           
       
            if (_firstLoadedEvent)
            {
                // The view passes itself plus the localized master label, slave label and table
                // title.
                _viewModel = new ErrorHistoryViewModel(this, 
                    FindResource("commonTextMaster").ToString(),
                    FindResource("commonTextSlave").ToString(),
                    FindResource("errorHistoryViewTableTitle").ToString());
                DataContext = _viewModel;

                // Subscribed inside the first-load guard, so repeated Loaded events add no extra
                // handlers.
                InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

                _firstLoadedEvent = false;
            }

            // Runs on every Loaded, paired with UnloadErrorOverview on Unloaded, so the overview
            // is reloaded each time the view is shown again.
            _viewModel.LoadErrorOverview();

        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The dictionary is merged first so the FindResource calls below return the new
            // language's texts.
            SetLanguageDictionary();

            // The same three keys as at creation are read again so the headers follow the new
            // language.
            _viewModel.SetHeaderTextItems(FindResource("commonTextMaster").ToString(),
                                          FindResource("commonTextSlave").ToString(),
                                          FindResource("errorHistoryViewTableTitle").ToString());

            _viewModel.UpdateLanguageChange();
          }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshErrorOverview();
        }

        private void btnResetErrorList_Click(object sender, RoutedEventArgs e)
        {

            _viewModel.ResetErrorList("ResetNotificationDialogTitle", "ResetNotificationDialogDescriptionErrorList", SelectedSlaveNumber());

            // refresh gegevens na reset
            _viewModel.RefreshErrorOverview();

        }

        private void btnResetFilterWarning_Click(object sender, RoutedEventArgs e)
        {

            _viewModel.ResetFilterWarning("ResetNotificationDialogTitle", "ResetNotificationDialogDescriptionFilter", SelectedSlaveNumber());

            // refresh gegevens na reset
            _viewModel.RefreshErrorOverview();

        }

        private void tabControlErrorHistoryItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _viewModel.SlaveTabControlChange(tabControlErrorHistoryItems.SelectedIndex);
        }

        /// <summary>
        /// Slave number of the selected tab (0: master, also when there is no tab: 255 would reset all)
        /// </summary>
        private byte SelectedSlaveNumber()
        {
            // An index of -1 (no tab selected) maps to 0, and index 2 maps to slave 2.
            return (byte)((tabControlErrorHistoryItems.SelectedIndex < 0) ? 0 : tabControlErrorHistoryItems.SelectedIndex);
        }

        private void SetLanguageDictionary()
        {

            ResourceDictionary dict = new ResourceDictionary();

            // The current thread culture name picks the dictionary URI. Each call adds another
            // merged dictionary, and WPF lookups take the last one added.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
 
            this.Resources.MergedDictionaries.Add(dict);

        }

    }
}
