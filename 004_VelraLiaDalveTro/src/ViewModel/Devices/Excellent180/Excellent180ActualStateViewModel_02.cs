using VelraLia.DalveTro.Model.Devices.Excellent180;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Excellent180
{
    /// <summary>
    /// View model of the Excellent180ActualStateView_02 actual-state view: the live values of Excellent180ParameterDataModel_02,
    /// polled while the view is shown (Excellent180 attached, firmware in the model's range)
    /// </summary>
    public class Excellent180ActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Excellent180ActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Excellent180ParameterDataModel_02.VALID_FIRST_VERSION, Excellent180ParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.Excellent180);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Excellent180ParameterDataModel_02 ModelParameterData
        {
            get { return Excellent180ParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
