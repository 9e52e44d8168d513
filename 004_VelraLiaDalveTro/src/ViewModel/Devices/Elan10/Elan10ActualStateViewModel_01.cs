using VelraLia.DalveTro.Model.Devices.Elan10;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices.Elan10
{
    /// <summary>
    /// View model of the Elan10ActualStateView_01 actual-state view: the live values of Elan10ParameterDataModel_01,
    /// polled while the view is shown (Elan10 attached, firmware in the model's range)
    /// </summary>
    public class Elan10ActualStateViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the view is the one shown
        /// </summary>
        public Elan10ActualStateViewModel_01()
        {
            _poller = ParameterDataPoller.ForActualState(ModelParameterData, Elan10ParameterDataModel_01.VALID_FIRST_VERSION, Elan10ParameterDataModel_01.VALID_LAST_VERSION, ApplianceType.Elan10);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the view shows (names, units, live values)
        /// </summary>
        public Elan10ParameterDataModel_01 ModelParameterData
        {
            get { return Elan10ParameterDataModel_01.Instance; }
        }

        #endregion
    }
}
