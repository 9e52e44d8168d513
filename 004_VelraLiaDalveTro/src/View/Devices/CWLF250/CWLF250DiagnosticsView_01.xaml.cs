/*
 * Connects a CWLF250 diagnostics panel to its view model. The constructor creates the view model
 * and sets it as DataContext. Loaded and Unloaded tell the view model when the panel enters and
 * leaves the visual tree, and each button click runs one view model test or a refresh.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.ViewModel.Devices.CWLF250;

namespace VelraLia.DalveTro.View.Devices.CWLF250
{
    /// <summary>
    /// Interaction logic for CWLF250DiagnosticsView_01.xaml
    /// </summary>
    public partial class CWLF250DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10809;
        public const uint VALID_LAST_VERSION = 99999;

        private CWLF250DiagnosticsViewModel_01 _viewModel;

        private bool _firstLoadedEvent = true;

        public CWLF250DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new CWLF250DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            // Loaded and Unloaded can fire repeatedly as the control is added to and removed from
            // the tree, so LoadView and UnloadView are called each time, not just once.
            this.Loaded += new RoutedEventHandler(this.CWLF250DiagnosticsView_01_Loaded);
            this.Unloaded += new RoutedEventHandler(this.CWLF250DiagnosticsView_01_Unloaded);
        }

        private void CWLF250DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            this._viewModel.UnloadView();
        }        

        private void CWLF250DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // Called on every Loaded event, outside the first-load check.
            this._viewModel.LoadView();
        }

        /// <summary>
        /// Each button handler ignores its arguments and forwards straight to one parameterless
        /// view model method.
        /// </summary>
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
        
        private void btnTestDisplay_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.ExcecuteDisplayTest();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this._viewModel.RefreshDiagnosticsInfo();
        }
    }
}
