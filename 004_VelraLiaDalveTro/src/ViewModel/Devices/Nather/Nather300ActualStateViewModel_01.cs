using VelraLia.DalveTro.Model.Devices.Nather300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Nather
{
    /// <summary>
    /// View model of the Nather300ActualStateView_01 actual-state view: the live values of Nather300ParameterDataModel_01,
    /// polled while the view is shown (Nather300 attached, firmware in the model's range)
    /// </summary>
    public class Nather300ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Nather300ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Nather300ParameterDataModel_01.VALID_FIRST_VERSION, Nather300ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Nather300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Nather300ParameterDataModel_01 ModelParameterData
        {
            get { return Nather300ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
