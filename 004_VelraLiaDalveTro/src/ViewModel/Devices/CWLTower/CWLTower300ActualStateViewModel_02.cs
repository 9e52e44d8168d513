using VelraLia.DalveTro.Model.Devices.CWLTower300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.CWLTower
{
    /// <summary>
    /// View model of the CWLTower300ActualStateView_02 actual-state view: the live values of CWLTower300ParameterDataModel_02,
    /// polled while the view is shown (CWLTower300 attached, firmware in the model's range)
    /// </summary>
    public class CWLTower300ActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public CWLTower300ActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, CWLTower300ParameterDataModel_02.VALID_FIRST_VERSION, CWLTower300ParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.CWLTower300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public CWLTower300ParameterDataModel_02 ModelParameterData
        {
            get { return CWLTower300ParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
