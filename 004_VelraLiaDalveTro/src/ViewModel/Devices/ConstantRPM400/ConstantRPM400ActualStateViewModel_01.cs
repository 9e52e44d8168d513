using VelraLia.DalveTro.Model.Devices.ConstantRPM400;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.ConstantRPM400
{
    /// <summary>
    /// View model of the ConstantRPM400ActualStateView_01 actual-state view: the live values of ConstantRPM400ParameterDataModel_01,
    /// polled while the view is shown (ConstantRPM400 attached, firmware in the model's range)
    /// </summary>
    public class ConstantRPM400ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public ConstantRPM400ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, ConstantRPM400ParameterDataModel_01.VALID_FIRST_VERSION, ConstantRPM400ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.ConstantRPM400);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public ConstantRPM400ParameterDataModel_01 ModelParameterData
        {
            get { return ConstantRPM400ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
