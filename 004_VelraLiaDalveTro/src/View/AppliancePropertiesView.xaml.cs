/*
 * Code-behind that creates its view model and makes it the DataContext in the constructor. The
 * Loaded handler does nothing beyond clearing the first-load flag.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.ViewModel;

namespace VelraLia.DalveTro.View
{
    /// <summary>
    /// Interaction logic for AppliancePropertiesView.xaml
    /// </summary>
    public partial class AppliancePropertiesView : UserControl
    {
        AppliancePropertiesViewModel _viewModel;

        /// <summary>
        /// Lets one-time setup run only on the first Loaded event, since WPF can raise Loaded
        /// several times.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public AppliancePropertiesView()
        {
            InitializeComponent();

            _viewModel = new AppliancePropertiesViewModel();
            DataContext = _viewModel;
            Loaded += new RoutedEventHandler(AppliancePropertiesView_Loaded);
        }

        private void AppliancePropertiesView_Loaded(object sender, RoutedEventArgs e)
        {

            if (_firstLoadedEvent)
            {

                // toestel eigenschappen
                _firstLoadedEvent = false;

            }

        }

    }
}
