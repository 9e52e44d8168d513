/*
 * Hosts three actual-state sub-views as tabs and reports the selected tab to its view model. The
 * view model gets the tab index on load and on each selection change, and an unload call when the
 * tab control leaves the tree. Tab headers are localized strings looked up by each item's name,
 * and they are looked up again after a language change.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Allure;

namespace VelraLia.DalveTro.View.Allure
{
    public partial class AllureActualStateView : UserControl
    {
        private AllureActualStateViewModel _viewModel;
        private bool _firstLoadedEvent = true;

        public AllureActualStateView()
        {
            InitializeComponent();

            // Must run before the tab items are added, because their headers are found with
            // FindResource in the lines below.
            SetLanguageDictionary();

            _viewModel = new AllureActualStateViewModel();
            // The item name doubles as the resource key of its header, which lets
            // SetHeaderTabControlItems find the header again from the name alone.
            _viewModel.AddTabControlItem("allureActualStateTabSub1View", this.FindResource("allureActualStateTabSub1View").ToString(), new AllureActualStateSub1View());
            _viewModel.AddTabControlItem("allureActualStateTabSub2View", this.FindResource("allureActualStateTabSub2View").ToString(), new AllureActualStateSub2View());
            _viewModel.AddTabControlItem("allureActualStateTabSub3View", this.FindResource("allureActualStateTabSub3View").ToString(), new AllureActualStateSub3View());
            DataContext = _viewModel;

            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            Loaded += AllureActualStateView_Loaded;

            // Starts on the first tab, index 0, which the Loaded handler then passes to the view
            // model.
            tabControlAllureStateSubViews.SelectedIndex = 0;
        }

        private void SetHeaderTabControlItems()
        {
            // Replaces each header with the string stored under the item's name in the newest
            // merged dictionary.
            for (int i = 0; i < _viewModel.TabCtrlAllureStateSubViews.Count; i++)
                _viewModel.TabCtrlAllureStateSubViews[i].Header = this.FindResource(_viewModel.TabCtrlAllureStateSubViews[i].Name).ToString();
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetHeaderTabControlItems();
            // Refresh rebuilds the tab item views so the headers set above are displayed.
            tabControlAllureStateSubViews.Items.Refresh();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary languageDictionary = new ResourceDictionary();
            languageDictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(languageDictionary);
        }

        private void AllureActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded, not only the first, so the view model is told the current tab
            // each time the view is shown again.
            _viewModel.AllureSubViewTabControlChange(tabControlAllureStateSubViews.SelectedIndex);

            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
        }

        private void tabControlAllureStateSubViews_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _viewModel.AllureSubViewTabControlChange(tabControlAllureStateSubViews.SelectedIndex);
        }

        private void tabControlAllureStateSubViews_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.AllureSubViewTabControlUnload();
        }
    }
}
