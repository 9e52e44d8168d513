/*
 * Code-behind for the offline operation screen. The constructor merges the language dictionary,
 * then registers one tab, the parameter view, with a localized header and selects it. On a
 * language change the headers are looked up again by each tab's name. Loaded sets the DataContext
 * and reports the selected tab, and both tab selection changes and the tab control's Unloaded are
 * passed on to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.ViewModel;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View
{
	/// <summary>
	/// Interaction logic for OfflineOperationView.xaml
	/// </summary>
	public partial class OfflineOperationView : UserControl
	{
        OfflineOperationViewModel _viewModel;

		public OfflineOperationView()
		{
			this.InitializeComponent();

            // Must come before the FindResource call below, which needs the localized header text.
            SetLanguageDictionary();

            _viewModel = new OfflineOperationViewModel();

            // offline operatie scherm aanmaken en items toevoegen
            _viewModel.AddTabControlItem("offlineControlTabParameters", FindResource("offlineControlTabParameters").ToString(),
                new OfflineParameterView());

            Loaded += new RoutedEventHandler(OfflineOperationView_Loaded);
            Unloaded += new RoutedEventHandler(OfflineOperationView_Unloaded);

            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            // Selecting the first tab here gives the Loaded handler a valid index to report.
            tabControlOfflineItems.SelectedIndex = 0;

		}

        private void SetHeaderTabControlItems()
        {
            for (int i = 0; i < _viewModel.TabCtrlOfflineItems.Count; i++)
            {
                // Each tab item's Name doubles as its resource key, so the header is read again in
                // the current language.
                _viewModel.TabCtrlOfflineItems[i].Header = FindResource(_viewModel.TabCtrlOfflineItems[i].Name).ToString();
            }

        }

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            SetHeaderTabControlItems();

            // Items.Refresh makes the tab control regenerate its items so the changed headers are
            // displayed.
            tabControlOfflineItems.Items.Refresh();
        }

        private void SetLanguageDictionary()
        {

            ResourceDictionary dict = new ResourceDictionary();

            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
 
            this.Resources.MergedDictionaries.Add(dict);

        }

        private void OfflineOperationView_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void OfflineOperationView_Loaded(object sender, RoutedEventArgs e)
        {
            // Assigned on every Loaded, after the constructor has filled the view model's tab
            // items.
            DataContext = _viewModel;

            _viewModel.OfflineTabControlChange(tabControlOfflineItems.SelectedIndex);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

        }

        private void tabControlOfflineItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _viewModel.OfflineTabControlChange(tabControlOfflineItems.SelectedIndex);
        }

        private void tabControlOfflineItems_Unloaded(object sender, RoutedEventArgs e)
        {
            // Fires when the tab control itself unloads, letting the view model release the active
            // tab.
            _viewModel.OfflineTabControlUnload();
        }

    }
}
