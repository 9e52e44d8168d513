/*
 * Hosts the CWLF350 diagnostics screen. The constructor creates CWLF350DiagnosticsViewModel_01 as
 * the DataContext, and each button click hands straight to one view-model method: inlet fan,
 * exhaust fan, preheater, bypass and display tests, plus a refresh of the diagnostics info. The
 * view model's LoadView is called on every Loaded event and UnloadView on every Unloaded event,
 * each time the control enters or leaves a visual tree.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.CWLF350;
   
namespace VelraLia.DalveTro.View.Devices.CWLF350
{
    /// <summary>
    /// Interaction logic for CWLF350DiagnosticsView_01.xaml
    /// </summary>
    public partial class CWLF350DiagnosticsView_01 : UserControl
    {
        #region Revision
        // Constant Value List 
        #region Constant Value class

        public const uint VALID_FIRST_VERSION = 10809;
        public const uint VALID_LAST_VERSION = 99999;

        #endregion
        #endregion

        // Local Class List
        private CWLF350DiagnosticsViewModel_01 _viewModel;

        // Local Variable List
        private bool _firstLoadedEvent = true;

        public CWLF350DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new CWLF350DiagnosticsViewModel_01();
            this.DataContext = _viewModel;
            
            Loaded += CWLF350DiagnosticsView_01_Loaded;
            Unloaded += CWLF350DiagnosticsView_01_Unloaded;
        }

        private void CWLF350DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        /// <summary>
        /// LoadView runs on every Loaded event, not only the first, to match the UnloadView call
        /// made on each Unloaded event.
        /// </summary>
        private void CWLF350DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            _viewModel.LoadView();
        }

        /// <summary>
        /// The test handlers ignore sender and the event args, so each button always triggers one
        /// fixed view-model test.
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
            //REQ-SWRS-810 The CWL350 service tool view Diagnostics shall contain a Refresh button to read Diagnostics parameters,
            //REQ-SWRS-818 This Diagnostics information shall be listed on the Diagnostics view
            _viewModel.RefreshDiagnosticsInfo();
        }
    }
}
