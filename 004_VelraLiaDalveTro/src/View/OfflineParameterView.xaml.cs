/*
 * Shows a grid of offline parameters whose Description texts are filled from the merged language
 * dictionary using each item's DescriptionKey. The view model is created on the first Loaded event
 * and reused across later load/unload cycles. The data-changed subscription is added on every
 * Loaded and removed on every Unloaded. Data-changed and language-changed notifications both
 * re-read descriptions or rebind, then refresh the grid. The language subscription is made once
 * and stays for the life of the control.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;

using VelraLia.DalveTro.ViewModel;


namespace VelraLia.DalveTro.View
{
  /// <summary>
  /// Interaction logic for OfflineParameterView.xaml
  /// </summary>
  public partial class OfflineParameterView : UserControl
  {
    private OfflineParameterViewModel _viewModel;
    /// <summary>
    /// True only between Loaded and Unloaded; data-changed notifications refresh the grid only
    /// while it is set.
    /// </summary>
    private bool _viewIsLoaded;

    /// <summary>
    /// Guards the one-time creation of the view model and the language subscription, so Loaded
    /// events after an Unloaded reuse them.
    /// </summary>
    private bool _firstLoadedEvent = true;

    public OfflineParameterView()
    {
      InitializeComponent();

      SetLanguageDictionary();

      //------ Register for event ---------
      this.Loaded +=new RoutedEventHandler(OfflineParameterView_Loaded);
      this.Unloaded +=new RoutedEventHandler(OfflineParameterView_Unloaded);
    }

    private void SetUITextItems()
    {
      // FindResource throws if a DescriptionKey is not found in any reachable dictionary, so every
      // key in the list must exist.
      for (int i = 0; i < (_viewModel.OfflineParameterList.Count); i++)
      {
        _viewModel.OfflineParameterList[i].Description = this.FindResource(_viewModel.OfflineParameterList[i].DescriptionKey).ToString();
      }
      
    }

    private void SetLanguageDictionary()
    {
      //------ Add language dictionary ---------
      ResourceDictionary dictionary = new ResourceDictionary();
      dictionary.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
      // Each call adds another dictionary rather than replacing the old one; WPF lets the most
      // recently merged dictionary win a key lookup, so the current language takes precedence.
      this.Resources.MergedDictionaries.Add(dictionary);
      //-----------------------------------------

    }
    private void OfflineParameterView_Loaded(object sender, RoutedEventArgs e)
    {
      if (_firstLoadedEvent)
      {
        //---instantiate object reference---
        _viewModel = new OfflineParameterViewModel();

        SetLanguageDictionary();

        this.DataContext = _viewModel;

        //------ register to language change event ---------
        TelvaLio.InterfaceLanguage.LanguageChangedEvent += new VelraLia.TelvaLio.InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
        _firstLoadedEvent = false;
      }

      // Added on every Loaded and paired with the removal in Unloaded, which matches because
      // delegates to the same method on the same instance compare equal.
      _viewModel.ParameterDataChangedEvent += new OfflineParameterViewModel.HandleParameterDataChangedEvent(_viewModel_ParameterDataChangedEvent);
      _viewModel.ViewLoaded();
      SetUITextItems();

      dataGridParameterSet.DataContext = _viewModel.OfflineParameterList;

      _viewIsLoaded = true;
      dataGridParameterSet.Items.Refresh();

    }
    private void OfflineParameterView_Unloaded(object sender, RoutedEventArgs e)
    {
      _viewModel.ParameterDataChangedEvent -= new OfflineParameterViewModel.HandleParameterDataChangedEvent(_viewModel_ParameterDataChangedEvent);
      _viewModel.ViewUnloaded();

      dataGridParameterSet.DataContext = null;
      _viewIsLoaded = false;
    }

    private void _viewModel_ParameterDataChangedEvent(object sender, OfflineParameterViewModel.ParameterDataChangedEventArgs e)
    {
      dataGridParameterSet.DataContext = _viewModel.OfflineParameterList;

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

    private void btnEditParameter_Click(object sender, RoutedEventArgs e)
    {
      _viewModel.EditParameter(dataGridParameterSet.CurrentItem);
    }

    private void btnEditDescription_Click(object sender, RoutedEventArgs e)
    {
      _viewModel.EditDescription();
    }
  }
}
