/*
 * Hosts the diagnostics screen for the device and passes its work on to a view model that is also
 * the DataContext. Every Loaded event calls LoadView and every Unloaded event calls UnloadView, so
 * the view model's loading and unloading follow the control entering and leaving the visual tree.
 * The test and refresh buttons call view model methods directly, with no checks in this class.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.DalveTro.ViewModel.Devices.CWLTower;

namespace VelraLia.DalveTro.View.Devices.CWLTower300
{
    /// <summary>
    /// CWL Tower 300 diagnostics control view 
    /// </summary>
    public partial class CWLTower300DiagnosticsView_01 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Public bounds of the supported version range; this class doesn't compare any version
        /// against them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10603;  // supported first version
        public const uint VALID_LAST_VERSION = 99999;    // supported last version

        private Boolean _firstLoadedEvent = true;

        private CWLTower300DiagnosticsViewModel_01 _viewModel = null;

        public CWLTower300DiagnosticsView_01()
        {
            this.InitializeComponent();
            _viewModel = new CWLTower300DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            this.Loaded += CWLTower300DiagnosticsView_01_Loaded;
            this.Unloaded += CWLTower300DiagnosticsView_01_Unloaded;
        }

        private void CWLTower300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            // Runs on each unload, so it pairs with the LoadView call made on each load.
            _viewModel.UnloadView();
        }

        private void CWLTower300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag is only cleared here; unlike the actual-state view, LoadView below runs on
            // every Loaded event and not just the first.
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            _viewModel.LoadView();
        }

        #region CONTROLS EVENT

        /// <summary>
        /// Each test button starts a single view model test; this handler adds no guard against
        /// repeated clicks.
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

        #endregion // CONTROLS EVENT
    }
}
