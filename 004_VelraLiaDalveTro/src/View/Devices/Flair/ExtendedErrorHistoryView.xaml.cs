/*
 * Shows an error history whose data and commands live in ExtendedErrorHistoryViewModel, which
 * receives this control itself when it is built. The view model is created on the first Loaded
 * event rather than in the constructor, and it then serves as the DataContext. Every Loaded
 * reloads the overview and every Unloaded unloads it, so the list is fetched again each time the
 * control returns to the visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TorreZo.Common;
using VelraLia.DalveTro.Common;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    public partial class ExtendedErrorHistoryView : UserControl
    {
        ExtendedErrorHistoryViewModel _viewModel;

        /// <summary>
        /// Starts true so that the first Loaded builds the view model and subscribes to language
        /// changes exactly once; later Loaded events skip that block.
        /// </summary>
        private bool _firstLoadedEvent = true;

        //  **************************************************************************************
        //  PUBLIC METHODS & CONSTRUCTOR
        //  **************************************************************************************

        public ExtendedErrorHistoryView()
        {
            this.InitializeComponent();

            Loaded   += ExtendedErrorHistoryView_Loaded;
            Unloaded += ExtendedErrorHistoryView_Unloaded;
        }
        
        void ExtendedErrorHistoryView_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadErrorOverview();
        }

        void ExtendedErrorHistoryView_Loaded(object sender, RoutedEventArgs e)
        {
            if(_firstLoadedEvent == true)
            {
                _viewModel = new ExtendedErrorHistoryViewModel(this);
                DataContext = _viewModel;

                InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

                _firstLoadedEvent = false;
            }

            // Runs on every Loaded, the first included, after the block above has made sure
            // _viewModel exists.
            _viewModel.LoadErrorOverview();
        }

        //  **************************************************************************************
        //  PRIVATE METHODS  
        //  **************************************************************************************

        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();
            _viewModel.UpdateLanguageChange();
        }

        private void btnResetErrorList_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ResetErrorList();
        }

        private void btnSaveErrorList_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.StoreErrorList();
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary ResDic = new ResourceDictionary();
            ResDic.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // A new dictionary is added on each call; for duplicate keys WPF uses the last merged
            // dictionary, so lookups return the newest language.
            Resources.MergedDictionaries.Add(ResDic);
        }
    }
}
