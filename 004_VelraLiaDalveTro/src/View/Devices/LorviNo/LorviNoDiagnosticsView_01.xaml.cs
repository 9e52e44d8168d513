/*
 * Code-behind for a diagnostics panel that creates its own view model, makes it the data context
 * and passes lifecycle and button events on to it. Each Loaded event calls LoadView and each
 * Unloaded event calls UnloadView, so the view model gets a load/unload pair every time the
 * control enters and leaves the visual tree. The four test buttons and the refresh button each
 * call one view-model method with no arguments.
 */
using VelraLia.DalveTro.ViewModel.Devices.LorviNo;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.LorviNo
{
    /// <summary>
    /// Interaction logic for LorviNoDiagnosticsView_01.xaml
    /// </summary>
    public partial class LorviNoDiagnosticsView_01 : UserControl
    {
        #region Constructor region

        public const uint VALID_FIRST_VERSION = 10104;
        public const uint VALID_LAST_VERSION  = 0x1869F;

        private LorviNoDiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public LorviNoDiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new LorviNoDiagnosticsViewModel_01();
            // XAML bindings resolve against this instance, so it is created before the DataContext
            // is set and before the lifecycle handlers are attached.
            this.DataContext = _viewModel;
            
            this.Loaded += LorviNoDiagnosticsView_01_Loaded;
            this.Unloaded += LorviNoDiagnosticsView_01_Unloaded;
        }
        #endregion

        #region Event handling region

        private void LorviNoDiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void LorviNoDiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if(_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // This runs on every Loaded event, not only the first, because WPF can raise Loaded
            // again when the control is re-added to the tree after an Unloaded event.
            _viewModel.LoadView();
        }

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
        #endregion
    }
}
