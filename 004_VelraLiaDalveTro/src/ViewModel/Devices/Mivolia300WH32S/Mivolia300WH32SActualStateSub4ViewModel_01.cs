using System.Collections.Generic;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;
using VelraLia.DalveTro.ViewModel.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S
{
    /// <summary>
    /// View model of Mivolia300WH32SActualStateSub4View_01: the live values of the appliance attached now, polled while the sub view's tab is selected
    /// </summary>
    public class Mivolia300WH32SActualStateSub4ViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public Mivolia300WH32SActualStateSub4ViewModel_01()
        {
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            _poller = new ParameterDataPoller(ShownEntries, () => Mivolia300WH32SActualStateViewModel_01.IsSubViewShown(ServToolModel.MivoliaH32SActualStateTabItemType.StateSubView3));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The data model of the appliance attached now (names, units, visibility, live values)
        /// </summary>
        public FlairBaseParameterDataModel_01 ModelFlairParameterData
        {
            get { return FlairActualStateViewModel_01.AttachedParameterData(); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The entries the sub view shows
        /// </summary>
        private IEnumerable<ParameterData> ShownEntries()
        {
            FlairBaseParameterDataModel_01 model = ModelFlairParameterData;
            return new ParameterData[]
            {
                model.CurrentSoftwareVersionBaseModule,
                model.CurrentHardwareVersionBaseModule,
                model.CurrentSerialNumber,
                model.CurrentVirtualDipswitch,
                model.CurrentOperatingTime,
                model.CurrentTotalFlowIn1000M3,
                model.CurrentFiltersUsedIn1000M3,
                model.CurrentFiltersUsedInDays
            };
        }

        /// <summary>
        /// Another appliance: the sub view shows the entries of its model
        /// </summary>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            OnPropertyChanged("ModelFlairParameterData");
        }

        #endregion
    }
}
