using VelraLia.DalveTro.Model.Devices.Sky200;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Sky200
{
    /// <summary>
    /// View model of the Sky200ActualStateView_01 actual-state view: the live values of Sky200ParameterDataModel_01,
    /// polled while the view is shown (Sky200 attached, firmware in the model's range)
    /// </summary>
    public class Sky200ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Sky200ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Sky200ParameterDataModel_01.VALID_FIRST_VERSION, Sky200ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Sky200);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Sky200ParameterDataModel_01 ModelParameterData
        {
            get { return Sky200ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
