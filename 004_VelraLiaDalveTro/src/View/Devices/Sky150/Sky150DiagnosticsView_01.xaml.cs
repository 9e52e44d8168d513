/*
 * Hosts the diagnostics screen and passes every button press straight to a view model method. Four
 * buttons start the inlet fan, exhaust fan, preheater and bypass tests, and Refresh reloads the
 * diagnostics info. The view model gets LoadView on every Loaded and UnloadView on every Unloaded,
 * so it sees that pair each time the control enters or leaves the visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.Sky150;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View.Devices.Sky150
{
    /// <summary>
    /// Interaction logic for Sky150DiagnosticsView_01.xaml
    /// </summary>
    public partial class Sky150DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10504;
        /// <summary>
        /// The upper bound of 99999 leaves the range open from the first version, 10504.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        Sky150DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public Sky150DiagnosticsView_01()
        {
            //Standard initialization of a view
            InitializeComponent();
            _viewModel = new Sky150DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            this.Loaded += Sky150DiagnosticsView_01_Loaded;
            this.Unloaded += Sky150DiagnosticsView_01_Unloaded;
        }

        private void Sky150DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void Sky150DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            //GUI initialization
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
            // Called outside the first-load check, so LoadView runs again after each reload,
            // matching each UnloadView.
            _viewModel.LoadView();
        }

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

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
