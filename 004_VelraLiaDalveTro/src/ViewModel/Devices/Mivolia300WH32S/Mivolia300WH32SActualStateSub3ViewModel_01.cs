using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S
{
    /// <summary>
    /// View model of Mivolia300WH32SActualStateSub3View_01: the live values of FlairActualStateSub3ViewModel_01, polled
    /// while the sub view's tab of the Mivolia300WH32S actual-state view is selected
    /// </summary>
    public class Mivolia300WH32SActualStateSub3ViewModel_01 : FlairActualStateSub3ViewModel_01
    {
        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public Mivolia300WH32SActualStateSub3ViewModel_01()
            : base(() => Mivolia300WH32SActualStateViewModel_01.IsSubViewShown(ServToolModel.MivoliaH32SActualStateTabItemType.StateSubView3))
        {
        }

        #endregion
    }
}
