/*
 * Runs the calibration dialog's eBus conversation with the MRC, the valves and the WTW, one
 * request at a time, through the shared WTWDataItemManager. Each send sets _eBusMessageInProgress,
 * and each registered response handler clears it, checks the reply length, and retries up to three
 * times. It then shows an error or sends the next request, so start-up, Opslaan, Herladen and file
 * loading are chains of handlers steered by mode flags and the _eBusActual* cursor fields.
 * Handlers reach controls only through Application.Current.Dispatcher.Invoke. A one-second timer
 * resends the total flow to the WTW and polls valve status between chains.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using VelraLia;
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;

using VelraLia.TorreZo;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.BusinessLogic;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.CalibrateSet;
using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01CalibrateDependUnits_03.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01CalibrateDependUnits_03 : Window, System.ComponentModel.INotifyPropertyChanged
    {
        // Internal constants

        #region --- local cst's --------------------------------------------------

        private const UInt16 MINIMUM_VALVE_ANGLE_SET_VALUE = 0;
        /// <summary>
        /// Angle bounds in degrees; the +/- handlers clamp the edited angles to 0 and 90 with
        /// literals of the same values.
        /// </summary>
        private const UInt16 MAXIMUM_VALVE_ANGLE_SET_VALUE = 90;

        /// <summary>
        /// Period of _repeatBtnValveAngleTimer. Every 0.2 s it resets the step size and repeat
        /// counter of each +/- group none of whose buttons is held, so a new press starts again at
        /// step 1.
        /// </summary>
        private const double REPEATBUTTON_TIMER_TIME = 0.2;      //Blind values must remain at 0.8 sec after this cycle timer. 
        /// <summary>
        /// Period of _periodicStatusCheckTimer. The WTW and valve poll intervals below are counted
        /// in these ticks, and only in ticks where no eBus message is pending.
        /// </summary>
        private const double STATUS_UPDATE_TIMER_TIME = 1.0;     //Blind values must remain at 1.0 sec after this cycle timer. 

        /// <summary>
        /// Number of repeat clicks at the current step before the step grows tenfold; also the
        /// value the counter is reloaded with after each growth and after each release.
        /// </summary>
        private const UInt16 REPEAT_COUNT_SWITCH_VALUE = 10;     
        /// <summary>
        /// Step sizes are multiplied by 10 only while below this value, so an angle step goes from
        /// 1 to 10 and stays at 10 while the button is held.
        /// </summary>
        private const UInt16 MAX_ALLOWED_ANGLE_STEP_SIZE = 10;   //FLOW settings step size

        /// <summary>
        /// Valve index 0 maps to grid row 3 (the kitchen row) and index 6 to row 9;
        /// grdBackgroudStep is moved there to highlight the selected valve.
        /// </summary>
        private const UInt16 GRID_STEP_ROW_OFFSET = 3;   // Offset for Calibrate steps in the grdBackGroundStep grid

        private const UInt16 FIRST_CALIBRATE_STEP = 1;
        private const UInt16 LAST_CALIBRATE_STEP = 7;

        /// <summary>
        /// Mode bytes for MRCCommandSetMode: idle is set early in start-up, before the valves are
        /// driven, and running is set when the dialog is left.
        /// </summary>
        private const byte MRC_OPERATING_MODE_IDLE = 0;
        private const byte MRC_OPERATING_MODE_RUNNING = 1;

        /// <summary>
        /// Control type byte sent to the WTW with WTWCommandControlMode during start-up.
        /// </summary>
        private const byte WTW_DEMAND_CONTROL_TYPE_03 = 3;

        /// <summary>
        /// Fixed eBus addresses of the valves, looked up by index through IndexToValveAddress; the
        /// addresses are not contiguous, so no arithmetic on the index gives them.
        /// </summary>
        private const byte VALVE_KITCHEN_EBUS_ADDRESS = 9;
        private const byte VALVE_UNIT1_EBUS_ADDRESS = 10;
        private const byte VALVE_UNIT2_EBUS_ADDRESS = 11;
        private const byte VALVE_UNIT3_EBUS_ADDRESS = 13;
        private const byte VALVE_UNIT4_EBUS_ADDRESS = 14;
        private const byte VALVE_UNIT5_EBUS_ADDRESS = 18;
        private const byte VALVE_UNIT6_EBUS_ADDRESS = 25;

        /// <summary>
        /// Valve parameter indices returned by PositionToValveParameterID. With two positions per
        /// valve only the first two are used: the first for the closed angle, the second for the
        /// open angle.
        /// </summary>
        private const byte VALVE_PARAMETER_INDEX_ANGLE_00 = 0x89;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_01 = 0x8A;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_02 = 0x8B;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_03 = 0x8C;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_04 = 0x8D;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_05 = 0x8E;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_06 = 0x8F;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_07 = 0x90;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_08 = 0x91;
        private const byte VALVE_PARAMETER_INDEX_ANGLE_09 = 0x92;

        /// <summary>
        /// Every handler compares _eBusRetryCount with this before resending, and resets the count
        /// to 0 on success and when it gives up.
        /// </summary>
        private const UInt16 MAXIMUM_EBUS_REQUEST_RETRIES = 3; // Maximum number of retries (a total of 4 requests)

        /// <summary>
        /// Sizes the per-valve arrays; valid valve indices are 0 (kitchen) to 6.
        /// </summary>
        private const UInt16 MAXIMUM_NR_OF_VALVES = 7;

        /// <summary>
        /// Second dimension of _valveAngle (0 closed, 1 open), and also the position count every
        /// valve is forced to during start-up.
        /// </summary>
        private const UInt16 VALVE_PARAMETER_NR_OF_POSITIONS_VALUE = 2;

        #endregion

        /// <summary>
        /// One-second timer that drives the periodic WTW flow refresh and the valve status poll.
        /// </summary>
        private DispatcherTimer _periodicStatusCheckTimer;

        /// <summary>
        /// Timer whose only job is to reset the acceleration state of the repeat buttons.
        /// </summary>
        private DispatcherTimer _repeatBtnValveAngleTimer;

        /// <summary>
        /// Values shown in the edit boxes after start-up, a store, a reload or a file read. The +/-
        /// buttons and Instellen work on _valveAngleClosedEdit and _valveAngleOpenEdit instead.
        /// </summary>
        private UInt16 _valveClosedEditValue;
        private UInt16 _valveOpenEditValue;

        /// <summary>
        /// Index of the highlighted valve row (0 kitchen to 6) whose angles the right-hand edit
        /// boxes act on.
        /// </summary>
        private UInt16 _currentSelectedArea;
        /// <summary>
        /// Current step for all four angle +/- buttons, shared between them: 1 until the repeat
        /// count runs out, then 10.
        /// </summary>
        private UInt16 _stepSize = 1;          // 1 - 10 - 100      vb.: 10    
        /// <summary>
        /// Clicks left at the current step before the step grows; shared by the four angle buttons.
        /// </summary>
        private UInt16 _repeatCount = REPEAT_COUNT_SWITCH_VALUE;          // 0 - 10 - 100      vb.: 10    
        /// <summary>
        /// Number of used valves, set at start-up from the MRC configuration status. Every valve
        /// loop runs over indices 0 to this value minus one.
        /// </summary>
        private UInt16 _nrOfToVentilateUnits;

        /// <summary>
        /// Separate acceleration state for the hallway +/- buttons, handled the same way as the
        /// angle buttons.
        /// </summary>
        private UInt16 _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
        private UInt16 _btnStepSize = 1;

        /// <summary>
        /// Hallway flow parameter as read from the MRC. The limits bound the +/- editing, and
        /// _flowSetpointHallway is the committed value that is added to the total flow.
        /// </summary>
        private UInt16 _flowSetpointHallwayMinimum;
        private UInt16 _flowSetpointHallwayMaximum;
        private UInt16 _flowSetpointHallwayStepsize = 1;
        private UInt16 _flowSetpointHallwayDefault;
        private UInt16 _flowSetpointHallway;
        /// <summary>
        /// High-mode flow parameter of the WTW. Its maximum caps every calculated total and is
        /// copied into the MRC maximum at start-up.
        /// </summary>
        private UInt16 _WTWParamFlowHighModeMinimum;
        private UInt16 _WTWParamFlowHighModeMaximum;
        private UInt16 _WTWParamFlowHighModeStepsize = 1;
        private UInt16 _WTWParamFlowHighModeDefault;
        private UInt16 _WTWParamFlowHighMode;
        /// <summary>
        /// The MRC's maximum WTW flow parameter with its range; these initial values are replaced
        /// once the read at start-up succeeds.
        /// </summary>
        private UInt16 _MRCWTWFlowMaximumMinimum;
        private UInt16 _MRCWTWFlowMaximumMaximum = 1000;
        private UInt16 _MRCWTWFlowMaximumStepsize = 5;
        private UInt16 _MRCWTWFlowMaximumDefault = 400;
        private UInt16 _MRCWTWFlowMaximum;
        /// <summary>
        /// Total flow last calculated for the WTW. The overflow flag records that it was capped;
        /// the new-value flag records that CalculateWTWTotal changed it and it has not yet been
        /// confirmed by the WTW.
        /// </summary>
        private UInt16 _flowSetpointWTW;
        private bool _flowSetpointWTWOverflow;
        private bool _flowSetpointWTWNewValueSet;

        /// <summary>
        /// Parameter IDs returned by CalibrateStepToWTWSetpointParameterID, in reverse order of
        /// step number.
        /// </summary>
        private const byte WTW_SETPOINT_PARAMETER_ID_01 = 0xB0;  // 176
        private const byte WTW_SETPOINT_PARAMETER_ID_02 = 0xB1;  // 177
        private const byte WTW_SETPOINT_PARAMETER_ID_03 = 0xB2;  // 178
        private const byte WTW_SETPOINT_PARAMETER_ID_04 = 0xB3;  // 179
        private const byte WTW_SETPOINT_PARAMETER_ID_05 = 0xB4;  // 180
        private const byte WTW_SETPOINT_PARAMETER_ID_06 = 0xB5;  // 181
        private const byte WTW_SETPOINT_PARAMETER_ID_07 = 0xB6;  // 182
        private const byte WTW_SETPOINT_PARAMETER_ID_08 = 0xB7;  // 183
        private const byte WTW_SETPOINT_PARAMETER_ID_09 = 0xB8;  // 184




        #region --- local cst's --------------------------------------------------

        private const UInt16 DEVICE_NOT_IN_CONFIGURATION  =  0;   // Ventilation not used when value == 0
        /// <summary>
        /// Flow added to the WTW total for each used valve that is closed; the open value below is
        /// added instead for an open valve.
        /// </summary>
        private const UInt16 UNIT_FLOW_VALVE_CLOSED       = 25;   // 25 standard. Doorstroom woonfuntie. Bij een gesloten klep.
        private const UInt16 UNIT_FLOW_VALVE_OPEN         = 55;   // 55 standard. Doorstroom woonfuntie. Bij een geopende klep.

        private const UInt16 WTW_FLOW_SETPOINT_STEP_01  = 250;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_02  = 200;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_03  = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_04  = 200;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_05  = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_06  = 100;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_07  = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_08  = 100;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_09  =  50;

        private const UInt16 MAX_ALLOWED_FLOW_STEP_SIZE = 10;
        #endregion

        /// <summary>
        /// Working values changed by the +/- buttons. They reach _flowSetpointHallway or
        /// _valveAngle only when an Instellen button is pressed.
        /// </summary>
        private UInt16 _hallwayFlowSetpointEdit;
        private UInt16 _valveAngleClosedEdit;
        private UInt16 _valveAngleOpenEdit;

        #region --- local cst's --------------------------------------------------

        /// <summary>
        /// Valve indices into the per-valve arrays, in table row order; index 0 is the kitchen.
        /// </summary>
        private const UInt16 VALVE_INDEX_KITCHEN = 0;
        private const UInt16 VALVE_INDEX_UNIT_01 = 1;
        private const UInt16 VALVE_INDEX_UNIT_02 = 2;
        private const UInt16 VALVE_INDEX_UNIT_03 = 3;
        private const UInt16 VALVE_INDEX_UNIT_04 = 4;
        private const UInt16 VALVE_INDEX_UNIT_05 = 5;
        private const UInt16 VALVE_INDEX_UNIT_06 = 6;

        /// <summary>
        /// Second index of _valveAngle, and the values kept in _valvePosition.
        /// </summary>
        private const UInt16 VALVE_POSITION_CLOSED = 0;
        private const UInt16 VALVE_POSITION_OPEN = 1;
        #endregion

        /// <summary>
        /// Set by Sluiten or Window_Closing. The next MRCCommandSetMode response then closes the
        /// dialog, whatever that response contains.
        /// </summary>
        private bool _exitWindowRequest;

        /// <summary>
        /// Mode flags that decide where a successful response handler continues: the start-up,
        /// store, reload or calibration-file chain. Start-up begins as true so the first responses
        /// follow the start-up chain.
        /// </summary>
        private bool _calibraterInitializing = true;
        private bool _sendTimedEBusMessageBlocked = true;
        private bool _storeEBusSettings;
        private bool _retrieveEBusSettings;
        private bool _processCalibrationFile;
        /// <summary>
        /// Retries spent on the current request; reset before a new chain starts and after each
        /// success.
        /// </summary>
        private UInt16 _eBusRetryCount;

        /// <summary>
        /// Cursor of the running chain: which valve and which angle parameter the pending request
        /// belongs to, plus the address and parameter index that a retry resends.
        /// </summary>
        private UInt16 _eBusActualAngleParameter;     // 0-9         for all selected valves
        private UInt16 _eBusActualValve;              // 0-6         for all selected valves
        private byte _eBusActualValveAddress;             // 0           fixed
        private byte _eBusActualValveParameterIndex;      // 0x89-0x92   characterisiert 2345 stelng

        /// <summary>
        /// Cursor of the valve status poll, which asks the used valves one after another, one
        /// request at a time.
        /// </summary>
        private UInt16 _eBusValveIndexForStatusRequest;   // 0-6         to sequence throug the valve list
        /// <summary>
        /// Single-message lock. It is set before every request, cleared at the start of every
        /// response handler, and checked by buttons and the timer so that only one eBus request is
        /// pending.
        /// </summary>
        private bool _eBusMessageInProgress;

        /// <summary>
        /// Shared request manager (instance 0); its responses come back through the handlers
        /// registered in the Loaded event.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;
        /// <summary>
        /// Calibration file model used by the write and read file buttons.
        /// </summary>
        private MultiCalibrateSet _modelMultiCalibrateSet;

        /// <summary>
        /// Supplies FirstFoundWTWAddress, the address that flow requests and WTW parameter reads
        /// are sent to.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// Per-valve state: the commanded position (0 closed, 1 open), the calibrated angle for
        /// each position, and whether the last status reply said the valve was turning.
        /// </summary>
        private UInt16[] _valvePosition = new UInt16[MAXIMUM_NR_OF_VALVES];
        private UInt16[,] _valveAngle = new UInt16[MAXIMUM_NR_OF_VALVES, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE];
        private bool[] _valveRotating = new bool[MAXIMUM_NR_OF_VALVES];
        
        /// <summary>
        /// Texts shown in the Klepstand column by SetValveRunStatus.
        /// </summary>
        private const String VALVE_STATUS_TEXT_OPEN      = "Open";           // The valve is Open and not rotating
        private const String VALVE_STATUS_TEXT_CLOSED    = "Dicht";          // The valve is Closed and not rotating
        private const String VALVE_STATUS_TEXT_TRAVELING = "Draait";         // The valve is Rotating. No matther if it 'opens' or 'closes'.

        private UInt16 _currentCalibrateStep;

        /// <summary>
        /// WTW_CHECK_STATUS_INTERVAL reloads the WTW counter, and also the valve counter while no
        /// valve is turning; VALVE_CHECK_STATUS_FAST_INTERVAL reloads the valve counter while one
        /// is.
        /// </summary>
        private const UInt16 WTW_CHECK_STATUS_INTERVAL = 50;
        private const UInt16 VALVE_CHECK_STATUS_INTERVAL = 185;
        private const UInt16 VALVE_CHECK_STATUS_FAST_INTERVAL = 3;

        /// <summary>
        /// Switches and countdown counters of the periodic check; both switches are turned on only
        /// when start-up has finished.
        /// </summary>
        private bool _wtwStatusCheckActive;
        private bool _valveStatusCheckActive;
        private bool _valveStatusCheckFast;
        private UInt16 _wtwStatusCheckTimerCount;
        private UInt16 _valveStatusCheckTimerCount;
        private UInt16 _statusCheckValveNr = 1;


        /// <summary>
        /// First two bytes of a WTWCommandControlDemandStatus request: the mode byte and a switch
        /// byte, where 0xFF leaves the MRC switch settings as they are.
        /// </summary>
        private const byte WTW_DEMAND_STATUS_MODE_FLOW = 2;       // Flow mode
        private const byte WTW_DEMAND_STATUS_MODE_HEARTBEAT = 0;  // Heartbeat(only check valve status) mode
        private const byte WTW_DEMAND_STATUS_SWITCH_IGNORE = 0xFF;   // Don't change switch settings in MRC
        /// <summary>
        /// Sent as the single data byte of every ValveCommandStatus poll.
        /// </summary>
        private const byte VALVE_STATUS_IGNORE_VALVE_POSITION = 0xFF;   // Don't change valve position

        //===================== Constructor ======================================================
        public MultiRoomCtrlT01CalibrateDependUnits_03(String argTitle, String argDescription)
        {
            // InitializeComponent must run first, so the named controls exist before anything
            // below touches them.
            InitializeComponent();

            // Set up to bind with this class
            DataContext = this;

            // The language dictionary is merged before the FindResource calls below, so argTitle
            // and argDescription can be keys in it.
            SetLanguageDictionary();
            // Singletons shared with the rest of the tool; the handlers for their responses are
            // registered later, in Loaded.
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _modelMultiCalibrateSet = MultiCalibrateSet.Instance;
            _modelServTool = ServToolModel.Instance;

            // Both timers are only created and wired here; they start in Loaded and stop in
            // Unloaded.
            _repeatBtnValveAngleTimer = new DispatcherTimer();

            _repeatBtnValveAngleTimer.Interval = TimeSpan.FromSeconds(REPEATBUTTON_TIMER_TIME);
            _repeatBtnValveAngleTimer.Tick += new EventHandler(_repeatBtnValveAngleTimer_Tick);

            _periodicStatusCheckTimer = new DispatcherTimer();

            _periodicStatusCheckTimer.Interval = TimeSpan.FromSeconds(STATUS_UPDATE_TIMER_TIME);
            _periodicStatusCheckTimer.Tick += new EventHandler(_periodicStatusCheckTimer_Tick);

            txtbAngleComment.Text = "Een geheel gesloten klep is 0°\nEen geheel open klep is 90°";

            try
            {
                // argTitle and argDescription are looked up as resource keys first. When a key is
                // missing FindResource throws, and the catch below shows the raw strings instead.
                this.Title = (FindResource(argTitle)).ToString();
                txtbDescription.Text = (FindResource(argDescription)).ToString();

                // Clear Presence checkboxes
                chkBoxPresenceKitchen.IsChecked = false;
                // When a lookup throws, these lines are skipped; CalibratorInitializeFinished
                // clears the checkboxes again once start-up is done.
                chkBoxPresenceUnit1.IsChecked = false;
                chkBoxPresenceUnit2.IsChecked = false;
                chkBoxPresenceUnit3.IsChecked = false;
                chkBoxPresenceUnit4.IsChecked = false;
                chkBoxPresenceUnit5.IsChecked = false;
                chkBoxPresenceUnit6.IsChecked = false;
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                // Any other failure is only shown in a message box; construction still completes.
                MessageBox.Show(ex.Message);
            }

            // Device traffic starts only once the window has loaded, and Unloaded undoes the
            // handler registration.
            this.Loaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateDependUnits_03_Loaded);
            this.Unloaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateDependUnits_03_Unloaded);

        }

        #region --- local types --------------------------------------------------
        /// <summary>
        /// Delegate types for Application.Current.Dispatcher.Invoke, through which the response
        /// handlers run their UI work.
        /// </summary>
        public delegate void CalibratorInitializeFinishedCallback();
        public delegate void InvokeDialogExitCallback(bool argResult);
        public delegate void InvokeEnableEditItemsCallback();
        public delegate void InvokeShowErrorCallback(String argMessage);
        public delegate void ParameterRetrieveFinishedCallback();
        public delegate void ParameterStoreFinishedCallback();
        public delegate void ProcessCalibrationFileFinishedCallback();
        public delegate void SetValveRunStatusCallback(UInt16 argValve);
        public delegate void SetWTWTotalFlowCallback(UInt16 argFlow, bool argOverflow);
        public delegate void SingleEBusCommandFinishedCallback();
        public delegate void UpdateHallwayFlowSetpointCallback();
        public delegate void UpdateValveAngleValueCallback(UInt16 argValve, UInt16 argPosition);


        #endregion

        //===================== Event handlers ===================================================
        #region --- Event handlers -----------------------------------------------

        //-> INITIALISATIONS
        //------------------------------------------------------------------------
        private void MultiRoomCtrlT01CalibrateDependUnits_03_Loaded(object sender, RoutedEventArgs e)
        {
            // The controls stay disabled until CalibratorInitializeFinished, so no button can
            // start a request while the start-up chain runs.
            DisableEditItems();

            // _nrOfToVentilateUnits is still 0 here, so this hides every valve row until the count
            // is known.
            showUsedLivingUnits();

            // Each response type this dialog uses gets its handler here. Unloaded removes them
            // with newly built delegates, which compare equal because they have the same target
            // and method.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualMRCConfigurationStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadActualMRCConfigurationStatus_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode,
                                                        new WTWDataItem.HandleRequestItemResponse(MRCCommandSetMode_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCalibrateReadAngleParameter_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCalibrateWriteAngleParameter_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCommandSetAngle_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode,
                                                        new WTWDataItem.HandleRequestItemResponse(WTWCommandControlMode_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(WTWCommandControlDemandStatus_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveReadNrOfPositionsParameter_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveWriteNrOfPositionsParameter_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCommandStatus_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterSetpointFlowHallway_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterSetpointFlowHallway_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterFlowHighMode,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterFlowHighMode_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterFlowHighMode,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterFlowHighMode_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterMRCWTWFlowMaximum,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterMRCWTWFlowMaximum_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterMRCWTWFlowMaximum,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterMRCWTWFlowMaximum_HandleResponse));

            // Start-up begins with the kitchen row highlighted.
            _currentSelectedArea = 0;
            Grid.SetRow(grdBackgroudStep, _currentSelectedArea + GRID_STEP_ROW_OFFSET);

            // Both timers run from now on, but the periodic checks stay off until start-up has
            // finished.
            _wtwStatusCheckActive = false;
            _valveStatusCheckActive = false;

            _repeatBtnValveAngleTimer.Start();
            _periodicStatusCheckTimer.Start();

            // Start-up chain: MRC configuration, MRC idle mode, valve position counts, valve
            // angles, WTW high-mode flow, MRC flow maximum, WTW control mode, hallway flow, total
            // flow to the WTW, every valve to its closed angle, then CalibratorInitializeFinished.
            _calibraterInitializing = true;
            _storeEBusSettings = false;
            _retrieveEBusSettings = false;

            _eBusRetryCount = 0;
            _eBusMessageInProgress = true;
            // First request of the chain; ReadActualMRCConfigurationStatus_HandleResponse handles
            // its reply.
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualMRCConfigurationStatus);
        }

        //------------------------------------------------------------------------
        private void MultiRoomCtrlT01CalibrateDependUnits_03_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes the handlers added in Loaded, so responses no longer reach this dialog once
            // it is unloaded.
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualMRCConfigurationStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadActualMRCConfigurationStatus_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode,
                                                        new WTWDataItem.HandleRequestItemResponse(MRCCommandSetMode_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCalibrateReadAngleParameter_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCalibrateWriteAngleParameter_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCommandSetAngle_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode,
                                                        new WTWDataItem.HandleRequestItemResponse(WTWCommandControlMode_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(WTWCommandControlDemandStatus_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveReadNrOfPositionsParameter_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveWriteNrOfPositionsParameter_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus,
                                                        new WTWDataItem.HandleRequestItemResponse(ValveCommandStatus_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterSetpointFlowHallway_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterSetpointFlowHallway_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterFlowHighMode,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterFlowHighMode_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterFlowHighMode,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterFlowHighMode_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterMRCWTWFlowMaximum,
                                                        new WTWDataItem.HandleRequestItemResponse(ReadParameterMRCWTWFlowMaximum_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterMRCWTWFlowMaximum,
                                                        new WTWDataItem.HandleRequestItemResponse(WriteParameterMRCWTWFlowMaximum_HandleResponse));

            // Stopping both timers ends the periodic flow refresh and the valve polling.
            _repeatBtnValveAngleTimer.Stop();
            _periodicStatusCheckTimer.Stop();
        }

        //------------------------------------------------------------------------
        private void SetWTWTotalFlow(UInt16 argFlow, bool argOverflow)
        {
            // Shows the total right-aligned in three characters. With overflow the total gets a
            // red background and the warning text becomes visible; otherwise both are reset.
            txtbFlowPresetWTW.Text = String.Format("{0,3:0}", argFlow);
            if (argOverflow)
            {
                txtbFlowPresetWTW.Background = System.Windows.Media.Brushes.Red;
                txtbFlowPresetWTWOverflow.Visibility = Visibility.Visible; ;
            }
            else
            {
                txtbFlowPresetWTW.Background = System.Windows.Media.Brushes.Transparent;
                txtbFlowPresetWTWOverflow.Visibility = Visibility.Hidden; ;
            }
       }

        //------------------------------------------------------------------------
        private void UpdateValveAngleValue(UInt16 argValve, UInt16 argPosition)
        {
            // Set the specific unit parameter:
            switch (argValve)
            {
                // Copies one stored angle into its box in the table: argValve picks the row and
                // argPosition the column. Indices outside 0..6 match no case and change nothing.
                case VALVE_INDEX_KITCHEN:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleKitchen.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleKitchen.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_01:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit1.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit1.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_02:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit2.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit2.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_03:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit3.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit3.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_04:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit4.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit4.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_05:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit5.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit5.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
                case VALVE_INDEX_UNIT_06:
                    if (argPosition == VALVE_POSITION_CLOSED)
                    {
                        txtbValveClosedAngleUnit6.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    else if (argPosition == VALVE_POSITION_OPEN)
                    {
                        txtbValveOpenAngleUnit6.Text = String.Format("{0,2:0}", _valveAngle[argValve, argPosition]);
                    }
                    break;
            }

            // Update set edit value
            if (_currentSelectedArea == argValve)
            {
                // For the selected valve the matching edit box is refreshed as well, from
                // _valveAngleClosedEdit or _valveAngleOpenEdit rather than from _valveAngle.
                if (argPosition == VALVE_POSITION_CLOSED)
                {
                    txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveAngleClosedEdit);
                }
                else if (argPosition == VALVE_POSITION_OPEN)
                {
                    txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveAngleOpenEdit);
                }
            }
        }

        /// <summary>
        /// Last step of the start-up chain, run on the UI thread through the dispatcher. It shows
        /// the used rows, sets every row to the closed state it was just driven to, selects the
        /// kitchen and enables the controls.
        /// </summary>
        private void CalibratorInitializeFinished()
        {
            showUsedLivingUnits();

            // Clear Presence checkboxes
            chkBoxPresenceKitchen.IsChecked = false;
            chkBoxPresenceUnit1.IsChecked = false;
            chkBoxPresenceUnit2.IsChecked = false;
            chkBoxPresenceUnit3.IsChecked = false;
            chkBoxPresenceUnit4.IsChecked = false;
            chkBoxPresenceUnit5.IsChecked = false;
            chkBoxPresenceUnit6.IsChecked = false;

            // 25 per row matches the 25 per valve that the start-up total was based on, since
            // every valve was just driven closed.
            txtbFlowPresetKitchen.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit1.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit2.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit3.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit4.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit5.Text = UNIT_FLOW_VALVE_CLOSED.ToString();
            txtbFlowPresetUnit6.Text = UNIT_FLOW_VALVE_CLOSED.ToString();

            _currentSelectedArea = 0;
            Grid.SetRow(grdBackgroudStep, _currentSelectedArea + GRID_STEP_ROW_OFFSET);
            // The kitchen angles fill the edit boxes. The angle read earlier loaded
            // _valveAngleClosedEdit and _valveAngleOpenEdit for the selected valve, index 0, so
            // the +/- buttons start from the same values.
            _valveClosedEditValue = _valveAngle[0, 0];
            _valveOpenEditValue = _valveAngle[0, 1];
            txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveClosedEditValue);
            txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveOpenEditValue);

            EnableEditItems();

            // Once _calibraterInitializing is cleared, responses follow the store, reload, file or
            // single-command paths, and Opslaan and Herladen accept clicks.
            _wtwStatusCheckActive = true;
            _valveStatusCheckActive = true;
            _calibraterInitializing = false;
        }

        /// <summary>
        /// End of the calibration-file chain, after every used valve has been moved. It
        /// recalculates the total from the current positions and the hallway value taken from the
        /// file, and sends it to the WTW only if it changed.
        /// </summary>
        private void ProcessCalibrationFileFinished()
        {
            CalculateWTWTotal();
            SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);

            // When a flow is sent, WTWCommandControlDemandStatus_HandleResponse clears
            // _flowSetpointWTWNewValueSet. It then ends in this method or in
            // SingleEBusCommandFinished, and either path reaches EnableEditItems because the total
            // no longer differs.
            if (_flowSetpointWTWNewValueSet)
            {
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            else
            {
                EnableEditItems();
            }

            // Cleared only after the flow request has been handed over.
            _processCalibrationFile = false;
        }

        /// <summary>
        /// Ends a single-command exchange, such as one valve move or one flow update, by
        /// re-enabling the controls that were disabled at its start.
        /// </summary>
        private void SingleEBusCommandFinished()
        {
            EnableEditItems();
        }

        /// <summary>
        /// End of the store chain (hallway parameter, then both angle parameters of each used
        /// valve). Like ProcessCalibrationFileFinished, it sends the total to the WTW only if it
        /// changed, and otherwise re-enables the controls.
        /// </summary>
        private void ParameterStoreFinished()
        {
            CalculateWTWTotal();
            SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);

            if (_flowSetpointWTWNewValueSet)
            {
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            else
            {
                EnableEditItems();
            }

            // With this flag cleared, the flow response that may follow ends in
            // SingleEBusCommandFinished.
            _storeEBusSettings = false;
        }

        /// <summary>
        /// End of the reload chain (hallway parameter, then all angles). It updates the total and
        /// sends it if it changed; the angles themselves were already shown by the read handler.
        /// </summary>
        private void ParameterRetrieveFinished()
        {
            CalculateWTWTotal();
            SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);

            if (_flowSetpointWTWNewValueSet)
            {
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            else
            {
                EnableEditItems();
            }

            _retrieveEBusSettings = false;
       }

        /// <summary>
        /// Shows an error box titled Calibratie; handlers call it through the dispatcher once their
        /// retries are spent. No handler re-enables the edit controls after such an error, and
        /// Sluiten, which DisableEditItems leaves alone, stays usable.
        /// </summary>
        private void InvokeShowError(String argMessage)
        {
            FENRATRADialog.ShowError("Calibratie", argMessage);
        }

        private void InvokeEnableEditItems()
        {
            EnableEditItems();
        }

        /// <summary>
        /// Setting DialogResult closes a window shown with ShowDialog and hands argResult back to
        /// the caller.
        /// </summary>
        private void InvokeDialogExit(bool argResult)
        {
            DialogResult = argResult;
        }

        /// <summary>
        /// Fills the Klepstand box of one valve. It shows Draait on red while _valveRotating says
        /// the valve is turning, otherwise Dicht or Open on light green, taken from the commanded
        /// position in _valvePosition.
        /// </summary>
        private void SetValveRunStatus(UInt16 argValve)
        {
            String valveRunState = "";
            System.Windows.Media.Brush valveRunStateColor = Brushes.Gray;

            if (_valveRotating[argValve])
            {
                valveRunState = VALVE_STATUS_TEXT_TRAVELING;
                valveRunStateColor = Brushes.Red;
            }
            else
            {
                if (_valvePosition[argValve] == 0)
                {

                    valveRunState = VALVE_STATUS_TEXT_CLOSED;
                    valveRunStateColor = Brushes.LightGreen;
                }
                else
                {
                    valveRunState = VALVE_STATUS_TEXT_OPEN;
                    valveRunStateColor = Brushes.LightGreen;
                }

            }
            // Indices outside 0..6 match no case, so nothing is shown for them.
            switch (argValve)
            {
                case VALVE_INDEX_KITCHEN:
                    txtbValvePositionKitchen.Text = valveRunState;
                    txtbValvePositionKitchen.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_01:
                    txtbValvePositionUnit1.Text = valveRunState;
                    txtbValvePositionUnit1.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_02:
                    txtbValvePositionUnit2.Text = valveRunState;
                    txtbValvePositionUnit2.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_03:
                    txtbValvePositionUnit3.Text = valveRunState;
                    txtbValvePositionUnit3.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_04:
                    txtbValvePositionUnit4.Text = valveRunState;
                    txtbValvePositionUnit4.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_05:
                    txtbValvePositionUnit5.Text = valveRunState;
                    txtbValvePositionUnit5.Background = valveRunStateColor;
                    break;
                case VALVE_INDEX_UNIT_06:
                    txtbValvePositionUnit6.Text = valveRunState;
                    txtbValvePositionUnit6.Background = valveRunStateColor;
                    break;
            }
        }

        /// <summary>
        /// Handles each angle-parameter write of the store chain. A 4-byte reply carries in bytes 1
        /// and 2 the value the valve kept, which replaces the local angle if it differs; on success
        /// the next angle of the same valve, or the first angle of the next valve, is written.
        /// </summary>
        private void ValveCalibrateWriteAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 returnValue = 0;
            bool finishedActions = false;

            // Every response handler clears the lock first. Each path that sends a new request
            // sets it again before sending, and each path that stops leaves it cleared.
            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                // Only a reply of exactly 4 bytes counts as an answer; a null event or any other
                // length is treated as a failure.
                if (e.ItemResponseData.Length == 4)
                {
                    ebusRequestError = false;
                    // Bytes 1 and 2 form a big-endian word, e.g. 0x00 and 0x2D give 45.
                    returnValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    // This bounds check keeps the cursor from indexing past the per-valve arrays.
                    if ((_eBusActualValve < MAXIMUM_NR_OF_VALVES) && (_eBusActualAngleParameter < VALVE_PARAMETER_NR_OF_POSITIONS_VALUE))
                    {
                        // The valve may report a different value than was sent. The reply wins,
                        // and the table box is refreshed through the dispatcher.
                        if (_valveAngle[_eBusActualValve, _eBusActualAngleParameter] != returnValue)
                        {
                            _valveAngle[_eBusActualValve, _eBusActualAngleParameter] = returnValue;
                            Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
                        }
                    }
                }
            }

            if (ebusRequestError)
            {
                // Three retries follow the first request: counts 0, 1 and 2 each allow one more
                // send, so four requests go out before the error is shown.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    // The retry sends the value now in _valveAngle at the cursor, which a failed
                    // reply has not changed.
                    SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valveAngle[_eBusActualValve, _eBusActualAngleParameter]);
                }
                else
                {
                    _eBusRetryCount = 0;
                    // Giving up resets the count for the next chain and leaves the lock cleared,
                    // so the store chain stops here.
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nSchrijven niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            // Only the store chain continues from here; a write made outside it ends without
            // further requests.
            if (_storeEBusSettings)
            {
                // Loop over parameters fot this valve
                if (_eBusActualAngleParameter < (VALVE_PARAMETER_NR_OF_POSITIONS_VALUE - 1))
                {
                    _eBusActualAngleParameter++;
                }
                else
                {
                    // Loop over valves
                    if (_eBusActualValve < (_nrOfToVentilateUnits - 1))
                    {
                        _eBusActualValve++;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter = 0;
                    }
                    else
                    {
                        finishedActions = true;
                    }
                }

                if (!finishedActions)
                {
                    _eBusMessageInProgress = true;
                    // The parameter index is recomputed from the position, so the retry path can
                    // resend it unchanged.
                    _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);
                    SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valveAngle[_eBusActualValve, _eBusActualAngleParameter]);
                }
                else
                {
                    // ParameterStoreFinished runs on the UI thread because it updates controls.
                    Application.Current.Dispatcher.Invoke(new ParameterStoreFinishedCallback(ParameterStoreFinished));
                }
            }
        }

        /// <summary>
        /// Handles a valve move command. A 5-byte reply marks the valve at the cursor as turning;
        /// then the current mode decides whether the next valve is moved, the start-up or file
        /// chain ends, the total flow is sent, or the single command ends.
        /// </summary>
        private void ValveCommandSetAngle_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                // The valve counts as turning from the moment it accepts the command; the next
                // status poll overwrites this with what the valve reports.
                if (e.ItemResponseData.Length == 5)
                {
                    ebusRequestError = false;
                    _valveRotating[_eBusActualValve] = true;
                    
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    // The retry moves the cursor valve to the angle of its commanded position, as
                    // read from _valveAngle.
                    SendValveSetAngle(_eBusActualValveAddress, _valveAngle[_eBusActualValve, _valvePosition[_eBusActualValve]]);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                }

                return;
            }
            
             _eBusRetryCount = 0;
            

            // Single or reset all after the valve settings file has been read.
            if (_calibraterInitializing)
            {
                // Start-up steps through valves 0 to _nrOfToVentilateUnits-1, moving each one to
                // the angle of its commanded position, and ends in CalibratorInitializeFinished.
                if (_eBusActualValve < (_nrOfToVentilateUnits-1))
                {
                    _eBusActualValve++;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                    _eBusMessageInProgress = true;
                    SendValveSetAngle(_eBusActualValveAddress, _valveAngle[_eBusActualValve, _valvePosition[_eBusActualValve]]);
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new CalibratorInitializeFinishedCallback(CalibratorInitializeFinished));
                }

            }
            else if (_processCalibrationFile)
            {
              // File processing walks the valves the same way and ends in
              // ProcessCalibrationFileFinished.
              if (_eBusActualValve < (_nrOfToVentilateUnits-1))
                {
                    _eBusActualValve++;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                    _eBusMessageInProgress = true;
                    SendValveSetAngle(_eBusActualValveAddress, _valveAngle[_eBusActualValve, _valvePosition[_eBusActualValve]]);
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new ProcessCalibrationFileFinishedCallback(ProcessCalibrationFileFinished));
                }
            }
            else if (_flowSetpointWTWNewValueSet)
            {
                // A single move whose total changed, as after a checkbox click, continues with the
                // flow update; that response then re-enables the controls.
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            else
            {
                Application.Current.Dispatcher.Invoke(new SingleEBusCommandFinishedCallback(SingleEBusCommandFinished));
            }
        }

        /// <summary>
        /// First step of start-up. An 11-byte MRC configuration reply gives the number of used
        /// valves, after which the MRC is switched to idle.
        /// </summary>
        private void ReadActualMRCConfigurationStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 nrOfPositionAvailable = 0;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 11)
                {
                    ebusRequestError = false;

                    // Each of bytes 1 to 7 adds one valve when its low four bits are not zero.
                    // Only the count is kept, so with bytes 1, 2 and 5 set, the valves at indices
                    // 0, 1 and 2 are used.
                    if ((e.ItemResponseData[1] & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[2]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[3]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[4]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[5]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[6]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    if ((e.ItemResponseData[7]  & 0x0F) != 0)
                    {
                        nrOfPositionAvailable++;
                    }
                    // Set only from a valid reply; after a failure it keeps its earlier value.
                    _nrOfToVentilateUnits = nrOfPositionAvailable;
                }
            }

            if (ebusRequestError)
            {
                // No response?. Retry!!!
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualMRCConfigurationStatus);
                }
                else
                {
                    _eBusRetryCount = 0;
                    // The start-up chain ends here and the controls stay disabled.
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MultiRoom Controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            
            // Only start-up continues from a successful read.
            if (_calibraterInitializing)
            {
                _eBusMessageInProgress = true;
                // Switching the MRC to idle is the next start-up step, and its response carries
                // the chain on.
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
            }
        }

        /// <summary>
        /// Handles both mode switches. On exit it closes the dialog regardless of the reply; during
        /// start-up a 3-byte reply leads on to checking each valve's position count.
        /// </summary>
        private void MRCCommandSetMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Are we exiting the window?. Then ignore result code. We have set MRC to standby mode.
            if (_exitWindowRequest)
            {
                // Any reply, even a null one, closes the dialog here, so leaving never waits for
                // retries.
                Application.Current.Dispatcher.Invoke(new InvokeDialogExitCallback(InvokeDialogExit), true);
                return;
            }

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 3)
                {
                    ebusRequestError = false;
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MultiRoom Controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            // Outside start-up, a successful mode switch ends here.
            if (_calibraterInitializing)
            {
                // Skip all valves that have not been defined in the installation and setting file
                _eBusActualValve = 0;
                // The cursor is set before the request, so the response and any retry know which
                // address was asked.
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
            }
        }

        /// <summary>
        /// Checks each used valve's number of positions during start-up. A valve that reports 2 is
        /// passed; any other value is overwritten with 2 before the walk goes on.
        /// </summary>
        private void ValveReadNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 returnValue = 0;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                // The reply must be 12 bytes, with the value in bytes 1 and 2; the other bytes are
                // not read here.
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    returnValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;

            if (_calibraterInitializing)
            {
                // Example with 3 valves: indices 0, 1 and 2 are read in turn, and after index 2
                // the chain moves on to reading angles, starting at valve 0, parameter 0.
                if (returnValue == VALVE_PARAMETER_NR_OF_POSITIONS_VALUE)
                {
                    if (_eBusActualValve < (_nrOfToVentilateUnits - 1))
                    {
                        _eBusActualValve++;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                    }
                    else
                    {
                        // Resets the cursor for the angle reads that follow.
                        _eBusActualValve = 0;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter = 0;
                        _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);

                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                    }
                }
                else
                {
                    // Number of positions wrong for this valve ?. Change this valve to 2 positions and read again.
                    _eBusMessageInProgress = true;
                    // After this write, its handler moves on to the next valve without reading
                    // this one again.
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE);
                }
            }
        }

        /// <summary>
        /// Confirms the position-count write. The reply must be 12 bytes and echo 2; otherwise the
        /// write is repeated within the retry limit.
        /// </summary>
        private void ValveWriteNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 returnValue = 0;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    returnValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
            }

            // An echo other than 2 counts as a failure, just like a missing reply.
            if (ebusRequestError || (returnValue != VALVE_PARAMETER_NR_OF_POSITIONS_VALUE))
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;

            // After a successful write the walk goes on exactly as in the read handler: the next
            // valve, or the angle reads once the last valve is done.
            if (_calibraterInitializing)
            {
                if (_eBusActualValve < (_nrOfToVentilateUnits - 1))
                {
                    _eBusActualValve++;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    _eBusActualValve = 0;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                    _eBusActualAngleParameter = 0;
                    _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);

                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                }
            }
        }

        /// <summary>
        /// Reads both angles of every used valve, during start-up and for Herladen. Each 12-byte
        /// reply stores one angle in _valveAngle, refreshes its box and requests the next angle.
        /// </summary>
        private void ValveCalibrateReadAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            bool finishedActions = false;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;

                    if ((_eBusActualValve < MAXIMUM_NR_OF_VALVES) && (_eBusActualAngleParameter < VALVE_PARAMETER_NR_OF_POSITIONS_VALUE))
                    {
                        // Bytes 1 and 2 hold the angle, high byte first.
                        _valveAngle[_eBusActualValve, _eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);

                        // For the selected valve the working edit values are loaded too, so the
                        // +/- buttons start from the angle just read.
                        if (_currentSelectedArea == _eBusActualValve)
                        {
                            if (_eBusActualAngleParameter == VALVE_POSITION_CLOSED)
                            {
                                _valveAngleClosedEdit = _valveAngle[_eBusActualValve, _eBusActualAngleParameter];
                            }
                            else
                            {
                                _valveAngleOpenEdit = _valveAngle[_eBusActualValve, _eBusActualAngleParameter];
                            }
                        }

                        Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
                    }

                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            // The walk order matches the write chain: parameters 0 and 1 for each valve, valves
            // from 0 upward.
            if (_calibraterInitializing || _retrieveEBusSettings)
            {
                // Loop over parameters fot this valve
                if (_eBusActualAngleParameter < (VALVE_PARAMETER_NR_OF_POSITIONS_VALUE - 1))
                {
                    _eBusActualAngleParameter++;
                }
                else
                {
                    // Loop over valves
                    if (_eBusActualValve < (_nrOfToVentilateUnits - 1))
                    {
                        _eBusActualValve++;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter = 0;
                    }
                    else
                    {
                        finishedActions = true;
                    }
                }

                if (!finishedActions)
                {
                    _eBusMessageInProgress = true;
                    _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                }
                else
                {
                    // Start-up goes on to the WTW high-mode flow; a reload ends in
                    // ParameterRetrieveFinished.
                    if (_calibraterInitializing)
                    {
                        _eBusMessageInProgress = true;
                        // This read is sent to the WTW address, not to the MRC.
                        _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ReadParameterFlowHighMode, _modelServTool.FirstFoundWTWAddress);
                    }
                    else if (_retrieveEBusSettings)
                    {
                        Application.Current.Dispatcher.Invoke(new ParameterRetrieveFinishedCallback(ParameterRetrieveFinished));
                    }
                }
            }
        }

        /// <summary>
        /// Reads the WTW high-mode flow parameter. The 12-byte reply holds five big-endian words:
        /// value, minimum, maximum, step size and default, at bytes 1–2, 3–4, 5–6, 7–8 and 9–10.
        /// </summary>
        private void ReadParameterFlowHighMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    _WTWParamFlowHighMode = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    _WTWParamFlowHighModeMinimum = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                    // This maximum is the cap used by every total-flow calculation.
                    _WTWParamFlowHighModeMaximum = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                    _WTWParamFlowHighModeStepsize = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                    _WTWParamFlowHighModeDefault = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;

                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ReadParameterFlowHighMode, _modelServTool.FirstFoundWTWAddress);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;

            // Start-up goes on to the MRC's own maximum WTW flow.
            if (_calibraterInitializing)
            {
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterMRCWTWFlowMaximum);
            }
        }

        /// <summary>
        /// Reads the MRC's maximum WTW flow, with the same 12-byte layout. During start-up it makes
        /// this equal to the WTW high-mode maximum before setting the WTW control mode.
        /// </summary>
        private void ReadParameterMRCWTWFlowMaximum_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    _MRCWTWFlowMaximum = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    _MRCWTWFlowMaximumMinimum = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                    _MRCWTWFlowMaximumMaximum = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                    _MRCWTWFlowMaximumStepsize = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                    _MRCWTWFlowMaximumDefault = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;

                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterMRCWTWFlowMaximum);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;


            if (_calibraterInitializing)
            {
                // Example: a WTW maximum of 350 and an MRC maximum of 400 write 350 to the MRC.
                // Equal values skip the write and go straight to the control mode.
                if (_WTWParamFlowHighModeMaximum != _MRCWTWFlowMaximum)
                {
                    // Set before sending, so the write handler can compare the echo against it.
                    _MRCWTWFlowMaximum = _WTWParamFlowHighModeMaximum;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterMRCWTWFlowMaximum, _MRCWTWFlowMaximum);
                }
                else
                {
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
                }
            }
        }

        /// <summary>
        /// Confirms the MRC maximum write by comparing the echoed word with _MRCWTWFlowMaximum; a
        /// mismatch is retried like a missing reply.
        /// </summary>
        private void WriteParameterMRCWTWFlowMaximum_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 returnValue = 0;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    returnValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
            }

            if (ebusRequestError || (returnValue != _MRCWTWFlowMaximum))
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterMRCWTWFlowMaximum, _MRCWTWFlowMaximum);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;

            // Both the write path and the equal-values path lead to the same WTW control-mode
            // command.
            if (_calibraterInitializing)
            {
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
            }
        }

        /// <summary>
        /// Confirms the WTW control-mode command with a 4-byte reply; during start-up the hallway
        /// flow parameter is read next.
        /// </summary>
        private void WTWCommandControlMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    ebusRequestError = false;
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            if (_calibraterInitializing)
            {
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
            }

        }

        /// <summary>
        /// Handles every flow request made by SendFlowToWTW. A 13-byte reply counts as delivered
        /// and clears the new-value flag; then the start-up valve moves begin, file processing
        /// ends, or a single command ends.
        /// </summary>
        private void WTWCommandControlDemandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 13)
                {
                    ebusRequestError = false;
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    // The retry resends the current _flowSetpointWTW.
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

             _eBusRetryCount = 0;

            // Cleared only on success, so after a failed send the flag stays set and later steps
            // still treat the total as unsent.
            _flowSetpointWTWNewValueSet = false;
            if (_calibraterInitializing)
            {
                // Skip all valves that have not been defined in the installation and setting file
                _eBusActualValve = 0;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                _eBusMessageInProgress = true;
                // _valvePosition starts at closed for every valve, so this begins driving each
                // used valve to its closed angle.
                SendValveSetAngle(_eBusActualValveAddress, _valveAngle[_eBusActualValve, _valvePosition[_eBusActualValve]]);

            }
            else if (_processCalibrationFile)
            {
                Application.Current.Dispatcher.Invoke(new ProcessCalibrationFileFinishedCallback(ProcessCalibrationFileFinished));
            }
            else
            {
                // Periodic refreshes sent by the timer also end here.
                Application.Current.Dispatcher.Invoke(new SingleEBusCommandFinishedCallback(SingleEBusCommandFinished));
            }

        }

        /// <summary>
        /// Handles the valve status poll. A 9-byte reply sets _valveRotating from byte 7 (1 means
        /// turning), shows the result and asks the next used valve; the fast-poll flag ends up true
        /// while any used valve is turning.
        /// </summary>
        private void ValveCommandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            _eBusMessageInProgress = false;

            // We only process correct responses. We don't care about errors. We're constantly polling and the next response will come soon.
            if (e != null)
            {
                // Only byte 7 of the reply is used here.
                if (e.ItemResponseData.Length == 9)
                {
                    // Set the flag according to valve status
                    if (e.ItemResponseData[7] == 1)
                    {
                        _valveRotating[_eBusValveIndexForStatusRequest] = true;
                    }
                    else
                    {
                        _valveRotating[_eBusValveIndexForStatusRequest] = false;
                    }
                    // Do the GUI update:
                    Application.Current.Dispatcher.Invoke(new SetValveRunStatusCallback(SetValveRunStatus), _eBusValveIndexForStatusRequest);

                    // The poll chain stops after the last used valve, leaving the lock cleared. A
                    // failed reply also stops it, and the next poll starts again at valve 0.
                    if (_eBusValveIndexForStatusRequest < (_nrOfToVentilateUnits - 1))
                    {
                        _eBusMessageInProgress = true;
                        _eBusValveIndexForStatusRequest++;
                        SendHeartBeatToValve(IndexToValveAddress(_eBusValveIndexForStatusRequest));
                    }


                    // Recomputed on every reply over all used valves, so one turning valve keeps
                    // the short poll interval.
                    _valveStatusCheckFast = false;
                    for (UInt16 valveIndex = 0; valveIndex < _nrOfToVentilateUnits; valveIndex++)
                    {
                        if (_valveRotating[valveIndex])
                        {
                            _valveStatusCheckFast = true;
                        }
                    }

                }

            }


        }

        /// <summary>
        /// Shows the committed hallway flow in the stored box, the edit box and the table, each
        /// right-aligned in three characters.
        /// </summary>
        private void UpdateHallwayFlowSetpoint()
        {
            txtbHallwayValueStored.Text = String.Format("{0,3:0}", _flowSetpointHallway);
            txtbHallwayFlowValue.Text = String.Format("{0,3:0}", _flowSetpointHallway);
            txtbFlowPresetHallway.Text = String.Format("{0,3:0}", _flowSetpointHallway);
        }

        /// <summary>
        /// Reads the MRC hallway flow parameter with its limits, in the same five-word layout, and
        /// resets the hallway edit value to it. It then either sets up the start-up flow or, for
        /// Herladen, starts reading all valve angles.
        /// </summary>
        private void ReadParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 12)
                {
                    ebusRequestError = false;
                    _flowSetpointHallway = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    // The edit value follows the read value, discarding any uncommitted +/-
                    // change.
                    _hallwayFlowSetpointEdit = _flowSetpointHallway;
                    _flowSetpointHallwayMinimum = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                    _flowSetpointHallwayMaximum = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                    _flowSetpointHallwayStepsize = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                    _flowSetpointHallwayDefault = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);
                    Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint));

                }

            }
            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            
            if (_calibraterInitializing)
            {
                _eBusMessageInProgress = true;
                // From the hallway flow and half WTW flows calculate the TOTAL flow
                _flowSetpointWTW = (UInt16) (_nrOfToVentilateUnits * UNIT_FLOW_VALVE_CLOSED + _flowSetpointHallway);


                // All valves start closed, so the total is 25 per used valve plus the hallway
                // flow: 4 valves and a hallway of 60 give 160, and a WTW maximum of 150 caps it to
                // 150 and sets the overflow flag.
                if (_flowSetpointWTW > _WTWParamFlowHighModeMaximum)
                {
                    _flowSetpointWTW = _WTWParamFlowHighModeMaximum;
                    _flowSetpointWTWOverflow = true;
                }
                else
                {
                    _flowSetpointWTWOverflow = false;
                }
                Application.Current.Dispatcher.Invoke(new SetWTWTotalFlowCallback(SetWTWTotalFlow), _flowSetpointWTW, _flowSetpointWTWOverflow);

                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            else if (_retrieveEBusSettings)
            {
                // For Herladen the cursor is reset and the angle reads begin; their last reply
                // ends in ParameterRetrieveFinished.
                _eBusMessageInProgress = true;
                // Skip all valves that have not been defined in the installation and setting file
                _eBusActualValve = 0;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualAngleParameter = 0;
                _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);

                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);

            }
        }

        /// <summary>
        /// Confirms the hallway parameter write of the store chain. A 4-byte reply echoes the
        /// stored value in bytes 1 and 2, which replaces the local value and its displays if it
        /// differs; the angle writes then start at valve 0, parameter 0.
        /// </summary>
        private void WriteParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool ebusRequestError = true;
            UInt16 returnValue = 0;

            _eBusMessageInProgress = false;

            // Check if ebus response is valid:
            if (e != null)
            {
                if (e.ItemResponseData.Length == 4)
                {
                    ebusRequestError = false;
                    returnValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                    if(_flowSetpointHallway != returnValue)
                    {
                        _flowSetpointHallway = returnValue;
                        Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint));
                    }
                }
            }

            if (ebusRequestError)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    // SendHallwayParameterToMRC does not set the lock itself, so it is set on the
                    // line above first.
                    SendHallwayParameterToMRC(_flowSetpointHallway);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Multiroom controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                }
                return;
            }

            _eBusRetryCount = 0;
            
            if (_storeEBusSettings)
            {
                _eBusMessageInProgress = true;
                // Skip all valves that have not been defined in the installation and setting file
                _eBusActualValve = 0;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualAngleParameter = 0;
                _eBusActualValveParameterIndex = PositionToValveParameterID(_eBusActualAngleParameter);

                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valveAngle[_eBusActualValve, _eBusActualAngleParameter]);
            }
        }

        /// <summary>
        /// Only clears the lock; a reply to this request starts nothing further.
        /// </summary>
        private void WriteParameterFlowHighMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            _eBusMessageInProgress = false;
        }


        #endregion

        /// <summary>
        /// A DispatcherTimer tick, so this runs on the UI thread. It does nothing while a request
        /// is pending, so the counters advance only in idle ticks and a busy bus stretches the
        /// intervals.
        /// </summary>
        private void _periodicStatusCheckTimer_Tick(object sender, EventArgs e)
        {
            if (_eBusMessageInProgress)
            {
                return;
            }

            // Both counters start at 0, so the first idle tick after start-up resends the flow
            // straight away.
            if (_wtwStatusCheckActive)
            {
                // Counting down from 50, the flow is resent on every 51st idle tick, roughly once
                // every 51 seconds while the bus is quiet.
                if (_wtwStatusCheckTimerCount > 0)
                {
                    _wtwStatusCheckTimerCount--;
                }
                else
                {
                    _eBusMessageInProgress = true;

                    // reset the timer
                    // PC tool must send this command periodically because MRC will return to own flow settings after 18 minutes.
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
                    _wtwStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                }
            }

            // This second lock check skips the valve poll in a tick where the WTW refresh has just
            // gone out, so the two requests never overlap.
            if (_valveStatusCheckActive && !_eBusMessageInProgress)
            {
                if (_valveStatusCheckTimerCount > 0)
                {
                    _valveStatusCheckTimerCount--;
                }
                else
                {
                    _statusCheckValveNr = 1;    // Valve statisc are request sequently. No multiple request can be send to the heat pump.

                    _eBusMessageInProgress = true;

                    // The poll always starts at valve 0; ValveCommandStatus_HandleResponse walks
                    // on to the other used valves.
                    _eBusValveIndexForStatusRequest = 0;
                    SendHeartBeatToValve(IndexToValveAddress(_eBusValveIndexForStatusRequest));
                    // Example: while a valve turns, a poll starts on every fourth idle tick;
                    // otherwise on every 51st, the same count as the WTW refresh.
                    if (_valveStatusCheckFast)
                    {
                        _valveStatusCheckTimerCount = VALVE_CHECK_STATUS_FAST_INTERVAL;
                    }
                    else
                    {
                        _valveStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                    }
                }
            }
        }


        //************************************************************************************************
        //                                      Button event handling
        //************************************************************************************************
        #region --- right grid: calibrated volume buttons ----------------------------

        //------------------------------------------------------------------------
        private void _repeatBtnValveAngleTimer_Tick(object sender, EventArgs e)
        {
            // A RepeatButton keeps IsPressed true while it is held, so the acceleration state is
            // reset only once every button of a group is released. The angle group and the hallway
            // group are reset independently.
            if ((btnValveClosedEditValueIncr.IsPressed != true) &&
                (btnValveClosedEditValueDecr.IsPressed != true) &&
                (btnValveOpenEditValueIncr.IsPressed != true) &&
                (btnValveOpenEditValueDecr.IsPressed != true))
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            if ((btnHallwayFlowValueIncr.IsPressed != true) &&
                (btnHallwayFlowValueDecr.IsPressed != true))
            {
                _btnStepSize = 1;
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }
        #endregion
        #region --- Volume mins & Volumes buttons ------------------------------------

        //------------------------------------------------------------------------
        private void btnPreviousValve_Click(object sender, RoutedEventArgs e)
        {
            // Previous flow row... Previous valve
            if (_currentSelectedArea > 0)
            {
                // Stops at the kitchen row, index 0; setSelectedArea moves the highlight and loads
                // the edit values.
                _currentSelectedArea--;
                setSelectedArea(_currentSelectedArea);
            }
        }

        //------------------------------------------------------------------------
        private void btnNextValve_Click(object sender, RoutedEventArgs e)
        {
            // The last row is that of the last used valve, at most index 6; with no used valves it
            // stays 0, so the selection cannot move. Example: 3 used valves allow rows 0 to 2.
            UInt16 maxVolumeRow = 0;

            // Next flow row... Next valve
            if (_nrOfToVentilateUnits > 0)
            {
                // Without this guard, a count of 0 would cast to 65535 here before the clamp
                // below.
                maxVolumeRow = (UInt16)(_nrOfToVentilateUnits - 1);
            }
            
            if (maxVolumeRow > 6)
            {
                maxVolumeRow = 6;
            }
            
            if (_currentSelectedArea < maxVolumeRow)
            {
                _currentSelectedArea++;
                setSelectedArea(_currentSelectedArea);
            }
        }
        #endregion
        #region --- bottom area: calibrated volume buttons ---------------------------

        //------------------------------------------------------------------------
        private void btnStoreValues_Click(object sender, RoutedEventArgs e)
        {
            // Store chain, allowed only after start-up and while the bus is idle. It writes the
            // committed hallway flow to the MRC, then both angles of every used valve, and finally
            // updates the WTW total if it changed.
            if (!_calibraterInitializing && !_eBusMessageInProgress)
            {
                DisableEditItems();
                // The selection returns to the kitchen row, and the edit boxes show its angles.
                if (_currentSelectedArea != 0)
                {
                    _currentSelectedArea = 0;
                    Grid.SetRow(grdBackgroudStep, _currentSelectedArea + GRID_STEP_ROW_OFFSET);

                    _valveClosedEditValue = _valveAngle[0, 0];
                    _valveOpenEditValue = _valveAngle[0, 1];
                    txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveClosedEditValue);
                    txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveOpenEditValue);
                    _valveAngleClosedEdit = _valveClosedEditValue;
                    _valveAngleOpenEdit = _valveOpenEditValue;
                }
                _storeEBusSettings = true;
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Starts the chain; WriteParameterSetpointFlowHallway_HandleResponse continues it.
                SendHallwayParameterToMRC(_flowSetpointHallway);
            }
        }

        //------------------------------------------------------------------------
        private void btnReloadValues_Click(object sender, RoutedEventArgs e)
        {
            // Reload chain, with the same guards. It reads the hallway parameter from the MRC,
            // then every angle from the valves, and refreshes the total flow.
            if (!_calibraterInitializing && !_eBusMessageInProgress)
            {
                DisableEditItems();
                if (_currentSelectedArea != 0)
                {
                    _currentSelectedArea = 0;
                    Grid.SetRow(grdBackgroudStep, _currentSelectedArea + GRID_STEP_ROW_OFFSET);

                    _valveClosedEditValue = _valveAngle[0, 0];
                    _valveOpenEditValue = _valveAngle[0, 1];
                    txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveClosedEditValue);
                    txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveOpenEditValue);
                }
                _retrieveEBusSettings = true;
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
            }
        }

        //------------------------------------------------------------------------
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            // Switches the MRC back to running mode. The dialog closes when the response arrives,
            // and nothing here waits for a pending request to finish.
            DisableEditItems();
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
       }

        //------------------------------------------------------------------------
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sends the same running-mode command as Sluiten; the close itself is not cancelled
            // here.
            DisableEditItems();
            // Close button on dialog or escape key is pressed. Switch unit back to normal mechanical mode 0
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;

            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }

        //------------------------------------------------------------------------
        private void btnSetValveClosedAngle_Click(object sender, RoutedEventArgs e)
        {
            // Commits the edited closed angle into _valveAngle and the table for the selected
            // valve. The valve is moved only when it currently stands closed; otherwise the
            // controls are simply re-enabled.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                // Use temporary value because _valveClosedEditValue is also used for updating display each second
                _valveAngle[_currentSelectedArea, VALVE_POSITION_CLOSED] = _valveAngleClosedEdit;
                UpdateValveAngleValue(_currentSelectedArea, VALVE_POSITION_CLOSED);
                
                // Only Move valve if it's the same as the one that is checked in the GUI
                if (_valvePosition[_currentSelectedArea] == VALVE_POSITION_CLOSED)
                {
                    _eBusRetryCount = 0;
                    _eBusMessageInProgress = true;
                    // ValveCommandSetAngle_HandleResponse handles the reply and ends in
                    // SingleEBusCommandFinished or in a flow update.
                    SendValveSetAngle(IndexToValveAddress(_currentSelectedArea), _valveAngleClosedEdit);
                }
                else
                {
                    EnableEditItems();
                }
            }
        }

        //------------------------------------------------------------------------
        private void btnSetValveOpenAngle_Click(object sender, RoutedEventArgs e)
        {
            // Same as the closed-angle Instellen button, for the open angle and the open position.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                // Use temporary value because _valveClosedEditValue is also used for updating display each second
                _valveAngle[_currentSelectedArea, VALVE_POSITION_OPEN] = _valveAngleOpenEdit;
                UpdateValveAngleValue(_currentSelectedArea, VALVE_POSITION_OPEN);
                
                // Only Move valve if it's the same as the one that is checked in the GUI
                if (_valvePosition[_currentSelectedArea] == VALVE_POSITION_OPEN)
                {
                    _eBusRetryCount = 0;
                    _eBusMessageInProgress = true;
                    SendValveSetAngle(IndexToValveAddress(_currentSelectedArea), _valveAngleOpenEdit);
                }
                else
                {
                    EnableEditItems();
                }
            }
        }

        //------------------------------------------------------------------------
        private void btnValveClosedEditValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Acceleration: the first 10 repeat clicks add 1. On the 11th the step becomes 10 and
            // the value is first rounded down to a multiple of 10, e.g. 37 becomes 30 and then 40.
            // The result is capped at 90.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= 10;
                    if (_valveAngleClosedEdit % 10 > 0)
                    {
                        _valveAngleClosedEdit = (UInt16)(_valveAngleClosedEdit / 10 * 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_valveAngleClosedEdit + _stepSize) <= 90)
            {
                _valveAngleClosedEdit += _stepSize;
            }
            else
            {
                _valveAngleClosedEdit = 90;
            }

            txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveAngleClosedEdit);
        }

        //------------------------------------------------------------------------
        private void btnValveClosedEditValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Same acceleration, but the value is rounded up before the 10-step, e.g. 37 becomes
            // 40 and then 30. A value below the step goes to 0, which also keeps the UInt16 from
            // wrapping.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= 10;
                    if (_valveAngleClosedEdit % 10 > 0)
                    {
                        _valveAngleClosedEdit = (UInt16)((_valveAngleClosedEdit / 10 * 10) + 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if (_valveAngleClosedEdit >= _stepSize)
            {
                _valveAngleClosedEdit -= _stepSize;
            }
            else
            {
                _valveAngleClosedEdit = 0;
            }
            txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveAngleClosedEdit);
        }

        //------------------------------------------------------------------------
        private void btnValveOpenEditValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Same as the closed-angle increment, and it shares _stepSize and _repeatCount with
            // it.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= 10;
                    if (_valveAngleOpenEdit % 10 > 0)
                    {
                        _valveAngleOpenEdit = (UInt16)(_valveAngleOpenEdit / 10 * 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }


            if ((_valveAngleOpenEdit + _stepSize) <= 90)
            {
                _valveAngleOpenEdit += _stepSize;
            }
            else
            {
                _valveAngleOpenEdit = 90;
            }

            txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveAngleOpenEdit);
        }

        //------------------------------------------------------------------------
        private void btnValveOpenEditValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Same as the closed-angle decrement, for the open angle.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= 10;
                    if (_valveAngleOpenEdit % 10 > 0)
                    {
                        _valveAngleOpenEdit = (UInt16)((_valveAngleOpenEdit / 10 * 10) + 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if (_valveAngleOpenEdit >= _stepSize)
            {
                _valveAngleOpenEdit -= _stepSize;
            }
            else
            {
                _valveAngleOpenEdit = 0;
            }

            txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveAngleOpenEdit);
        }

        /// <summary>
        /// Writes the current calibration to a new file through MultiCalibrateSet: device ID,
        /// used-valve count, hallway flow, then the closed and open angle of all seven valve slots.
        /// These 17 values are in a fixed order that btnReadCalibrateFile_Click depends on.
        /// </summary>
        private void btnWriteCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool modelFileOpened = false;
            // The appliance type is built from the serviced appliance, with the fixed string and
            // number given here.
            ApplianceFullType changeOver =  new ApplianceFullType(ServicedAppliance.FullCurrent.Appliance,
                                                                  ServicedAppliance.FullCurrent.ApplianceGroup,
                                                                  ServicedAppliance.FullCurrent.ApplianceExtension,
                                                                  "S1.01.03", 10103);

            UInt16 numberOfSettings = 0;

            if (changeOver != null)
            {
                    // CreateNew for sub-function F02 must succeed before anything is written;
                    // otherwise the button does nothing.
                    if (_modelMultiCalibrateSet.CreateNew(changeOver, ApplianceSubFunctionType.SubFunction_F02, true))
                    {
                        modelFileOpened = true;
                }
            }

            if (modelFileOpened)
            {
                // deviceID is not reflected in current calibration parameters. Add Mannually as first line.
                _modelMultiCalibrateSet.Parameters[numberOfSettings].ActualValue = ServicedAppliance.FullCurrent.DeviceID;
                numberOfSettings++;
                _modelMultiCalibrateSet.Parameters[numberOfSettings].ActualValue = _nrOfToVentilateUnits;
                numberOfSettings++;
                _modelMultiCalibrateSet.Parameters[numberOfSettings].ActualValue = _flowSetpointHallway;
                numberOfSettings++;
                // All seven slots are written, also those beyond the used valves, so the layout is
                // the same for any installation.
                for (UInt16 valveIndex = VALVE_INDEX_KITCHEN; valveIndex <= VALVE_INDEX_UNIT_06; valveIndex++)
                {
                    _modelMultiCalibrateSet.Parameters[numberOfSettings].ActualValue = _valveAngle[valveIndex, VALVE_POSITION_CLOSED];
                    numberOfSettings++;
                    _modelMultiCalibrateSet.Parameters[numberOfSettings].ActualValue = _valveAngle[valveIndex, VALVE_POSITION_OPEN];
                    numberOfSettings++;
                }
                _modelMultiCalibrateSet.Save();
                _modelMultiCalibrateSet.Close(false);
            }
        }

        /// <summary>
        /// Loads a calibration file and applies it. The file must match the serviced appliance
        /// type, group, extension and sub-function F02, and its device ID and valve count must
        /// match the current ones; then the hallway flow and all fourteen angles are taken over and
        /// the used valves are moved.
        /// </summary>
        private void btnReadCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool modelFileOpened = false;
            UInt16 paramterIndex = 0;
            UInt16 nrOfValves = 0;
            // Runs only while the bus is idle; the button is also disabled while a chain runs.
            if (!_eBusMessageInProgress)
            {
                if (_modelMultiCalibrateSet.Open())
                {
                    modelFileOpened = true;
                }
                else
                {
                    // Called on the UI thread, Dispatcher.Invoke shows the error box at once.
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is niet voor de multiroom regeling.");
                }

                if (modelFileOpened)
                {
                    // A mismatch closes the file and keeps every current setting.
                    if ((_modelMultiCalibrateSet.CurrentAppliance.Appliance != ServicedAppliance.FullCurrent.Appliance) ||
                        (_modelMultiCalibrateSet.CurrentAppliance.ApplianceExtension != ServicedAppliance.FullCurrent.ApplianceExtension) ||
                        (_modelMultiCalibrateSet.CurrentAppliance.ApplianceGroup != ServicedAppliance.FullCurrent.ApplianceGroup) ||
                        (_modelMultiCalibrateSet.MRCFunction != ApplianceSubFunctionType.SubFunction_F02))
                    {
                        // Not the correct file. Keep curent settings but give warning. Setups differs.
                        _modelMultiCalibrateSet.Close(false);
                        modelFileOpened = false;
                        Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is voor een ander type installatie.");
                    }
                }

                if (modelFileOpened)
                {
                    // file correct?. read parameters from file
                    UInt16 deviceIDFromFile = _modelMultiCalibrateSet.Parameters[paramterIndex].ActualValue;
                    paramterIndex++;
                    nrOfValves = _modelMultiCalibrateSet.Parameters[paramterIndex].ActualValue;
                    paramterIndex++;
                    // Example: a file made on another device, or for 4 valves when 5 are used, is
                    // refused with the dip-switch message and changes nothing.
                    if ((deviceIDFromFile == ServicedAppliance.FullCurrent.DeviceID) && (nrOfValves == _nrOfToVentilateUnits))
                    {
                        DisableEditItems();
                        // Put all values in file on screen for feedback. Valve parameters are also written to EBus immediate.
                        _flowSetpointHallway = _modelMultiCalibrateSet.Parameters[paramterIndex].ActualValue;
                        paramterIndex++;
                        // Reads in the same order btnWriteCalibrateFile_Click wrote: closed, then
                        // open angle for each of the seven slots.
                        for (UInt16 valveIndex = VALVE_INDEX_KITCHEN; valveIndex <= VALVE_INDEX_UNIT_06; valveIndex++)
                        {
                            _valveAngle[valveIndex, VALVE_POSITION_CLOSED] = _modelMultiCalibrateSet.Parameters[paramterIndex].ActualValue;
                            paramterIndex++;
                            _valveAngle[valveIndex, VALVE_POSITION_OPEN] = _modelMultiCalibrateSet.Parameters[paramterIndex].ActualValue;
                            paramterIndex++;
                        }
                        _modelMultiCalibrateSet.Close(false);

                        // The selection returns to the kitchen row, with its file angles in the
                        // edit boxes.
                        _currentSelectedArea = 0;
                        Grid.SetRow(grdBackgroudStep, _currentSelectedArea + GRID_STEP_ROW_OFFSET);
                        _valveClosedEditValue = _valveAngle[0, 0];
                        _valveOpenEditValue = _valveAngle[0, 1];
                        txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveClosedEditValue);
                        txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveOpenEditValue);
                        _valveAngleClosedEdit = _valveClosedEditValue;
                        _valveAngleOpenEdit = _valveOpenEditValue;

                        // The file's hallway value becomes both the committed and the edit value;
                        // it is written to the MRC only by a later Opslaan.
                        _hallwayFlowSetpointEdit = _flowSetpointHallway;
                        txtbHallwayValueStored.Text = String.Format("{0,3:0}", _flowSetpointHallway);
                        txtbHallwayFlowValue.Text = String.Format("{0,3:0}", _hallwayFlowSetpointEdit);
                        txtbFlowPresetHallway.Text = String.Format("{0,3:0}", _flowSetpointHallway);

                        // Refreshes every angle box. For the selected kitchen row,
                        // UpdateValveAngleValue also rewrites the edit boxes from
                        // _valveAngleClosedEdit and _valveAngleOpenEdit.
                        for (UInt16 valveIndex = VALVE_INDEX_KITCHEN; valveIndex <= VALVE_INDEX_UNIT_06; valveIndex++)
                        {
                            UpdateValveAngleValue(valveIndex, VALVE_POSITION_CLOSED);
                            UpdateValveAngleValue(valveIndex, VALVE_POSITION_OPEN);
                        }

                        // File chain: each used valve is moved to the file angle of its current
                        // position, then ProcessCalibrationFileFinished updates the total flow.
                        // The angle parameters on the valves change only through the store chain.
                        _processCalibrationFile = true;
                        _eBusActualValve = 0;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);

                        _eBusRetryCount = 0;
                        _eBusMessageInProgress = true;
                        // Valve 0 is moved to the angle for its current commanded position, which
                        // reading the file did not change.
                        SendValveSetAngle(_eBusActualValveAddress, _valveAngle[_eBusActualValve, _valvePosition[_eBusActualValve]]);
                    }
                    else
                    {
                        // Not the correct file. Keep curent settings but give warning. Setups differs.
                        _modelMultiCalibrateSet.Close(false);
                        Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDipswitch instelling komt niet overeen.");
                   }
                }
            }
        }

        //------------------------------------------------------------------------

        private void btnHallwayFlowValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Same acceleration as the angle buttons, with its own counters, capped at the maximum
            // read from the MRC; e.g. a maximum of 100 and a value of 95 with step 10 give 100.
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= 10;
                    if (_hallwayFlowSetpointEdit % 10 > 0)
                    {
                        _hallwayFlowSetpointEdit = (UInt16)(_hallwayFlowSetpointEdit / 10 * 10);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_hallwayFlowSetpointEdit + _btnStepSize) <= _flowSetpointHallwayMaximum)
            {
                _hallwayFlowSetpointEdit += _btnStepSize;
            }
            else
            {
                _hallwayFlowSetpointEdit = _flowSetpointHallwayMaximum;
            }

            txtbHallwayFlowValue.Text = String.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }

        private void btnHallwayFlowValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Rounds up before the 10-step and never goes below the MRC minimum. With minimum 20
            // and step 10, a value of 30 passes 30 ≥ 30 and becomes 20, while 25 fails 25 ≥ 30 and
            // is set to 20; this also prevents a UInt16 wrap.
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= 10;
                    if (_hallwayFlowSetpointEdit % 10 > 0)
                    {
                        _hallwayFlowSetpointEdit = (UInt16)(_hallwayFlowSetpointEdit / 10 * 10 + 10);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if (_hallwayFlowSetpointEdit >= (_btnStepSize + _flowSetpointHallwayMinimum))
            {
                _hallwayFlowSetpointEdit -= _btnStepSize;
            }
            else
            {
                _hallwayFlowSetpointEdit = _flowSetpointHallwayMinimum;
            }
            txtbHallwayFlowValue.Text = String.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }

        /// <summary>
        /// Commits the hallway edit value and sends the new total to the WTW when it changed; the
        /// MRC's hallway parameter is written only by Opslaan.
        /// </summary>
        private void btnSetHallwayValue_Click(object sender, RoutedEventArgs e)
        {
            if (_eBusMessageInProgress)
            {
                return;
            }
            _flowSetpointHallway = _hallwayFlowSetpointEdit;
            CalculateWTWTotal();
            SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);

            if (_flowSetpointWTWNewValueSet)
            {
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // Update the WTW setpoint
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, _flowSetpointWTW);
            }
            txtbHallwayValueStored.Text = String.Format("{0,3:0}", _flowSetpointHallway);
            txtbFlowPresetHallway.Text = String.Format("{0,3:0}", _flowSetpointHallway);
        }

        #endregion

        //-------------------------------------------------------------------------------------------
        // update used valves only
        private void showUsedLivingUnits()
        {
            // Hides all seven rows, then shows the first _nrOfToVentilateUnits rows in index
            // order; e.g. 3 shows the kitchen, Ruimte 1 and Ruimte 2.
            ShowRowKitchen = Visibility.Hidden;
            ShowRowUnit1 = Visibility.Hidden;
            ShowRowUnit2 = Visibility.Hidden;
            ShowRowUnit3 = Visibility.Hidden;
            ShowRowUnit4 = Visibility.Hidden;
            ShowRowUnit5 = Visibility.Hidden;
            ShowRowUnit6 = Visibility.Hidden;

            if (_nrOfToVentilateUnits > 0)
            {
                ShowRowKitchen = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 1)
            {
                ShowRowUnit1 = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 2)
            {
                ShowRowUnit2 = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 3)
            {
                ShowRowUnit3 = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 4)
            {
                ShowRowUnit4 = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 5)
            {
                ShowRowUnit5 = Visibility.Visible;
            }
            if (_nrOfToVentilateUnits > 6)
            {
                ShowRowUnit6 = Visibility.Visible;
            }

        }

        //*******************************************************************************************
        //                                   Propertysetters
        //*******************************************************************************************
        #region --- Properties ---------------------------------------------------
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the event to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null call. The row visibility properties below set
        /// their controls directly and do not raise it.
        /// </summary>
        protected void OnPropertyChanged(String propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                System.ComponentModel.PropertyChangedEventArgs e =
                    new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }
        //--------------------------------------------------------------------------

        private Visibility _showRowKitchen = Visibility.Hidden;
        /// <summary>
        /// Setting it applies the visibility to every control of the kitchen row; the same pattern
        /// repeats for Unit1 to Unit6.
        /// </summary>
        private Visibility ShowRowKitchen
        {
            get { return _showRowKitchen; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowKitchen = value;
                txtbLabelKitchen.Visibility = value;
                txtbValveClosedAngleKitchen.Visibility = value;
                txtbValveOpenAngleKitchen.Visibility = value;
                chkBoxPresenceKitchen.Visibility = value;
                txtbValvePositionKitchen.Visibility = value;
                txtbFlowPresetKitchen.Visibility = value;
            }
        }

        private Visibility _showRowUnit1 = Visibility.Hidden;
        private Visibility ShowRowUnit1
        {
            get { return _showRowUnit1; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit1 = value;
                txtbLabelUnit1.Visibility = value;
                txtbValveClosedAngleUnit1.Visibility = value;
                txtbValveOpenAngleUnit1.Visibility = value;
                chkBoxPresenceUnit1.Visibility = value;
                txtbValvePositionUnit1.Visibility = value;
                txtbFlowPresetUnit1.Visibility = value;
            }
        }

        private Visibility _showRowUnit2 = Visibility.Hidden;
        private Visibility ShowRowUnit2
        {
            get { return _showRowUnit2; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit2 = value;
                txtbLabelUnit2.Visibility = value;
                txtbValveClosedAngleUnit2.Visibility = value;
                txtbValveOpenAngleUnit2.Visibility = value;
                chkBoxPresenceUnit2.Visibility = value;
                txtbValvePositionUnit2.Visibility = value;
                txtbFlowPresetUnit2.Visibility = value;
            }
        }

        private Visibility _showRowUnit3 = Visibility.Hidden;
        private Visibility ShowRowUnit3
        {
            get { return _showRowUnit3; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit3 = value;
                txtbLabelUnit3.Visibility = value;
                txtbValveClosedAngleUnit3.Visibility = value;
                txtbValveOpenAngleUnit3.Visibility = value;
                chkBoxPresenceUnit3.Visibility = value;
                txtbValvePositionUnit3.Visibility = value;
                txtbFlowPresetUnit3.Visibility = value;
            }
        }

        private Visibility _showRowUnit4 = Visibility.Hidden;
        private Visibility ShowRowUnit4
        {
            get { return _showRowUnit4; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit4 = value;
                txtbLabelUnit4.Visibility = value;
                txtbValveClosedAngleUnit4.Visibility = value;
                txtbValveOpenAngleUnit4.Visibility = value;
                chkBoxPresenceUnit4.Visibility = value;
                txtbValvePositionUnit4.Visibility = value;
                txtbFlowPresetUnit4.Visibility = value;
            }
        }

        private Visibility _showRowUnit5 = Visibility.Hidden;
        private Visibility ShowRowUnit5
        {
            get { return _showRowUnit5; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit5 = value;
                txtbLabelUnit5.Visibility = value;
                txtbValveClosedAngleUnit5.Visibility = value;
                txtbValveOpenAngleUnit5.Visibility = value;
                chkBoxPresenceUnit5.Visibility = value;
                txtbValvePositionUnit5.Visibility = value;
                txtbFlowPresetUnit5.Visibility = value;
            }
        }

        private Visibility _showRowUnit6 = Visibility.Hidden;
        private Visibility ShowRowUnit6
        {
            get { return _showRowUnit6; }
            set
            {
                // Value has changed, Lets update the mask pattern
                _showRowUnit6 = value;
                txtbLabelUnit6.Visibility = value;
                txtbValveClosedAngleUnit6.Visibility = value;
                txtbValveOpenAngleUnit6.Visibility = value;
                chkBoxPresenceUnit6.Visibility = value;
                txtbValvePositionUnit6.Visibility = value;
                txtbFlowPresetUnit6.Visibility = value;
            }
        }

        #endregion


        /// <summary>
        /// Builds a heartbeat demand-status request for the WTW: mode 0, switch byte 0xFF and a
        /// zero flow.
        /// </summary>
        private void SendHeartBeatToWTW(byte argAddress)
        {
            byte[] requestData = new byte[4];
            requestData[0] = WTW_DEMAND_STATUS_MODE_HEARTBEAT;
            requestData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;          // 0xFF=Don't change switch settings in MRC.
            requestData[2] = 0;
            requestData[3] = 0;
            
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, requestData);
        }

        //------------------------------------------------------------------------
        private void SendFlowToWTW(byte argAddress, UInt16 argFlow)
        {
            // Four-byte demand-status request: mode byte, switch byte, then the flow as a
            // big-endian word, e.g. flow 300 gives 0x01, 0x2C. The reply goes to
            // WTWCommandControlDemandStatus_HandleResponse.
            byte[] requestData = new byte[4];
            requestData[0] = WTW_DEMAND_STATUS_MODE_FLOW;
            requestData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;          // 0xFF=Don't change switch settings in MRC.
            requestData[2] = (byte) (argFlow >> 8);
            requestData[3] = (byte) argFlow;
            
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, requestData);
        }

        private void SendParameterToValve(byte argAddress, byte argParameterIndex, UInt16 argValue)
        {
            // Three-byte write: parameter index, then the value with its high byte first, e.g. an
            // angle of 45 gives 0x00, 0x2D after the index. The reply goes to
            // ValveCalibrateWriteAngleParameter_HandleResponse.
            byte[] requestData = new byte[3];
            requestData[0] = argParameterIndex;
            requestData[1] = (byte) (argValue >> 8);
            requestData[2] = (byte) argValue;

            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, argAddress, requestData);
        }

        private void SendHeartBeatToValve(byte argAddress)
        {
            // Status poll of one valve with the byte 0xFF; the reply goes to
            // ValveCommandStatus_HandleResponse.
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCommandStatus, argAddress, VALVE_STATUS_IGNORE_VALVE_POSITION);
        }

        /// <summary>
        /// Zeroing the countdown and setting the fast flag makes the next idle timer tick poll the
        /// valve status, and keeps polling every fourth idle tick while a valve turns.
        /// </summary>
        private void SendValveSetAngle(byte argAddress, UInt16 argAngle)
        {
            // Keep the cursor on the valve being commanded, so its response and retries use it
            _eBusActualValveAddress = argAddress;
            for (UInt16 valveIndex = 0; valveIndex < MAXIMUM_NR_OF_VALVES; valveIndex++)
            {
                if (IndexToValveAddress(valveIndex) == argAddress)
                {
                    _eBusActualValve = valveIndex;
                }
            }
            // force instant poll of valve status
            _valveStatusCheckTimerCount = 0;
            _valveStatusCheckFast = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCommandSetAngle, argAddress, argAngle);
        }

        //------------------------------------------------------------------------
        private void SetLanguageDictionary()
        {
            // Picks a dictionary by the current thread's culture name and merges it into the
            // window's resources, so FindResource can resolve keys in it.
            ResourceDictionary dict = new ResourceDictionary();

            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);

        }

        //------------------------------------------------------------------------
        private void setSelectedArea(UInt16 argArea)
        {
            // Indices above 6 are ignored. A valid index moves the highlight to its row and loads
            // that valve's angles into the working edit values and boxes.
            if ((argArea >= 0) && (argArea <= 6))
            {
                Grid.SetRow(grdBackgroudStep, argArea + GRID_STEP_ROW_OFFSET);
                _valveAngleClosedEdit = _valveAngle[argArea, VALVE_POSITION_CLOSED];
                _valveAngleOpenEdit = _valveAngle[argArea, VALVE_POSITION_OPEN];
                txtbValveClosedEditValue.Text = String.Format("{0,2:0}", _valveAngleClosedEdit);
                txtbValveOpenEditValue.Text = String.Format("{0,2:0}", _valveAngleOpenEdit);
            }
        }

        /// <summary>
        /// Joins two bytes with the high byte first: 0x01 and 0x2C give 300.
        /// </summary>
        private UInt16 BytesToWord(byte argByte1, byte argByte2)
        {
            return  (UInt16)(((UInt16)argByte1 << 8) + argByte2);
        }

        /// <summary>
        /// Maps a valve index 0..6 to its fixed eBus address; any other index yields 0x00.
        /// </summary>
        private byte IndexToValveAddress(UInt16 argIndex)
        {
            byte returnValue = 0x00;

            switch (argIndex)
            {
                case 0:
                    returnValue = VALVE_KITCHEN_EBUS_ADDRESS;
                    break;
                case 1:
                    returnValue = VALVE_UNIT1_EBUS_ADDRESS;
                    break;
                case 2:
                    returnValue = VALVE_UNIT2_EBUS_ADDRESS;
                    break;
                case 3:
                    returnValue = VALVE_UNIT3_EBUS_ADDRESS;
                    break;
                case 4:
                    returnValue = VALVE_UNIT4_EBUS_ADDRESS;
                    break;
                case 5:
                    returnValue = VALVE_UNIT5_EBUS_ADDRESS;
                    break;
                case 6:
                    returnValue = VALVE_UNIT6_EBUS_ADDRESS;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Maps a position 0..9 to its angle parameter index; any other value falls back to the
        /// first one.
        /// </summary>
        private byte PositionToValveParameterID(UInt16 argPosition)
        {
            byte returnValue = VALVE_PARAMETER_INDEX_ANGLE_00;

            switch (argPosition)
            {
                case 0:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_00;
                    break;
                case 1:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_01;
                    break;
                case 2:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_02;
                    break;
                case 3:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_03;
                    break;
                case 4:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_04;
                    break;
                case 5:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_05;
                    break;
                case 6:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_06;
                    break;
                case 7:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_07;
                    break;
                case 8:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_08;
                    break;
                case 9:
                    returnValue = VALVE_PARAMETER_INDEX_ANGLE_09;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Maps steps 1..9 to the WTW setpoint parameter IDs in reverse, step 1 to ID_09 and step 9
        /// to ID_01; any other step falls back to ID_01.
        /// </summary>
        private byte CalibrateStepToWTWSetpointParameterID(UInt16 argStep)
        {
            byte returnValue = WTW_SETPOINT_PARAMETER_ID_01;

            switch (argStep)
            {
                case 1:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_09;
                    break;
                case 2:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_08;
                    break;
                case 3:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_07;
                    break;
                case 4:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_06;
                    break;
                case 5:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_05;
                    break;
                case 6:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_04;
                    break;
                case 7:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_03;
                    break;
                case 8:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_02;
                    break;
                case 9:
                    returnValue = WTW_SETPOINT_PARAMETER_ID_01;
                    break;

            }
            return returnValue;
        }

        /// <summary>
        /// Enables every control that can start a request or change a value. Sluiten is not part of
        /// this set, so it stays enabled throughout.
        /// </summary>
        private void EnableEditItems()
        {
            chkBoxPresenceKitchen.IsEnabled = true;
            chkBoxPresenceUnit1.IsEnabled = true;
            chkBoxPresenceUnit2.IsEnabled = true;
            chkBoxPresenceUnit3.IsEnabled = true;
            chkBoxPresenceUnit4.IsEnabled = true;
            chkBoxPresenceUnit5.IsEnabled = true;
            chkBoxPresenceUnit6.IsEnabled = true;

            btnValveClosedEditValueIncr.IsEnabled = true;
            btnValveClosedEditValueDecr.IsEnabled = true;
            btnValveOpenEditValueIncr.IsEnabled = true;
            btnValveOpenEditValueDecr.IsEnabled = true;
            btnSetValveClosedAngle.IsEnabled = true;
            btnSetValveOpenAngle.IsEnabled = true;
            btnNextValve.IsEnabled = true;
            btnPreviousValve.IsEnabled = true;
            btnStoreValues.IsEnabled = true;
            btnReloadValues.IsEnabled = true;
            btnWriteCalibrateFile.IsEnabled = true;
            btnReadCalibrateFile.IsEnabled = true;

            btnHallwayFlowValueIncr.IsEnabled = true;
            btnHallwayFlowValueDecr.IsEnabled = true;
            btnSetHallwayValue.IsEnabled = true;
        }

        /// <summary>
        /// Mirror of EnableEditItems, called before each request chain so that no second chain can
        /// be started from the controls while one runs.
        /// </summary>
        private void DisableEditItems()
        {
            chkBoxPresenceKitchen.IsEnabled = false;
            chkBoxPresenceUnit1.IsEnabled = false;
            chkBoxPresenceUnit2.IsEnabled = false;
            chkBoxPresenceUnit3.IsEnabled = false;
            chkBoxPresenceUnit4.IsEnabled = false;
            chkBoxPresenceUnit5.IsEnabled = false;
            chkBoxPresenceUnit6.IsEnabled = false;

            btnValveClosedEditValueIncr.IsEnabled = false;
            btnValveClosedEditValueDecr.IsEnabled = false;
            btnValveOpenEditValueIncr.IsEnabled = false;
            btnValveOpenEditValueDecr.IsEnabled = false;
            btnSetValveClosedAngle.IsEnabled = false;
            btnSetValveOpenAngle.IsEnabled = false;
            btnNextValve.IsEnabled = false;
            btnPreviousValve.IsEnabled = false;
            btnStoreValues.IsEnabled = false;
            btnReloadValues.IsEnabled = false;
            btnWriteCalibrateFile.IsEnabled = false;
            btnReadCalibrateFile.IsEnabled = false;

            btnHallwayFlowValueIncr.IsEnabled = false;
            btnHallwayFlowValueDecr.IsEnabled = false;
            btnSetHallwayValue.IsEnabled = false;
        }

        /// <summary>
        /// Sends the hallway flow as a big-endian word. Unlike the other send helpers it does not
        /// set _eBusMessageInProgress, so its callers do.
        /// </summary>
        private void SendHallwayParameterToMRC(UInt16 argValue)
        {
            byte[] requestData = new byte[2];
            requestData[0] = (byte)(argValue >> 8);
            requestData[1] = (byte)argValue;

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, requestData);
        }

        /// <summary>
        /// Three-byte write of a WTW setpoint parameter to the MRC: parameter ID, then the value
        /// with its high byte first.
        /// </summary>
        private void SendWTWSetpointParameterToMRC(byte argParameterID, UInt16 argValue)
        {
            byte[] requestData = new byte[3];
            requestData[0] = argParameterID;
            requestData[1] = (byte)(argValue >> 8);
            requestData[2] = (byte)argValue;

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, requestData);
        }

     
        /// <summary>
        /// Adds 25 for each closed and 55 for each open used valve, plus the committed hallway
        /// flow, and caps the sum at the WTW high-mode maximum. Example: kitchen open, two rooms
        /// closed and a hallway of 40 give 145; with a maximum of 120 the total is 120 and overflow
        /// is set.
        /// </summary>
        private void CalculateWTWTotal()
        {
            UInt16 newWTWSetpoint = 0;
            UInt16 valveLoop;
            UInt16 maxValveLoop = 0;

            // With no used valves the loop limit stays 0, and the kitchen slot is still counted.
            if (_nrOfToVentilateUnits > 0)
            {
                maxValveLoop = (UInt16)(_nrOfToVentilateUnits - 1);
                if (maxValveLoop > 6)
                {
                    maxValveLoop = 6;
                }
            }


            for (valveLoop = VALVE_INDEX_KITCHEN; valveLoop <= maxValveLoop; valveLoop++)
            {
                if (_valvePosition[valveLoop] == VALVE_POSITION_CLOSED)
                {
                    newWTWSetpoint += UNIT_FLOW_VALVE_CLOSED;
                }
                else
                {
                    newWTWSetpoint += UNIT_FLOW_VALVE_OPEN;
                }
            }

            newWTWSetpoint += _flowSetpointHallway;
            
            // WTW software can't handle higher values
            if (newWTWSetpoint > _WTWParamFlowHighModeMaximum)
            {
                newWTWSetpoint = _WTWParamFlowHighModeMaximum;
                _flowSetpointWTWOverflow = true;
            }
            else
            {
                _flowSetpointWTWOverflow = false;
            }

            // _flowSetpointWTWNewValueSet is set only here and only on a change, so callers send
            // the flow just when it differs from the last calculated total.
            if(newWTWSetpoint != _flowSetpointWTW)
            {
                _flowSetpointWTW = newWTWSetpoint;
                _flowSetpointWTWNewValueSet = true;
            }
        }

        /// <summary>
        /// A click opens (checked) or closes the kitchen valve. The position and shown flow change
        /// at once, the valve is moved to the calibrated angle of that position, and the total is
        /// recalculated and shown; the flow reaches the WTW after the move is confirmed.
        /// </summary>
        private void chkBoxPresenceKitchen_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {

                if (chkBoxPresenceKitchen.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceKitchen.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_KITCHEN] = VALVE_POSITION_OPEN;
                        txtbFlowPresetKitchen.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        // ValveCommandSetAngle_HandleResponse handles the reply and then sends the
                        // total if CalculateWTWTotal below has marked it as changed.
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_KITCHEN), _valveAngle[VALVE_INDEX_KITCHEN, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_KITCHEN] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetKitchen.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_KITCHEN), _valveAngle[VALVE_INDEX_KITCHEN, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
                }
                else
                {
                    // An indeterminate state is not accepted; the box is set back to match
                    // _valvePosition.
                    chkBoxPresenceKitchen.IsChecked = (_valvePosition[VALVE_INDEX_KITCHEN] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                // While a request is pending, the click is undone by setting the box back from
                // _valvePosition, because WPF has already toggled it.
                chkBoxPresenceKitchen.IsChecked = (_valvePosition[VALVE_INDEX_KITCHEN] == VALVE_POSITION_OPEN);
            }
        }
        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 1 at valve index 1.
        /// </summary>
        private void chkBoxPresenceUnit1_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit1.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit1.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_01] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit1.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_01), _valveAngle[VALVE_INDEX_UNIT_01, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_01] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit1.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_01), _valveAngle[VALVE_INDEX_UNIT_01, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
                }
                else
                {
                    chkBoxPresenceUnit1.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_01] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit1.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_01] == VALVE_POSITION_OPEN);
            }
        }

        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 2 at valve index 2.
        /// </summary>
        private void chkBoxPresenceUnit2_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit2.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit2.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_02] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit2.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_02), _valveAngle[VALVE_INDEX_UNIT_02, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_02] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit2.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_02), _valveAngle[VALVE_INDEX_UNIT_02, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
               }
                else
                {
                    chkBoxPresenceUnit2.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_02] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit2.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_02] == VALVE_POSITION_OPEN);
            }
        }
        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 3 at valve index 3.
        /// </summary>
        private void chkBoxPresenceUnit3_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit3.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit3.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_03] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit3.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_03), _valveAngle[VALVE_INDEX_UNIT_03, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_03] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit3.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_03), _valveAngle[VALVE_INDEX_UNIT_03, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
               }
                else
                {
                    chkBoxPresenceUnit3.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_03] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit3.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_03] == VALVE_POSITION_OPEN);
            }
        }
        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 4 at valve index 4.
        /// </summary>
        private void chkBoxPresenceUnit4_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit4.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit4.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_04] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit4.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_04), _valveAngle[VALVE_INDEX_UNIT_04, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_04] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit4.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_04), _valveAngle[VALVE_INDEX_UNIT_04, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
               }
                else
                {
                    chkBoxPresenceUnit4.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_04] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit4.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_04] == VALVE_POSITION_OPEN);
            }
        }
        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 5 at valve index 5.
        /// </summary>
        private void chkBoxPresenceUnit5_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit5.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit5.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_05] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit5.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_05), _valveAngle[VALVE_INDEX_UNIT_05, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_05] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit5.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_05), _valveAngle[VALVE_INDEX_UNIT_05, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
                }
                else
                {
                    chkBoxPresenceUnit5.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_05] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit5.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_05] == VALVE_POSITION_OPEN);
            }
        }
        /// <summary>
        /// Same as the kitchen checkbox, for Ruimte 6 at valve index 6.
        /// </summary>
        private void chkBoxPresenceUnit6_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (chkBoxPresenceUnit6.IsChecked.HasValue)
                {
                    DisableEditItems();
                    if (chkBoxPresenceUnit6.IsChecked.Value == true)
                    {
                        _valvePosition[VALVE_INDEX_UNIT_06] = VALVE_POSITION_OPEN;
                        txtbFlowPresetUnit6.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_OPEN.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_06), _valveAngle[VALVE_INDEX_UNIT_06, VALVE_POSITION_OPEN]);
                    }
                    else
                    {
                        _valvePosition[VALVE_INDEX_UNIT_06] = VALVE_POSITION_CLOSED;
                        txtbFlowPresetUnit6.Text = String.Format("{0,3:0}", UNIT_FLOW_VALVE_CLOSED.ToString());
                        SendValveSetAngle(IndexToValveAddress(VALVE_INDEX_UNIT_06), _valveAngle[VALVE_INDEX_UNIT_06, VALVE_POSITION_CLOSED]);
                    }
                    CalculateWTWTotal();
                    SetWTWTotalFlow(_flowSetpointWTW, _flowSetpointWTWOverflow);
                }
                else
                {
                    chkBoxPresenceUnit6.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_06] == VALVE_POSITION_OPEN);
                }
            }
            else
            {
                chkBoxPresenceUnit6.IsChecked = (_valvePosition[VALVE_INDEX_UNIT_06] == VALVE_POSITION_OPEN);
            }
        }
    }
}
