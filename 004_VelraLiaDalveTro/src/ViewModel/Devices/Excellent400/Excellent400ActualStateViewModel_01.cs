using VelraLia.DalveTro.Model.Devices.Excellent400;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Excellent400
{
    /// <summary>
    /// View model of the Excellent400ActualStateView_01 actual-state view: the live values of Excellent400ParameterDataModel_01,
    /// polled while the view is shown (Excellent400 attached, firmware in the model's range)
    /// </summary>
    public class Excellent400ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Excellent400ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Excellent400ParameterDataModel_01.VALID_FIRST_VERSION, Excellent400ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Excellent400);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Excellent400ParameterDataModel_01 ModelParameterData
        {
            get { return Excellent400ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
