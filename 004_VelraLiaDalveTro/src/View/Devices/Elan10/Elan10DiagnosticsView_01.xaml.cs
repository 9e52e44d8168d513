/*
 * Code-behind for a diagnostics user control that creates an Elan10 diagnostics view model, uses
 * it as DataContext and forwards its lifecycle and button clicks to it. Every Loaded event calls
 * LoadView and every Unloaded event calls UnloadView, so the view model gets a matching pair each
 * time the control enters and leaves the visual tree. Each button handler makes one call to the
 * matching view model method and does no checks of its own.
 */
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.Elan10;

namespace VelraLia.DalveTro.View.Devices.Elan10
{
    /// <summary>
    /// Interaction logic for Elan10DiagnosticsView_01.xaml
    /// </summary>
    public partial class Elan10DiagnosticsView_01 : UserControl
    {
        #region Fields

        public const uint VALID_FIRST_VERSION = 10103;

        public const uint VALID_LAST_VERSION = 99999;

        private VelraLia.DalveTro.ViewModel.Devices.Elan10.Elan10DiagnosticsViewModel_01 _viewModel;

        #endregion

        #region Constructor

        public Elan10DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Elan10DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            // Hookup the generic UserControl event handler
            this.Loaded += new RoutedEventHandler(Elan10DiagnosticsView_01_Loaded);
            // Pairs with the Loaded handler so whatever LoadView starts can be ended by UnloadView
            // when the control leaves the tree.
            this.Unloaded += new RoutedEventHandler(Elan10DiagnosticsView_01_Unloaded);
        }

        private void Elan10DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        void Elan10DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
            // Called on every Loaded, not only the first, because the control can be unloaded and
            // loaded again, and each Unloaded has already called UnloadView.
            _viewModel.LoadView();
        }

        #endregion

        #region EventHandlers

        bool _firstLoadedEvent = true;

        /// <summary>
        /// These handlers hold no state; any checks on whether a test may run live in the view
        /// model.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.RefreshDiagnosticsInfo();
        }

        private void btnTestFan_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteFanTest();
        }

        private void btnTestDisplay_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteDisplayTest();
        }

        private void btnTestBacklight_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteBacklightTest();
        }

        private void btnSetTestMode_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteSetTestMode();
        }

        private void btnTestOutputFrostProtection_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteOutputFrostProtectionTest();
        }

        private void btnTestOutputCoolingUnit_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteOutputCoolingUnitTest();
        }

        private void btnTestStopAllTests_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteStopAllTests();
        }
        #endregion
    }
}
