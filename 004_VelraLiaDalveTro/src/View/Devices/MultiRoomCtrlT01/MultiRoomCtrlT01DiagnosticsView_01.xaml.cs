/*
 * Code-behind for the diagnostics control of devices whose version lies from 0 to 10102. It makes
 * its view model the DataContext, calls LoadView on every Loaded event and UnloadView on every
 * Unloaded event, and hands the calibration button click straight to the view model.
 */
using VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01;
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01DiagnosticsView_01.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01DiagnosticsView_01 : UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 0;
        public const UInt32 VALID_LAST_VERSION = 10102;
        #region Fields
        MultiRoomCtrlT01DiagnosticsViewModel_01 _viewModel;
        private Boolean _firstLoadedEvent = true;
        #endregion Fields

        #region Constructors
        public MultiRoomCtrlT01DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new MultiRoomCtrlT01DiagnosticsViewModel_01();

            DataContext = _viewModel;

            //Create Events
            Loaded += MultiRoomCtrlT01DiagnosticsView_01_Loaded;
            Unloaded += MultiRoomCtrlT01DiagnosticsView_01_Unloaded;
        }
        #endregion Constructors

        #region Events

        private void MultiRoomCtrlT01DiagnosticsView_01_Unloaded(Object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }
        private void MultiRoomCtrlT01DiagnosticsView_01_Loaded(Object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // LoadView runs on each Loaded, not just the first, so each UnloadView from a previous
            // Unloaded is matched by a fresh load when the control returns.
            _viewModel.LoadView();
        }

        private void btnCalibrateMultiRoomSystem_Click(object sender, RoutedEventArgs e)
        {
            // No checks are made here; whether calibration may start is left entirely to the view
            // model.
            _viewModel.ExcecuteCalibrateMultiRoomSystem();
        }
        #endregion Events


    }
}
