using VelraLia.DalveTro.Model.Devices.Sky150;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Sky150
{
    /// <summary>
    /// View model of the Sky150ActualStateView_01 actual-state view: the live values of Sky150ParameterDataModel_01,
    /// polled while the view is shown (Sky150 attached, firmware in the model's range)
    /// </summary>
    public class Sky150ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Sky150ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Sky150ParameterDataModel_01.VALID_FIRST_VERSION, Sky150ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Sky150);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Sky150ParameterDataModel_01 ModelParameterData
        {
            get { return Sky150ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
