using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300W400;

namespace VelraLia.DalveTro.View.Devices.Mivolia300W400
{
    /// <summary> Diagniostics view specific for this device type. </summary>
    public partial class Mivolia300W400DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        private Mivolia300W400DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        /// <summary> Construct a view page. </summary>
        public Mivolia300W400DiagnosticsView_01()
        {
            InitializeComponent();
            _viewModel = new Mivolia300W400DiagnosticsViewModel_01();
            this.DataContext = _viewModel;
            this.Loaded += Mivolia300W400DiagnosticsView_01_Loaded;
            this.Unloaded += Mivolia300W400DiagnosticsView_01_Unloaded;
        }

        /// <summary> Cleanup disturbing requests when the view is unloaded. </summary>
        private void Mivolia300W400DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        /// <summary> Read current data (operating hours) from the device. </summary>
        private void Mivolia300W400DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            _viewModel.LoadView();
        }

        /// <summary> Signal to the enclosure that excute the fan test. </summary>
        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteInletFanTest();
        }

        /// <summary> Signal to the enclosure that excute the fan test. </summary>
        private void btnTestExhaustFan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteExhaustFanTest();
        }

        /// <summary> Signal to the enclosure that excute the preheater test. </summary>
        private void btnTestPreheater_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecutePreheaterTest();
        }

        /// <summary> Signal to the enclosure that excute the bypass test. </summary>
        private void btnTestBypass_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteBypassTest();
        }

        /// <summary> Refresh the diagnostics info on request of the user. </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
