using VelraLia.DalveTro.Model.Devices.Excellent450;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Excellent450
{
    /// <summary>
    /// View model of the Excellent450ActualStateView_01 actual-state view: the live values of Excellent450ParameterDataModel_01,
    /// polled while the view is shown (Excellent450 attached, firmware in the model's range)
    /// </summary>
    public class Excellent450ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Excellent450ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Excellent450ParameterDataModel_01.VALID_FIRST_VERSION, Excellent450ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Excellent450);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Excellent450ParameterDataModel_01 ModelParameterData
        {
            get { return Excellent450ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
