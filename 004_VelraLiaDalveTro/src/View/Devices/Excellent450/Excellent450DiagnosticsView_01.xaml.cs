/*
 * Code-behind for a diagnostics control with one test button per component plus a refresh button.
 * The constructor creates the view model and makes it the DataContext. The Loaded and Unloaded
 * handlers call LoadView and UnloadView on that same instance, so its start and stop logic runs
 * each time the control enters or leaves the visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.DalveTro.ViewModel.Devices.Excellent450;
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using System.ComponentModel.Design.Serialization;

namespace VelraLia.DalveTro.View.Devices.Excellent450
{
    /// <summary>
    /// Interaction logic for Excellent450DiagnosticsView_01.xaml
    /// </summary>
    public partial class Excellent450DiagnosticsView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// The single view model for this control, built in the constructor and reused across every
        /// load and unload.
        /// </summary>
        Excellent450DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        public Excellent450DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Excellent450DiagnosticsViewModel_01();
            
            // Assigned before any Loaded event, so XAML bindings already see this view model when
            // the control first renders.
            this.DataContext = _viewModel;
            this.Loaded += new RoutedEventHandler(Excellent450DiagnosticsView_01_Loaded);
            this.Unloaded += new RoutedEventHandler(Excellent450DiagnosticsView_01_Unloaded);
        }

        private void Excellent450DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void Excellent450DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // Runs on every Loaded, not only the first. A control that is removed and re-added
            // therefore calls LoadView again on the same instance.
            _viewModel.LoadView();
        }

        private void btnTestInletFan_Click(object sender, RoutedEventArgs e)
        {
            // Each button maps to exactly one view-model call, and no handler reads its sender or
            // event arguments.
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
    }
}
