using System;
using System.Collections.Generic;
using System.Linq;

using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Common;
using VelraLia.TorreZo;

using System.Threading;
using System.ComponentModel;
using System.Windows.Threading;


namespace VelraLia.DalveTro.BusinessLogic
{
    public partial class WTWDataItemManager
    {
        #region Local Data Declarations
        private ServToolModel _modelServTool;                               // Local instance of ServToolModel so we can access the model data.
        private DispatcherTimer _dataUpdateCounterTimer;                    // Timer that periodically updates the data update counters.
        private bool _logItemCommandPending;                                // true if a command is pending for send data log record 
        private bool _requestCommandPending;                                // true if a command is pending for send request for data items.
        private List<WTWDataItem> _WTWDataItems = new List<WTWDataItem>();              // This is the complete list of all data items manage by the Application.
        private List<WTWDataItem> _WTWDataItemsForLog = new List<WTWDataItem>();        // This is the list of data items selected for the log
        private List<WTWDataItem> _WTWDataItemsForRequest = new List<WTWDataItem>();    // This is the list of data items that can be request data by the Application.

        private static BackgroundWorker _dataItemUpdateTask;        // Asynchronous worker for updating data items
        private bool _dataItemUpdateTaskRunning;                    // When Busy is true we are in the process of executing the asynchronous operation for updating data items, else we have executed the asynchronous operation
        private static BackgroundWorker _dataItemRequestTask;       // Asynchronous worker for requesting data items
        private bool _dataItemRequestTaskRunning;                   // When Busy is true we are in the process of executing the asynchronous operation for requesting data items, else we have executed the asynchronous operation

        // Data Update Counters lengths (in timer intervals) to update data, can be changed to vary data Update Rate.
        const ushort UpdateRateNone = 0;        // Stop updating
        const ushort UpdateRateVeryFast = 1;
        const ushort UpdateRateFast = 2;
        const ushort UpdateRateMedium = 5;
        const ushort UpdateRateSlow = 20;

        const double TIME_INTERVAL_DATA_UPDATE_COUNTER = 5.0;       // this represents 5.0 seconds

        public const byte DefaultApplianceId = 0;

        #endregion

        #region Construction
        private static WTWDataItemManager _instance = null;
        private WTWDataItemManager(Byte argApplianceId) // Private constructor for DataManager singleton.
        {
            BuildWTWDataItemList(argApplianceId);                                   // Builds the complete list of data items that we can get status from.
            SetUpdateInfoWTWDataItemList(argApplianceId);

            _modelServTool = ServToolModel.Instance;                                // Set up the (single instance) local instance of the _dataModel. This allows us to update ServToolModel data values.

            // Timer update counter setup  - sets up timer event that decrement the UpdateCounters.
            _dataUpdateCounterTimer = new DispatcherTimer();
            _dataUpdateCounterTimer.Interval = TimeSpan.FromSeconds(TIME_INTERVAL_DATA_UPDATE_COUNTER);
            _dataUpdateCounterTimer.Tick += new EventHandler(HandleDataUpdateCounterTimer_Tick);

            _dataItemUpdateTask = new BackgroundWorker();                                                   // Create the Asynchronous worker thread for Data Item Update           
            _dataItemUpdateTask.WorkerSupportsCancellation = true;
            _dataItemUpdateTask.DoWork += new DoWorkEventHandler(ThreadDataItemUpdate);                     // Provide worker thread with a callback function.
            _dataItemUpdateTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ThreadDataItemUpdate_RunWorkerCompleted);

            _dataItemRequestTask = new BackgroundWorker();                                                  // Create the Asynchronous worker thread for Data Item Request
            _dataItemRequestTask.WorkerSupportsCancellation = true;
            _dataItemRequestTask.DoWork += new DoWorkEventHandler(ThreadDataItemRequest);                    // Provide worker thread with a callback function.
            _dataItemRequestTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ThreadDataItemRequest_RunWorkerCompleted);

            _logItemCommandPending = false;

            EBus.EBusSendMasterMsgAllowedEvent += HandleEBusMasterMessageAllowed;           // We will handle these events
            EBus.EBusResponseReceivedEvent += HandleEBusResponseDataItem;

            ServToolModel.OnlineModeChangedEvent += ServToolModel_OnlineModeChangedEvent;

            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            ServicedAppliance.ApplianceDetachEvent += ServicedAppliance_ApplianceDetachEvent;

        }

        private void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
        }

        private void ServToolModel_OnlineModeChangedEvent(object sender, ServToolModel.OnlineModeChangedEventArgs e)
        {
            if (e.OnlineMode == ServToolModel.ToolingModeType.Online)                 // If the tool has just become online, then set up to run the Data Item Update and Request tasks
            {
                StartThreadDataItemRequest();
                StartThreadDataItemUpdate();
            }
            else                                                                    // Else the tool will be Offline, then stop the Data Item Update and Request tasks.
            {
                StopThreadDataItemUpdate();
                StopThreadDataItemRequest();
            }
        }
        #endregion

        public static WTWDataItemManager Instance(Byte argApplianceId)         // This returns the singleton of the DataManager.
        {
            if (_instance == null)
            {
                _instance = new WTWDataItemManager(argApplianceId);                     // Construct the singleton DataManager.
            }
            return _instance;
        }

        private bool FindDataItemRecord(WTWDataItem argDataItemRecord, WTWDataItem.DataItemType argDataItem)    // This function is used to find a DataItemRecord for a specified DataItem
        {
            return argDataItemRecord.DataItem == argDataItem;
        }

    }
}
