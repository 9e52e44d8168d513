/*
 * Diagnostics page that creates its own view model as DataContext and forwards every user action
 * to it. Each Loaded event calls LoadView and each Unloaded event calls UnloadView, so the view
 * model is started and stopped every time the control enters or leaves the visual tree. The test
 * buttons and the refresh button each call one view-model method.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300W300;

namespace VelraLia.DalveTro.View.Devices.Mivolia300W300
{
    /// <summary>
    /// Interaction logic for Mivolia300W300DiagnosticsView_01.xaml
    /// </summary>
    public partial class Mivolia300W300DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10101;      // Version 1.1.1
        public const uint VALID_LAST_VERSION = 99999;       // Version 9.9.9

        private Mivolia300W300DiagnosticsViewModel_01 _viewModel = null;
        /// <summary>
        /// Set to false on the first Loaded event. Nothing else in this class reads it.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public Mivolia300W300DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Mivolia300W300DiagnosticsViewModel_01();
            DataContext = _viewModel;

            // Register for events
            this.Loaded += Mivolia300W300DiagnosticsView_01_Loaded;
            this.Unloaded += Mivolia300W300DiagnosticsView_01_Unloaded;
        }

        /// <summary>
        /// Runs on every removal from the visual tree, so the view model may be unloaded and loaded
        /// several times over the control's life.
        /// </summary>
        private void Mivolia300W300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        /// <summary>
        /// Unlike the first-load flag, the LoadView call below runs on every Loaded event, pairing
        /// with the UnloadView call in the Unloaded handler.
        /// </summary>
        private void Mivolia300W300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // Load view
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
