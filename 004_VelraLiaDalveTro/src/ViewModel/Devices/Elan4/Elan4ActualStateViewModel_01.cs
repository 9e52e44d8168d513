using VelraLia.DalveTro.Model.Devices.Elan4;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Elan4
{
    /// <summary>
    /// View model of the Elan4ActualStateView_01 actual-state view: the live values of Elan4ParameterDataModel_01,
    /// polled while the view is shown (Elan4 attached, firmware in the model's range)
    /// </summary>
    public class Elan4ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Elan4ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Elan4ParameterDataModel_01.VALID_FIRST_VERSION, Elan4ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Elan4);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Elan4ParameterDataModel_01 ModelParameterData
        {
            get { return Elan4ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
