/*
 * Connects a diagnostics panel to FlairDiagnosticsViewModel_01, which is created along with the
 * control and used as its DataContext. Every Loaded calls LoadView and every Unloaded calls
 * UnloadView, so the view model is told each time the control enters or leaves the visual tree.
 * Each button forwards to one view-model method: a fan, preheater or bypass test, setting the
 * device type or serial number, or a factory reset.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro;
using VelraLia.DalveTro.ViewModel.Devices.Flair;
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    public partial class FlairDiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION    = 10101;
        public const uint VALID_LAST_VERSION     = 99999;

        FlairDiagnosticsViewModel_01 _viewModel = null;

        private bool _firstLoadedEvent = true;

        //  **************************************************************************************
        //  PUBLIC METHODS & CONSTRUCTOR
        //  **************************************************************************************

        public FlairDiagnosticsView_01()
        {
            this.InitializeComponent();

            // Built in the constructor, so the Loaded and Unloaded handlers always find it
            // assigned.
            _viewModel = new FlairDiagnosticsViewModel_01();
            DataContext = _viewModel;

            this.Loaded   += FlairDiagnosticsView_01_Loaded;
            this.Unloaded += FlairDiagnosticsView_01_Unloaded;
        }

        private void FlairDiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void FlairDiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if(_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            // Runs on every Loaded, the first included, and pairs with UnloadView in the Unloaded
            // handler.
            _viewModel.LoadView();
        }

        //  **************************************************************************************
        //  PRIVATE METHODS 
        //  **************************************************************************************

        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
            // The click handlers pass no arguments, so each command works only from state the view
            // model already holds.
            _viewModel.ExcecuteInletFanTest();
        }

        private void btnTestExhaustFan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteExhaustFanTest();
        }

        private void btnTestPreheater_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecutePreheaterTest();
        }

        private void btnTestBypass_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteBypassTest();
        }

        private void btnSetDeviceType_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteSetDeviceType();
        }

        private void btnSetSerialNumber_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteSetSerialNumber();
        }
        
        private void btnFactoryReset_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteFactoryReset();
        }
    }
}
