/*
 * Hosts a diagnostics screen and passes every user action straight to its view model. Each Loaded
 * event calls LoadView and each Unloaded event calls UnloadView, so the view model gets one call
 * per entry into and exit from the visual tree. Five button handlers forward to test and refresh
 * methods.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300C;

namespace VelraLia.DalveTro.View.Devices.Mivolia300C
{
    public partial class Mivolia300CDiagnosticsView_01 : UserControl
    {
        private bool _firstLoadedEvent = true;
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        private Mivolia300CDiagnosticsViewModel_01 _viewModel;
        public Mivolia300CDiagnosticsView_01()
        {
            this.InitializeComponent();
            _viewModel = new Mivolia300CDiagnosticsViewModel_01();
            DataContext = _viewModel;
            this.Loaded += new RoutedEventHandler(this.Mivolia300CDiagnosticsView_01_Loaded);
            this.Unloaded += new RoutedEventHandler(this.Mivolia300CDiagnosticsView_01_Unloaded);
        }

        /// <summary>
        /// Runs each time the control leaves the visual tree, pairing with the LoadView call in the
        /// Loaded handler.
        /// </summary>
        private void Mivolia300CDiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        /// <summary>
        /// LoadView runs on every Loaded event, not only the first; the flag only records that the
        /// first one has happened.
        /// </summary>
        private void Mivolia300CDiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
            _viewModel.LoadView();
        }

        /// <summary>
        /// The button handlers make no checks and pass no arguments; what each test does is decided
        /// in the view model.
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

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
