using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using System.Threading;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    /// <summary>
    /// Interaction logic for Mivolia300WH32SActualStateView_01.xaml
    /// </summary>
    public partial class Mivolia300WH32SActualStateView_01 : UserControl
    {
        // middle range for supported versions of this GUI Layout
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        private Mivolia300WH32SActualStateViewModel_01 _viewModel;

        //The first contentpresenter invoke only, used for dubgging 
        private bool _firstLoadedEvent = true;

        public Mivolia300WH32SActualStateView_01()
        {
            InitializeComponent();

            //All actions for the displayed texts, language definations handling
            SetLanguageDictionary();

            _viewModel = new Mivolia300WH32SActualStateViewModel_01();

            // Before data contexable due to this view adding the tab items to his viewmodel for Tab Control handling
            _viewModel.AddTabControlItem("flairActualStateTabSub1View", this.FindResource("flairActualStateTabSub1View").ToString(), new Mivolia300WH32SActualStateSub1View_01());
            _viewModel.AddTabControlItem("flairActualStateTabSub2View", this.FindResource("flairActualStateTabSub2View").ToString(), new Mivolia300WH32SActualStateSub2View_01());
            _viewModel.AddTabControlItem("flairActualStateTabSub3View", this.FindResource("flairActualStateTabSub3View").ToString(), new Mivolia300WH32SActualStateSub4View_01());

            this.DataContext = _viewModel;


            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            Loaded += Mivolia300WH32SActualStateView_01_Loaded;

            tabControlMivolia300WH32SStateSubViews.SelectedIndex = 0;
        }

        private void SetHeaderTabControlItems()
        {
            for (int i = 0; i < _viewModel.TabCtrlMivolia300WH32SStateSubViews.Count; i++)
                _viewModel.TabCtrlMivolia300WH32SStateSubViews[i].Header = this.FindResource(_viewModel.TabCtrlMivolia300WH32SStateSubViews[i].Name).ToString();
        }

        /// <summary>
        /// Update the displyed text of device description, if the languge is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();

            SetHeaderTabControlItems();

            tabControlMivolia300WH32SStateSubViews.Items.Refresh();
        }

        /// <summary>
        /// Identify current language (by using thread info) and update the languag dictionairy for the resources according to current thread info
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary langRd = new ResourceDictionary();

            langRd.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            this.Resources.MergedDictionaries.Add(langRd);
        }

        /// <summary>
        /// load event for the flairActualState Layer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mivolia300WH32SActualStateView_01_Loaded(object sender, RoutedEventArgs e)
        {
            _viewModel.MivoliaH32SSubViewTabControlChange(tabControlMivolia300WH32SStateSubViews.SelectedIndex);

            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
        }

        private void tabControlMivolia300WH32SStateSubViews_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _viewModel.MivoliaH32SSubViewTabControlChange(tabControlMivolia300WH32SStateSubViews.SelectedIndex);
        }

        private void tabControlMivolia300WH32SStateSubViews_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.MivoliaH32SSubViewTabControlUnload();
        }
    }
}
