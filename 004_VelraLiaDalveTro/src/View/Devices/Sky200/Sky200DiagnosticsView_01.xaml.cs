/*
 * Hosts the Sky200 diagnostics screen, forwarding view lifetime and button clicks to a view model
 * it creates itself and sets as DataContext. Every Loaded event calls LoadView and every Unloaded
 * event calls UnloadView, so the view model is told about each appearance and removal of the
 * control, not just the first. The four test buttons and the refresh button each call one
 * view-model method and do nothing else here.
 */
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Sky200;

namespace VelraLia.DalveTro.View.Devices.Sky200
{
    /// <summary>
    /// Interaction logic for Sky200DiagnosticsView_01.xaml
    /// </summary>
    public partial class Sky200DiagnosticsView_01 : UserControl
    {
        #region Private Declaration region

        private Sky200DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        #endregion

        #region Constructor region

        /// <summary>
        /// Same bounds as in the actual-state view; the hex values equal the decimals in the
        /// comments.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 0x00_00_29_CE;  // UIVersie '10702'
        public const uint VALID_LAST_VERSION = 0x00_01_86_9F; // UIVersie '99999'

        public Sky200DiagnosticsView_01()
        {
            InitializeComponent();

            this._viewModel = new Sky200DiagnosticsViewModel_01();
            this.DataContext = this._viewModel;

            this.Loaded += Sky200DiagnosticsView_01_Loaded;
            this.Unloaded += Sky200DiagnosticsView_01_Unloaded;
        }

        #endregion

        #region Public Command region
        #endregion

        #region Private Event region

        #endregion

        #region Private Command region

        private void Sky200DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            this._viewModel.UnloadView();
        }

        /// <summary>
        /// LoadView sits outside the first-load check, so it runs on every Loaded and pairs with
        /// UnloadView on each Unloaded; the first-load block only clears the flag.
        /// </summary>
        private void Sky200DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._firstLoadedEvent)
            {
                // Initialize part
                this._firstLoadedEvent = false;
            }

            this._viewModel.LoadView();
        }

        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteInletFanTest();
        }

        private void btnTestExhaustFan_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteExhaustFanTest();
        }

        private void btnTestPreheater_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecutePreheaterTest();
        }

        private void btnTestBypass_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteBypassTest();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.RefreshDiagnosticsInfo();
        }
        #endregion
    }
}
