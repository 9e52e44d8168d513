/*
 * Shows the parameter grid for the connected appliance, filling each item's Description from the
 * merged language dictionary by its DescriptionKey. The view model and the language subscription
 * are created once, on the first Loaded event. The data-changed subscription is added on each
 * Loaded and removed on each Unloaded. Buttons forward refresh, update, edit and slave-address
 * requests to the view model. _updateInProgress is raised when a refresh or update starts and
 * lowered when the next data-changed notification arrives.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.TelvaLio;

using VelraLia.DalveTro.ViewModel;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Dialogs;



namespace VelraLia.DalveTro.View
{
  /// <summary>
  /// Interaction logic for ParameterView.xaml
  /// </summary>
  public partial class ParameterView : UserControl
  {
    private ParameterViewModel _viewModel;
    /// <summary>
    /// Shared singleton instance whose InfoMessages collection receives messages added through
    /// UpdateInfoMesssageList.
    /// </summary>
    private ServToolModel _modelServTool;
    /// <summary>
    /// Matches the signature of UpdateInfoMesssageList, so that method can be passed wherever this
    /// delegate type is expected.
    /// </summary>
    public delegate void UpdateInfoMesssageListCallback(string newMessage);

    /// <summary>
    /// True from a refresh or update the view model accepted until the next
    /// ParameterDataChangedEvent clears it.
    /// </summary>
    private bool _updateInProgress = false;
    private bool _viewIsLoaded;

    private bool _firstLoadedEvent = true;
    
    public ParameterView()
    {
      _modelServTool = ServToolModel.Instance;
      
      InitializeComponent();

      SetLanguageDictionary();

      //------ Register for event ---------
      this.Loaded +=new RoutedEventHandler(ParameterView_Loaded);
      this.Unloaded +=new RoutedEventHandler(ParameterView_Unloaded);
    }

    private void UpdateInfoMesssageList(string newMessage)
    {
      _modelServTool.InfoMessages.Add(new InfoMessage(newMessage));
    }

    private void SetUITextItems()
    {
      for (int i = 0; i < (_viewModel.ParameterList.Count); i++)
      {
        _viewModel.ParameterList[i].Description = this.FindResource(_viewModel.ParameterList[i].DescriptionKey).ToString();
      }
      
    }

    private void SetLanguageDictionary()
    {
      //------ Add language dictionary ---------
      ResourceDictionary dictionary = new ResourceDictionary();
      dictionary.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
      this.Resources.MergedDictionaries.Add(dictionary);
      //-----------------------------------------

    }
    private void ParameterView_Loaded(object sender, RoutedEventArgs e)
    {
      if (_firstLoadedEvent)
      {
        //---instantiate object reference---
        _viewModel = new ParameterViewModel();

        SetLanguageDictionary();

        this.DataContext = _viewModel;

        //------ register to language change event ---------
        TelvaLio.InterfaceLanguage.LanguageChangedEvent += new VelraLia.TelvaLio.InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
        _firstLoadedEvent = false;
      }

      _viewModel.ParameterDataChangedEvent += new ParameterViewModel.HandleParameterDataChangedEvent(_viewModel_ParameterDataChangedEvent);
      _viewModel.ViewLoaded();
      SetUITextItems();

      dataGridParameterSet.DataContext = _viewModel.ParameterList;

      _viewIsLoaded = true;
      dataGridParameterSet.Items.Refresh();

    }
    private void ParameterView_Unloaded(object sender, RoutedEventArgs e)
    {
      _viewModel.ParameterDataChangedEvent -= new ParameterViewModel.HandleParameterDataChangedEvent(_viewModel_ParameterDataChangedEvent);
      _viewModel.ViewUnloaded();

      dataGridParameterSet.DataContext = null;
      _viewIsLoaded = false;
    }

    private void _viewModel_ParameterDataChangedEvent(object sender, ParameterViewModel.ParameterDataChangedEventArgs e)
    {
      // Any data-changed notification ends the pending request, whether or not the view is
      // currently loaded.
      _updateInProgress = false;

      dataGridParameterSet.DataContext = _viewModel.ParameterList;

      // Descriptions are re-read only for a newly created set; an existing set keeps the texts
      // already assigned.
      if (e.NewSetCreated)
      {
        SetUITextItems();
      }
      if (_viewIsLoaded)
      {
        dataGridParameterSet.Items.Refresh();
      }
    }

    private void InterfaceLanguage_LanguageChangedEvent(System.Object sender, VelraLia.TelvaLio.InterfaceLanguage.LanguageChangedEventArgs e)
    {
      SetLanguageDictionary();
      SetUITextItems();
      dataGridParameterSet.Items.Refresh();
    }


    private void btnRefresh_Click(object sender, RoutedEventArgs e)
    {
      // The flag is raised only when RefreshParameterList returns true; a false result leaves it
      // unchanged.
      if (_viewModel.RefreshParameterList())
        _updateInProgress = true;
    }

    private void btnUpdateAppliance_Click(object sender, RoutedEventArgs e)
    {
      if (_viewModel.UpdateAppliance(true))
        _updateInProgress = true;
    }

    private void btnEditParameter_Click(object sender, RoutedEventArgs e)
    {
      // CurrentItem is the grid's current row item, or null when there is none, and it is passed
      // to the view model as is.
      _viewModel.EditParameter(dataGridParameterSet.CurrentItem);
    }

    private void btnEditDescription_Click(object sender, RoutedEventArgs e)
    {
      _viewModel.EditDescription();
    }

    private void btnChangeSlaveAddress_Click(object sender, RoutedEventArgs e)
    {
      _viewModel.ChangeSlaveNumber();
    }
  }
}
