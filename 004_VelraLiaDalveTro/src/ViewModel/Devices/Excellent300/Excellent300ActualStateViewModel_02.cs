using VelraLia.DalveTro.Model.Devices.Excellent300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Excellent300
{
    /// <summary>
    /// View model of the Excellent300ActualStateView_02 actual-state view: the live values of Excellent300ParameterDataModel_02,
    /// polled while the view is shown (Excellent300 attached, firmware in the model's range)
    /// </summary>
    public class Excellent300ActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Excellent300ActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Excellent300ParameterDataModel_02.VALID_FIRST_VERSION, Excellent300ParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.Excellent300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Excellent300ParameterDataModel_02 ModelParameterData
        {
            get { return Excellent300ParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
