using System;
using System.Collections.Generic;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of FlairActualStateSub1View_01: the live values of the appliance attached now, polled while the sub view's tab is selected
    /// </summary>
    public class FlairActualStateSub1ViewModel_01 : BaseViewModel
    {
        #region Fields

        private ParameterDataPoller _poller;

        #endregion

        #region Constructor

        /// <summary>
        /// Joins the entries of the sub view to the bus while its tab is the one shown
        /// </summary>
        public FlairActualStateSub1ViewModel_01()
            : this(() => FlairActualStateViewModel_01.IsSubViewShown(ServToolModel.FlairActualStateTabItemType.StateSubView1))
        {
        }

        /// <summary>
        /// Joins the entries of the sub view to the bus while argIsShown is true (the sub view in another tab host)
        /// </summary>
        protected FlairActualStateSub1ViewModel_01(Func<bool> argIsShown)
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
                model.CurrentVentilationMode,
                model.CurrentFlowSwitchPosition,
                model.CurrentLocalUIFSwitchPosition,
                model.CurrentFanControlType,
                model.CurrentFilterStatus,
                model.CurrentBypassStatus,
                model.CurrentBypassSenseLevel,
                model.CurrentBypassStepPosition,
                model.CurrentOutsideTemperature,
                model.CurrentInsideTemperature,
                model.CurrentExtTemperature,
                model.CurrentRelativeHumidity,
                model.CurrentSignalOutput,
                model.CurrentFrostStatus,
                model.CurrentHumidityBoostState,
                model.CurrentWTWActiveFunction,
                model.CurrentInletFanStatus,
                model.CurrentSettingInletFlow,
                model.CurrentInletFlow,
                model.CurrentInletFanSpeed,
                model.CurrentInletFanSensorTemperature,
                model.CurrentInletFanSensorHumidity,
                model.CurrentInletPressure,
                model.CurrentInletPwm,
                model.CurrentExhaustFanStatus,
                model.CurrentSettingExhaustFlow,
                model.CurrentExhaustFlow,
                model.CurrentExhaustFanSpeed,
                model.CurrentExhaustFanSensorTemperature,
                model.CurrentExhaustFanSensorHumidity,
                model.CurrentExhaustPressure,
                model.CurrentExhaustPwm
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
