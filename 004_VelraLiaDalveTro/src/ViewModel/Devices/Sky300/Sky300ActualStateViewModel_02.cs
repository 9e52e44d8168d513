using VelraLia.DalveTro.Model.Devices.Sky300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Sky300
{
    /// <summary>
    /// View model of the Sky300ActualStateView_02 actual-state view: the live values of Sky300ParameterDataModel_02,
    /// polled while the view is shown (Sky300 attached, firmware in the model's range)
    /// </summary>
    public class Sky300ActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Sky300ActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Sky300ParameterDataModel_02.VALID_FIRST_VERSION, Sky300ParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.Sky300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Sky300ParameterDataModel_02 ModelParameterData
        {
            get { return Sky300ParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
