/*
 * Diagnostics panel for the Nather 300 that hands all work to its view model. Loaded and Unloaded
 * call LoadView and UnloadView, and each button starts one device test or a refresh of the
 * diagnostics data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.DalveTro.ViewModel.Devices.Nather;

namespace VelraLia.DalveTro.View.Devices.Nather
{
    /// <summary>
    /// Interaction logic for Nather300DiagnosticsView_01.xaml
    /// </summary>
    public partial class Nather300DiagnosticsView_01 : UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 10703u;
        public const UInt32 VALID_LAST_VERSION = 99999u;
        /// <summary>
        /// Created once in the constructor and kept through unload and reload, so LoadView and
        /// UnloadView can run on the same instance many times.
        /// </summary>
        private Nather300DiagnosticsViewModel_01 _viewModel;
        Boolean _firstLoadedEvent = true;

        public Nather300DiagnosticsView_01()
        {
            InitializeComponent();
            // Initial
            _viewModel = new Nather300DiagnosticsViewModel_01();
            this.DataContext = _viewModel;
            this.Loaded += Nather300DiagnosticsView_01_Loaded;
            this.Unloaded += Nather300DiagnosticsView_01_Unloaded;
        }

        private void Nather300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        /// <summary>
        /// LoadView runs on every Loaded, paired with UnloadView on each Unloaded, whatever the
        /// first-load flag says.
        /// </summary>
        private void Nather300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
            _viewModel.LoadView();
        }
        #region Buttons
        /// <summary>
        /// The button handlers pass no arguments, so which test runs and how it runs is set
        /// entirely by the view model method each one calls.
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
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }
        #endregion
    }
}
