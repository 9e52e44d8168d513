using VelraLia.DalveTro.Model.Devices.Mivolia300C;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300C
{
    /// <summary>
    /// View model of the Mivolia300CActualStateView_01 actual-state view: the live values of Mivolia300CParameterDataModel_01,
    /// polled while the view is shown (Mivolia300C attached, firmware in the model's range)
    /// </summary>
    public class Mivolia300CActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Mivolia300CActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Mivolia300CParameterDataModel_01.VALID_FIRST_VERSION, Mivolia300CParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Mivolia300C);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Mivolia300CParameterDataModel_01 ModelParameterData
        {
            get { return Mivolia300CParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
