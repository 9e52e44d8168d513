/*
 * Creates a DiagnosticsViewModel as the data context and forwards the control's lifecycle to it.
 * Every Loaded event calls LoadView and every Unloaded event calls UnloadView, so the view model
 * gets a matching pair each time the control enters and leaves the visual tree.
 */
using VelraLia.DalveTro.ViewModel.Devices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using VelraLia.TelvaLio;
using System.Windows.Threading;

namespace VelraLia.DalveTro.View.Devices
{
    public partial class DiagnosticsView : UserControl
    {
        private DiagnosticsViewModel _viewModel = null;
        private bool _firstLoadedEvent = true;

        public DiagnosticsView()
        {
            InitializeComponent();

            _viewModel = new DiagnosticsViewModel();
            this.DataContext = _viewModel;

            this.Loaded += DiagnosticsView_Loaded;
            this.Unloaded += DiagnosticsView_Unloaded;
        }

        private void DiagnosticsView_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void DiagnosticsView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
            // Runs on every load, whether or not the first-load flag was just cleared.
            _viewModel.LoadView();
        }
    }
}
