using VelraLia.DalveTro.Model.Devices.LorviNo;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.LorviNo
{
    /// <summary>
    /// View model of the LorviNoActualStateView_02 actual-state view: the live values of LorviNoParameterDataModel_02,
    /// polled while the view is shown (LorviNo attached, firmware in the model's range)
    /// </summary>
    public class LorviNoActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public LorviNoActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, LorviNoParameterDataModel_02.VALID_FIRST_VERSION, LorviNoParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.LorviNo);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public LorviNoParameterDataModel_02 ModelParameterData
        {
            get { return LorviNoParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
