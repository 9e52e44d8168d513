/*
 * Hosts a diagnostics panel whose logic lives entirely in its view model. The control creates the
 * view model, makes it the DataContext, calls LoadView on every Loaded and UnloadView on every
 * Unloaded, and forwards each button click to a matching view model method: fan, preheater and
 * bypass tests, setting the device type and serial number, and factory reset.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    /// <summary>
    /// Interaction logic for Mivolia300WH32SDiagnosticsView_01.xaml
    /// </summary>
    public partial class Mivolia300WH32SDiagnosticsView_01 : UserControl
    {
        // middle range for supported versions of this GUI Layout
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        private Mivolia300WH32SDiagnosticsViewModel_01 _viewModel;

        //The first Contentpresenter invoke only, used for loading dynamically the text in UI control
        private bool _firstLoadedEvent = true;

        public Mivolia300WH32SDiagnosticsView_01()
        {
            InitializeComponent();

            _viewModel = new Mivolia300WH32SDiagnosticsViewModel_01();

            this.DataContext = _viewModel;

            Loaded += Mivolia300WH32SDiagnosticsView_01_Loaded;
            Unloaded += Mivolia300WH32SDiagnosticsView_01_Unloaded;
        }

        private void Mivolia300WH32SDiagnosticsView_01_Unloaded(object sender, RoutedEventArgs e)
        {
            _viewModel.UnloadView();
        }

        private void Mivolia300WH32SDiagnosticsView_01_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }

            // Runs on every Loaded, outside the first-load check, so each time the view is shown
            // again it is paired with the UnloadView call made on the preceding Unloaded.
            _viewModel.LoadView();
        }

        /// <summary>
        /// Click handlers pass no arguments, so any input an action needs, such as the serial
        /// number to set, must already be held by the view model.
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

        private void btnSetDeviceType_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteSetDeviceType();
        }

        private void btnSetSerialNumber_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteSetSerialNumber();
        }

        private void btnFactoryReset_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ExcecuteFactoryReset();
        }
    }
}
