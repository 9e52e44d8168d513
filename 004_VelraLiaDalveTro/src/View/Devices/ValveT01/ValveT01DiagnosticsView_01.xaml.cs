/*
 * Code-behind for the valve diagnostics panel. It creates its view model as the data context,
 * calls LoadView on each Loaded event and UnloadView on each Unloaded event, and passes the
 * calibrate and refresh clicks to the matching view-model methods.
 */
using VelraLia.DalveTro.ViewModel.Devices.ValveT01;
using System.Windows;
using System.Windows.Controls;


namespace VelraLia.DalveTro.View.Devices.ValveT01
{
    /// <summary>
    /// Interaction logic for ValveT01DiagnosticsView_01.xaml
    /// </summary>
    public partial class ValveT01DiagnosticsView_01 : UserControl
    {
        #region Constructor region
        public const uint VALID_FIRST_VERSION = 0x0;  
        public const uint VALID_LAST_VERSION = 0x1869F;

        private ValveT01DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public ValveT01DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new ValveT01DiagnosticsViewModel_01();
            // The data context is set before the lifecycle handlers are attached, so bindings have
            // a source by the time LoadView runs.
            this.DataContext = _viewModel;

            this.Loaded += ValveT01DiagnosticsView_01_Loaded;
            this.Unloaded += ValveT01DiagnosticsView_01_Unloaded;
        }
        #endregion

        #region Event handling region

        private void ValveT01DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void ValveT01DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // This is called on every Loaded event, not only the first, so each return to the tree
            // after Unloaded starts the view model again.
            _viewModel.LoadView();
        }

        private void btnCalibrateValve_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteCalibrateValve();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
        #endregion
    }
}
