/*
 * Scans a fixed pool of eight eBus addresses for appliances and raises a static event for each one
 * it fully identifies. For each address it runs a three-step request chain (identification, then
 * device ID, then software version), and each response handler either sends the next step to the
 * same address or advances to the next address. The pool index, the partly built appliance and the
 * device ID are shared state between the handlers, so the steps for one address must finish before
 * the next address is queried. When a pass over all eight addresses ends, a one-shot dispatcher
 * timer schedules the next pass. ViewLoaded and ViewUnLoaded subscribe and unsubscribe the event
 * handlers in mirrored order, and scanning is further switched on and off by eBus online toggles
 * and appliance attach or detach events.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.TorreZo;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.View;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <OnlineOperationViewModel> class
    /// <remarks>
    /// The <OnlineOperationViewModel> class contains all neccesary business logic to support the view.
    /// </remarks>
    /// </summary>
    public class OnlineOperationViewModel : BaseViewModel
    {
        #region FIELDS

        /// <summary>
        /// Servic Tool model instance.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// Service EBus device manager.
        /// </summary>
        public EBusDeviceManager _eBusDeviceManager;

        /// <summary>
        /// WTW data item manager instance reference
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Flag that indicates that the view is loaded.
        /// </summary>
        private bool _viewLoaded = false;

        /// <summary>
        /// Rescan interval time in seconds.
        /// </summary>
        private const double RESCAN_TIMER_FAST_INTERVAL_TIME = 4;

        /// <summary>
        /// Rescan interval time in seconds.
        /// </summary>
        private const double RESCAN_TIMER_INTERVAL_TIME = 60;

        /// <summary>
        /// Service tool eBus address pool index.
        /// </summary>
        private int _eBusAddressPoolIndex = 0;

        /// <summary>
        /// Retry software version request counter.
        /// </summary>
        private ushort _retrySoftwareVersionRequest = 0;

        /// <summary>
        /// The maximum number of software version request allowed, after which the appliance will be recognized as generic.
        /// </summary>
        private const ushort MAX_NUMBER_OF_SOFTWAREVERSION_REQUESTS = 5;

        /// <summary>
        /// Periodic eBus address range scanner timer.
        /// </summary>
        private DispatcherTimer _rescanEBusTimer;

        /// <summary>
        /// Eabus address range scanner active flag.
        /// </summary>
        private bool _eBusAddressScannerActive = false;

        /// <summary>
        /// Found complete appliance.
        /// </summary>
        private ApplianceCommon.ApplianceFullType _foundAppliance = null;
        /// <summary>
        /// Holds the appliance built after a successful software version response, combining the
        /// stored type data with version text, version number, slave address and device ID; it is
        /// the value passed to ApplianceFoundEvent.
        /// </summary>
        private ApplianceCommon.ApplianceFullType _foundCompleteAppliance = null;

        /// <summary>
        /// Found device ID
        /// </summary>
        private ushort _foundDeviceID = 0;
        

        /// <summary>
        /// Tabcontrol of Online tab.
        /// </summary>
        public ObservableCollection<TabControlItemType> TabCtrlOnlineItems { get; set; }


        /// <summary>
        /// Backing field for TabCtrlOnlineItemsEnabled; the appliance attach handler turns it on
        /// and the detach handler turns it off.
        /// </summary>
        private bool _tabCtrlOnlineItemsEnabled = false;
        #endregion
        #region EVENTS

        /// <summary>
        /// Signature of the static ApplianceFoundEvent. Because the event is static, subscribers
        /// hear appliances found by any instance, and CreateApplianceFoundEvent always raises it
        /// with a null sender.
        /// </summary>
        public delegate void HandleApplianceFound(object sender, ApplianceFoundEventArgs e);
        /// <summary>
        /// Event triggered when an appliance has been identified.
        /// </summary>
        public static event HandleApplianceFound ApplianceFoundEvent;

        /// <summary>
        /// Callback used to add an info message on the UI thread.
        /// </summary>
        public delegate void UpdateInfoMesssageListCallback(string newMessage);
        #endregion
        #region CONSTRUCTORS

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public OnlineOperationViewModel()
        {
            // Shared singleton instances; the data item manager is taken for the default appliance
            // id, and all scan requests and response registrations go through it.
            _modelServTool = ServToolModel.Instance;
            _eBusDeviceManager = EBusDeviceManager.Instance;
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            // The timer is created with the fast interval but neither started nor given a Tick
            // handler here; ViewLoaded attaches the handler, and the timer only runs after a scan
            // pass completes.
            _rescanEBusTimer = new DispatcherTimer();
            _rescanEBusTimer.Interval = TimeSpan.FromSeconds(RESCAN_TIMER_FAST_INTERVAL_TIME);
            TabCtrlOnlineItems = new ObservableCollection<TabControlItemType>();
        }
        #endregion
        #region PROPERTIES

        /// <summary>
        /// Property for finding all online devices.
        /// </summary>
        public ObservableCollection<OnlineDevice> OnlineDeviceList
        {
            // Returns the model's collection itself rather than a copy, so any binding sees
            // changes made to the model's list.
            get
            {
                return _modelServTool.OnlineDeviceList;
            }
        }

        public bool TabCtrlOnlineItemsEnabled
        {
            get
            {
                return _tabCtrlOnlineItemsEnabled;
            }
            set
            {
                // Raises PropertyChanged on every set, even when the value does not change.
                _tabCtrlOnlineItemsEnabled = value;
                OnPropertyChanged("TabCtrlOnlineItemsEnabled");
            }
        }


        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// Hooks up the events and starts scanning when the view is loaded.
        /// </summary>
        public void ViewLoaded()
        {
            // Restores the fast interval on every load, because a found appliance switches the
            // timer to the long interval and that value would otherwise persist into the next
            // visit.
            _rescanEBusTimer.Interval = TimeSpan.FromSeconds(RESCAN_TIMER_FAST_INTERVAL_TIME);
            // Each += here has a matching -= in ViewUnLoaded; a delegate added twice is invoked
            // twice, so a second load without an unload would duplicate every handler.
            _rescanEBusTimer.Tick += _rescanEBusTimer_Tick;
            _eBusDeviceManager.DeviceListChangedEvent += _eBusDeviceManager_DeviceListChangedEvent;
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            ServicedAppliance.ApplianceDetachEvent += ServicedAppliance_ApplianceDetachEvent;
            _modelServTool.MainMenuDataLogVisible = Visibility.Visible;
            // StartEBusAddressScanner is guarded by _eBusAddressScannerActive, so this does
            // nothing if a scan is already running.
            StartEBusAddressScanner();
            EBus.EBusToggleOnlineEvent += EBus_EBusToggleOnlineEvent;
            // Set last; the detach handler restarts scanning only while this flag is true.
            _viewLoaded = true;
        }

        /// <summary>
        /// Stops scanning and releases the events when the view is unloaded.
        /// </summary>
        public void ViewUnLoaded()
        {
            // Cleared first so that a detach event arriving during teardown does not restart the
            // scanner after it has been stopped below.
            _viewLoaded = false;
            EBus.EBusToggleOnlineEvent -= EBus_EBusToggleOnlineEvent;
            // Stops the rescan timer and unregisters the three response handlers, so late bus
            // responses are no longer routed to this view model.
            StopEBusAddressScanner();
            _modelServTool.MainMenuDataLogVisible = Visibility.Collapsed;
            _rescanEBusTimer.Tick -= _rescanEBusTimer_Tick;
            _eBusDeviceManager.DeviceListChangedEvent -= _eBusDeviceManager_DeviceListChangedEvent;
            ServicedAppliance.ApplianceAttachEvent -= ServicedAppliance_ApplianceAttachEvent;
            ServicedAppliance.ApplianceDetachEvent -= ServicedAppliance_ApplianceDetachEvent;
        }

        /// <summary>
        /// Adds a tab to the online tab control.
        /// </summary>
        public void AddTabControlItem(string argName, string argHeader, UserControl argContent)
        {
            // Appends unconditionally; adding the same name twice yields two tabs.
            TabCtrlOnlineItems.Add(new TabControlItemType() { Name = argName, Header = argHeader, Content = argContent });
        }

        /// <summary>
        /// Stores the selected online tab in the model.
        /// </summary>
        public void OnlineTabControlChange(int argIndex)
        {
            // Only indexes 0 to 5 are cast to OnlineTabItemType; anything else, such as -1 for no
            // selection or 6, leaves the model unchanged.
            if (argIndex >= 0 && argIndex <= 5)
            {
                _modelServTool.SelectedOnlineTabItem = (ServToolModel.OnlineTabItemType)argIndex;
                if (argIndex == 0)
                {
                    // Selecting the first tab also flags a pending online event in the model.
                    _modelServTool.OnlineEventPending = true;
                }
            }
        }

        public void OnlineTabControlUnload()
        {
            // Resets the model's tab selection to Offline when the tab control goes away.
            _modelServTool.SelectedOnlineTabItem = ServToolModel.OnlineTabItemType.Offline;
        }

        public void OnlineDeviceSelectionChanged(object argSelection)
        {
            // A direct cast: a null selection stores null, while a non-null object of another type
            // throws InvalidCastException.
            _modelServTool.SelectedDevice = (OnlineDevice)argSelection;
        }
        #endregion
        #region EVENT HANDLERS

        private void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            // Disables the online tabs on any detach and resumes scanning, but only while the view
            // is loaded.
            TabCtrlOnlineItemsEnabled = false;
            if (_viewLoaded)
            {
                StartEBusAddressScanner();
            }
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            // Tabs are enabled for any appliance type other than None, but only an Allure attach
            // stops the scanner; for other types scanning continues.
            TabCtrlOnlineItemsEnabled = e.Appliance != ApplianceCommon.ApplianceType.None;
            if (e.Appliance == ApplianceCommon.ApplianceType.Allure)
            {
                StopEBusAddressScanner();
            }
        }

        private void _eBusDeviceManager_DeviceListChangedEvent(object sender, EBusDeviceManager.DeviceListChangedEventArgs e)
        {
        }

        private void EBus_EBusToggleOnlineEvent(object sender, EBus.EBusToggleOnlineEventArgs e)
        {
            // Both calls are guarded by the active flag, so repeated online or offline
            // notifications do not start or stop twice.
            if (e.EBusOnline)
            {
                StartEBusAddressScanner();
            }
            else
            {
                StopEBusAddressScanner();
            }
        }

        private void _rescanEBusTimer_Tick(object sender, EventArgs e)
        {
            // The timer acts as a one-shot: it is stopped on every tick and restarted only when a
            // full pass over the eight addresses finishes.
            _rescanEBusTimer.Stop();
            if (_eBusAddressScannerActive)
            {
                // Starts a new pass at pool index 0. If the scanner was stopped meanwhile, the
                // tick does nothing and the timer stays stopped.
                _eBusAddressPoolIndex = 0;
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
            }
        }
        #endregion
        #region PRIVATE METHODS

        private void StartEBusAddressScanner()
        {
            // Guards against registering the response handlers twice, which would make each
            // response be handled more than once.
            if (!_eBusAddressScannerActive)
            {
                _modelServTool.InfoMessages.Add(new InfoMessage("Start scanning the eBus for appliances."));
                // The three handlers are registered before the first request is sent, so the
                // response to that request is routed to them.
                _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.IdentificationRequest, HandleIdentificationRequestResponse);
                _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualDeviceID, HandleResponse_ReadActualDeviceID);
                _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualSoftwareVersion, HandleResponse_ReadActualSoftwareVersion);
                _eBusAddressPoolIndex = 0;
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
                // All three handlers ignore responses while this flag is false.
                _eBusAddressScannerActive = true;
            }
        }

        private void StopEBusAddressScanner()
        {
            if (_eBusAddressScannerActive)
            {
                // Cleared before anything else, so responses still in flight are dropped by the
                // handlers' guard instead of advancing the scan.
                _eBusAddressScannerActive = false;
                _modelServTool.InfoMessages.Add(new InfoMessage("Stop scanning the eBus for appliances."));
                // Cancels any pending rescan so the Tick handler cannot send a new identification
                // request after stopping.
                _rescanEBusTimer.Stop();
                _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.IdentificationRequest, HandleIdentificationRequestResponse);
                _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualDeviceID, HandleResponse_ReadActualDeviceID);
                _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualSoftwareVersion, HandleResponse_ReadActualSoftwareVersion);
            }
        }

        /// <summary>
        /// Step one of the chain for the current address. Only a 12-byte response is decoded: bytes
        /// 2 and 3 give the appliance type, and byte 5 gives both the controller group and the
        /// extension. Anything else, including a null argument or a type of None, falls through to
        /// the next address.
        /// </summary>
        private void HandleIdentificationRequestResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (!_eBusAddressScannerActive)
            {
                return;
            }
            if (e == null)
            {
                PostInfoMessage("Invalid identification response received. No e-argument");
            }
            else if (e.ItemResponseData.Length == 12)
            {
                ApplianceCommon.ConvertByteToApplianceCustomer(e.ItemResponseData[2]);
                ApplianceCommon.ApplianceType appliance = ApplianceCommon.ConvertApplianceByteToApplianceType(e.ItemResponseData[2], e.ItemResponseData[3]);
                ApplianceCommon.ExtensionType extension = ApplianceCommon.ConvertControllerTypeByteToExtension(e.ItemResponseData[5]);
                ApplianceCommon.ControllerGroupType group = ApplianceCommon.ConvertControllerTypeByteToGroup(e.ItemResponseData[5]);
                if (appliance != ApplianceCommon.ApplianceType.None)
                {
                    //Appliance recognized, continue with the device ID.
                    _foundAppliance = new ApplianceCommon.ApplianceFullType(appliance, group, extension, "", 0u);
                    // A recognized appliance is stored partially and the device ID is requested
                    // from the same address; returning here keeps the pool index unchanged so the
                    // next step targets the same device.
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ReadActualDeviceID, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
                    return;
                }
            }
            // Advances through pool indexes 0 to 7. For example, a failed reply at index 7 makes
            // the index 8, which ends the pass and starts the timer, so the next pass begins after
            // 4 seconds, or after 60 seconds once an appliance has been found.
            _eBusAddressPoolIndex++;
            if (_eBusAddressPoolIndex < 8)
            {
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
            }
            else
            {
                _rescanEBusTimer.Start();
            }
        }

        /// <summary>
        /// Step two of the chain; the device ID length decides how it is read, and any unexpected
        /// length logs a message and moves on to the next address.
        /// </summary>
        private void HandleResponse_ReadActualDeviceID(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (!_eBusAddressScannerActive)
            {
                return;
            }
            if (e == null)
            {
                PostInfoMessage("Invalid Device ID response received");
            }
            else
            {
                bool validLength = true;
                switch (e.ItemResponseData.Length)
                {
                    case 3:
                        // A 3-byte response carries a one-byte ID in byte 1.
                        _foundDeviceID = e.ItemResponseData[1];
                        break;
                    case 4:
                        // A 4-byte response carries a big-endian ID in bytes 1 and 2; for example,
                        // 0x01 and 0x2C give 256 + 44 = 300.
                        _foundDeviceID = (ushort)((e.ItemResponseData[1] << 8) + e.ItemResponseData[2]);
                        break;
                    case 2:
                        // A 2-byte response carries no ID, so 0 is stored.
                        _foundDeviceID = 0;
                        break;
                    default:
                        validLength = false;
                        break;
                }
                if (validLength)
                {
                    // The software version is requested from the same address, and returning skips
                    // the index advance below.
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ReadActualSoftwareVersion, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
                    return;
                }
                PostInfoMessage("Invalid Device ID response length received: " + e.ItemResponseData.Length.ToString());
            }
            _eBusAddressPoolIndex++;
            if (_eBusAddressPoolIndex < 8)
            {
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
            }
            else
            {
                _rescanEBusTimer.Start();
            }
        }

        /// <summary>
        /// Step three of the chain. Only a 15-byte response is parsed, and whether it succeeds or
        /// fails, the scan then moves to the next address, so one pass can report several
        /// appliances.
        /// </summary>
        private void HandleResponse_ReadActualSoftwareVersion(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            string versionDigits;
            int versionNumber = 0;
            if (!_eBusAddressScannerActive)
            {
                return;
            }
            if (e == null)
            {
                PostInfoMessage("Invalid SW response received. No e-argument");
            }
            else if (e.ItemResponseData.Length != 15)
            {
                PostInfoMessage("Invalid SW response received.");
            }
            else
            {
                // ItemResponseType drops the first and last bytes, so the 15-byte response becomes
                // 13 bytes converted to WordString.
                ItemResponseType response = new ItemResponseType(e.ItemResponseData);
                // Builds a digit string from fixed character positions and skips separators. For
                // example, "V1.23.45" has '.' at position 2 and yields "1"+"23"+"45" = "12345",
                // while "V12.34.56" yields "1"+"2"+"34"+"56" = "123456".
                versionDigits = response.WordString.Substring(1, 1);
                if (response.WordString.Substring(2, 1).Equals("."))
                {
                    versionDigits += response.WordString.Substring(3, 2);
                    versionDigits += response.WordString.Substring(6, 2);
                }
                else
                {
                    versionDigits += response.WordString.Substring(2, 1);
                    versionDigits += response.WordString.Substring(4, 2);
                    versionDigits += response.WordString.Substring(7, 2);
                }
                // If the collected characters are not all digits, the version number falls back to
                // 0 while the raw text is still kept.
                if (!int.TryParse(versionDigits, out versionNumber))
                {
                    versionNumber = 0;
                }
                // Combines the type data stored by step one for this same address with the
                // version, the current slave address and the device ID from step two; this relies
                // on the three steps running in order for one address.
                _foundCompleteAppliance = new ApplianceCommon.ApplianceFullType(_foundAppliance.Appliance, _foundAppliance.ApplianceGroup, _foundAppliance.ApplianceExtension, response.WordString, (uint)versionNumber, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value, _foundDeviceID);
                CreateApplianceFoundEvent(_foundCompleteAppliance.Appliance, _foundCompleteAppliance);
                // Switches to the long interval for later passes; it takes effect when the timer
                // is next started at the end of this pass and stays until ViewLoaded resets it.
                _rescanEBusTimer.Interval = TimeSpan.FromSeconds(RESCAN_TIMER_INTERVAL_TIME);
            }
            _eBusAddressPoolIndex++;
            if (_eBusAddressPoolIndex < 8)
            {
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.IdentificationRequest, EBusAddressTable.GetSlaveAddressFromSyratorPool(_eBusAddressPoolIndex, 0).Value);
            }
            else
            {
                _rescanEBusTimer.Start();
            }
        }

        /// <summary>
        /// Target of the dispatcher callback, so it runs on the UI thread.
        /// </summary>
        private void UpdateInfoMesssageList(string newMessage)
        {
            _modelServTool.InfoMessages.Add(new InfoMessage(newMessage));
        }

        /// <summary>
        /// Adds an info message from the eBus read thread (on the UI thread).
        /// </summary>
        private void PostInfoMessage(string argMessage)
        {
            // BeginInvoke queues the add on the UI dispatcher and returns without waiting, so the
            // handlers can report errors from the eBus read thread.
            Application.Current.Dispatcher.BeginInvoke(new UpdateInfoMesssageListCallback(UpdateInfoMesssageList), new object[] { argMessage });
        }

        /// <summary>
        /// Static because the event is static. The null check avoids a NullReferenceException when
        /// nobody is subscribed, and the sender passed is always null.
        /// </summary>
        private static void CreateApplianceFoundEvent(ApplianceCommon.ApplianceType argAppliance, ApplianceCommon.ApplianceFullType argFullAppliance)
        {
            ApplianceFoundEventArgs args = new ApplianceFoundEventArgs(argAppliance, argFullAppliance);
            if (ApplianceFoundEvent != null)
            {
                ApplianceFoundEvent(null, args);
            }
        }
        #endregion

        #region PRIVATE CLASS
        /// <summary>
        /// Parses a raw response into string and word forms. Its fields start at error defaults,
        /// and ValueStatus becomes Valid for any non-null input, whatever its length.
        /// </summary>
        private class ItemResponseType
        {
            //Private fields - ItemResponseType member variables.
            #region FIELDS
            private ushort _wordValue = 0xffff;
            /// <summary>
            /// Defaults kept when the input is null; for a 4-byte input, the word values overwrite
            /// them.
            /// </summary>
            private short _wordSignedValue = 32767;
            /// <summary>
            /// Stays "---" only for null input; every non-null input sets this field.
            /// </summary>
            private string _wordString = "---";
            private string _wordSignedString = "---";
            private ParameterStatus.StatusType _valueStatus = ParameterStatus.StatusType.Error;
            #endregion
            #region CONSTRUCTORS

            /// <summary>
            /// Instance constructor.
            /// </summary>
            /// <param name="argResponse">Response item data from a Readparameter command.</param>
            /// <remarks>
            /// The Response received from a C2 Command "Read Parameters" is analyzed and values are calculated.
            /// </remarks>
            public ItemResponseType(byte[] argResponse)
            {
                byte[] responsePayLoad = null;
                if (argResponse != null)
                {
                    //Remove the control byte from the received response.
                    if (argResponse.Length > 2)
                    {
                        // The payload is the input minus its first and last bytes; for a 15-byte
                        // input, it is bytes 1 through 13.
                        responsePayLoad = new Byte[argResponse.Length - 2];
                        for (int i = 0; i < argResponse.Length - 2; i++)
                        {
                            responsePayLoad[i] = argResponse[i + 1];
                        }
                    }
                    else
                    {
                        // Inputs of two bytes or fewer give a single space payload, so the string
                        // conversion always gets at least one byte.
                        responsePayLoad = new Byte[] { (byte)' ' };
                    }
                    if (argResponse.Length != 4)//Using ByteArrayToString to convert any response of length not equal to four, including zero-length.
                    {
                        this._wordString = Conversions.ByteArrayToString(responsePayLoad);
                    }
                    else //calculating if response is a word.                    
                    {
                        //calculation of wordvalue and write to a string.
                        _wordValue = (ushort)(argResponse[1] << 8);
                        // Combines bytes 1 and 2 as a big-endian word; the cast below reinterprets
                        // it, so 0xFFFE reads as 65534 unsigned and -2 signed.
                        _wordValue += argResponse[2];
                        _wordSignedValue = (short)_wordValue;
                        _wordString = _wordValue.ToString();
                        _wordSignedString = _wordSignedValue.ToString();
                    }
                    // Set for every non-null input, including the short-input case; only a null
                    // input keeps the Error status.
                    _valueStatus = ParameterStatus.StatusType.Valid;
                }
            }
            #endregion

            /// <summary>
            /// These getters expose the parsed values; the scan code above uses only WordString.
            /// </summary>
            public ushort WordValue
            {
                get
                {
                    return _wordValue;
                }
            }

            public short WordSignedValue
            {
                get
                {
                    return _wordSignedValue;
                }
            }

            public string WordString
            {
                get
                {
                    return _wordString;
                }
            }

            public string WordSignedString
            {
                get
                {
                    return _wordSignedString;
                }
            }

            /// <summary>
            /// Item value status.
            /// </summary>
            public ParameterStatus.StatusType ValueStatus
            {
                get
                {
                    return _valueStatus;
                }
            }
        }
        #endregion

       #region CUSTOM EVENT DEFINITIONS

        /// <summary>
        /// Custom event args for the <i>ApplianceFound</i> event.
        /// </summary>
        public class ApplianceFoundEventArgs : EventArgs
        {
            #region Public Members
            /// <summary>
            /// Public fields initialized to None and null; the constructor overwrites both with the
            /// values given to CreateApplianceFoundEvent.
            /// </summary>
            public ApplianceCommon.ApplianceType Appliance = ApplianceCommon.ApplianceType.None;
            public ApplianceCommon.ApplianceFullType FullAppliance = null;
            #endregion
            #region CONSTRUCTORS

            /// <summary>
            /// Appliance repeats the type held in FullAppliance, so a subscriber can switch on the
            /// type without reading the full record.
            /// </summary>
            public ApplianceFoundEventArgs(ApplianceCommon.ApplianceType argAppliance, ApplianceCommon.ApplianceFullType argFullAppliance)
            {
                Appliance = argAppliance;
                FullAppliance = argFullAppliance;
            }

            #endregion
        }
        #endregion
    }
}
