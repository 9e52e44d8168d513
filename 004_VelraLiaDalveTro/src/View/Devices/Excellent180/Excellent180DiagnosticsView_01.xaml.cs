/*
 * Hosts the Excellent180 diagnostics screen. It creates its view model as the data context, tells
 * the view model each time the control is loaded or unloaded, and forwards each test and refresh
 * button click to the matching view-model method.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.Excellent180;

namespace VelraLia.DalveTro.View.Devices.Excellent180
{
    public partial class Excellent180DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10503;
        /// <summary>
        /// Upper version value written in hexadecimal; like the first value, it is not read in this
        /// class.
        /// </summary>
        public const uint VALID_LAST_VERSION = 0x0001869F;

        private bool _firstLoadedEvent = true;

        private Excellent180DiagnosticsViewModel_01 _viewModel;

        public Excellent180DiagnosticsView_01()
        {
            this.InitializeComponent();

            _viewModel = new Excellent180DiagnosticsViewModel_01();

            this.DataContext = _viewModel;

            this.Loaded += new RoutedEventHandler(Excellent180DiagnosticsView_01_Loaded);

            this.Unloaded += new RoutedEventHandler(Excellent180DiagnosticsView_01_Unloaded);
        }

        /// <summary>
        /// Runs on every Unloaded, pairing with LoadView on every Loaded, so the view model hears
        /// each time the control leaves the tree.
        /// </summary>
        private void Excellent180DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void Excellent180DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            // Called on every Loaded, not only the first; the flag above does not gate it.
            _viewModel.LoadView();
        }

        /// <summary>
        /// Each button handler only forwards to the view model, with no checks made here.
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

        private void btnTestDisplay_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteDisplayTest();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
