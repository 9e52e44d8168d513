/*
 * Keeps the model's list of online devices current from identification traffic seen on the bus.
 * One shared instance registers two check messages, for identification broadcasts and
 * identification requests, with the decoder when the model switches to online mode, and removes
 * them when it leaves. The detection handlers read the slave address and type fields out of the
 * hex message text. They hand the update to the application dispatcher, which either inserts a new
 * device into the model's list or updates the existing entry and raises DeviceListChangedEvent. A
 * one-minute timer starts a one-second timer, and a flag keeps at most one such run pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using VelraLia.AlvoRia;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// Singleton created on first use through Instance; the private constructor means all callers
    /// share one set of timers and check messages.
    /// </summary>
    public class EBusDeviceManager
    {
        // Constants
        private const double EBUS_DEVICE_CHECK_INTERVAL = 60;     // [s], must be exact 1 min!
        /// <summary>
        /// Period of the secondary timer that each device-check tick starts.
        /// </summary>
        private const double EBUS_WALK_LIST_INTERVAL = 1;   // [s]

        // Classes
        private ServToolModel _modelServTool;

        // Variables
        /// <summary>
        /// Dispatcher of the thread that created the manager (the UI thread); the detection handlers
        /// hand the list update to it.
        /// </summary>
        private Dispatcher _dispatcher;
        private DispatcherTimer _checkForEBusDeviceTimer;
        /// <summary>
        /// Whether this timer is active is tracked in _goThroughListTimerRunning.
        /// </summary>
        private DispatcherTimer _goThroughListTimer;
        /// <summary>
        /// The same two objects are passed to the decoder on register and unregister, so it can
        /// find them in its list again.
        /// </summary>
        private EBusCheckMessage _checkIDRequestMessage;
        private EBusCheckMessage _checkIDBroadcastMessage;
        private EBusMessageDecoder _eBusMessageDecoder;
        /// <summary>
        /// Stops the check messages from being registered twice when the online-mode event repeats
        /// with the same mode.
        /// </summary>
        private bool _deviceManagerRunning;
        /// <summary>
        /// Matches UpdateOnlineDeviceList so the handlers can marshal the call through
        /// Dispatcher.BeginInvoke with the arguments in the order of these parameters.
        /// </summary>
        public delegate void UpdateOnlineDeviceListCallback(byte argMasterAddress, byte argSlaveAddress, string argType,
                                                                        byte argControllerType, OnlineDevice.DeviceStatus argStatus, bool argIsMaster);
        private static EBusDeviceManager _instance;

        /// <summary>Initializes a new instance of the <see cref="EBusDeviceManager"/> class.</summary>
        private EBusDeviceManager()
        {
            _modelServTool = ServToolModel.Instance;
            _eBusMessageDecoder = EBusMessageDecoder.Instance;
            _dispatcher = Dispatcher.CurrentDispatcher;

            // Both check messages share this selector, so they differ only in the identification
            // type given to them.
            EBusCheckMessage.CheckSelector checkSelector = new EBusCheckMessage.CheckSelector(
                                                                        false, // works also for Completion byte
                                                                        false, // use source as parameter
                                                                        true,  // use destination as parameter
                                                                        false, // use PB byte as parameter
                                                                        false  // use SB byte as parameter
                                                                        );

            // The timers are only created here; they start only in the online-mode handler.
            _checkForEBusDeviceTimer = new DispatcherTimer();
            _checkForEBusDeviceTimer.Interval = TimeSpan.FromSeconds(EBUS_DEVICE_CHECK_INTERVAL);
            _checkForEBusDeviceTimer.Tick += new EventHandler(HandleCheckForEBusDeviceTimer_Tick);
            _goThroughListTimer = new DispatcherTimer();
            _goThroughListTimer.Interval = TimeSpan.FromSeconds(EBUS_WALK_LIST_INTERVAL);
            _goThroughListTimer.Tick += new EventHandler(_goThroughListTimer_Tick);
            _checkIDBroadcastMessage = new EBusCheckMessage(EBusCheckMessage.CheckMessageIdType.IdentificationBroadcast, checkSelector);
            _checkIDRequestMessage = new EBusCheckMessage(EBusCheckMessage.CheckMessageIdType.IdentificationRequest, checkSelector);

            // Mode changes are seen only after the first read of Instance, because this
            // subscription happens in the constructor.
            ServToolModel.OnlineModeChangedEvent += new ServToolModel.HandleOnlineModeChanged(ServToolModel_OnlineModeChangedEvent);
        }

        public static EBusDeviceManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EBusDeviceManager();

                return _instance;
            }

        }

        /// <summary>
        /// Runs on the dispatcher thread. Devices are matched by slave address alone: a first
        /// report for a slave inserts a new OnlineDevice, and a later report for the same slave
        /// changes the existing entry at modelListIndex instead of adding another one.
        /// </summary>
        private void UpdateOnlineDeviceList(byte argMasterAddress, byte argSlaveAddress, string argType,
                                        byte argControllerType, OnlineDevice.DeviceStatus argStatus, bool argIsMaster)
        {
            int modelListIndex = 0;

            // A null result means the slave is not listed yet; modelListIndex is only used in the
            // else branch.
            if (_modelServTool.FindOnlineDeviceInList(argSlaveAddress, out modelListIndex) == null)
            {
                _modelServTool.InsertOnlineDeviceInList(new OnlineDevice(
                                                argMasterAddress, argSlaveAddress, argType, argControllerType, argStatus, argIsMaster));
            }
            else
            {
                if (_modelServTool.OnlineDeviceList[modelListIndex] == _modelServTool.SelectedDevice)
                {                    
                    int index = _modelServTool.OnlineDeviceList.IndexOf(_modelServTool.SelectedDevice);
                    var enumerator = _modelServTool.OnlineDeviceList.GetEnumerator();
                }
                _modelServTool.OnlineDeviceList[modelListIndex].TypeString = argType;
                // Only this update path raises the event; the insertion branch raises nothing
                // here.
                CreateDeviceListChangedEvent();
            }
        }

        #region Event handler methoden

        public event HandleDeviceListChanged DeviceListChangedEvent;

        public delegate void HandleDeviceListChanged(object sender, DeviceListChangedEventArgs e);

        public class DeviceListChangedEventArgs : EventArgs { }

        /// <summary>
        /// The event is raised with a null sender, so listeners cannot tell the source from that
        /// argument.
        /// </summary>
        public void CreateDeviceListChangedEvent()
        {
            DeviceListChangedEventArgs e = new DeviceListChangedEventArgs();

            // Copy to a temporary variable to be thread-safe.
            HandleDeviceListChanged temp = DeviceListChangedEvent;
            if (temp != null)
            {
                temp(null, e);
            }
        }
        #endregion

        #region Event handler methoden

        /// <summary>
        /// Timer handler to walk through list
        /// </summary>
        private void HandleCheckForEBusDeviceTimer_Tick(Object argSender, EventArgs argEventArgs)
        {
            // Starts the one-second timer only if it is not already pending, so minute ticks never
            // stack extra runs.
            if (!_goThroughListTimerRunning)
            {
                _goThroughListTimerRunning = true;
                _goThroughListTimer.Start();
            }
        }

        private void _goThroughListTimer_Tick(object sender, EventArgs e)
        {
            // Stopping at once makes the timer fire a single time per start, one second after the
            // minute tick.
            _goThroughListTimer.Stop();

            _goThroughListTimerRunning = false;
        }

        /// <summary>
        /// Handler is called on Online/Offline change
        /// </summary>
        private void ServToolModel_OnlineModeChangedEvent(Object argSender, ServToolModel.OnlineModeChangedEventArgs argEventArgs)
        {
            // Every mode other than Online is treated as going offline.
            if (argEventArgs.OnlineMode == ServToolModel.ToolingModeType.Online)
            {
                if (!_deviceManagerRunning)
                {
                    _eBusMessageDecoder.RegisterItemForDecode(_checkIDBroadcastMessage, CheckIDBroadcastMessageDetectedHandler);
                    _eBusMessageDecoder.RegisterItemForDecode(_checkIDRequestMessage, CheckIDRequestMessageDetectedHandler);
                    _checkForEBusDeviceTimer.Start();

                    _deviceManagerRunning = true;
                }
            }
            else
            {
                if (_deviceManagerRunning)
                {
                    // Unregisters with the same check-message objects and handler delegates that
                    // were used at registration.
                    _checkForEBusDeviceTimer.Stop();
                    _eBusMessageDecoder.UnRegisterItemForDecode(_checkIDBroadcastMessage, CheckIDBroadcastMessageDetectedHandler);
                    _eBusMessageDecoder.UnRegisterItemForDecode(_checkIDRequestMessage, CheckIDRequestMessageDetectedHandler);

                    _deviceManagerRunning = false;
                }
            }
        }

        /// <summary>
        /// FoundMessage is hex text with two characters per byte. Characters 0–1 give the slave
        /// address. If EBusAddressTable has no master address for it, the message is ignored.
        /// Characters 14–15 become the type string.
        /// </summary>
        private void CheckIDBroadcastMessageDetectedHandler(Object sender, EBusCheckMessage.MessageDetectedEventArgs argEventArgs)
        {
            string typeString;
            byte controllerType;
            byte masterAddress;
            byte slaveAddress;
            OnlineDevice.DeviceStatus status = OnlineDevice.DeviceStatus.OnLine;

            slaveAddress = Conversions.HexStringToByte((argEventArgs.FoundMessage).Substring(0, 2));
            byte? masterAddressHolder = EBusAddressTable.GetMasterSlaveAddress(slaveAddress);
            if (masterAddressHolder != null)
            {
                masterAddress = (byte)masterAddressHolder;
                Conversions.HexByteToSmallString(masterAddress);
                typeString = argEventArgs.FoundMessage.Substring(14, 2);
                // A "0" is put before the single hex digit at character 18 so it parses as a byte:
                // "A" becomes "0A", which is 10.
                controllerType = Conversions.HexStringToByte(("0" + argEventArgs.FoundMessage.Substring(18, 1)));

                // Boxing a non-null byte? yields a plain boxed byte, so it fits a byte parameter
                // of the callback.
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateOnlineDeviceListCallback(UpdateOnlineDeviceList),
                                        slaveAddress, new object[] { masterAddressHolder, typeString, controllerType, status, true });
            }
        }

        /// <summary>
        /// Here the slave address comes from characters 2–3 and is mapped with
        /// GetSlaveMasterAddress. A message must have at least 38 characters, which covers the type
        /// field at 20–21 and the controller digit at 24.
        /// </summary>
        private void CheckIDRequestMessageDetectedHandler(Object sender, EBusCheckMessage.MessageDetectedEventArgs argEventArgs)
        {
            string typeString;
            byte controllerType;
            byte masterAddress;
            byte slaveAddress;
            OnlineDevice.DeviceStatus status = OnlineDevice.DeviceStatus.OnLine;

            slaveAddress = Conversions.HexStringToByte((argEventArgs.FoundMessage).Substring(2, 2));
            byte? masterAddressHolder = EBusAddressTable.GetSlaveMasterAddress(slaveAddress);
            if ((masterAddressHolder != null) && (argEventArgs.FoundMessage.Length >= 38))
            {
                masterAddress = (byte)masterAddressHolder;
                Conversions.HexByteToSmallString(masterAddress);
                typeString = argEventArgs.FoundMessage.Substring(20, 2);
                controllerType = Conversions.HexStringToByte(("0" + argEventArgs.FoundMessage.Substring(24, 1)));

                // Master address first and slave address second, in the callback's parameter
                // order.
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateOnlineDeviceListCallback(UpdateOnlineDeviceList),
                                        masterAddressHolder, new object[] { slaveAddress, typeString, controllerType, status, true });
            }
        }
        /// <summary>
        /// True from the minute tick that starts the one-second timer until that timer's own tick.
        /// </summary>
        private bool _goThroughListTimerRunning;
        #endregion
    }
}
