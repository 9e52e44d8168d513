using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Sky300;

namespace VelraLia.DalveTro.View.Devices.Sky300
{
    /// <summary>
    /// Interaction logic for Sky300DiagnosticsView_01.xaml
    /// </summary>
    public partial class Sky300DiagnosticsView_01 : UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 10401;
        public const UInt32 VALID_LAST_VERSION = 99999;

        private Sky300DiagnosticsViewModel_01 _viewModel;
        private Boolean _firstLoadedEvent = true;

        /// <summary>
        /// Creates Sky300DiagnosticsView_01 instance
        /// </summary>
        public Sky300DiagnosticsView_01()
        {
            InitializeComponent();
            _viewModel = new Sky300DiagnosticsViewModel_01();

            // set datacontext
            this.DataContext = _viewModel;

            Loaded += new RoutedEventHandler(Sky300DiagnosticsView_01_Loaded);
            Unloaded += new RoutedEventHandler(Sky300DiagnosticsView_01_Unloaded);
        }

        /// <summary>
        /// Unload event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sky300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stop refreshing
            _viewModel.UnloadView();
        }

        /// <summary>
        /// Loaded event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sky300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
            // Refresh
            _viewModel.LoadView();
        }

        /// <summary>
        /// Event handler when btnTestInletFan is clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
            // Activate test
            _viewModel.ExcecuteInletFanTest();
        }

        /// <summary>
        /// Event handler when btnTestExhaustFan is clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestExhaustFan_Click(object sender, RoutedEventArgs e)
        {
            // Activate test
            _viewModel.ExcecuteExhaustFanTest();
        }

        /// <summary>
        /// Event handler when btnTestPreheater is clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestPreheater_Click(object sender, RoutedEventArgs e)
        {
            // Activate test
            _viewModel.ExcecutePreheaterTest();
        }

        /// <summary>
        /// Event handler when btnTestBypass is clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestBypass_Click(object sender, RoutedEventArgs e)
        {
            // Activate test
            _viewModel.ExcecuteBypassTest();
        }

        /// <summary>
        /// Event handler when btnRefresh is clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Refresh diagnostics info
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
