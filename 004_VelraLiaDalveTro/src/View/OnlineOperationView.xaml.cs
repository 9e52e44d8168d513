/*
 * Hosts an online-operation screen made of a tab control with four sub-views built in the
 * constructor, plus a grid of online devices. Tab headers come from the merged language dictionary
 * and are re-read when the language changes. The language subscription is made once in the
 * constructor, while the appliance-attach and device-list subscriptions are added on Loaded and
 * removed on Unloaded. Every tab change is reported to the view model. When the serviced appliance
 * is Allure, the selection is forced back to the first tab.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel;
using VelraLia.DalveTro.Common;


namespace VelraLia.DalveTro.View
{
  /// <summary>
  /// Interaction logic for OnlineOperationView.xaml
  /// </summary>
  public partial class OnlineOperationView : UserControl
  {
    private OnlineOperationViewModel _viewModel;
    

    public OnlineOperationView()
    {
      //-----instantiate object reference ---------
      _viewModel = new OnlineOperationViewModel();
      

      InitializeComponent();

      // The dictionary must be merged before the tab items are added, because their headers are
      // looked up with FindResource right away.
      SetLanguageDictionary();

      _viewModel.AddTabControlItem("onlineControlTabActualState", this.FindResource("onlineControlTabActualState").ToString(), new View.Devices.ActualStateView());
      _viewModel.AddTabControlItem("onlineControlTabParameters", this.FindResource("onlineControlTabParameters").ToString(), new View.ParameterView());
      _viewModel.AddTabControlItem("onlineControlTabErrorOverview", this.FindResource("onlineControlTabErrorOverview").ToString(), new View.ErrorHistoryView());
      _viewModel.AddTabControlItem("onlineControlTabDiagnostics", this.FindResource("onlineControlTabDiagnostics").ToString(), new View.Devices.DiagnosticsView());


      //------ register to language change event ---------
      TelvaLio.InterfaceLanguage.LanguageChangedEvent += new VelraLia.TelvaLio.InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

      //------ Register for event ---------
      this.Loaded += new RoutedEventHandler(OnlineOperationView_Loaded);     
      this.Unloaded +=new RoutedEventHandler(OnlineOperationView_Unloaded);
    }
    /// <summary>
    /// event for when the appliance is attached in the ServicedAppliance instance
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
    {
      // IsEnabled is left unchanged for Allure; only the first tab is selected, and moves to other
      // tabs are undone in tabControlOnlineItems_SelectionChanged.
      if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.Allure)
      {
        // only the first tab is supported for allure
        tabControlOnlineItems.SelectedIndex = 0;
      }
      else
      {
        tabControlOnlineItems.IsEnabled = true;
      }
    }      

    private void SetHeaderTabControlItems()
    {
      for (int i = 0; i < (_viewModel.TabCtrlOnlineItems.Count); i++)
      {
        // Uses each tab's Name as the resource key, so every tab name must exist in the merged
        // dictionary or FindResource throws.
        _viewModel.TabCtrlOnlineItems[i].Header = this.FindResource(_viewModel.TabCtrlOnlineItems[i].Name).ToString();
      }

    }

    private void InterfaceLanguage_LanguageChangedEvent(System.Object sender, VelraLia.TelvaLio.InterfaceLanguage.LanguageChangedEventArgs e)
    {
      SetLanguageDictionary();
      SetHeaderTabControlItems();
      // Makes the tab control re-read the changed Header values from its items.
      tabControlOnlineItems.Items.Refresh();
    }

    private void SetLanguageDictionary()
    {
      //------ Add language dictionary ---------
      ResourceDictionary dictionary = new ResourceDictionary();
      dictionary.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
      this.Resources.MergedDictionaries.Add(dictionary);
      //-----------------------------------------

    }
    private void OnlineOperationView_Unloaded(object sender, RoutedEventArgs e)
    {
      _viewModel.ViewUnLoaded();
      ServicedAppliance.ApplianceAttachEvent -= new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);
      // Mirrors the subscription made in Loaded, so a later Loaded does not leave two handlers
      // attached.
      _viewModel._eBusDeviceManager.DeviceListChangedEvent -= new VelraLia.DalveTro.BusinessLogic.EBusDeviceManager.HandleDeviceListChanged(_eBusDeviceManager_DeviceListChangedEvent);
    }

    private void OnlineOperationView_Loaded(object sender, RoutedEventArgs e)
    {
        // Resetting to the first tab on every load means an Allure appliance never starts on an
        // unsupported tab.
        tabControlOnlineItems.SelectedIndex = 0;

        // Check for attach so that allure wont be able to show the wrong tab
        ServicedAppliance.ApplianceAttachEvent += new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);


        this.DataContext = _viewModel;
        dataGridOnlineDevices.DataContext = _viewModel.OnlineDeviceList;

        // Reported explicitly because setting SelectedIndex to the value it already had raises no
        // SelectionChanged event.
        _viewModel.OnlineTabControlChange(tabControlOnlineItems.SelectedIndex);

        _viewModel._eBusDeviceManager.DeviceListChangedEvent += new VelraLia.DalveTro.BusinessLogic.EBusDeviceManager.HandleDeviceListChanged(_eBusDeviceManager_DeviceListChangedEvent);

        _viewModel.ViewLoaded();
       }

    private void _eBusDeviceManager_DeviceListChangedEvent(object sender, VelraLia.DalveTro.BusinessLogic.EBusDeviceManager.DeviceListChangedEventArgs e)
    {
      dataGridOnlineDevices.Items.Refresh();
    }
    private void tabControlOnlineItems_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      _viewModel.OnlineTabControlChange(tabControlOnlineItems.SelectedIndex);

      // if current appliance is allure and they change selection, make sure it changes back to the first tab + give error
      if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.Allure && tabControlOnlineItems.SelectedIndex != 0)
      {
        tabControlOnlineItems.SelectedIndex = 0;
        Dialogs.FENRATRADialog.ShowError("ErrorDialogTitleInformation", "ErrorDialogMessageNotSupportedForAppliance");
      }

    }

    private void tabControlOnlineItems_Unloaded(object sender, RoutedEventArgs e)
    {
      _viewModel.OnlineTabControlUnload();
    }

    private void dataGridOnlineDevices_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      DataGrid dataGridSender = sender as DataGrid;
      // SelectedValue is the selected row item itself unless the grid has a SelectedValuePath, and
      // it is null when nothing is selected.
      _viewModel.OnlineDeviceSelectionChanged(dataGridSender.SelectedValue);
    }



  }
}
