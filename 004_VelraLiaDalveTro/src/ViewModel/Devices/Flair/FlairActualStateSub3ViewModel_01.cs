using System;
using System.Collections.Generic;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of FlairActualStateSub3View_01: the live values of the appliance attached now, polled while the sub view's tab is selected
    /// </summary>
    public class FlairActualStateSub3ViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public FlairActualStateSub3ViewModel_01()
            : this(() => FlairActualStateViewModel_01.IsSubViewShown(ServToolModel.FlairActualStateTabItemType.StateSubView3))
        {
        }

        /// <summary>
        /// Joins the entries of the sub view to the bus while argIsShown is true (the sub view in another tab host)
        /// </summary>
        protected FlairActualStateSub3ViewModel_01(Func<bool> argIsShown)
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
        private IEnumerable<ParameterData> ShownEntries()
        {
            FlairBaseParameterDataModel_01 model = ModelFlairParameterData;
            return new ParameterData[]
            {
                model.CurrentExtContact1Position,
                model.CurrentExtContact2Position,
                model.CurrentExtRelayOutput_01,
                model.CurrentExtRelayOutput_02,
                model.CurrentExtAnaloqueInput_01,
                model.CurrentExtAnaloqueInput_02,
                model.CurrentExtAnaloqueOutput_01,
                model.CurrentExtAnaloqueOutput_02,
                model.CurrentExtTemperature,
                model.CurrentEWTStatus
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
