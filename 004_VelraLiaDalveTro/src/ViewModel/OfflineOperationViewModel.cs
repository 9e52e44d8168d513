using System.Collections.ObjectModel;
using System.Windows.Controls;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <OfflineOperationViewModel> class
    /// <remarks>
    /// The <OfflineOperationViewModel> class holds the tabs of the offline view and tells the model which one is selected.
    /// </remarks>
    /// </summary>
    public class OfflineOperationViewModel : BaseViewModel
    {
        #region FIELDS

        /// <summary>
        /// Service Tool model instance.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// Tabcontrol of Offline tab.
        /// </summary>
        public ObservableCollection<TabControlItemType> TabCtrlOfflineItems { get; set; }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public OfflineOperationViewModel()
        {
            _modelServTool = ServToolModel.Instance;
            TabCtrlOfflineItems = new ObservableCollection<TabControlItemType>();
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Adds a tab to the offline tab control.
        /// </summary>
        public void AddTabControlItem(string argName, string argHeader, UserControl argContent)
        {
            TabCtrlOfflineItems.Add(new TabControlItemType() { Name = argName, Header = argHeader, Content = argContent });
        }

        /// <summary>
        /// Stores the selected offline tab in the model.
        /// </summary>
        public void OfflineTabControlChange(int argIndex)
        {
            if (argIndex >= (int)ServToolModel.OfflineTabItemType.MIN_VALUE && argIndex <= (int)ServToolModel.OfflineTabItemType.MAX_VALUE)
            {
                _modelServTool.SelectedOfflineTabItem = (ServToolModel.OfflineTabItemType)argIndex;
            }
        }

        /// <summary>
        /// The offline tabs are gone: no offline tab is selected.
        /// </summary>
        public void OfflineTabControlUnload()
        {
            _modelServTool.SelectedOfflineTabItem = ServToolModel.OfflineTabItemType.Online;
        }
        #endregion
    }
}
