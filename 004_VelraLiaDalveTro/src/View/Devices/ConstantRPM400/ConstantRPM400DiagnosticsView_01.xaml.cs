/*
 * Code-behind for the diagnostics panel: it creates its own view model as DataContext and ties the
 * view model's activity to the control's visual-tree events. Every Loaded event calls LoadView and
 * every Unloaded event calls UnloadView, so the view model is started again each time the panel is
 * shown. Button clicks go straight to the matching view model test or refresh method.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.ConstantRPM400;

namespace VelraLia.DalveTro.View.Devices.ConstantRPM400
{
    /// <summary>
    /// Interaction logic for ConstantRPM400DiagnosticsView_01.xaml
    /// </summary>
    public partial class ConstantRPM400DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10505;
        public const uint VALID_LAST_VERSION = 99999;

        private ConstantRPM400DiagnosticsViewModel_01 _viewModel;

        private bool _firstLoadedEvent = true;

        //================================================================================================================

        public ConstantRPM400DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new ConstantRPM400DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            this.Loaded += ConstantRPM400DiagnosticsView_01_Loaded;
            this.Unloaded += ConstantRPM400DiagnosticsView_01_Unloaded;
        }

        /// <summary>
        /// Pairs with LoadView in the Loaded handler; since WPF can raise Loaded and Unloaded
        /// repeatedly as the panel leaves and re-enters the visual tree, the view model is stopped
        /// and started once per cycle.
        /// </summary>
        private void ConstantRPM400DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stop the view 
            _viewModel.UnloadView();
        }


        /// <summary>
        /// Handle the Loaded event for this view
        /// </summary>
        private void ConstantRPM400DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            // Start the view loading 
            _viewModel.LoadView();
        }


        /// <summary>
        /// Each test button hands its click straight to the view model; the view itself keeps no
        /// test state.
        /// </summary>
        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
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

        private void btnTestDisplay_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteDisplayTest();
        }

        /// <summary>
        /// Refresh re-reads the diagnostics info through the view model without reloading the view.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
