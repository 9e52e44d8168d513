using VelraLia.DalveTro.Model.Devices.DecentralAir70;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.DecentralAir70
{
    /// <summary>
    /// View model of the DecentralAir70ActualStateView_02 actual-state view: the live values of DecentralAir70ParameterDataModel_02,
    /// polled while the view is shown (DecentralAir70 attached, firmware in the model's range)
    /// </summary>
    public class DecentralAir70ActualStateViewModel_02 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public DecentralAir70ActualStateViewModel_02()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, DecentralAir70ParameterDataModel_02.VALID_FIRST_VERSION, DecentralAir70ParameterDataModel_02.VALID_LAST_VERSION, ApplianceType.DecentralAir70);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public DecentralAir70ParameterDataModel_02 ModelParameterData
        {
            get { return DecentralAir70ParameterDataModel_02.Instance; }
        }

        #endregion
    }
}
