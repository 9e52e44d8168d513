using System;
using System.Collections.Generic;
using System.Windows.Threading;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.ViewModel.Devices
{
    /// <summary>
    /// Base of the diagnostics view models: reads the diagnostics information of the attached appliance (operating hours,
    /// flow, filter use...) when the view is loaded and again on Refresh, and shows each answer in the read-only box bound
    /// to the property of its data item. Sends the one-shot test commands of the views that have no test dialog.
    /// </summary>
    public abstract class DiagnosticsBaseViewModel : BaseViewModel
    {
        #region Constants

        /// <summary>
        /// Text of a box whose value was not (yet) read
        /// </summary>
        public const string NO_VALUE = "----";

        #endregion

        #region Fields

        /// <summary>
        /// The UI dispatcher (Application.Current.Dispatcher: the views build their view models on the UI thread)
        /// </summary>
        private Dispatcher _dispatcher;

        private WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Data items read for the boxes, with the name of the property each one fills
        /// </summary>
        private Dictionary<WTWDataItem.DataItemType, string> _infoItems = new Dictionary<WTWDataItem.DataItemType, string>();

        /// <summary>
        /// Test command items the view sends without a dialog
        /// </summary>
        private List<WTWDataItem.DataItemType> _commandItems = new List<WTWDataItem.DataItemType>();

        /// <summary>
        /// Text of each box by property name
        /// </summary>
        private Dictionary<string, string> _infoValues = new Dictionary<string, string>();

        /// <summary>
        /// Answer handler of each registered data item (the same instance unregisters it)
        /// </summary>
        private Dictionary<WTWDataItem.DataItemType, WTWDataItem.HandleRequestItemResponse> _handlers = new Dictionary<WTWDataItem.DataItemType, WTWDataItem.HandleRequestItemResponse>();

        #endregion

        #region Constructor

        /// <summary>
        /// Call it on the UI thread: the answers are shown on its dispatcher
        /// </summary>
        protected DiagnosticsBaseViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Operating hours of the appliance
        /// </summary>
        public string OperatingHours
        {
            get { return InfoValue("OperatingHours"); }
        }

        /// <summary>
        /// Total flow the appliance moved
        /// </summary>
        public string OperatingM3
        {
            get { return InfoValue("OperatingM3"); }
        }

        /// <summary>
        /// Filter days (left or used, as the appliance counts them)
        /// </summary>
        public string FilterDaysLeft
        {
            get { return InfoValue("FilterDaysLeft"); }
        }

        /// <summary>
        /// Filter flow (left or used, as the appliance counts it)
        /// </summary>
        public string FilterM3Left
        {
            get { return InfoValue("FilterM3Left"); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The view is shown: registers the items and reads the diagnostics information
        /// </summary>
        public virtual void LoadView()
        {
            if (_handlers.Count > 0)
            {
                return;
            }

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            foreach (KeyValuePair<WTWDataItem.DataItemType, string> infoItem in _infoItems)
            {
                string propertyName = infoItem.Value;
                WTWDataItem.DataItemType dataItem = infoItem.Key;
                SetInfoValue(propertyName, NO_VALUE);
                Register(dataItem, (sender, e) => HandleInfoResponse(dataItem, propertyName, e));
            }
            foreach (WTWDataItem.DataItemType commandItem in _commandItems)
            {
                Register(commandItem, HandleCommandResponse);
            }

            RefreshDiagnosticsInfo();
        }

        /// <summary>
        /// The view is left: no more answers are taken
        /// </summary>
        public virtual void UnloadView()
        {
            foreach (KeyValuePair<WTWDataItem.DataItemType, WTWDataItem.HandleRequestItemResponse> handler in _handlers)
            {
                _wtwDataItemMng.UnRegisterItemForRequest(handler.Key, handler.Value);
            }
            _handlers.Clear();
        }

        /// <summary>
        /// Reads the diagnostics information again (only while the view is loaded)
        /// </summary>
        public void RefreshDiagnosticsInfo()
        {
            if (_handlers.Count == 0)
            {
                return;
            }

            foreach (WTWDataItem.DataItemType infoItem in _infoItems.Keys)
            {
                _wtwDataItemMng.SendRequestCommand(infoItem);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Reads argDataItem for the box bound to argPropertyName (call it in the constructor)
        /// </summary>
        protected void AddInfoItem(WTWDataItem.DataItemType argDataItem, string argPropertyName)
        {
            _infoItems[argDataItem] = argPropertyName;
            _infoValues[argPropertyName] = NO_VALUE;
        }

        /// <summary>
        /// Registers the test command argDataItem while the view is loaded, so SendCommand can send it (call it in the constructor)
        /// </summary>
        protected void AddCommandItem(WTWDataItem.DataItemType argDataItem)
        {
            _commandItems.Add(argDataItem);
        }

        /// <summary>
        /// Sends the test command argDataItem with its flex part argData (one byte or a word); false when the view isn't loaded
        /// or the last one is still pending
        /// </summary>
        protected bool SendCommand(WTWDataItem.DataItemType argDataItem, ushort argData, bool argIsByte)
        {
            if (!_handlers.ContainsKey(argDataItem))
            {
                return false;
            }
            return argIsByte ? _wtwDataItemMng.SendRequestCommandByte(argDataItem, (byte)argData) : _wtwDataItemMng.SendRequestCommand(argDataItem, argData);
        }

        /// <summary>
        /// Sends the test command argDataItem that has no flex part; false when the view isn't loaded or the last one is still pending
        /// </summary>
        protected bool SendCommand(WTWDataItem.DataItemType argDataItem)
        {
            return _handlers.ContainsKey(argDataItem) && _wtwDataItemMng.SendRequestCommand(argDataItem);
        }

        /// <summary>
        /// Text of the box bound to argPropertyName
        /// </summary>
        protected string InfoValue(string argPropertyName)
        {
            string value;
            return _infoValues.TryGetValue(argPropertyName, out value) ? value : NO_VALUE;
        }

        /// <summary>
        /// The answer {NN, data.., CRC} as text (on the UI thread): four data bytes as a number, else the first word
        /// (a one word read, or the actual value of a parameter read: actual, min, max, step, factory); no answer is NO_VALUE
        /// </summary>
        protected virtual string DecodeInfo(WTWDataItem.DataItemType argDataItem, byte[] argResponse)
        {
            if ((argResponse == null) || (argResponse.Length < 4))
            {
                return NO_VALUE;
            }
            if (argResponse.Length == 6)
            {
                return (((uint)argResponse[1] << 24) + ((uint)argResponse[2] << 16) + ((uint)argResponse[3] << 8) + argResponse[4]).ToString();
            }
            return ((argResponse[1] << 8) + argResponse[2]).ToString();
        }

        #endregion

        #region Private Methods

        private void Register(WTWDataItem.DataItemType argDataItem, WTWDataItem.HandleRequestItemResponse argHandler)
        {
            _handlers[argDataItem] = argHandler;
            _wtwDataItemMng.RegisterItemForRequest(argDataItem, argHandler);
        }

        private void SetInfoValue(string argPropertyName, string argValue)
        {
            _infoValues[argPropertyName] = argValue;
            OnPropertyChanged(argPropertyName);
        }

        /// <summary>
        /// Answer of an information read (on the eBus read thread): shown on the UI dispatcher
        /// </summary>
        private void HandleInfoResponse(WTWDataItem.DataItemType argDataItem, string argPropertyName, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                byte[] response = e.ItemResponseData;
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => SetInfoValue(argPropertyName, DecodeInfo(argDataItem, response))));
            }
        }

        /// <summary>
        /// Answer of a test command: the appliance shows the test itself
        /// </summary>
        private void HandleCommandResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
        }

        #endregion
    }
}
