using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Allure;
using VelraLia.DalveTro.ViewModel.Devices;

namespace VelraLia.DalveTro.ViewModel.Allure
{
    /// <summary>
    /// View model of AllureActualStateSub1View: the live values of AllureParameterDataModel, polled while the sub
    /// view's tab is selected
    /// </summary>
    public class AllureActualStateSub1ViewModel : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the model's entries to the bus while the sub view's tab is the one shown
        /// </summary>
        public AllureActualStateSub1ViewModel()
        {
            _poller = new ParameterDataPoller(() => ParameterDataPoller.EntriesOf(ModelAllureParameterData),
                () => AllureActualStateViewModel.IsSubViewShown(ServToolModel.AllureActualStateTabItemType.StateSubView1));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The entries the sub view shows (names, units, live values)
        /// </summary>
        public AllureParameterDataModel ModelAllureParameterData
        {
            get { return AllureParameterDataModel.Instance; }
        }

        #endregion
    }
}
