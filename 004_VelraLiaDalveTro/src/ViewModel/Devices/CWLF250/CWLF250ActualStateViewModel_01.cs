using VelraLia.DalveTro.Model.Devices.CWLF250;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.CWLF250
{
    /// <summary>
    /// View model of the CWLF250ActualStateView_01 actual-state view: the live values of CWLF250ParameterDataModel_01,
    /// polled while the view is shown (CWLF250 attached, firmware in the model's range)
    /// </summary>
    public class CWLF250ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public CWLF250ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, CWLF250ParameterDataModel_01.VALID_FIRST_VERSION, CWLF250ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.CWLF250);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public CWLF250ParameterDataModel_01 ModelParameterData
        {
            get { return CWLF250ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
