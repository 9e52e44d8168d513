using System;
using System.Collections.Generic;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of FlairActualStateSub4View_01: the live values of the appliance attached now, polled while the sub view's tab is selected
    /// </summary>
    public class FlairActualStateSub4ViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public FlairActualStateSub4ViewModel_01()
            : this(() => FlairActualStateViewModel_01.IsSubViewShown(ServToolModel.FlairActualStateTabItemType.StateSubView4))
        {
        }

        /// <summary>
        /// Joins the entries of the sub view to the bus while argIsShown is true (the sub view in another tab host)
        /// </summary>
        protected FlairActualStateSub4ViewModel_01(Func<bool> argIsShown)
        {
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            _poller = new ParameterDataPoller(ShownEntries, argIsShown);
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
        protected virtual IEnumerable<ParameterData> ShownEntries()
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
                model.CurrentFiltersUsedInDays,
                model.CurrentSoftwareVersionUIFModule,
                model.CurrentHardwareVersionUIFModule,
                model.CurrentImageVersionUIFModule,
                model.CurrentLanguageVersionUIFModule,
                model.CurrentSoftwareVersionExtensionModule,
                model.CurrentHardwareVersionExtensionModule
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
