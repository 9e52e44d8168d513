using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <ParameterViewModel> class
    /// <remarks>
    /// The <ParameterViewModel> class is the online parameters tab: the parameter set of the attached appliance (or the
    /// open file set), read from the appliance parameter by parameter and written back to it, besides the editing
    /// of the offline tab.
    /// </remarks>
    /// </summary>
    public class ParameterViewModel : OfflineParameterViewModel
    {
        #region FIELDS

        /// <summary>
        /// Service Tool model instance.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// WTW data item manager instance reference
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// The UI thread's dispatcher: the answers come in on the eBus read thread.
        /// </summary>
        private Dispatcher _dispatcher;

        /// <summary>
        /// Flag that indicates that the view is loaded.
        /// </summary>
        private bool _viewLoaded = false;

        /// <summary>
        /// Parameters being read (Refresh) or written (Update appliance), one request at a time.
        /// </summary>
        private List<WTWParameterDefinition> _requestParameters = new List<WTWParameterDefinition>();

        /// <summary>
        /// Index in _requestParameters of the parameter whose answer is awaited.
        /// </summary>
        private int _requestIndex = 0;

        /// <summary>
        /// A Refresh is running.
        /// </summary>
        private bool _readActive = false;

        /// <summary>
        /// An Update appliance is running.
        /// </summary>
        private bool _writeActive = false;

        /// <summary>
        /// Number of parameters whose request got a valid answer.
        /// </summary>
        private int _requestOkCount = 0;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Instance constructor (on the UI thread).
        /// </summary>
        public ParameterViewModel()
        {
            _modelServTool = ServToolModel.Instance;
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _dispatcher = Dispatcher.CurrentDispatcher;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// The parameters of the open set.
        /// </summary>
        public ObservableCollection<WTWParameterDefinition> ParameterList
        {
            get
            {
                return OfflineParameterList;
            }
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Registers the parameter requests and makes the set of the attached appliance.
        /// </summary>
        public override void ViewLoaded()
        {
            base.ViewLoaded();
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameter, HandleResponse_ReadParameter);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameter, HandleResponse_WriteParameter);
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            _viewLoaded = true;
            CreateApplianceParameterSet();
        }

        /// <summary>
        /// Stops a running request and releases the registrations.
        /// </summary>
        public override void ViewUnloaded()
        {
            _viewLoaded = false;
            _readActive = false;
            _writeActive = false;
            ServicedAppliance.ApplianceAttachEvent -= ServicedAppliance_ApplianceAttachEvent;
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameter, HandleResponse_ReadParameter);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameter, HandleResponse_WriteParameter);
            base.ViewUnloaded();
        }

        /// <summary>
        /// Reads every parameter of the set from the appliance (actual, minimum, maximum, step and factory value).
        /// ParameterDataChangedEvent tells the end.
        /// </summary>
        /// <returns>True when the reading started.</returns>
        public bool RefreshParameterList()
        {
            if (!StartRequests(ParameterList.ToList()))
            {
                return false;
            }
            _readActive = true;
            if (!SendNextReadRequest())
            {
                _readActive = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the parameters of the set to the appliance: with argModifiedOnly only the changed ones.
        /// ParameterDataChangedEvent tells the end.
        /// </summary>
        /// <returns>True when the writing started.</returns>
        public bool UpdateAppliance(bool argModifiedOnly)
        {
            if (!StartRequests(ParameterList.Where(p => !p.IsReadOnly && (p.IsModified || !argModifiedOnly)).ToList()))
            {
                return false;
            }
            _writeActive = true;
            if (!SendNextWriteRequest())
            {
                _writeActive = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes the attached appliance a master or a slave with another number.
        /// </summary>
        public void ChangeSlaveNumber()
        {
            if (ServicedAppliance.CurrentAppliance != ApplianceCommon.ApplianceType.None)
            {
                FENRATRADialog.ShowChangeSlaveNumber();
            }
        }
        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Another set is open: a running request ends.
        /// </summary>
        protected override void ParameterSet_ParameterSetChangedEvent(object sender, WTWParameterSet.ParameterSetChangedEventArgs e)
        {
            _readActive = false;
            _writeActive = false;
            base.ParameterSet_ParameterSetChangedEvent(sender, e);
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            if (_viewLoaded)
            {
                CreateApplianceParameterSet();
            }
        }

        /// <summary>
        /// Answer of ReadParameter: {NN, actual, minimum, maximum, step, factory (big-endian words), CRC}.
        /// </summary>
        private void HandleResponse_ReadParameter(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (!_readActive)
            {
                return;
            }
            byte[] data = (e != null) ? e.ItemResponseData : null;
            if ((data != null) && (data.Length == WTWCommands.CmdReadParameterResponseLength))
            {
                _requestParameters[_requestIndex].SetApplianceData(
                    (short)((data[1] << 8) + data[2]),
                    (short)((data[3] << 8) + data[4]),
                    (short)((data[5] << 8) + data[6]),
                    (ushort)((data[7] << 8) + data[8]),
                    (short)((data[9] << 8) + data[10]));
                _requestParameters[_requestIndex].IsDataFilled = true;
                _requestParameters[_requestIndex].IsModified = false;
                _requestOkCount++;
            }
            _requestIndex++;
            if (!SendNextReadRequest())
            {
                _readActive = false;
                PostRequestsDone(string.Format("Parameters read from the appliance: {0} of {1}.", _requestOkCount, _requestParameters.Count));
            }
        }

        /// <summary>
        /// Answer of WriteParameter: {NN, value (word), CRC}; no answer leaves the parameter modified.
        /// </summary>
        private void HandleResponse_WriteParameter(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (!_writeActive)
            {
                return;
            }
            WTWParameterDefinition parameter = _requestParameters[_requestIndex];
            parameter.WriteOk = (e != null) && (e.ItemResponseData != null) && (e.ItemResponseData.Length == WTWCommands.CmdWriteParameterResponseLength);
            if (parameter.WriteOk)
            {
                parameter.IsModified = false;
                _requestOkCount++;
            }
            _requestIndex++;
            if (!SendNextWriteRequest())
            {
                _writeActive = false;
                PostRequestsDone(string.Format("Parameters written to the appliance: {0} of {1}.", _requestOkCount, _requestParameters.Count));
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Online with an attached appliance: makes the parameter set of that appliance (unless a file set is open
        /// or the set is the appliance's already) and reads it.
        /// </summary>
        private void CreateApplianceParameterSet()
        {
            ApplianceCommon.ApplianceFullType appliance = ServicedAppliance.FullCurrent;
            ApplianceCommon.ApplianceFullType current = _parameterSet.CurrentAppliance;

            if ((_modelServTool.ToolingMode != ServToolModel.ToolingModeType.Online) || (appliance.Appliance == ApplianceCommon.ApplianceType.None))
            {
                return;
            }
            if (_parameterSet.IsOpen && (_parameterSet.CreatedForFile ||
                ((current.Appliance == appliance.Appliance) && (current.ApplianceExtension == appliance.ApplianceExtension) && (current.SoftwareVersionNumber == appliance.SoftwareVersionNumber))))
            {
                return;
            }
            if (_parameterSet.CreateNew(appliance, false))
            {
                RefreshParameterList();
            }
        }

        /// <summary>
        /// Takes the parameters of the next requests, when the appliance can be asked and nothing runs.
        /// </summary>
        private bool StartRequests(List<WTWParameterDefinition> argParameters)
        {
            if (_readActive || _writeActive || !_parameterSet.IsOpen || (argParameters.Count == 0) ||
                (_modelServTool.ToolingMode != ServToolModel.ToolingModeType.Online) || (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.None))
            {
                return false;
            }
            _requestParameters = argParameters;
            _requestIndex = 0;
            _requestOkCount = 0;
            return true;
        }

        /// <summary>
        /// Asks the appliance for the parameter at _requestIndex: ReadParameter (index).
        /// </summary>
        /// <returns>False when all are read or the request can't be sent.</returns>
        private bool SendNextReadRequest()
        {
            return (_requestIndex < _requestParameters.Count) &&
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameter, _requestParameters[_requestIndex].Index);
        }

        /// <summary>
        /// Writes the parameter at _requestIndex: WriteParameter (index, high, low).
        /// </summary>
        /// <returns>False when all are written or the request can't be sent.</returns>
        private bool SendNextWriteRequest()
        {
            if (_requestIndex >= _requestParameters.Count)
            {
                return false;
            }
            WTWParameterDefinition parameter = _requestParameters[_requestIndex];
            ushort value = (ushort)parameter.RawActualValue;
            return _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameter, new byte[] { parameter.Index, (byte)(value >> 8), (byte)(value & 0xFF) });
        }

        /// <summary>
        /// Tells the end of the requests on the UI thread.
        /// </summary>
        private void PostRequestsDone(string argMessage)
        {
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<string>(RequestsDone), argMessage);
        }

        private void RequestsDone(string argMessage)
        {
            _modelServTool.InfoMessages.Add(new InfoMessage(argMessage));
            CreateParameterDataChangedEvent(false);
        }
        #endregion
    }
}
