using System.Collections.ObjectModel;
using System.Windows.Controls;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;
using VelraLia.DalveTro.Model.Devices.Flair.Ease200;
using VelraLia.DalveTro.Model.Devices.Flair.Flair200;
using VelraLia.DalveTro.Model.Devices.Flair.Flair225;
using VelraLia.DalveTro.Model.Devices.Flair.Flair300;
using VelraLia.DalveTro.Model.Devices.Flair.Flair325;
using VelraLia.DalveTro.Model.Devices.Flair.Flair400;
using VelraLia.DalveTro.Model.Devices.Flair.Flair450;
using VelraLia.DalveTro.Model.Devices.Flair.Flair600;
using VelraLia.DalveTro.Model.Devices.Flair.Fwl100;
using VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SA225;
using VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SA600;
using VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC325;
using VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC400;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of FlairActualStateView_01: the tabs of the Flair actual-state sub views; the selected tab is
    /// stored in ServToolModel (SelectedFlairActualStateTabItem)
    /// </summary>
    public class FlairActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// The appliances of the Flair family that FlairActualStateView_01 shows
        /// </summary>
        public static readonly ApplianceType[] FLAIR_APPLIANCES = { ApplianceType.Fwl100, ApplianceType.Ease200, ApplianceType.Flair200, ApplianceType.Flair225, ApplianceType.Flair300, ApplianceType.Flair325, ApplianceType.Flair400, ApplianceType.Flair450, ApplianceType.Flair600 };

        private ServToolModel _modelServTool;

        #endregion

        #region Constructor

        public FlairActualStateViewModel_01()
        {
            _modelServTool = ServToolModel.Instance;
            TabCtrlFlairStateSubViews = new ObservableCollection<TabControlItemType>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Tabs of the sub views
        /// </summary>
        public ObservableCollection<TabControlItemType> TabCtrlFlairStateSubViews { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a tab to the sub view tab control
        /// </summary>
        public void AddTabControlItem(string argName, string argHeader, UserControl argContent, string argIsVisible, bool argIsEnabled)
        {
            TabCtrlFlairStateSubViews.Add(new TabControlItemType() { Name = argName, Header = argHeader, Content = argContent, IsVisible = argIsVisible, IsEnabled = argIsEnabled });
        }

        /// <summary>
        /// Stores the selected sub view tab in the model
        /// </summary>
        public void FlairSubViewTabControlChange(int argIndex)
        {
            if ((argIndex >= (int)ServToolModel.FlairActualStateTabItemType.MIN_VALUE) && (argIndex <= (int)ServToolModel.FlairActualStateTabItemType.MAX_VALUE))
            {
                _modelServTool.SelectedFlairActualStateTabItem = (ServToolModel.FlairActualStateTabItemType)argIndex;
            }
        }

        /// <summary>
        /// No sub view is shown any more
        /// </summary>
        public void FlairSubViewTabControlUnload()
        {
            _modelServTool.SelectedFlairActualStateTabItem = ServToolModel.FlairActualStateTabItemType.Offline;
        }

        /// <summary>
        /// The data model of the Flair family appliance attached now (Flair400's when none is attached)
        /// </summary>
        public static FlairBaseParameterDataModel_01 AttachedParameterData()
        {
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceType.Fwl100:
                    return Fwl100ParameterDataModel_01.Instance;
                case ApplianceType.Ease200:
                    return Ease200ParameterDataModel_01.Instance;
                case ApplianceType.Flair200:
                    return Flair200ParameterDataModel_01.Instance;
                case ApplianceType.Flair225:
                    return Flair225ParameterDataModel_01.Instance;
                case ApplianceType.Flair300:
                    return Flair300ParameterDataModel_01.Instance;
                case ApplianceType.Flair325:
                    return Flair325ParameterDataModel_01.Instance;
                case ApplianceType.Flair450:
                    return Flair450ParameterDataModel_01.Instance;
                case ApplianceType.Flair600:
                    return Flair600ParameterDataModel_01.Instance;
                case ApplianceType.Mivolia300WH32SA225:
                    return Mivolia300WH32SA225ParameterDataModel_01.Instance;
                case ApplianceType.Mivolia300WH32SA600:
                    return Mivolia300WH32SA600ParameterDataModel_01.Instance;
                case ApplianceType.Mivolia300WH32SC325:
                    return Mivolia300WH32SC325ParameterDataModel_01.Instance;
                case ApplianceType.Mivolia300WH32SC400:
                    return Mivolia300WH32SC400ParameterDataModel_01.Instance;
                default:
                    return Flair400ParameterDataModel_01.Instance;
            }
        }

        /// <summary>
        /// True while the sub view of the tab argTab shows a Flair family appliance on the online tab Actual state
        /// </summary>
        public static bool IsSubViewShown(ServToolModel.FlairActualStateTabItemType argTab)
        {
            return ParameterDataPoller.IsShown(ServToolModel.OnlineTabItemType.ActualState, FlairBaseParameterDataModel_01.VALID_BASE_FIRST_VERSION, FlairBaseParameterDataModel_01.VALID_BASE_LAST_VERSION, FLAIR_APPLIANCES)
                && (ServToolModel.Instance.SelectedFlairActualStateTabItem == argTab);
        }

        #endregion
    }
}
