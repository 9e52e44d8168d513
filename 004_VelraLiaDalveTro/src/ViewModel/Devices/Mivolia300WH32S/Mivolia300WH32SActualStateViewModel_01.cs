using System.Collections.ObjectModel;
using System.Windows.Controls;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S
{
    /// <summary>
    /// View model of Mivolia300WH32SActualStateView_01: the tabs of the Mivolia300WH32S actual-state sub views; the
    /// selected tab is stored in ServToolModel (SelectedMivoliaH32SActualStateTabItem)
    /// </summary>
    public class Mivolia300WH32SActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// The appliances that Mivolia300WH32SActualStateView_01 shows
        /// </summary>
        public static readonly ApplianceType[] MIVOLIA300WH32S_APPLIANCES = { ApplianceType.Mivolia300WH32SA225, ApplianceType.Mivolia300WH32SA600, ApplianceType.Mivolia300WH32SC325, ApplianceType.Mivolia300WH32SC400 };

        private ServToolModel _modelServTool;

        #endregion

        #region Constructor

        public Mivolia300WH32SActualStateViewModel_01()
        {
            _modelServTool = ServToolModel.Instance;
            TabCtrlMivolia300WH32SStateSubViews = new ObservableCollection<TabControlItemType>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Tabs of the sub views
        /// </summary>
        public ObservableCollection<TabControlItemType> TabCtrlMivolia300WH32SStateSubViews { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a tab to the sub view tab control
        /// </summary>
        public void AddTabControlItem(string argName, string argHeader, UserControl argContent)
        {
            TabCtrlMivolia300WH32SStateSubViews.Add(new TabControlItemType() { Name = argName, Header = argHeader, Content = argContent });
        }

        /// <summary>
        /// Stores the selected sub view tab in the model
        /// </summary>
        public void MivoliaH32SSubViewTabControlChange(int argIndex)
        {
            if ((argIndex >= (int)ServToolModel.MivoliaH32SActualStateTabItemType.MIN_VALUE) && (argIndex <= (int)ServToolModel.MivoliaH32SActualStateTabItemType.MAX_VALUE))
            {
                _modelServTool.SelectedMivoliaH32SActualStateTabItem = (ServToolModel.MivoliaH32SActualStateTabItemType)argIndex;
            }
        }

        /// <summary>
        /// No sub view is shown any more
        /// </summary>
        public void MivoliaH32SSubViewTabControlUnload()
        {
            _modelServTool.SelectedMivoliaH32SActualStateTabItem = ServToolModel.MivoliaH32SActualStateTabItemType.Offline;
        }

        /// <summary>
        /// True while the sub view of the tab argTab shows a Mivolia300WH32S on the online tab Actual state
        /// </summary>
        public static bool IsSubViewShown(ServToolModel.MivoliaH32SActualStateTabItemType argTab)
        {
            return ParameterDataPoller.IsShown(ServToolModel.OnlineTabItemType.ActualState, FlairBaseParameterDataModel_01.VALID_BASE_FIRST_VERSION, FlairBaseParameterDataModel_01.VALID_BASE_LAST_VERSION, MIVOLIA300WH32S_APPLIANCES)
                && (ServToolModel.Instance.SelectedMivoliaH32SActualStateTabItem == argTab);
        }

        #endregion
    }
}
