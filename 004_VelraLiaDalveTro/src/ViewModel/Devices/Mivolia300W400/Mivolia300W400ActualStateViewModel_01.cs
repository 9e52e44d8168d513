using VelraLia.DalveTro.Model.Devices.Mivolia300W400;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300W400
{
    /// <summary>
    /// View model of the Mivolia300W400ActualStateView_01 actual-state view: the live values of Mivolia300W400ParameterDataModel_01,
    /// polled while the view is shown (Mivolia300W400 attached, firmware in the model's range)
    /// </summary>
    public class Mivolia300W400ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Mivolia300W400ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Mivolia300W400ParameterDataModel_01.VALID_FIRST_VERSION, Mivolia300W400ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Mivolia300W400);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Mivolia300W400ParameterDataModel_01 ModelParameterData
        {
            get { return Mivolia300W400ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
