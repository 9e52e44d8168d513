/*
 * Code-behind that creates its view model and sets it as DataContext in the constructor. The
 * Loaded handler only clears the first-load flag.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.ViewModel;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View
{
    /// <summary>
    /// Interaction logic for GraphicsView.xaml
    /// </summary>
    public partial class GraphicsView : UserControl
    {

        GraphicsViewModel _viewModel;
        /// <summary>
        /// Guards one-time setup against Loaded being raised again each time the view is shown.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public GraphicsView()
        {
            InitializeComponent();

            _viewModel = new GraphicsViewModel();
            DataContext = _viewModel;
            Loaded += new RoutedEventHandler(GraphicsView_Loaded);

        }

        private void GraphicsView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
               _firstLoadedEvent = false;
            }
        }
    }
}
