/*
 * Holds one shared set of service-tool state: online or offline mode, the selected tab at several
 * levels, menu visibility, the selected device, the last new parameter set, debug values and info
 * messages. Callers reach it through Instance, and each setter stores the value and then raises
 * its own static event, passing a null sender and the new value in a small EventArgs class. The
 * events are static while the values are instance members, so subscribers can register before
 * Instance is first read and must read state back through Instance. The device list is kept
 * ordered by master address, with each master's slaves after it in slave-address order, and
 * InsertOnlineDeviceInList keeps that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using VelraLia.DalveTro.Common;
using System.Windows;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using VelraLia.DalveTro.BusinessLogic;
using static VelraLia.DalveTro.Common.ApplianceCommon;


namespace VelraLia.DalveTro.Model
{
    /// <summary>
    /// Model of the ServiceTool, common part for online/offline operation
    /// </summary>
    public class ServToolModel
    {
        #region Singleton Pattern

        /// <summary>
        /// Implementation of the singleton design pattern
        /// </summary>
        private static ServToolModel instance;

        /// <summary>
        /// Method to get an instance of a singleton
        /// </summary>
        public static ServToolModel Instance
        {
            // The first read creates the object and every later read returns that same object, so
            // all views share one state.
            get
            {
                if (instance == null)
                {
                    instance = new ServToolModel();  // Only executed once in the entire lifetime of the application
                }
                return instance;
            }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        private ServToolModel()
        {
            // Field initializers run before the constructor body, so _infoMessages already holds a
            // new collection when Clear is called here.
            InfoMessages.Clear();
            // Because the field is set directly, no OnlineModeChangedEvent is raised while the
            // instance is being built.
            _toolingMode = ToolingModeType.Offline;  // Initialize always at Offline 
        }
        #endregion

        #region OnlineModeChanged

        /// <summary>
        /// The default value of the field below is Offline because it is the first member with
        /// value 0, which the constructor sets explicitly as well.
        /// </summary>
        public enum ToolingModeType
        {
            Offline,
            Online,
        }

        private ToolingModeType _toolingMode;   // Local variable offline/online

        /// <summary>
        /// EventArgs to transport the OnlineModeChange information throug an event
        /// </summary>
        public class OnlineModeChangedEventArgs : EventArgs
        {
            /// <summary>
            /// A public field rather than a property, so handlers read it directly from the event
            /// arguments.
            /// </summary>
            public ToolingModeType OnlineMode;

            public OnlineModeChangedEventArgs(ToolingModeType argOnlineMode)
            {
                OnlineMode = argOnlineMode;
            }

        }

        /// <summary>
		/// Location where to register the HandleOnlineModeChanged delegate
		/// </summary>
		public delegate void HandleOnlineModeChanged(object sender, OnlineModeChangedEventArgs e);

		/// <summary>
		/// Event that the online mode changed
		/// </summary>
		public static event HandleOnlineModeChanged OnlineModeChangedEvent;

		/// <summary>
		/// Event creator of the OnlineModeChangedEvent, is used to invoke all the concerning event handlers
		/// </summary>
		/// <returns> nothing</returns>
		private static void CreateOnlineModeChanged(ToolingModeType argOnlineMode)
		{
			// The arguments are built before the subscriber check, so an object is created even
			// when nobody listens.
			OnlineModeChangedEventArgs myEvent = new OnlineModeChangedEventArgs(argOnlineMode);
			// Raising a null event delegate throws NullReferenceException, so the call only
			// happens when at least one handler is attached; handlers then run synchronously, in
			// subscription order, before the setter returns.
			if (OnlineModeChangedEvent != null)
			{
				// Can have multiple subscribers
				OnlineModeChangedEvent(null, myEvent);  // Event creation
			}
		}

        /// <summary>
        /// Every assignment raises OnlineModeChangedEvent, even when the new value equals the old
        /// one, so handlers must tolerate repeated notices.
        /// </summary>
        public ServToolModel.ToolingModeType ToolingMode
        {
            get
            {
                return _toolingMode;
            }
            set
            {
                _toolingMode = value;
                // The field is written first, so a handler that reads Instance.ToolingMode during
                // the event already sees the new mode.
                CreateOnlineModeChanged(_toolingMode);
            }

        }

        #endregion

        #region OnlineEvent

        /// <summary>
        /// A plain flag with no event: readers must poll it, and nothing here sets or clears it on
        /// its own.
        /// </summary>
        private bool _onlineEventPending;

        public bool OnlineEventPending
        {
            get { return _onlineEventPending; }
            set { _onlineEventPending = value; }
        }

        #endregion

        #region EBusConnection

        /// <summary>
        /// Interval of the eBus heartbeat check while the adapter is open.
        /// </summary>
        private const double EBUS_HEARTBEAT_CHECK_INTERVAL = 1;     // [s]

        /// <summary>
        /// Created by the first OpenEBus, so it ticks on the (UI) thread that opens the bus.
        /// </summary>
        private DispatcherTimer _eBusHeartBeatTimer;

        private bool _eBusOpen;

        /// <summary>
        /// Goes online: opens the first eBus adapter, starts reading, the message decoder and the
        /// heartbeat check, which raises EBus.EBusToggleOnlineEvent when the bus comes or goes.
        /// </summary>
        /// <returns>False, with the adapter closed again, when no adapter opens or reading can't start</returns>
        public bool OpenEBus()
        {
            if (!_eBusOpen)
            {
                if ((EBus.EBusCandidateDeviceList() != EBus.EBUS_RETURN_STATUS.OK) ||
                    (EBus.OpenDevice(0) != EBus.EBUS_RETURN_STATUS.OK) ||
                    (EBus.SetupeBusReadingThread() != EBus.EBUS_RETURN_STATUS.OK) ||
                    (EBus.StartReadingThread() != EBus.EBUS_RETURN_STATUS.OK))
                {
                    EBus.CloseDevice();
                    return false;
                }
                EBusMessageDecoder.Instance.StartMessageDecoder();
                if (_eBusHeartBeatTimer == null)
                {
                    _eBusHeartBeatTimer = new DispatcherTimer();
                    _eBusHeartBeatTimer.Interval = TimeSpan.FromSeconds(EBUS_HEARTBEAT_CHECK_INTERVAL);
                    _eBusHeartBeatTimer.Tick += HandleEBusHeartBeatTimer_Tick;
                }
                _eBusHeartBeatTimer.Start();
                _eBusOpen = true;
            }
            return true;
        }

        /// <summary>
        /// Goes offline: stops the heartbeat check, the message decoder and the read thread; the adapter
        /// is closed when the read thread has ended. Does nothing when the bus is not open.
        /// </summary>
        public void CloseEBus()
        {
            if (_eBusOpen)
            {
                _eBusOpen = false;
                _eBusHeartBeatTimer.Stop();
                BusLightState = BUS_LIGHT_STATE_OFFLINE;
                EBusMessageDecoder.Instance.StopMessageDecoder();
                EBus.EBusReadThreadCancelledEvent += HandleEBusReadThreadCancelled;
                if (EBus.StopReadingThread() != EBus.EBUS_RETURN_STATUS.OK)
                {
                    EBus.EBusReadThreadCancelledEvent -= HandleEBusReadThreadCancelled;
                    EBus.CloseDevice();
                }
            }
        }

        /// <summary>
        /// Shows the heartbeat's result on the bus light and, while the debug messages are on, the read and
        /// write locations of EBus in DebugValue1 to 3 and the result in the info list.
        /// </summary>
        private void HandleEBusHeartBeatTimer_Tick(object sender, EventArgs e)
        {
            EBus.EBusHeartBeatType heartBeat = EBus.EBusHeartBeatCheck();
            BusLightState = BUS_LIGHT_STATES[(int)heartBeat];
            if (DebugMessagesOn)
            {
                DebugValue1 = EBus.DEBUGReadThreadLocation;
                DebugValue2 = EBus.DEBUGWriteLocation;
                DebugValue3 = EBus.DEBUGErrorReadThread;
                DebugMessage(heartBeat.ToString());
            }
        }

        private void HandleEBusReadThreadCancelled(object sender, EBus.EBusReadThreadCancelledEventArgs e)
        {
            EBus.EBusReadThreadCancelledEvent -= HandleEBusReadThreadCancelled;
            EBus.CloseDevice();
        }

        #endregion

        #region BusLightState

        /// <summary>
        /// The visual states of the bus light (AlvoRia's StatusLight): Offline while the eBus is closed, else the
        /// one of the last heartbeat check, in the order of EBus.EBusHeartBeatType.
        /// </summary>
        private const string BUS_LIGHT_STATE_OFFLINE = "Offline";
        private static readonly string[] BUS_LIGHT_STATES = { "OnlineNoSync", "OnlineSync", "OnlineData", "OnlineDataBad" };

        private string _busLightState = BUS_LIGHT_STATE_OFFLINE;

        /// <summary>
        /// EventArgs to transport the new bus light state through an event
        /// </summary>
        public class BusLightStateChangedEventArgs : EventArgs
        {
            public string BusLightState;

            public BusLightStateChangedEventArgs(string argBusLightState)
            {
                BusLightState = argBusLightState;
            }
        }

        /// <summary>
        /// Location where to register the HandleBusLightStateChanged delegate
        /// </summary>
        public delegate void HandleBusLightStateChanged(object sender, BusLightStateChangedEventArgs e);

        /// <summary>
        /// Event that the bus light state was set
        /// </summary>
        public static event HandleBusLightStateChanged BusLightStateChangedEvent;

        /// <summary>
        /// The state the bus light shows; every assignment raises BusLightStateChangedEvent.
        /// </summary>
        public string BusLightState
        {
            get
            {
                return _busLightState;
            }
            private set
            {
                _busLightState = value;
                if (BusLightStateChangedEvent != null)
                {
                    BusLightStateChangedEvent(null, new BusLightStateChangedEventArgs(value));
                }
            }
        }
        #endregion

        #region OfflineTabItem

        /// <summary>
        /// MIN_VALUE and MAX_VALUE share their numbers with Parameters and Online, so they mark the
        /// range 0 to 2 without adding members; because the values repeat, Enum.ToString on 0 or 2
        /// may return either name.
        /// </summary>
        public enum OfflineTabItemType
        {
            MIN_VALUE = 0,
            Parameters = 0,              // Change also the State in the XAML to make it work in case of Enum changes
            Graphics = 1,
            Online = 2,
            MAX_VALUE = 2,          // Needed to detect a real changed
        }

        /// <summary>
        /// Starts at 0, which is Parameters, until the setter below is used.
        /// </summary>
        private  OfflineTabItemType _selectedOfflineTabItem;    // Offline TabItem that is selected

        /// <summary>
		/// EventArgs to transport the OfflineTabControlChange information throug an event
		/// </summary>
		public class OfflineTabControlChangedEventArgs : EventArgs
        {
            public OfflineTabItemType SelectedItem; 

            public OfflineTabControlChangedEventArgs(OfflineTabItemType argSelectedItem)
            {
                SelectedItem = argSelectedItem;
            }

        }

        /// <summary>
		/// Location where to register the HandleOfflineTabControlChanged delegate
		/// </summary>
		public delegate void HandleOfflineTabControlChanged(object sender, OfflineTabControlChangedEventArgs e);

        /// <summary>
        /// Event that the TabItem was changed
        /// </summary>
        public static event HandleOfflineTabControlChanged OfflineTabControlChangedEvent;

        /// <summary>
        /// Event creator of the OfflineTabControlChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateOfflineTabControlChanged(OfflineTabItemType argSelectedItem)
        {
            OfflineTabControlChangedEventArgs myEvent = new OfflineTabControlChangedEventArgs(argSelectedItem);
            if (OfflineTabControlChangedEvent != null)
            {
                // Can have multiple subscribers
                OfflineTabControlChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Like the other setters, it stores the value and always raises the event, with no range
        /// check; a cast integer outside 0 to 2 is stored and forwarded as is.
        /// </summary>
        public ServToolModel.OfflineTabItemType SelectedOfflineTabItem
        {
            get
            {
                return _selectedOfflineTabItem;
            }
            set
            {
                _selectedOfflineTabItem = value;
                CreateOfflineTabControlChanged(_selectedOfflineTabItem);
            }
        }

        #endregion

        #region RawLogFile
        /// <summary>
        /// Starts as a new DataFileType rather than null, so readers can use it before any file is
        /// assigned; assigning a new one raises no event.
        /// </summary>
        private DataFileType _rawLogFile = new DataFileType();

        public DataFileType RawLogFile
        {
            get { return _rawLogFile; }
            set { _rawLogFile = value; }
        }

        /// <summary>
        /// The data-log menu starts hidden until a caller sets it to Visible, which raises
        /// MainMenuDataLogVisibleChangedEvent.
        /// </summary>
        private Visibility _mainMenuDataLogVisible = Visibility.Collapsed;

        /// <summary>
		/// EventArgs to transport the MainMenuDataLogVisibleChanged information throug an event
		/// </summary>
		public class MainMenuDataLogVisibleChangedEventArgs : EventArgs
        {
            public Visibility Visible;

            public MainMenuDataLogVisibleChangedEventArgs(Visibility argVisible)
            {
                Visible = argVisible;
            }
        }

        /// <summary>
		/// Location where to register the MainMenuDataLogVisibleChangedEvent delegate
		/// </summary>
		public delegate void HandleMainMenuDataLogVisibleChanged(object sender, MainMenuDataLogVisibleChangedEventArgs e);

        /// <summary>
		/// Event that the MainMenuDataLogVisible setting changed
		/// </summary>
		public static event HandleMainMenuDataLogVisibleChanged MainMenuDataLogVisibleChangedEvent;

        /// <summary>
        /// Event creator of the MainMenuDataLogVisibleChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateMainMenuDataLogVisibleChanged(Visibility argVisible)
        {
            MainMenuDataLogVisibleChangedEventArgs myEvent = new MainMenuDataLogVisibleChangedEventArgs(argVisible);
            if (MainMenuDataLogVisibleChangedEvent != null)
            {
                // Can have multiple subscribers
                MainMenuDataLogVisibleChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Setting the same Visibility again still raises the event with that value.
        /// </summary>
        public Visibility MainMenuDataLogVisible
        {
            get { return _mainMenuDataLogVisible; }
            set 
            {
                _mainMenuDataLogVisible = value;
                CreateMainMenuDataLogVisibleChanged(_mainMenuDataLogVisible);
            }
        }

        #endregion

        #region MainMenuParameters

        /// <summary>
        /// Hidden at start; same store-then-notify pattern as the data-log menu, on its own event.
        /// </summary>
        private Visibility _mainMenuParametersVisible = Visibility.Collapsed;

        /// <summary>
        /// EventArgs to transport the MainMenuParametersVisibleChanged information throug an event
        /// </summary>
        public class MainMenuParametersVisibleChangedEventArgs : EventArgs
        {
            public Visibility Visible;

            public MainMenuParametersVisibleChangedEventArgs(Visibility argVisible)
            {
                Visible = argVisible;
            }
        }

        /// <summary>
        /// Location where to register the MainMenuParametersVisibleChangedEvent delegate
        /// </summary>
        public delegate void HandleMainMenuParametersVisibleChanged(object sender, MainMenuParametersVisibleChangedEventArgs e);

        /// <summary>
        /// Event that the MainMenuParametersVisibleChangedEvent setting changed
        /// </summary>
        public static event HandleMainMenuParametersVisibleChanged MainMenuParametersVisibleChangedEvent;

        /// <summary>
        /// Event creator of the MainMenuParamtersVisibleChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateMainMenuParametersVisibleChanged(Visibility argVisible)
        {
            MainMenuParametersVisibleChangedEventArgs myEvent = new MainMenuParametersVisibleChangedEventArgs(argVisible);
            if (MainMenuParametersVisibleChangedEvent != null)
            {
                // Can have multiple subscribers
                MainMenuParametersVisibleChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Handlers receive the new Visibility in the event arguments and can also read it back
        /// through Instance.
        /// </summary>
        public Visibility MainMenuParametersVisible
        {
            get { return _mainMenuParametersVisible; }
            set
            {
                _mainMenuParametersVisible = value;
                CreateMainMenuParametersVisibleChanged(_mainMenuParametersVisible);
            }
        }

        #endregion

        #region SelectedDeviceChanged
        /// <summary>
        /// Null until a device is assigned; it is not tied to OnlineDeviceList, so it can reference
        /// a device that is no longer in that list.
        /// </summary>
        private OnlineDevice _selectedDevice;

        /// <summary>
		/// EventArgs to transport the SelectedDevice information throug an event
		/// </summary>
		public class SelectedDeviceChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Lower-case public field; handlers read the device from here, and it may be null when
            /// null was assigned.
            /// </summary>
            public OnlineDevice selectedDevice;

            public SelectedDeviceChangedEventArgs(OnlineDevice argSelectedDevice)
            {
                selectedDevice = argSelectedDevice;
            }

        }

        /// <summary>
		/// Location where to register the SelectedDeviceChangedEvent delegate
		/// </summary>
		public delegate void HandleSelectedDeviceChanged(object sender, SelectedDeviceChangedEventArgs e);

        /// <summary>
		/// Event that the SelectedDevice changed
		/// </summary>
		public static event HandleSelectedDeviceChanged SelectedDeviceChangedEvent;

        /// <summary>
        /// Event creator of the SelectedDeviceChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateSelectedDeviceChanged(OnlineDevice argSelectedDevice)
        {
            SelectedDeviceChangedEventArgs myEvent = new SelectedDeviceChangedEventArgs(argSelectedDevice);
            if (SelectedDeviceChangedEvent != null)
            {
                // Can have multiple subscribers
                SelectedDeviceChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Assigning null is allowed and raises SelectedDeviceChangedEvent with a null device, so
        /// handlers must check for it.
        /// </summary>
        public VelraLia.DalveTro.Common.OnlineDevice SelectedDevice
        {
            get
            {
                return _selectedDevice;
            }
            set
            {
                _selectedDevice = value;
                CreateSelectedDeviceChanged(_selectedDevice);
            }
        }

        #endregion

        #region NewParameterSetChanged

        /// <summary>
        /// Null until first assigned; each assignment notifies NewParameterSetEvent subscribers.
        /// </summary>
        ApplianceFullType _lastNewParameterSet; // Used for sending a command

        /// <summary>
        /// EventArgs to transport the NewParameterSet information throug an event
        /// </summary>
        public class NewParameterSetEventArgs : EventArgs
        {
            public ApplianceFullType lastNewParameterSet;

            public NewParameterSetEventArgs(ApplianceFullType argLastNewParameterSet)
            {
                lastNewParameterSet = argLastNewParameterSet;
            }

        }

        /// <summary>
        /// Location where to register the NewParameterSet delegate
        /// </summary>
        public delegate void HandleNewParameterSet(object sender, NewParameterSetEventArgs e);

        /// <summary>
        /// Event that a new parameter set was created
        /// </summary>
        public static event HandleNewParameterSet NewParameterSetEvent;

        /// <summary>
        /// Event creator of the NewParameterSetEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreatedNewParameterSet(ApplianceFullType argLastNewParameterSet)
        {
            // The event passes the same object reference that was stored, so handler changes to it
            // show up in LastNewParameterSet too.
            NewParameterSetEventArgs myEvent = new NewParameterSetEventArgs(argLastNewParameterSet);
            if (NewParameterSetEvent != null)
            {
                // Can have multiple subscribers
                NewParameterSetEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Subscribers are told about every assignment, including a null one, and run before the
        /// setter returns.
        /// </summary>
        public ApplianceFullType LastNewParameterSet
        {
            get
            {
                return _lastNewParameterSet;
            }
            set
            {
                _lastNewParameterSet = value;
                CreatedNewParameterSet(_lastNewParameterSet);
            }
        }

        #endregion

        #region OnlineTabItem

        /// <summary>
        /// MIN_VALUE and MAX_VALUE alias ActualState and Offline, giving the range 0 to 5; the same
        /// numbers must match the tab order described by the comment below.
        /// </summary>
        public enum OnlineTabItemType
        {
            MIN_VALUE = 0,
            ActualState = 0,              // Change also the State in the XAML to make it work in case of Enum changes
            Parameters = 1,
            ErrorHistory = 2,
            Diagnostics = 3,
            Graphics = 4,
            Offline = 5,
            MAX_VALUE = 5,          // Needed to detect a real changed
        }

        /// <summary>
        /// Defaults to 0, that is ActualState, until the setter is used.
        /// </summary>
        private OnlineTabItemType _selectedOnlineTabItem;    // Online TabItem that is selected

        /// <summary>
		/// EventArgs to transport the OnlineTabControlChange information throug an event
		/// </summary>
		public class OnlineTabControlChangedEventArgs : EventArgs
        {
            public OnlineTabItemType SelectedItem; 

            public OnlineTabControlChangedEventArgs(OnlineTabItemType argSelectedItem)
            {
                SelectedItem = argSelectedItem;
            }

        }

        /// <summary>
		/// Location where to register the HandleOnlineTabControlChanged delegate
		/// </summary>
		public delegate void HandleOnlineTabControlChanged(object sender, OnlineTabControlChangedEventArgs e);

        /// <summary>
        /// Event that the TabItem was changed
        /// </summary>
        public static event HandleOnlineTabControlChanged OnlineTabControlChangedEvent;

        /// <summary>
        /// Event creator of the OnlineTabControlChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateOnlineTabControlChanged(OnlineTabItemType argSelectedItem)
        {
            OnlineTabControlChangedEventArgs myEvent = new OnlineTabControlChangedEventArgs(argSelectedItem);
            if (OnlineTabControlChangedEvent != null)
            {
                // Can have multiple subscribers
                OnlineTabControlChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Stores and always raises OnlineTabControlChangedEvent, even for an unchanged tab.
        /// </summary>
        public ServToolModel.OnlineTabItemType SelectedOnlineTabItem
        {
            get
            {
                return _selectedOnlineTabItem;
            }
            set
            {
                _selectedOnlineTabItem = value;
                CreateOnlineTabControlChanged(_selectedOnlineTabItem);
            }
        }
        #endregion

        #region AllureActualStateTabItem

        /// <summary>
        /// Range 0 to 3, with MIN_VALUE and MAX_VALUE aliasing StateSubView1 and Offline.
        /// </summary>
        public enum AllureActualStateTabItemType
        {
            MIN_VALUE = 0,
            StateSubView1 = 0,              // Change also the State in the XAML to make it work in case of Enum changes
            StateSubView2 = 1,
            StateSubView3 = 2,
            Offline = 3,
            MAX_VALUE = 3,          // Needed to detect a real changed
        }

    /// <summary>
    /// Defaults to StateSubView1 (0); changes only through the setter below, which also notifies.
    /// </summary>
    private AllureActualStateTabItemType _selectedAllureActualStateTabItem;    // Online TabItem that is selected

        /// <summary>
		/// EventArgs to transport the AllureActualStateTabControlChange information throug an event
		/// </summary>
		public class AllureActualStateTabControlChangedEventArgs : EventArgs
        {
            public AllureActualStateTabItemType SelectedItem; 

            public AllureActualStateTabControlChangedEventArgs(AllureActualStateTabItemType argSelectedItem)
            {
                SelectedItem = argSelectedItem;
            }

        }

        /// <summary>
		/// Location where to register the HandleAllureActualStateTabControlChanged delegate
		/// </summary>
		public delegate void HandleAllureActualStateTabControlChanged(object sender, AllureActualStateTabControlChangedEventArgs e);

        /// <summary>
        /// Event that the TabItem was changed
        /// </summary>
        public static event HandleAllureActualStateTabControlChanged AllureActualStateTabControlChangedEvent;

        /// <summary>
        /// Event creator of the AllureActualStateTabControlChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateAllureActualStateTabControlChanged(AllureActualStateTabItemType argSelectedItem)
        {
            AllureActualStateTabControlChangedEventArgs myEvent = new AllureActualStateTabControlChangedEventArgs(argSelectedItem);
            if (AllureActualStateTabControlChangedEvent != null)
            {
                // Can have multiple subscribers
                AllureActualStateTabControlChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Each assignment raises AllureActualStateTabControlChangedEvent with the stored value.
        /// </summary>
        public ServToolModel.AllureActualStateTabItemType SelectedAllureActualStateTabItem
        {
            get
            {
                return _selectedAllureActualStateTabItem;
            }
            set
            {
                _selectedAllureActualStateTabItem = value;
                CreateAllureActualStateTabControlChanged(_selectedAllureActualStateTabItem);
            }
        }
        #endregion

        #region FlairActualStateTabItem

        /// <summary>
        /// Range 0 to 5: four state sub-views, then ErrorHistory and Offline; MAX_VALUE shares 5
        /// with Offline.
        /// </summary>
        public enum FlairActualStateTabItemType
        {
            MIN_VALUE = 0,
            StateSubView1 = 0,              // Change also the State in the XAML to make it work in case of Enum changes
            StateSubView2 = 1,
            StateSubView3 = 2,
            StateSubView4 = 3,
            ErrorHistory = 4,
            Offline = 5,
            MAX_VALUE = 5,          // Needed to detect a real changed
        }

    /// <summary>
    /// Defaults to StateSubView1 (0).
    /// </summary>
    private FlairActualStateTabItemType _selectedFlairActualStateTabItem;    // Online TabItem that is selected

        /// <summary>
		/// EventArgs to transport the FlairActualStateTabControlChange information throug an event
		/// </summary>
		public class FlairActualStateTabControlChangedEventArgs : EventArgs
        {
            public FlairActualStateTabItemType SelectedItem; 

            public FlairActualStateTabControlChangedEventArgs(FlairActualStateTabItemType argSelectedItem)
            {
                SelectedItem = argSelectedItem;
            }

        }

        /// <summary>
		/// Location where to register the HandleFlairActualStateTabControlChanged delegate
		/// </summary>
		public delegate void HandleFlairActualStateTabControlChanged(object sender, FlairActualStateTabControlChangedEventArgs e);

        /// <summary>
        /// Event that the TabItem was changed
        /// </summary>
        public static event HandleFlairActualStateTabControlChanged FlairActualStateTabControlChangedEvent;

        /// <summary>
        /// Event creator of the FlairActualStateTabControlChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateFlairActualStateTabControlChanged(FlairActualStateTabItemType argSelectedItem)
        {
            FlairActualStateTabControlChangedEventArgs myEvent = new FlairActualStateTabControlChangedEventArgs(argSelectedItem);
            if (FlairActualStateTabControlChangedEvent != null)
            {
                // Can have multiple subscribers
                FlairActualStateTabControlChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Stores the value and notifies FlairActualStateTabControlChangedEvent subscribers, with
        /// no check against MIN_VALUE or MAX_VALUE.
        /// </summary>
        public ServToolModel.FlairActualStateTabItemType SelectedFlairActualStateTabItem
        {
            get
            {
                return _selectedFlairActualStateTabItem;
            }
            set
            {
                _selectedFlairActualStateTabItem = value;
                CreateFlairActualStateTabControlChanged(_selectedFlairActualStateTabItem);
            }
        }
        #endregion

        #region MivoliaH32SActualStateTabItem

        /// <summary>
        /// Same layout as the Allure enum: range 0 to 3, with Offline as the last member.
        /// </summary>
        public enum MivoliaH32SActualStateTabItemType
        {
            MIN_VALUE = 0,
            StateSubView1 = 0,              // Change also the State in the XAML to make it work in case of Enum changes
            StateSubView2 = 1,
            StateSubView3 = 2,
            Offline = 3,
            MAX_VALUE = 3,          // Needed to detect a real changed
        }

    /// <summary>
    /// Defaults to StateSubView1 (0).
    /// </summary>
    private MivoliaH32SActualStateTabItemType _selectedMivoliaH32SActualStateTabItem;    // Online TabItem that is selected

        /// <summary>
		/// EventArgs to transport the MivoliaH32SActualStateTabControlChange information throug an event
		/// </summary>
		public class MivoliaH32SActualStateTabControlChangedEventArgs : EventArgs
        {
            public MivoliaH32SActualStateTabItemType SelectedItem; 

            public MivoliaH32SActualStateTabControlChangedEventArgs(MivoliaH32SActualStateTabItemType argSelectedItem)
            {
                SelectedItem = argSelectedItem;
            }

        }

        /// <summary>
		/// Location where to register the HandleMivoliaH32SActualStateTabControlChanged delegate
		/// </summary>
		public delegate void HandleMivoliaH32SActualStateTabControlChanged(object sender, MivoliaH32SActualStateTabControlChangedEventArgs e);

        /// <summary>
        /// Event that the TabItem was changed
        /// </summary>
        public static event HandleMivoliaH32SActualStateTabControlChanged MivoliaH32SActualStateTabControlChangedEvent;

        /// <summary>
        /// Event creator of the MivoliaH32SActualStateTabControlChangedEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateMivoliaH32SActualStateTabControlChanged(MivoliaH32SActualStateTabItemType argSelectedItem)
        {
            MivoliaH32SActualStateTabControlChangedEventArgs myEvent = new MivoliaH32SActualStateTabControlChangedEventArgs(argSelectedItem);
            if (MivoliaH32SActualStateTabControlChangedEvent != null)
            {
                // Can have multiple subscribers
                MivoliaH32SActualStateTabControlChangedEvent(null, myEvent);  // Event creation
            }
        }

        /// <summary>
        /// Stores and always raises MivoliaH32SActualStateTabControlChangedEvent.
        /// </summary>
        public ServToolModel.MivoliaH32SActualStateTabItemType SelectedMivoliaH32SActualStateTabItem
        {
            get
            {
                return _selectedMivoliaH32SActualStateTabItem;
            }
            set
            {
                _selectedMivoliaH32SActualStateTabItem = value;
                CreateMivoliaH32SActualStateTabControlChanged(_selectedMivoliaH32SActualStateTabItem);
            }
        }
        #endregion


        #region InfoMessages

        /// <summary>
        /// Created once with the object; DebugMessage adds to it, and anything bound to it sees
        /// each addition through CollectionChanged.
        /// </summary>
        private ObservableCollection<VelraLia.DalveTro.Common.InfoMessage> _infoMessages = new ObservableCollection<VelraLia.DalveTro.Common.InfoMessage>();


        #region DebugValues

        /// <summary>
        /// Four independent integers, all 0 at start; setting one raises DebugValueEvent with its
        /// number.
        /// </summary>
        private int _debugValue1;
        private int _debugValue2;
        private int _debugValue3;
        private int _debugValue4;

        /// <summary>
        /// EventArgs to transport the new Value through an Event
        /// </summary>
        public class DebugValueEventArgs : EventArgs
        {
            /// <summary>
            /// Holds only which value changed, from 1 to 4, not the value itself, so a handler
            /// reads it back, for example Instance.DebugValue3 when the number is 3.
            /// </summary>
            public int debugValueNumber;


            public DebugValueEventArgs(int argDebugValueNumber)
            {
                debugValueNumber = argDebugValueNumber;
            }
        }

        /// <summary>
        /// Location where to register the HandleDebugValueChanged delegate
        /// </summary>
        public delegate void HandleDebugValueChanged(object sender, DebugValueEventArgs e);

        /// <summary>
        /// Event that a debug value was changed
        /// </summary>
        public static event HandleDebugValueChanged DebugValueEvent;

        /// <summary>
        /// Event creator of the DebugValueEvent, is used to invoke all the concerning event handlers
        /// </summary>
        /// <returns> nothing</returns>
        private static void CreateDebugValueEvent(int argDebugValueNumber)
        {
            // A single event serves all four debug values, and the number tells the handler which
            // one changed.
            DebugValueEventArgs myEvent = new DebugValueEventArgs(argDebugValueNumber);
            if (DebugValueEvent != null)
            {
                // Can have multiple subscribers
                DebugValueEvent(null, myEvent);  // Event creation
            }
        }

        public int DebugValue1
        {
            get
            {
                return _debugValue1;
            }
            set
            {
                _debugValue1 = value;
                // Passes 1 so handlers know DebugValue1 changed, even if it was set to the same
                // number.
                CreateDebugValueEvent(1);
            }
        }

        public int DebugValue2
        {
            get
            {
                return _debugValue2;
            }
            set
            {
                _debugValue2 = value;
                // Number 2 identifies DebugValue2 to handlers.
                CreateDebugValueEvent(2);
            }
        }

        public int DebugValue3
        {
            get
            {
                return _debugValue3;
            }
            set
            {
                _debugValue3 = value;
                // Number 3 identifies DebugValue3 to handlers.
                CreateDebugValueEvent(3);
            }
        }

        public int DebugValue4
        {
            get
            {
                return _debugValue4;
            }
            set
            {
                _debugValue4 = value;
                // Number 4 identifies DebugValue4 to handlers.
                CreateDebugValueEvent(4);
            }
        }
        #endregion

        #region DebugMessages

        /// <summary>
        /// Off by default, so DebugMessage discards everything until a caller turns this on.
        /// </summary>
        private bool _debugMessagesOn;

        public bool DebugMessagesOn
        {
            get { return _debugMessagesOn; }
            set { _debugMessagesOn = value; }
        }

        /// <summary>
        /// Callers can log freely, because when DebugMessagesOn is false the message is dropped
        /// without error.
        /// </summary>
        public void DebugMessage(string argMessage)
        {
            if(DebugMessagesOn)
            {
                InfoMessages.Add(new InfoMessage(argMessage));  // Add a debug message to handle stepwise CommInterface
            }
        }

        #endregion

        /// <summary>
        /// Replacing the collection raises no event, so handlers attached to the old collection's
        /// CollectionChanged stay on the old one.
        /// </summary>
        public ObservableCollection<VelraLia.DalveTro.Common.InfoMessage> InfoMessages
        {
            get { return _infoMessages; }
            set { _infoMessages = value; }
        }

        #region OnlineDeviceList

        /// <summary>
        /// This is the physical list where the actual online addresses of the devices are stored.
        /// </summary>
        /// 
        private ObservableCollection<OnlineDevice> _onlineDeviceList = new ObservableCollection<OnlineDevice>();

        /// <summary>
        /// The list is ordered by master address, with each master's slaves after it in ascending
        /// slave address; InsertOnlineDeviceInList relies on this order, so direct Add or Insert
        /// calls must keep it.
        /// </summary>
        public ObservableCollection<OnlineDevice> OnlineDeviceList
        {
            get { return _onlineDeviceList; }
            set { _onlineDeviceList = value; }
        }

        #endregion

        /// <summary>
        /// We have to search the right OnlineDevice all the time.
        /// </summary>
        /// 
        /// <param name="argSlaveAddress">The slave Address to search in the OnlineDevice List</param>
        /// <returns>Item of found OnlineDevice, NULL if none was found</returns>
        public VelraLia.DalveTro.Common.OnlineDevice FindOnlineDeviceInList(byte argSlaveAddress, out int argIndex)
        {
            // Stays null unless a match is found, which is what the method returns for an empty
            // list or an unknown address.
            VelraLia.DalveTro.Common.OnlineDevice myDevice = null;
            bool myEndSearch = false;
            int myIndex = 0;

            // argIndex is 0 both when the first item matches and when nothing matches, so callers
            // must test the returned device for null, not the index.
            argIndex = 0;
            // A linear scan that stops at the first hit; for example, with slave addresses 3, 7,
            // 9, searching 7 returns the second device and index 1.
            while ((!myEndSearch) && (myIndex < _onlineDeviceList.Count))
            {
                // Only SlaveAddress is compared, so when two masters each have a slave with the
                // same address, the one earlier in the list is returned.
                if (_onlineDeviceList[myIndex].SlaveAddress == argSlaveAddress)
                {
                    myDevice = _onlineDeviceList[myIndex];
                    argIndex = myIndex;
                    myEndSearch = true;
                }
                else
                {
                    myIndex++;
                }
            }
            return myDevice;
        }
        /// <summary>
        /// Insert a device in the OnlineDeviceList
        /// </summary>
        /// <returns>True when Item was Inserted, False when Item was not inserted (Item already exists or another problem)</returns>
        public bool InsertOnlineDeviceInList(VelraLia.DalveTro.Common.OnlineDevice argOnlineDevice)
        {
            // Returns false only when an entry with the same key is already present; a null device
            // throws at the IsMaster read.
            bool myInserted = false;
            bool myStop = false;
            bool myFound = false;
            int myIndex;
            int myInsertIndex = 0;

            // Masters are keyed by MasterAddress alone, while slaves are keyed by their master's
            // address plus their own SlaveAddress.
            if (argOnlineDevice.IsMaster)
            {
                /* find master address for a master */
                myIndex = 0;
                // Finds the first entry whose MasterAddress is at least the new one; for example,
                // in a list with master addresses 1, 1, 3, a new master 2 stops at index 2 and is
                // inserted there, before master 3.
                while (!myStop && myIndex < _onlineDeviceList.Count)
                {
                    if (_onlineDeviceList[myIndex].MasterAddress >= argOnlineDevice.MasterAddress)
                    {
                        myStop = true;  // Prepare to stop
                        // An equal MasterAddress on a master entry means this master already
                        // exists, so nothing is inserted; an equal slave entry gets the master
                        // inserted before it; if no entry is larger, myIndex ends at Count and the
                        // master is added at the end.
                        if ((_onlineDeviceList[myIndex].MasterAddress == argOnlineDevice.MasterAddress) && _onlineDeviceList[myIndex].IsMaster)
                        {
                            myFound = true;  // Item found
                        }
                    }
                    else
                    {
                        myIndex++; // Next item to search
                    }
                }
                // Because the scan stops at the first entry that is not smaller, the new master
                // lands ahead of any group with a higher address, which keeps the ordering.
                myInsertIndex = myIndex;  // In any situation the insert should be done at this "MyIndex"
            }
            else
            {
                /* find master address for a slave */
                bool myMasterStop = false;
                myIndex = 0;
                // Walks the list to the first entry with the same MasterAddress, normally the
                // group's master, and then searches among the slaves that follow it.
                while (!myStop && myIndex < _onlineDeviceList.Count)
                {
                    // If no entry has this MasterAddress, the slave is inserted before the first
                    // entry with a higher MasterAddress, or at the end when there is none.
                    if (_onlineDeviceList[myIndex].MasterAddress == argOnlineDevice.MasterAddress)
                    {
                        myStop = true;  // Prepare to stop
                        // Only a matching master entry is stepped past; a matching slave entry
                        // is compared in the loop below.
                        if (!_onlineDeviceList[myIndex].IsMaster || myIndex + 1 < _onlineDeviceList.Count)
                        {
                            if (_onlineDeviceList[myIndex].IsMaster)
                            {
                                myIndex++; // Move to next after found master address
                            }
                            // For example, with entries master 1, slave (1,4), slave (1,8), master
                            // 2, a new slave (1,6) passes 4, stops at 8 and is inserted at index
                            // 2.
                            while (!myMasterStop && myIndex < _onlineDeviceList.Count)
                            {
                                if (_onlineDeviceList[myIndex].MasterAddress == argOnlineDevice.MasterAddress) // Only valid when master found
                                {
                                    // A smaller SlaveAddress moves on, while an equal one marks a
                                    // duplicate and stops the search with no insert.
                                    if (_onlineDeviceList[myIndex].SlaveAddress >= argOnlineDevice.SlaveAddress)
                                    {
                                        myMasterStop = true;  // Item found
                                        if (_onlineDeviceList[myIndex].SlaveAddress == argOnlineDevice.SlaveAddress)
                                        {
                                            myFound = true;  // Item found
                                        }
                                    }
                                    else
                                    {
                                        myIndex++; // Next item to search due to higher address
                                    }
                                }
                                else
                                {
                                    // With the same entries, a new slave (1,9) passes 4 and 8,
                                    // reaches master 2 here and is inserted at index 3, at the end
                                    // of group 1.
                                    myMasterStop = true;  // End Loop due to different master address, so add an element there
                                }
                            }
                        }
                        else
                        {
                            // When the master is the last entry, this step makes myIndex equal
                            // Count, so the slave is appended right after it.
                            myIndex++; // Master belongs to last item, simply increment to be at end of list
                        }
                    }
                    else if (_onlineDeviceList[myIndex].MasterAddress > argOnlineDevice.MasterAddress)
                    {
                        myStop = true;  // Insert before the group with a higher master address
                    }
                    else
                    {
                        myIndex++; // Next item to search
                    }
                }
                // If every following entry belongs to the same master and has a smaller address,
                // the inner loop runs to Count and the slave is appended at the end.
                myInsertIndex = myIndex;  // In any situation the insert should be done at this "MyIndex"
            }

            // Only new keys are inserted; a duplicate leaves the list and FirstFoundWTWAddress
            // unchanged.
            if (!myFound)
            {
                // Goes through the OnlineDeviceList property, so a list assigned through that
                // setter receives the device and raises its CollectionChanged.
                OnlineDeviceList.Insert(myInsertIndex, argOnlineDevice);
                // The address is recorded only while the stored value is still 0, so only the
                // first device inserted with ControllerType 2 sets it; later ones leave it
                // unchanged.
                if ((argOnlineDevice.ControllerType == 2) && (_firstFoundWTWAddress == 0))
                {
                    _firstFoundWTWAddress = argOnlineDevice.SlaveAddress;  // Memorize the first WTW Controller found
                }
                myInserted = true;
            }
            return myInserted;
        }

        /// <summary>
        /// Starts at 0, which InsertOnlineDeviceInList treats as no address recorded yet.
        /// </summary>
        private byte _firstFoundWTWAddress;
        /// <summary>
        /// Expose the first found WTWAddress for configuration
        /// </summary>
        public byte FirstFoundWTWAddress
        {
            get
            {
                return _firstFoundWTWAddress;
            }
            // Setting this back to 0 lets the next inserted device with ControllerType 2 record
            // its slave address again.
            set
            {
                _firstFoundWTWAddress = value;
            }
        }

        #endregion
    }
}
