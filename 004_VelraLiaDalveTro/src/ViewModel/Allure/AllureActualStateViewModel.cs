using System.Collections.ObjectModel;
using System.Windows.Controls;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.ViewModel.Devices;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Allure
{
    /// <summary>
    /// View model of AllureActualStateView: the tabs of the Allure actual-state sub views; the selected tab is stored
    /// in ServToolModel (SelectedAllureActualStateTabItem)
    /// </summary>
    public class AllureActualStateViewModel : BaseViewModel
    {
        #region Fields

        private ServToolModel _modelServTool;

        #endregion

        #region Constructor

        public AllureActualStateViewModel()
        {
            _modelServTool = ServToolModel.Instance;
            TabCtrlAllureStateSubViews = new ObservableCollection<TabControlItemType>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Tabs of the sub views
        /// </summary>
        public ObservableCollection<TabControlItemType> TabCtrlAllureStateSubViews { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a tab to the sub view tab control
        /// </summary>
        public void AddTabControlItem(string argName, string argHeader, UserControl argContent)
        {
            TabCtrlAllureStateSubViews.Add(new TabControlItemType() { Name = argName, Header = argHeader, Content = argContent });
        }

        /// <summary>
        /// Stores the selected sub view tab in the model
        /// </summary>
        public void AllureSubViewTabControlChange(int argIndex)
        {
            if ((argIndex >= (int)ServToolModel.AllureActualStateTabItemType.MIN_VALUE) && (argIndex <= (int)ServToolModel.AllureActualStateTabItemType.MAX_VALUE))
            {
                _modelServTool.SelectedAllureActualStateTabItem = (ServToolModel.AllureActualStateTabItemType)argIndex;
            }
        }

        /// <summary>
        /// No sub view is shown any more
        /// </summary>
        public void AllureSubViewTabControlUnload()
        {
            _modelServTool.SelectedAllureActualStateTabItem = ServToolModel.AllureActualStateTabItemType.Offline;
        }

        /// <summary>
        /// True while the sub view of the tab argTab shows an Allure on the online tab Actual state (any firmware)
        /// </summary>
        public static bool IsSubViewShown(ServToolModel.AllureActualStateTabItemType argTab)
        {
            return ParameterDataPoller.IsShown(ServToolModel.OnlineTabItemType.ActualState, uint.MinValue, uint.MaxValue, ApplianceType.Allure)
                && (ServToolModel.Instance.SelectedAllureActualStateTabItem == argTab);
        }

        #endregion
    }
}
