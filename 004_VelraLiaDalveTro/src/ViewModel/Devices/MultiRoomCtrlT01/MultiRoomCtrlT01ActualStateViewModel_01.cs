using VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// View model of the MultiRoomCtrlT01ActualStateView_01 actual-state view: the live values of MultiRoomCtrlT01ParameterDataModel_01,
    /// polled while the view is shown (MultiRoomCtrl attached, firmware in the model's range)
    /// </summary>
    public class MultiRoomCtrlT01ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public MultiRoomCtrlT01ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, MultiRoomCtrlT01ParameterDataModel_01.VALID_FIRST_VERSION, MultiRoomCtrlT01ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.MultiRoomCtrl);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public MultiRoomCtrlT01ParameterDataModel_01 ModelParameterData
        {
            get { return MultiRoomCtrlT01ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
