using VelraLia.DalveTro.Model.Devices.Mivolia300W300;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300W300
{
    /// <summary>
    /// View model of the Mivolia300W300ActualStateView_01 actual-state view: the live values of Mivolia300W300ParameterDataModel_01,
    /// polled while the view is shown (Mivolia300W300 attached, firmware in the model's range)
    /// </summary>
    public class Mivolia300W300ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Mivolia300W300ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Mivolia300W300ParameterDataModel_01.VALID_FIRST_VERSION, Mivolia300W300ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Mivolia300W300);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Mivolia300W300ParameterDataModel_01 ModelParameterData
        {
            get { return Mivolia300W300ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
