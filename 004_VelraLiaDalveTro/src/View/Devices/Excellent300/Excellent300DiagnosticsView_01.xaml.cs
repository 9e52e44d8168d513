/*
 * Hosts the Excellent300 diagnostics screen. A view model created in the constructor serves as the
 * data context and receives every user action. Each Loaded event calls LoadView and each Unloaded
 * event calls UnloadView, so the same view model instance is reused when the control is attached
 * and detached repeatedly. The test and refresh buttons each forward their click straight to one
 * view model method.
 */
using VelraLia.DalveTro.ViewModel.Devices.Excellent300;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.View.Devices.Excellent300
{
	#region UserControl <Excellent300DiagnosticsView_01>
	/// <summary>
	/// Interaction logic for Excellent300DiagnosticsView_01.xaml
	/// </summary>
	public partial class Excellent300DiagnosticsView_01 : UserControl
    {
        #region Constructor

        public Excellent300DiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Excellent300DiagnosticsViewModel_01();
            this.DataContext = _viewModel;

			this.Loaded += new RoutedEventHandler(Excellent300DiagnosticsView_01_Loaded);
			// Both handlers are attached together so every load call to the view model can be
			// matched by an unload call on the same instance.
			this.Unloaded += new RoutedEventHandler(Excellent300DiagnosticsView_01_Unloaded);
        }

        #endregion Constructor

        #region Event

        private void Excellent300DiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
			// Inform viewmodel that the view was unloaded. Do not Dispose objects
			_viewModel.UnloadView();
        }

		private void Excellent300DiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

			// Inform viewmodel that the view was loaded. Do not create new objects
			_viewModel.LoadView();
        }
        
		/// <summary>
		/// This and the handlers below are wired from the XAML. Each delegates to a single view
		/// model method and keeps no state or checks of its own.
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

		#endregion Event

		#region Member Var

		public const uint VALID_FIRST_VERSION = 10502u;
		public const uint VALID_LAST_VERSION = 0x1869Fu;

		private Excellent300DiagnosticsViewModel_01 _viewModel;
        private bool _firstLoadedEvent = true;

        #endregion Member Var
    }
	#endregion UserControl <Excellent300DiagnosticsView_01>
}
