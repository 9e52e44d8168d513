/*
 * Hosts the Flair actual-state tab control. The constructor merges the language dictionary and
 * then registers five sub-views with FlairActualStateViewModel_01, each under a name that also
 * serves as the resource key for its header. Tab selection and the Loaded event pass the selected
 * index to the view model, and unloading the tab control tells it to unload. On a language change
 * the dictionary is merged again and every header is looked up again by its name.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    public partial class FlairActualStateView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION    = 10101;
        public const uint VALID_LAST_VERSION     = 99999;

        FlairActualStateViewModel_01 _viewModel = null;

        private bool _firstLoadedEvent = false;

        //  **************************************************************************************
        //  PUBLIC METHODS & CONSTRUCTOR
        //  **************************************************************************************

        public FlairActualStateView_01()
        {
            this.InitializeComponent();

            // Must come before the AddTabControlItem calls, which resolve their headers with
            // FindResource.
            SetLanguageDictionary();

            _firstLoadedEvent = true;

            _viewModel = new FlairActualStateViewModel_01();

            //  Languages: Add tabheader
            _viewModel.AddTabControlItem("flairActualStateTabSub1View", FindResource("flairActualStateTabSub1View").ToString(), new FlairActualStateSub1View_01(), "Visible", true);
            _viewModel.AddTabControlItem("flairActualStateTabSub2View", FindResource("flairActualStateTabSub2View").ToString(), new FlairActualStateSub2View_01(), "Visible", true);
            _viewModel.AddTabControlItem("flairActualStateTabSub3View", FindResource("flairActualStateTabSub3View").ToString(), new FlairActualStateSub3View_01(), "Visible", true);
            _viewModel.AddTabControlItem("flairActualStateTabSub4View", FindResource("flairActualStateTabSub4View").ToString(), new FlairActualStateSub4View_01(), "Visible", true);
            // Registered like the other tabs, but with visibility "Collapsed" instead of
            // "Visible".
            _viewModel.AddTabControlItem("flairTabExtendedErrorOverview", FindResource("flairTabExtendedErrorOverview").ToString(), new ExtendedErrorHistoryView(), "Collapsed", true);

            DataContext = _viewModel;

            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            this.Loaded += FlairActualStateView_01_Loaded;

            // Set last, after _viewModel and DataContext exist, so selecting the first tab can
            // reach the view model.
            tabControlFlairStateSubViews.SelectedIndex = 0;
        }

        private void SetHeaderTabControlItems()
        {
            for(int index = 0; index < _viewModel.TabCtrlFlairStateSubViews.Count; index++)
            {
                // Works only because each item's Name equals its resource key; for the first tab,
                // the Name "flairActualStateTabSub1View" is looked up again in the newly merged
                // dictionary.
                _viewModel.TabCtrlFlairStateSubViews[index].Header = FindResource(_viewModel.TabCtrlFlairStateSubViews[index].Name).ToString();
            }
        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();

            SetHeaderTabControlItems();

            // Refresh regenerates the tab items' views so that the new Header strings are
            // displayed.
            tabControlFlairStateSubViews.Items.Refresh();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary    ResDic = new ResourceDictionary();

            ResDic.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(ResDic);
        }

        private void FlairActualStateView_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Reports the current tab on every Loaded, so the view model learns the selection
            // again whenever the control reappears.
            _viewModel.FlairSubViewTabControlChange(tabControlFlairStateSubViews.SelectedIndex);

            if(_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
        }

        private void tabControlFlairStateSubViews_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _viewModel.FlairSubViewTabControlChange(tabControlFlairStateSubViews.SelectedIndex);
        }

        private void tabControlFlairStateSubViews_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.FlairSubViewTabControlUnload();
        }
    }
}
