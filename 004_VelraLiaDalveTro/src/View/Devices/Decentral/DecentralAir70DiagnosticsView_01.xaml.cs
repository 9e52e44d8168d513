/*
 * Provides a diagnostics panel whose buttons pass straight to the view model. The view model is
 * created once and set as the DataContext. Every Loaded event calls LoadView and every Unloaded
 * event calls UnloadView, so each time the view is shown or hidden the view model is told.
 * Refresh, the fan, UIF, bypass and preheater tests, and the reset call one matching view model
 * method each.
 */
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.DecentralAir70;
using System.Windows;

namespace VelraLia.DalveTro.View.Devices.Decentral
{
    /// <summary>
    /// Interaction logic for DecentralAir70DiagnosticsView_01.xaml
    /// </summary>
    public partial class DecentralAir70DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10101;
        /// <summary>
        /// The upper bound here is higher than the one in the actual-state view, while the lower
        /// bound is the same.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;
        private DecentralAir70DiagnosticsViewModel_01 _viewModel = null;

        private bool _firstLoadedEvent = true;

        public DecentralAir70DiagnosticsView_01()
        {
            InitializeComponent();
            _viewModel = new DecentralAir70DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            this.Loaded += new RoutedEventHandler(DecentralAir70DiagnosticsView_01_Loaded);
            // Loaded and Unloaded are both handled, so that LoadView and UnloadView stay paired.
            this.Unloaded += new RoutedEventHandler(DecentralAir70DiagnosticsView_01_Unloaded);
        }

        private void DecentralAir70DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void DecentralAir70DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // only do one time operations here
                _firstLoadedEvent = false;
            }

            // This runs on every load, not only the first, so each re-display calls LoadView
            // again.
            _viewModel.LoadView();

        }

        /// <summary>
        /// Each button handler makes one view model call with no argument, and the view model does
        /// the work.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }

        private void btnTestFan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteFanTest();
        }

        private void btnTestUIF_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteUIFTest();
        }

        private void btnTestBypass_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteBypassTest();
        }

        private void btnTestPreheater_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecutePreheaterTest();
        }

        private void btnResetAir70_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ResetAir70();
        }
    }
}
