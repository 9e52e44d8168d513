/*
 * Code-behind for a diagnostics user control that creates its own view model, sets it as the
 * DataContext, and forwards each button click to one view-model method. The view model's work is
 * tied to the control's presence in the visual tree: LoadView runs on every Loaded event and
 * UnloadView on every Unloaded event. It is therefore started and stopped each time the control is
 * attached and removed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace VelraLia.DalveTro.View.Devices.RenoventElan300
{
    /// <summary>
    /// Interaction logic for RenoventElan300DiagnosticsView_01.xaml
    /// </summary>
    public partial class RenoventElan300DiagnosticsView_01 : UserControl
    {
        #region Public Constants

        public const UInt32 VALID_FIRST_VERSION = 10604;
        public const UInt32 VALID_LAST_VERSION = 99999;

        #endregion

        #region Variables

        private ViewModel.Devices.RenoventElan300.RenoventElan300DiagnosticsViewModel_01 _viewModel;
        private Boolean _firstLoadedEvent = true;

        #endregion

        #region Constructor

        public RenoventElan300DiagnosticsView_01()
        {
            this.InitializeComponent();

            // Find/Configure and set voew model.
            _viewModel = new ViewModel.Devices.RenoventElan300.RenoventElan300DiagnosticsViewModel_01();
            // Set before the handlers are attached, so bindings already point at the view model
            // when LoadView first runs.
            this.DataContext = _viewModel;

            this.Loaded += new RoutedEventHandler(RenoventElan300DiagnosticsView_01_Loaded);
            this.Unloaded += new RoutedEventHandler(RenoventElan300DiagnosticsView_01_Unloaded);
        }

        #endregion

        #region Loaded & Unloaded Functions

        private void RenoventElan300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void RenoventElan300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            // Sits outside the flag check, so it runs on every Loaded event and pairs with the
            // UnloadView call on each Unloaded event.
            _viewModel.LoadView();
        }

        #endregion

        #region General Functions

        /// <summary>
        /// Each test button calls a single view-model method with no arguments; the test itself is
        /// carried out in the view model.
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

        #endregion

        #region UI Elements

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RefreshDiagnosticsInfo();
        }

        #endregion
    }
}
