/*
 * Code-behind that creates its view model and sets it as DataContext on the first Loaded event
 * rather than in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.ViewModel;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View
{
    /// <summary>
    /// Interaction logic for OfflineGraphicsView.xaml
    /// </summary>
    public partial class OfflineGraphicsView : UserControl
    {

        OfflineGraphicsViewModel _viewModel;
        private bool _firstLoadedEvent = true;

        public OfflineGraphicsView()
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(OfflineGraphicsView_Loaded);

        }

        private void OfflineGraphicsView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // Creation waits for the first Loaded, so DataContext is null until the view is
                // first shown.
                _viewModel = new OfflineGraphicsViewModel();
                DataContext = _viewModel;

                _firstLoadedEvent = false;
            }
        }
    }
}
