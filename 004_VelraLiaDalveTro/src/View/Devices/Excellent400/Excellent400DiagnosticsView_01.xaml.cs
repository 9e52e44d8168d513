/*
 * Code-behind for a diagnostics panel that creates its own view model, sets it as the DataContext
 * and forwards every user action to it. The view model gets LoadView on each Loaded event and
 * UnloadView on each Unloaded event, so its work follows the control's presence in the visual
 * tree. Each button handler calls one test or refresh method on the view model.
 */
using VelraLia.DalveTro.ViewModel.Devices.Excellent400;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.Excellent400
{
    public partial class Excellent400DiagnosticsView_01 : UserControl
    {

        /// <summary>
        /// Declared version range for this view runs from 10401 up to 99999, which is open-ended in
        /// practice.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10401;
        public const uint VALID_LAST_VERSION = 99999;

        Excellent400DiagnosticsViewModel_01 _viewModel;
        bool _firstLoadedEvent = true;


        public Excellent400DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Excellent400DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

            // Both handlers are attached so every load is matched by an unload notification to the
            // view model.
            this.Loaded += Excellent400DiagnosticsView_01_Loaded;
            this.Unloaded += Excellent400DiagnosticsView_01_Unloaded;
        }


        private void Excellent400DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }


        private void Excellent400DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }

            // Unlike the first-load flag above, this runs on every Loaded event, matching
            // UnloadView on each Unloaded.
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
