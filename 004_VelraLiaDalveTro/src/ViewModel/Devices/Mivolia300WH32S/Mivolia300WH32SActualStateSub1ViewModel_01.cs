using System.Collections.Generic;
using System.Linq;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S
{
    /// <summary>
    /// View model of Mivolia300WH32SActualStateSub1View_01: the live values of FlairActualStateSub1ViewModel_01, polled
    /// while the sub view's tab of the Mivolia300WH32S actual-state view is selected
    /// </summary>
    public class Mivolia300WH32SActualStateSub1ViewModel_01 : FlairActualStateSub1ViewModel_01
    {
        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public Mivolia300WH32SActualStateSub1ViewModel_01()
            : base(() => Mivolia300WH32SActualStateViewModel_01.IsSubViewShown(ServToolModel.MivoliaH32SActualStateTabItemType.StateSubView1))
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The entries the sub view shows: those of the Flair sub view but the local UIF switch, the inside and extension temperatures and the fan PWMs
        /// </summary>
        protected override IEnumerable<ParameterData> ShownEntries()
        {
            FlairBaseParameterDataModel_01 model = ModelFlairParameterData;
            return base.ShownEntries().Except(new ParameterData[]
            {
                model.CurrentLocalUIFSwitchPosition,
                model.CurrentInsideTemperature,
                model.CurrentExtTemperature,
                model.CurrentInletPwm,
                model.CurrentExhaustPwm
            });
        }

        #endregion
    }
}
