using VelraLia.DalveTro.Model.Devices.ValveT01;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.ValveT01
{
    /// <summary>
    /// View model of the ValveT01ActualStateView_01 actual-state view: the live values of ValveT01ParameterDataModel_01,
    /// polled while the view is shown (Valve attached, firmware in the model's range)
    /// </summary>
    public class ValveT01ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public ValveT01ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, ValveT01ParameterDataModel_01.VALID_FIRST_VERSION, ValveT01ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Valve);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public ValveT01ParameterDataModel_01 ModelParameterData
        {
            get { return ValveT01ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
