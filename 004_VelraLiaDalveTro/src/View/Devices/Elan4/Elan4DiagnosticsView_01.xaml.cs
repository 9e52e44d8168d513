/*
 * Code-behind for a diagnostics control. It builds its own view model, makes it the binding
 * source, and forwards each button click to a single view-model method without passing any
 * arguments. The control's Loaded and Unloaded events call LoadView and UnloadView, so the view
 * model's start and stop work follows the control as it enters and leaves the visual tree.
 */
using VelraLia.DalveTro.ViewModel.Devices.Elan4;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.Elan4
{
    /// <summary>
    /// Interaction logic for Elan4DiagnosticsView_01.xaml
    /// </summary>
    public partial class Elan4DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Created once in the constructor and kept for the control's whole lifetime, so any state
        /// held inside it carries across repeated unload and reload cycles.
        /// </summary>
        private Elan4DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public Elan4DiagnosticsView_01()
        {
            this.InitializeComponent();

            _viewModel = new Elan4DiagnosticsViewModel_01();
            // Set before the control loads so that XAML bindings resolve against this view model
            // from the start.
            this.DataContext = _viewModel;

            this.Loaded += new RoutedEventHandler(Elan4DiagnosticsView_01_Loaded);
            this.Unloaded += this.Elan4DiagnosticsView_01_Unloaded;
        }

        private void Elan4DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void Elan4DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
            // Runs on every Loaded, not just the first. WPF raises Loaded again each time the
            // control is re-added to a tree, and each of these is matched by an UnloadView call on
            // Unloaded.
            _viewModel.LoadView();
        }


        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }

        private void btnTestFan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteFanTest();
        }

        private void btnTestDisplay_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteDisplayTest();
        }

        private void btnTestBacklight_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteBacklightTest();
        }

        private void btnSetTestMode_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteSetTestMode();
        }

        private void btnTestOutputFrostProtection_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteOutputFrostProtectionTest();
        }

        private void btnTestOutputCoolingUnit_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteOutputCoolingUnitTest();
        }

        private void btnTestStopAllTests_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteStopAllTests();
        }
    }
}
