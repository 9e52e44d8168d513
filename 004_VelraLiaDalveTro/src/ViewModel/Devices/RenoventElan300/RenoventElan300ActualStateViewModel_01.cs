using VelraLia.DalveTro.Model.Devices.RenoventElan300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.RenoventElan300
{
    /// <summary>
    /// View model of the RenoventElan300ActualStateView_01 actual-state view: the live values of RenoventElan300ParameterDataModel_01,
    /// polled while the view is shown (RenoventElan300 attached, firmware in the model's range)
    /// </summary>
    public class RenoventElan300ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public RenoventElan300ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, RenoventElan300ParameterDataModel_01.VALID_FIRST_VERSION, RenoventElan300ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.RenoventElan300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public RenoventElan300ParameterDataModel_01 ModelParameterData
        {
            get { return RenoventElan300ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
