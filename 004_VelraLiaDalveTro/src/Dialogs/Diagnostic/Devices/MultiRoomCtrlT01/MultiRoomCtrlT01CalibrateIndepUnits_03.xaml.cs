/*
 * Runs a two-valve calibration screen that talks to an MRC, a WTW unit and two valves over a
 * request/response bus, one message at a time. Every send sets _eBusMessageInProgress, and each
 * registered response handler checks the reply length, re-sends up to three times, then either
 * sends the next message of its chain or clears the flag and shows an error. Loading runs one long
 * chain: MRC idle mode, WTW control mode, a WTW flow, the hallway and nine WTW setpoints, the
 * valve position counts, eighteen valve angles, and finally rotation of both valves. Buttons edit
 * local per-step arrays and start shorter chains, while a one-second timer polls WTW flow and
 * valve status between chains.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Threading;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.CalibrateSet;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01CalibrateIndepUnits_03.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01CalibrateIndepUnits_03 : Window
    {
        #region Delegates

        /// <summary>
        /// Each delegate matches the signature of one UI method, so response handlers can run that
        /// method through Application.Current.Dispatcher.Invoke. Invoke blocks until the method has
        /// finished on the UI thread, so any state the method sets, such as
        /// _calibraterInitializing, is in place before the handler sends its next message.
        /// </summary>
        public delegate void InvokeDialogExitCallback(bool argResult);
        public delegate void InvokeEnableEditItemsCallback();
        public delegate void InvokeShowErrorCallback(string argMessage);
        /// <summary>
        /// Carries the step to show once setpoints are loaded; both the setpoint reload chain and
        /// the setpoint store chain pass a step through it to LoadWTWFlowSetpointsFinished.
        /// </summary>
        public delegate void LoadWTWFlowSetpointsFinishedCallback(ushort argCalibrationStep);
        public delegate void ParameterLoadFinishedCallback();
        public delegate void ParameterStoreFinishedCallback();
        public delegate void SetValveRunStatusCallback(ushort argValveNumber, bool argTraveling);
        public delegate void UpdateHallwayFlowSetpointCallback();
        public delegate void UpdateValveAngleValueCallback(ushort argValve, ushort argStep);
        public delegate void UpdateWTWFlowSelectedSetpointCallback(ushort argStep);
        public delegate void UpdateWTWFlowSetpointCallback(ushort argSetpointIndex);

        #endregion


        #region Private members

        // Constants
        private const ushort MINIMUM_VALVE_ANGLE_SET_VALUE  = 0;
        /// <summary>
        /// Upper clamp for every angle edit and the value ResetCalibrationStepsValveAngles writes
        /// into all nine steps of both valves. An increment that would pass it lands exactly on it,
        /// so 85 plus a step of 10 gives 90.
        /// </summary>
        private const ushort MAXIMUM_VALVE_ANGLE_SET_VALUE  = 90;
        /// <summary>
        /// Interval of the timer that resets the repeat-button acceleration, so a button released
        /// for at least one tick starts again at step 1.
        /// </summary>
        private const double REPEATBUTTON_TIMER_TIME        = 0.2;      //200 ms
        /// <summary>
        /// Interval of the status timer; the WTW and valve poll intervals further down are counted
        /// in ticks of this length.
        /// </summary>
        private const double STATUS_UPDATE_TIMER_TIME       = 1.0;      //1 second

        /// <summary>
        /// Number of Click events a held button fires at the current step before the step is
        /// multiplied. With the counter starting at 10, the first ten clicks move by 1 and the
        /// eleventh switches to a step of 10.
        /// </summary>
        private const ushort REPEAT_COUNT_SWITCH_VALUE      = 10;       //ten times
        /// <summary>
        /// Both the factor the angle step is multiplied by and the limit it may reach, so the step
        /// only goes from 1 to 10. It is also the grid an angle is rounded to when the step
        /// switches.
        /// </summary>
        private const ushort MAX_ALLOWED_ANGLE_STEP_SIZE    = 10;

        /// <summary>
        /// The highlight row of a step is the step number plus this offset, so step 1 highlights
        /// row 3 and step 9 highlights row 11.
        /// </summary>
        private const ushort GRID_STEP_ROW_OFFSET           = 2;
        /// <summary>
        /// Bounds of the calibration steps. Every per-step array is sized LAST_CALIBRATE_STEP + 1,
        /// and index 0 is never used by the step loops.
        /// </summary>
        private const ushort FIRST_CALIBRATE_STEP           = 1;        //Position named 20 Pascal
        private const ushort LAST_CALIBRATE_STEP            = 9;        //Position named 0 (zero) Pascal

        /// <summary>
        /// Mode bytes sent to the MRC: idle when the screen loads and on each retry of that
        /// request, running when the exit button is pressed or the window closes.
        /// </summary>
        private const byte MRC_OPERATING_MODE_IDLE          = 0;
        private const byte MRC_OPERATING_MODE_RUNNING       = 1;

        /// <summary>
        /// Control mode byte sent to the WTW at FirstFoundWTWAddress once the MRC has confirmed
        /// idle mode.
        /// </summary>
        private const byte WTW_DEMAND_CONTROL_TYPE_03       = 3;

        /// <summary>
        /// Bus addresses of the two valves; IndexToValveAddress returns the same values for valve
        /// numbers 1 and 2.
        /// </summary>
        private const byte VALVE1_EBUS_ADDRESS              = 10;
        private const byte VALVE2_EBUS_ADDRESS              = 11;

        /// <summary>
        /// Valve parameter indices of the stored angles. CalibrateStepToValveParameterID maps steps
        /// to them in reverse order and falls back to ANGLE_00 for a step outside 1..9.
        /// </summary>
        private const byte VALVE_PARAMETER_INDEX_ANGLE_00   = 137;      //Offset for index of first DataTable entry (=not used)      
        private const byte VALVE_PARAMETER_INDEX_ANGLE_01   = 138;      //At 0 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_02   = 139;      //At 5 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_03   = 140;      //At 10 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_04   = 141;      //At 15 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_05   = 142;      //At 20 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_06   = 143;      //At 25 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_07   = 144;      //At 30 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_08   = 145;      //At 35 Pascal
        private const byte VALVE_PARAMETER_INDEX_ANGLE_09   = 146;      //At 40 Pascal

        /// <summary>
        /// Number of re-sends per request: the counter rises from 0 to 3 on failures, so a request
        /// is tried four times before its chain gives up.
        /// </summary>
        private const ushort MAXIMUM_EBUS_REQUEST_RETRIES   = 3;


        /// <summary>
        /// Loop bound for the valve walks in the position-count, angle read and angle write chains,
        /// which handle valve 1 first and then valve 2.
        /// </summary>
        private const ushort NR_OF_VALVES                   = 2;
        /// <summary>
        /// Last angle parameter per valve; the read and write chains step the parameter from 1 up
        /// to this value before moving to the next valve.
        /// </summary>
        private const ushort MAXIMUM_ANGLE_PARAMETER_INDEX  = 9;
        /// <summary>
        /// Position count each valve must report. A valve that answers any other value gets this
        /// value written back and must echo it before the chain moves on.
        /// </summary>
        private const ushort VALVE_PARAMETER_NR_OF_POSITIONS_VALUE = 10; 

        // Members
        private ushort              _stepSize                       = 1;                                                                //Current stepsize (1 .. 10 .. 100)
        /// <summary>
        /// Countdown of the angle repeat buttons. This counter and _stepSize are shared by all four
        /// angle buttons and are restored by _repeatBtnValveAngleTimer_Tick once none of those
        /// buttons is pressed.
        /// </summary>
        private ushort              _repeatCount                    = REPEAT_COUNT_SWITCH_VALUE;    

        /// <summary>
        /// Step shown and edited on screen. It indexes the angle and WTW arrays and selects the
        /// flow that every SendFlowToWTW call sends.
        /// </summary>
        private ushort              _currentCalibrateStep           = FIRST_CALIBRATE_STEP;                                             //Selcted Pascal step that can be calibrated

        /// <summary>
        /// Index 0 is never written; steps 1..9 hold the angles. The arrays are filled from the
        /// valves, changed by the Set buttons, written back by the store chain, and saved to or
        /// loaded from a calibration file.
        /// </summary>
        private ushort[]            _valve1Angle                    = new ushort[9+1];                                                  //All valve angles of valve 1
        private ushort[]            _valve2Angle                    = new ushort[9+1];                                                  //All valve angles of valve 2

        /// <summary>
        /// Working angles of the current step. The increment and decrement buttons change them and
        /// SendValveSetAngle sends them, but only storeCalibrationStep copies them into the step
        /// arrays.
        /// </summary>
        private ushort              _valve1AngleActualValue;
        private ushort              _valve2AngleActualValue;
        /// <summary>
        /// Set when a valve accepts a set-angle command and refreshed by each status reply; while
        /// either flag is true the valve poll stays in fast mode.
        /// </summary>
        private bool                _valve1Rotating;
        private bool                _valve2Rotating;
        /// <summary>
        /// Tells the set-angle reply handler whether to continue with valve 2 after valve 1; the
        /// single-valve Set buttons clear it so only one valve is commanded.
        /// </summary>
        private bool                _rotateAllValves;
        /// <summary>
        /// Valve the last set-angle command went to; the reply handler marks that valve rotating
        /// and derives the next valve from it.
        /// </summary>
        private ushort              _lastRotateCmdValveNr           = 0;

        /// <summary>
        /// Set by the store and reload buttons when they move the screen back to step 1. The end of
        /// the valve read or write chain then sends the step-1 WTW flow first, whose reply rotates
        /// the valves, instead of rotating them directly.
        /// </summary>
        private bool                _updateWTWFlowRequired;
        /// <summary>
        /// Hallway flow limits, step size and default as read from the MRC; the hallway buttons
        /// clamp the edit value between minimum and maximum.
        /// </summary>
        private ushort              _flowSetpointHallwayMinimum;
        private ushort              _flowSetpointHallwayMaximum;
        private ushort              _flowSetpointHallwayDefault;
        private ushort              _flowSetpointHallwayStepsize    = 1;
        /// <summary>
        /// Committed hallway flow: it is subtracted from each WTW preset to get the flow split over
        /// the two units and is the value written to the MRC.
        /// </summary>
        private ushort              _flowSetpointHallway;                                                                               //Hallway WTW flow setpoint in l/H

        /// <summary>
        /// WTW limits read along with each setpoint. Every read overwrites them, so the WTW buttons
        /// clamp to the limits delivered with the last setpoint read.
        /// </summary>
        private ushort              _flowSetpointWTWMinimum;
        private ushort              _flowSetpointWTWMaximum;
        private ushort              _flowSetpointWTWDefault;
        private ushort              _flowSetpointWTWStepsize        = 1;
        /// <summary>
        /// The entry of the current step is the flow every SendFlowToWTW call uses.
        /// </summary>
        private ushort[]            _flowSetpointWTW                = new ushort[LAST_CALIBRATE_STEP+1];                                //WTW flow setpoint for section in l/H          

        /// <summary>
        /// Cursor of the setpoint read and write chains: _WTWSetpointIndex walks 1..9 and
        /// _eBusWTWSetpointParameterID holds the ID computed for it, reused when a request is
        /// re-sent.
        /// </summary>
        private byte                _eBusWTWSetpointParameterID; 
        private ushort              _WTWSetpointIndex               = 1;
        /// <summary>
        /// Setpoint parameter IDs; CalibrateStepToWTWSetpointParameterID maps step 1 to ID_09 and
        /// step 9 to ID_01.
        /// </summary>
        private const byte WTW_SETPOINT_PARAMETER_ID_01 = 176;
        private const byte WTW_SETPOINT_PARAMETER_ID_02 = 177;
        private const byte WTW_SETPOINT_PARAMETER_ID_03 = 178;
        private const byte WTW_SETPOINT_PARAMETER_ID_04 = 179;
        private const byte WTW_SETPOINT_PARAMETER_ID_05 = 180;
        private const byte WTW_SETPOINT_PARAMETER_ID_06 = 181;
        private const byte WTW_SETPOINT_PARAMETER_ID_07 = 182;
        private const byte WTW_SETPOINT_PARAMETER_ID_08 = 183;
        private const byte WTW_SETPOINT_PARAMETER_ID_09 = 184;

        /// <summary>
        /// Per-step offsets that ResetCalibrationStepsWTWFlows adds to the hallway flow; with a
        /// hallway flow of 100, step 1 becomes 350 and step 9 becomes 150.
        /// </summary>
        private const ushort WTW_FLOW_SETPOINT_STEP_01 = 250;
        private const ushort WTW_FLOW_SETPOINT_STEP_02 = 200;
        private const ushort WTW_FLOW_SETPOINT_STEP_03 = 150;
        private const ushort WTW_FLOW_SETPOINT_STEP_04 = 200;
        private const ushort WTW_FLOW_SETPOINT_STEP_05 = 150;
        private const ushort WTW_FLOW_SETPOINT_STEP_06 = 100;
        private const ushort WTW_FLOW_SETPOINT_STEP_07 = 150;
        private const ushort WTW_FLOW_SETPOINT_STEP_08 = 100;
        private const ushort WTW_FLOW_SETPOINT_STEP_09 = 50;

        /// <summary>
        /// Factor, limit and rounding grid of the flow step size, used by the four flow buttons the
        /// way MAX_ALLOWED_ANGLE_STEP_SIZE is used for the angles.
        /// </summary>
        private const ushort MAX_ALLOWED_FLOW_STEP_SIZE = 10;
        /// <summary>
        /// Edit buffers of the flow fields. They reach _flowSetpointHallway and _flowSetpointWTW
        /// only through the Set buttons, and loadCalibrationStep reloads them from those fields.
        /// </summary>
        private ushort              _hallwayFlowSetpointEdit;
        private ushort              _wtwFlowSetpointEdit;
        /// <summary>
        /// Acceleration state shared by the four flow buttons, separate from the angle buttons'
        /// state but reset by the same repeat timer.
        /// </summary>
        private ushort              _btnRepeatCount                 = REPEAT_COUNT_SWITCH_VALUE;
        private ushort              _btnStepSize                    = 1;

        /// <summary>
        /// It stays true from the Loaded handler until ParameterLoadFinished. While true, the
        /// demand-status and setpoint-read handlers continue the load chain, and both store buttons
        /// do nothing.
        /// </summary>
        private bool                _calibraterInitializing         = true;                                             //Flag to indentify initialisation phase of the calibrater

        /// <summary>
        /// Once set, the next MRC mode reply, whatever its content, closes the dialog instead of
        /// continuing a chain.
        /// </summary>
        private bool                _exitWindowRequest;
        /// <summary>
        /// Retry counter shared by all chains. Each handler resets it on a valid reply, so it
        /// counts only consecutive failures of the current request.
        /// </summary>
        private ushort              _eBusRetryCount;


        /// <summary>
        /// Cursor of the valve chains: valve number 1..2, angle parameter 1..9, and the bus address
        /// and parameter index derived from them. A re-send uses these unchanged.
        /// </summary>
        private ushort              _eBusActualValve                = 1;
        private ushort              _eBusActualAngleParameter;
        private byte                _eBusActualValveAddress;
        private byte                _eBusActualValveParameterIndex;

        /// <summary>
        /// Single-message gate: set before every send, cleared when a chain ends or gives up, and
        /// checked by the timer and most buttons so that only one request is outstanding at a time.
        /// </summary>
        private bool                _eBusMessageInProgress;
        private bool                _sendTimedEBusMessageBlocked    = true;                                             //Blocked until at least one valid message has been received

        /// <summary>
        /// Valve the pending status reply belongs to; the timer sets it to 1 and the status handler
        /// moves it to 2 before polling the second valve.
        /// </summary>
        private ushort              _statusCheckValveNr             = 1;


        /// <summary>
        /// Shared singletons: the data item manager carries every bus request and reply, the
        /// calibrate set reads and writes calibration files, and the tool model supplies
        /// FirstFoundWTWAddress for all WTW commands.
        /// </summary>
        private WTWDataItemManager  _wtwDataItemMng;
        private MultiCalibrateSet   _modelMultiCalibrateSet;
        private ServToolModel       _modelServTool;

        #endregion


        #region Private events

        /// <summary>
        /// The status timer ticks once a second to poll WTW flow and valve status between chains;
        /// the repeat timer ticks every 0.2 s to reset button acceleration.
        /// </summary>
        private DispatcherTimer     _periodicStatusCheckTimer;                                                          //Timer is used for wait before sending alarm status request
        private DispatcherTimer     _repeatBtnValveAngleTimer;

        #endregion

        /// <summary>
        /// Texts shown in each valve's run-state field, with a light green or a red background
        /// respectively.
        /// </summary>
        private const string VALVE_STATUS_IN_POSITION = "In Positie";
        private const string VALVE_STATUS_TRAVELING = "Draait";

        /// <summary>
        /// Poll intervals counted in idle status-timer ticks: the WTW flow is resent after 50 of
        /// them, and valves are polled after 3 in fast mode.
        /// </summary>
        private const ushort WTW_CHECK_STATUS_INTERVAL = 50;
        private const ushort VALVE_CHECK_STATUS_INTERVAL = 185;
        private const ushort VALVE_CHECK_STATUS_FAST_INTERVAL = 3;

        /// <summary>
        /// Poll switches, both off until ParameterLoadFinished. The counters count down once per
        /// idle tick, and a send happens when they reach 0.
        /// </summary>
        private bool _wtwStatusCheckActive = false;
        private bool _valveStatusCheckActive = false;
        private bool _valveStatusCheckFast = false;

        private ushort _wtwStatusCheckTimerCount = 0;
        private ushort _valveStatusCheckTimerCount = 0;


        /// <summary>
        /// Payload bytes: mode 2 makes the WTW demand message carry a flow, 0xFF fills the switch
        /// byte of that message, and 0xFF is the position byte of a valve status request.
        /// </summary>
        private const byte WTW_DEMAND_STATUS_MODE_FLOW = 2;                         //Mode Type
        private const byte WTW_DEMAND_STATUS_MODE_HEARTBEAT = 0;                    //Mode is same as previous
        private const byte WTW_DEMAND_STATUS_SWITCH_IGNORE = 0xFF;                  //Mode type not usedon slider, switch, rotary inputs
        private const byte VALVE_STATUS_IGNORE_VALVE_POSITION = 0xFF;               //Not set in command



        #region Dialog

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiRoomCtrlT01CalibrateIndepUnits_03(string argTitle, string argDescription)
        {
            // The XAML controls must exist before the title and description text are set below.
            InitializeComponent();

            // Merged before FindResource below, so the title and description keys resolve in the
            // dictionary chosen for the current culture.
            SetLanguageDictionary();

            _wtwDataItemMng             = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);                               //Index ignored ! Singleton for all!

            _modelMultiCalibrateSet     = MultiCalibrateSet.Instance;
            _modelServTool              = ServToolModel.Instance;

            // Both timers are created here, started only in the Loaded handler and stopped in the
            // Unloaded handler.
            _repeatBtnValveAngleTimer   = new DispatcherTimer();
            _repeatBtnValveAngleTimer.Interval = TimeSpan.FromSeconds(REPEATBUTTON_TIMER_TIME);
            _repeatBtnValveAngleTimer.Tick += new EventHandler(_repeatBtnValveAngleTimer_Tick);

            _periodicStatusCheckTimer   = new DispatcherTimer();
            _periodicStatusCheckTimer.Interval = TimeSpan.FromSeconds(STATUS_UPDATE_TIMER_TIME);
            _periodicStatusCheckTimer.Tick += new EventHandler(_periodicStatusCheckTimer_Tick);

            // argTitle and argDescription are first treated as resource keys. When a key is
            // missing the raw strings are shown instead; any other failure is reported in a
            // message box and leaves the texts unset.
            try
            {
                Title = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (System.Windows.ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Bus handlers are registered on Loaded rather than in the constructor, pairing them
            // with the unregistration on Unloaded.
            Loaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateIndepUnits_03_Loaded);
            Unloaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateIndepUnits_03_Unloaded);
        }

        /// <summary>
        /// Handle window loaded event
        /// </summary>
        private void MultiRoomCtrlT01CalibrateIndepUnits_03_Loaded(object sender, RoutedEventArgs e)
        {
            // Edit controls stay disabled for the whole load chain; the final set-angle reply
            // enables them.
            DisableEditItems();

            // Makes the demand-status and setpoint-read replies continue the load chain instead of
            // rotating valves or returning to step 1.
            _calibraterInitializing = true;


            // One handler per reply type; the handlers form chains in which each valid reply sends
            // the next request.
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

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, 
                                                   new WTWDataItem.HandleRequestItemResponse(ReadParameterSetpointFlowWTWSetting_HandleResponse));

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, 
                                                   new WTWDataItem.HandleRequestItemResponse(WriteParameterSetpointFlowWTWSetting_HandleResponse));

            //Set screen to step 1
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            // Step 1 plus GRID_STEP_ROW_OFFSET puts the highlight on row 3.
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);


            // Polling stays off during the load chain so the timer cannot insert its own requests;
            // ParameterLoadFinished switches it on.
            _wtwStatusCheckActive = false;
            _valveStatusCheckActive = false;

            //Start the calibraton mode
            _repeatBtnValveAngleTimer.Start();
            // The status timer runs from here on, but with polling off and the gate set just below
            // it sends nothing during the load chain.
            _periodicStatusCheckTimer.Start();

            // First link of the load chain: MRC idle, WTW control mode, a WTW flow, hallway and
            // WTW setpoints, valve position counts, all valve angles, then rotation of both
            // valves.
            _eBusRetryCount                 = 0;
            _eBusMessageInProgress          = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
        }


        /// <summary>
        /// Handle window unloaded event
        /// </summary>
        private void MultiRoomCtrlT01CalibrateIndepUnits_03_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes each handler registered in Loaded so bus replies no longer reach this
            // window.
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

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, 
                                                     new WTWDataItem.HandleRequestItemResponse(ReadParameterSetpointFlowWTWSetting_HandleResponse));

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, 
                                                     new WTWDataItem.HandleRequestItemResponse(WriteParameterSetpointFlowWTWSetting_HandleResponse));

            // Stopping the timers ends the periodic WTW and valve polls and the button
            // acceleration reset.
            _repeatBtnValveAngleTimer.Stop();
            _periodicStatusCheckTimer.Stop();
        }

    #endregion



        #region Private methods

        /// <summary>
        /// Update the last updated valve angle stored value on the calibrater screen with 1 decimal
        /// </summary>
        /// <param name="argValve">Actual valve nr [1, 2]</param>
        /// <param name="argStep">Actual calibration step [1 .. 9]</param>
        private void UpdateValveAngleValue(ushort argValve, ushort argStep)
        {
            // Selects the text block of one valve and step; a step outside 1..9 or a valve other
            // than 1 or 2 changes nothing. The format right-aligns the integer in two characters,
            // so 5 shows as " 5".
            switch (argStep)
            {
                case FIRST_CALIBRATE_STEP:      if (argValve == 1)        { txtbUnit1ValveP1Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP1Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 2:                         if (argValve == 1)        { txtbUnit1ValveP2Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP2Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 3:                         if (argValve == 1)        { txtbUnit1ValveP3Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP3Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 4:                         if (argValve == 1)        { txtbUnit1ValveP4Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP4Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 5:                         if (argValve == 1)        { txtbUnit1ValveP5Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP5Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 6:                         if (argValve == 1)        { txtbUnit1ValveP6Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP6Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 7:                         if (argValve == 1)        { txtbUnit1ValveP7Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP7Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case 8:                         if (argValve == 1)        { txtbUnit1ValveP8Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)   { txtbUnit2ValveP8Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;

                case LAST_CALIBRATE_STEP:       
                                                if (argValve == 1)       { txtbUnit1ValveP9Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                else if (argValve == 2)  { txtbUnit2ValveP9Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                break;
            }
        }


        /// <summary>
        /// Handle MultiRoom ctrl parameter load finished
        /// </summary>
        private void ParameterLoadFinished()
        {
            //Do not show Calibration step 0 !!!
            loadCalibrationStep(FIRST_CALIBRATE_STEP);  //Starting point always 20 Pascal !


            //Calculate and display all unit flows
            CalculateAndDisplayUnitFlows();


            // Polling starts only once every MRC and valve value has been read; the reload chain
            // also ends here and sets the switches again.
            _wtwStatusCheckActive = true;
            _valveStatusCheckActive = true;

            // Cleared on the UI thread through Dispatcher.Invoke before the read handler sends its
            // next message, so later demand-status replies take the rotate-valves branch and the
            // store buttons start to respond.
            _calibraterInitializing = false;
        }


        /// <summary>
        /// Handle MultiRoom ctrl parameter store finished
        /// </summary>
        private void ParameterStoreFinished()
        {
            // Redisplays the current step from the arrays, which now hold the angles echoed by the
            // valves; btnStoreValues moved the screen to step 1 first when it was on another step.
            loadCalibrationStep(_currentCalibrateStep);  //Same step as before ! 
        }


        /// <summary>
         /// Handle load WTW setpoints finnished 
         /// </summary>
        private void LoadWTWFlowSetpointsFinished(ushort argCalibrationStep)
        {
            //Calculate WTW flows for each calibration step
            CalculateAndDisplayUnitFlows();

            // Flows are recalculated first; loading the step then refreshes the edit and stored
            // WTW fields with the new setpoint of argCalibrationStep.
            loadCalibrationStep(argCalibrationStep);
        }

        
        /// <summary>
        /// Handle invoke of error propertities
        /// </summary>
        private void InvokeShowError(string argMessage)
        {
            // Every chain failure ends here with the message built by its handler, under a fixed
            // title.
            FENRATRADialog.ShowError("Calibratie", argMessage);
        }


        /// <summary>
        /// Handle invoke of enable edit items
        /// </summary>
        private void InvokeEnableEditItems()
        {
            EnableEditItems();
        }


        /// <summary>
        /// Handle invoke of dialog exit 
        /// </summary>
        private void InvokeDialogExit(bool argResult)
        {
            // Setting DialogResult closes a window opened with ShowDialog; this runs only after
            // the MRC answered the running-mode request.
            DialogResult = argResult;
        }


        /// <summary>
        /// Handle invoke of valve run status
        /// </summary>
        private void SetValveRunStatus(ushort argValveNumber, bool argTraveling)
        {
            // Valve numbers other than 1 or 2 are ignored.
            if (argValveNumber == 1)
            {
                if (argTraveling) 
                { 
                    txtbValve1RunState.Text         = VALVE_STATUS_TRAVELING;
                    txtbValve1RunState.Background   = Brushes.Red;
                }
                else 
                { 
                    txtbValve1RunState.Text         = VALVE_STATUS_IN_POSITION;
                    txtbValve1RunState.Background   = Brushes.LightGreen;
                }
            }
            else if (argValveNumber == 2)
            {
                if (argTraveling) 
                { 
                    txtbValve2RunState.Text         = VALVE_STATUS_TRAVELING;
                    txtbValve2RunState.Background   = Brushes.Red;
                }
                else 
                { 
                    txtbValve2RunState.Text         = VALVE_STATUS_IN_POSITION;
                    txtbValve2RunState.Background   = Brushes.LightGreen;
                }
            }
        }

        #endregion
        #region Private E-Bus event handlers

        /// <summary>
        /// Handle read valve parameter result 03XX 00YY XXXX tt
        /// </summary>
        private void ValveCalibrateReadAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid = true;
            bool doCancelOperation = false;

            #region Check response

            // A twelve-byte reply carries the angle in bytes 1 and 2, high byte first. It is
            // stored at the current valve and parameter cursor, and that step's cell is refreshed
            // on the UI thread.
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                messageInvalid  = false;

                //Determine valid date bytes
                if (_eBusActualValve == 1)
                {
                    _valve1Angle[_eBusActualAngleParameter] 
                            = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                else 
                {
                    _valve2Angle[_eBusActualAngleParameter] 
                            = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }

                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);    
            }

            //Error handling
            if (messageInvalid)
            {
                // A bad or missing reply leaves the cursor as it is, so the send below repeats the
                // same request; after three re-sends the chain is cancelled.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                }
                else
                {
                    doCancelOperation       = true;
                }
            }
            else
            {
                // The cursor advances through parameters 1..9 of valve 1, then 1..9 of valve 2;
                // after valve 2 parameter 9 the walk ends, eighteen reads in all.
                _eBusRetryCount             = 0;
               
                //Get next parameter value
                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                {
                    ++_eBusActualAngleParameter;
                }
                else
                {
                    //End of iteration, continue for another valve ?
                    if (_eBusActualValve < NR_OF_VALVES)
                    {
                        ++_eBusActualValve;
                        _eBusActualAngleParameter           = 1;
                    }
                    else
                    {
                        doCancelOperation                   = true;
                    }
                }
            }
            #endregion

            // Also taken on a retry, which re-sends the unchanged cursor.
            if (!doCancelOperation)
            {
                _eBusActualValveAddress                     = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex              = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                _eBusMessageInProgress                      = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, 
                                                             _eBusActualValveAddress, 
                                                             _eBusActualValveParameterIndex);
            }
            else
            {                
                // Reached after four failed attempts. The error names the valve, and clearing the
                // gate lets the timer and buttons send again.
                if (messageInvalid)         //Data was not read from EEPROM
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                    _eBusMessageInProgress              = false;

                    //Then stay at present step
                }
                else                        //Data was succesfully read from EEPROM
                {
                    // All eighteen angles are read. The rotation state is primed for both valves
                    // before the UI update, so the set-angle replies walk valve 1 and then valve
                    // 2.
                    _rotateAllValves                    = true;
                    _lastRotateCmdValveNr               = 1;
                    // Loads step 1, recalculates the unit flows, switches polling on and ends
                    // initialisation, all on the UI thread before the next send.
                    Application.Current.Dispatcher.Invoke(new ParameterLoadFinishedCallback(ParameterLoadFinished), null);


                    // With _updateWTWFlowRequired, the step-1 flow goes to the WTW first and its
                    // reply starts the rotation; otherwise valve 1 is turned directly to the
                    // working angle of step 1.
                    _eBusMessageInProgress              = true;

                    //Send the WTW flow first if required, otherwise rotate the valves
                    if (_updateWTWFlowRequired)
                    {
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    }
                    else
                    {
                        SendValveSetAngle(VALVE1_EBUS_ADDRESS, 1, _valve1AngleActualValue);
                    }
                }
            }
        }




        /// <summary>
        /// Handle write valve parameter result 03[10/11] 00YY XXXX tt
        /// </summary>
        private void ValveCalibrateWriteAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid = true;
            bool doCancelOperation = false;
            ushort storeValue = 0;


            //03XX 00YY XXXX tt
            #region Check response

            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                // A four-byte reply echoes the written value in bytes 1 and 2. The array takes
                // that echo, so the cell shows the value the valve confirmed.
                messageInvalid                       = false;

                //Determine valid date bytes
                if (_eBusActualValve == 1)
                {
                    _valve1Angle[_eBusActualAngleParameter] 
                            = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                else
                {
                    _valve2Angle[_eBusActualAngleParameter] 
                            = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }

                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter); 
            }


            //Error handling
            if (messageInvalid)
            {
                // On a retry the cursor is unchanged, so the same parameter is written again with
                // the same array value.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                }
                else
                {
                    doCancelOperation               = true;
                }
            }
            else
            {
                // The cursor advances exactly as in the read chain: valve 1 parameters 1..9, then
                // valve 2.
                _eBusRetryCount                     = 0;
               
                //Get next parameter value
                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                {
                    ++_eBusActualAngleParameter;
                }
                else
                {
                    //End of iteration, continue for another valve ?
                    if (_eBusActualValve < NR_OF_VALVES)
                    {
                        ++_eBusActualValve;
                        _eBusActualAngleParameter   = 1;
                    }
                    else
                    {
                        doCancelOperation           = true;
                    }
                }
            }
            #endregion


            if (!doCancelOperation)
            {
                // The value sent is the array entry at the new cursor position; btnStoreValues
                // sent the first one, valve 1 parameter 1.
                _eBusActualValveAddress             = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex      = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                //Send next command
                if (_eBusActualValve == 1) { storeValue = _valve1Angle[_eBusActualAngleParameter]; }
                else                       { storeValue = _valve2Angle[_eBusActualAngleParameter]; }
            
                _eBusMessageInProgress              = true;
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, storeValue);
            }
            else        //Response message invalid or contains invalid data ? 
            {
                if (messageInvalid)     //Error during parameter store !
                {
                    // Four failed attempts end the store chain with an error naming the valve at
                    // the cursor.
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                    _eBusMessageInProgress          = false;
                }
                else                    //All EEPROM values stored
                {
                    // All eighteen writes are echoed. As in the read chain, the valves are then
                    // rotated, through the step-1 WTW flow first when the screen was moved back to
                    // step 1.
                    _rotateAllValves                = true;
                    _lastRotateCmdValveNr           = 1;
           
                    Application.Current.Dispatcher.Invoke(new ParameterStoreFinishedCallback(ParameterStoreFinished), null);

                    _eBusMessageInProgress          = true;

                    //Send the WTW flow first if required, otherwise rotate the valves
                    if (_updateWTWFlowRequired)
                    {
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    }
                    else
                    {
                        SendValveSetAngle(VALVE1_EBUS_ADDRESS, 1, _valve1AngleActualValue);
                    }
                }
            }
        }




        /// <summary>
        /// Handle valve set to angle result 0310/0311 XXXX tt  OR 0414/0514 XXXX tt
        /// </summary>
        private void ValveCommandSetAngle_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                     = true;
            bool doCancelOperation                  = false;
            ushort angleValue = 0;

            #region Check response

            // A five-byte reply is taken as the valve accepting the command; the rotating flag set
            // here is overwritten by the next status reply for that valve.
            if ((e != null) && (e.ItemResponseData.Length == 5))
            {
                messageInvalid                      = false;

                //Respond is OK (unit has started rotating); Check if next command must be sent
                if (_lastRotateCmdValveNr == 1) { _valve1Rotating = true; }
                else                            { _valve2Rotating = true; }
            }



            //Error handling
            if (messageInvalid)
            {
                // _lastRotateCmdValveNr is left unchanged, so the same valve receives the same
                // angle again.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                }
                else
                {
                    doCancelOperation               = true;
                }
            }
            else
            {
                // Only a full rotation run continues, moving from valve 1 to valve 2. A
                // single-valve command, or valve 2 in a full run, ends the chain.
                _eBusRetryCount                     = 0;

                //Get next set angle command
                if (_rotateAllValves && _lastRotateCmdValveNr < NR_OF_VALVES)
                {
                    ++_lastRotateCmdValveNr;
                }
                else
                {
                    doCancelOperation               = true;
                }
            }
        #endregion


            // Picks the working angle of the valve now addressed; IndexToValveAddress turns valve
            // 2 into address 11.
            if (!doCancelOperation)
            {
                if (_lastRotateCmdValveNr == 1) { angleValue = _valve1AngleActualValue; }
                else                            { angleValue = _valve2AngleActualValue; }


                _eBusMessageInProgress              = true;
                SendValveSetAngle(IndexToValveAddress(_lastRotateCmdValveNr), _lastRotateCmdValveNr, angleValue);
            }
            else        //Response message invalid or contains invalid data ? 
            {
                // Edit controls are enabled on both outcomes, so a failed rotation still returns
                // control to the user, and the gate is cleared after either.
                if (messageInvalid)     //Error during parameter store !
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _lastRotateCmdValveNr.ToString());
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems), null);
                }
                else                    //All EEPROM values stored
                {
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems), null);
                }

                _eBusMessageInProgress              = false;
            }
        }




        /// <summary>
        /// Handle operation mode result 0399 MM tt
        /// </summary>
        private void MRCCommandSetMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                     = true;

            // Checked before any validation: while exiting, the reply content is ignored and the
            // dialog closes through InvokeDialogExit.
            if (_exitWindowRequest)
            {
                //Acknowledge was received, exit this dialog
                Application.Current.Dispatcher.Invoke(new InvokeDialogExitCallback(InvokeDialogExit), true); 
                _eBusMessageInProgress              = false;
                return;
            }

            #region Check response

            // A three-byte reply confirms the mode.
            if ((e != null) && (e.ItemResponseData.Length == 3))
            {
                messageInvalid                      = false;
            }



            //Error handling
            if (messageInvalid)
            {
                // Retries always send the idle mode, since this handler only continues the load
                // chain.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
                    return;
                }
                else
                {
                    // The counter is reset before giving up so later chains start from zero;
                    // nothing further is sent and the load chain stops here.
                    _eBusRetryCount                 = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MultiRoom Controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress          = false;                    
                    return;
                }
            }
            #endregion

            //Continue with setting the control mode of the WTW
            _eBusRetryCount                         = 0;
            // Next link of the load chain: the WTW at FirstFoundWTWAddress is switched to control
            // mode 3.
            _eBusMessageInProgress                  = true;
            _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
        }




        /// <summary>
        /// Handle phase control result 39 CC YYYY tt
        /// </summary>
        private void WTWCommandControlMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                     = true;

            #region Check response

            // A four-byte reply confirms the control mode.
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                messageInvalid                      = false;
            }



            //Error handling
            if (messageInvalid)
            {
                // Retries re-send control mode 3; a fourth failure ends the load chain with an
                // error.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
                    return;
                }
                else
                {
                    _eBusRetryCount                 = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress          = false;                    
                    return;
                }
            }
            #endregion

            // Next link: the flow of the current step. During load this is _flowSetpointWTW[1]
            // before any setpoint has been read, so the first load sends a flow of 0.
            _eBusRetryCount                         = 0;
            _eBusMessageInProgress                  = true;
            SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
        }




        /// <summary>
        /// Handle WTW demand value result 39XX XXXXXXXXXXXXXXXX tt
        /// </summary>
        private void WTWCommandControlDemandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                         = true;

            #region Check response

            // The reply to every SendFlowToWTW call arrives here, whether it came from the load
            // chain, a button or the periodic poll; a thirteen-byte reply counts as valid.
            if ((e != null) && (e.ItemResponseData.Length == 13))
            {
                messageInvalid                          = false;
            }


            //Error handling
            if (messageInvalid)
            {
                // Retries send the current step's flow again.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress              = true;

                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    return;
                }
                else
                {
                    _eBusRetryCount                     = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress              = false;                    
                    return;
                }
            }
            #endregion


            _eBusRetryCount                             = 0;

            // During initialisation this reply continues the load chain with the hallway read.
            // Afterwards every accepted flow, including the one sent by the periodic poll, is
            // followed by rotating both valves to their working angles, which also puts the valve
            // poll back into fast mode.
            if (_calibraterInitializing)
            {
                //During initialization read WTW flows parameters first, just after first initialization continue with valves reading.
                _eBusMessageInProgress                  = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
            }
            else
            {
                //Message response was OK, rotate the valves starting with valve 1
                _rotateAllValves                        = true;
                _lastRotateCmdValveNr                   = 1;
                _eBusMessageInProgress                  = true;
                SendValveSetAngle(VALVE1_EBUS_ADDRESS, 1, _valve1AngleActualValue);
            }
        }




        /// <summary>
        /// Handle valve parameter reference result from valve1
        /// </summary>
        private void ValveReadNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool                messageInvalid          = true;
            ushort refereceValue = 0;

            #region Check response


            // A twelve-byte reply holds the valve's position count in bytes 1 and 2, high byte
            // first.
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                messageInvalid                          = false;

                refereceValue                           = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }

            //Error handling
            if (messageInvalid)
            {
                // Retries re-read from _eBusActualValveAddress, which the setpoint read handler or
                // the previous valve's step set.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress              = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                    return;
                }
                else
                {
                    _eBusRetryCount                     = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress              = false;
                    return;
                }
            }
            else
            {
                // A valve reporting 10 passes and the check moves on to valve 2; after valve 2 the
                // angle read chain starts. Any other count is overwritten with 10, and
                // ValveWriteNrOfPositionsParameter_HandleResponse continues the chain.
                _eBusRetryCount                         = 0;


                //Evaluate if correct value is read
                if (refereceValue == VALVE_PARAMETER_NR_OF_POSITIONS_VALUE)
                {
                    if (_eBusActualValve < NR_OF_VALVES)
                    {
                        //Read nr of positions of next valve
                        ++_eBusActualValve;
                        _eBusActualValveAddress         = IndexToValveAddress(_eBusActualValve);
                        _eBusMessageInProgress          = true;
                        _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                    }
                    else
                    {
                        // Cursor reset for the angle read chain: valve 1, address 10, and the
                        // parameter index of step 1.
                        _eBusActualValve                = 1;
                        _eBusActualValveAddress         = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter       = 1;
                        _eBusActualValveParameterIndex  = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                        //Read all calibra angle positions of all valves now !
                        _eBusMessageInProgress          = true;
                        _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, 
                                                                     _eBusActualValveAddress, 
                                                                     _eBusActualValveParameterIndex);
                    }
                }
                else
                {
                    //Wrong value read: write 10 !
                    _eBusMessageInProgress              = true; 
                    // The echo of this write, not a second read, decides whether the valve passes.
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE); 
                }
            }
            #endregion

        }




        /// <summary>
        /// Handle valve parameter reference result from valves
        /// </summary>
        private void ValveWriteNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid = true;
            ushort refereceValue = 0;
            
            #region Check response

            //03[10/11] 0045 000A tt
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                // The reply must echo 10 in bytes 1 and 2; any other echo is handled like a bad
                // reply and leads to a re-send.
                messageInvalid                      = false;
                refereceValue                       = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }

            //Error handling
            if (messageInvalid || (refereceValue != VALVE_PARAMETER_NR_OF_POSITIONS_VALUE)) 
            {
                // A re-send writes 10 again to the same valve; after three re-sends the load chain
                // stops with an error.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, 
                                                             _eBusActualValveAddress, 
                                                             VALVE_PARAMETER_NR_OF_POSITIONS_VALUE); 
                    return;
                }
                else
                {
                    _eBusRetryCount                 = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress          = false;
                    return;
                }
            }
            else
            {
                // Same continuation as after an accepted count in the read handler: next valve, or
                // the start of the angle reads.
                _eBusRetryCount                     = 0;

                if (_eBusActualValve < NR_OF_VALVES)
                {
                    //Read nr of positions of next valve
                    ++_eBusActualValve;
                    _eBusActualValveAddress         = IndexToValveAddress(_eBusActualValve);
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    _eBusActualValve                = 1;
                    _eBusActualValveAddress         = IndexToValveAddress(_eBusActualValve);
                    _eBusActualAngleParameter       = 1;
                    _eBusActualValveParameterIndex  = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                    //Read all calibra angle positions of all valves now !
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, 
                                                                 _eBusActualValveAddress, 
                                                                 _eBusActualValveParameterIndex);
                }
            }
        #endregion
        }




        /// <summary>
        /// Handle valve status result 0376/0476  OR  0514/0515  OR  0416/0516 tttt XXXX XXXX tt
        /// </summary>
        private void ValveCommandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool                valveTravelling         = false;

            #region Check response

            //03[10/11] tttt YYYY XXXX tt  OR  05[14/15] XXXX XXXX tt  OR  04[16/16] XXXX XXXX tt               
            if (e != null)
            {
                // A nine-byte reply carries the travel flag in byte 7; the value 1 means
                // travelling and any other value means in position.
                if (e.ItemResponseData.Length == 9)
                {
                    valveTravelling                    = (e.ItemResponseData[7] == 1);

                    //Both valve statuses are known, now actual picture can be shown
                    Application.Current.Dispatcher.Invoke(new SetValveRunStatusCallback(SetValveRunStatus), _statusCheckValveNr, valveTravelling);

                    // One poll covers valve 1 and then valve 2. The gate stays set between the two
                    // requests, so the timer cannot start another poll in between.
                    if (_statusCheckValveNr == 1)
                    {
                        _valve1Rotating                 = valveTravelling;

                        //Query valve status of next valve
                        _statusCheckValveNr             = 2;
                        _eBusMessageInProgress          = true;

                        SendHeartBeatToValve(VALVE2_EBUS_ADDRESS);
                    }
                    else
                    {
                        // After valve 2 the next interval is chosen, fast while either valve still
                        // travels and normal once both are in position, and the gate is released.
                        _valve2Rotating                 = valveTravelling;
                        _eBusMessageInProgress          = false;


                        //In fast mode checking switches to normal inmode as both valves are in position
                        if (_valve1Rotating || _valve2Rotating) 
                        { 
                            _valveStatusCheckFast = true; 
                        }
                        else                                    
                        { 
                            _valveStatusCheckFast = false;
                        }
                    }
                }
                else
                {
                    // A reply of another length, or none, ends the poll without a retry; valve 2
                    // is then not queried, and the next poll comes from the timer.
                    _eBusMessageInProgress              = false;
                }
            }
            else
            {
                _eBusMessageInProgress                  = false;
            }
        #endregion
        }




        /// <summary>
        /// Update the HWF setpoint that is stored on the MRC in top left corner.
        /// </summary>
        private void UpdateHallwayFlowSetpoint()
        {
            // Only the two texts change; _hallwayFlowSetpointEdit keeps its old value until
            // loadCalibrationStep copies _flowSetpointHallway into it. Width 3 right-aligns, so 75
            // shows as " 75".
            txtbHallwayValueStored.Text = string.Format("{0,3:0}", _flowSetpointHallway);
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _flowSetpointHallway);
        }


        /// <summary>
        /// Update the entire row of the WTW setpoint that is currently set
        /// </summary>
        private void UpdateWTWFlowSelectedSetpoint(ushort argStep)
        {
            // Steps outside 1..9 leave the text unchanged; this writes the single stored-value
            // field, not a preset cell.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP))
            {
                txtbWTWFlowValueStored.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);
            }
        }


        /// <summary>
        /// Update the one setpoint that is read from the MRC
        /// </summary>
        private void UpdateWTWFlowSetpoint(ushort argSetpointIndex)
        {
            // Indexes outside 1..9 change nothing.
            switch (argSetpointIndex)
            {
                case 1:     txtbWTWFlowPreset1.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 2:     txtbWTWFlowPreset2.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 3:     txtbWTWFlowPreset3.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 4:     txtbWTWFlowPreset4.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 5:     txtbWTWFlowPreset5.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 6:     txtbWTWFlowPreset6.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 7:     txtbWTWFlowPreset7.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 8:     txtbWTWFlowPreset8.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
                case 9:     txtbWTWFlowPreset9.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]); break;
            }
        }


        /// <summary>
        /// Handles the hallway read of the load chain and of btnReloadFlowSetpoints, then starts
        /// the nine WTW setpoint reads.
        /// </summary>
        private void ReadParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                     = true;

            #region Check response

            // A twelve-byte reply holds five words, high byte first, in bytes 1..10: current
            // value, minimum, maximum, step size and default.
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                messageInvalid                      = false;

                _flowSetpointHallway                = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                _flowSetpointHallwayMinimum         = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                _flowSetpointHallwayMaximum         = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                _flowSetpointHallwayStepsize        = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                _flowSetpointHallwayDefault         = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);


                Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint));
            }



            //Error handling
            if (messageInvalid)
            {
                // Retries repeat the same read; a fourth failure shows the error and stops the
                // chain.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress          = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
                    return;
                }
                else
                {
                    _eBusRetryCount                 = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress          = false;                    
                    return;
                }
            }
            #endregion


            
            //Parameter was OK, continue with reading first WTW preset ID
            _WTWSetpointIndex                       = 1;
            // Reads start at setpoint index 1, whose ID is ID_09 by
            // CalibrateStepToWTWSetpointParameterID.
            _eBusWTWSetpointParameterID             = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);
            _eBusMessageInProgress                  = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
        }





        /// <summary>
        /// Check if parameter was written to parameter set in the EEPROM correctly
        /// </summary>
        private void WriteParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool                messageInvalid              = true;
             
            #region Check response

            // A four-byte reply echoes the written value in bytes 1 and 2; the echo replaces
            // _flowSetpointHallway and its texts are refreshed.
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                messageInvalid                              = false;

                _flowSetpointHallway                        = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint));
            }


            //Error handling
            if (messageInvalid)
            {
                // A re-send writes the unchanged _flowSetpointHallway again.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress                  = true;
                    SendHallwayParameterToMRC(_flowSetpointHallway);
                    return;
                }
                else
                {
                    _eBusRetryCount                         = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Multiroom controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress                  = false;
                    return;
                }
            }
            #endregion


            //Parameter was OK, continue with writing first WTW preset ID
            _eBusRetryCount                             = 0;

            //Start with first set point
            _WTWSetpointIndex                           = 1;
            // The hallway value is written before the WTW presets; the preset writes then walk
            // indexes 1..9.
            _eBusWTWSetpointParameterID                 = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);

            _eBusMessageInProgress                      = true;
            SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
        }




        /// <summary>
        /// Read both setpoints from the EEPROM and update controls on the tool
        /// </summary>
        private void ReadParameterSetpointFlowWTWSetting_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool messageInvalid                                 = true;
           
            #region Check response


            // A twelve-byte reply holds the setpoint of the current index plus minimum, maximum,
            // step size and default, each as a word with the high byte first.
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                messageInvalid                                  = false;

                _flowSetpointWTW[_WTWSetpointIndex]             = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                _flowSetpointWTWMinimum                         = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                _flowSetpointWTWMaximum                         = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                _flowSetpointWTWStepsize                        = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                _flowSetpointWTWDefault                         = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);

                Application.Current.Dispatcher.Invoke(new UpdateWTWFlowSetpointCallback(UpdateWTWFlowSetpoint), _WTWSetpointIndex);
            }


            //Error handling
            if (messageInvalid)
            {
                // Retries reuse the stored ID, so the same setpoint is read again.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;
                    _eBusMessageInProgress                      = true;
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
                    return;
                }
                else
                {
                    _eBusRetryCount                             = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress                      = false;                    
                    return;
                }
            }
            #endregion


            //Jump to next set point
            if (_WTWSetpointIndex < LAST_CALIBRATE_STEP)
            {
                // Next index; nine reads in total, with IDs running from ID_09 down to ID_01.
                ++_WTWSetpointIndex;
                _eBusWTWSetpointParameterID             = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);

                _eBusMessageInProgress                  = true;
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
            }
            else
            {
                //All parameters are OK, continue with reading valve parameters first
                _eBusRetryCount                             = 0;

                // In the load chain the valve position-count checks follow, starting with valve 1
                // at address 10.
                if (_calibraterInitializing)
                {
                    _eBusActualValve                        = 1;
                    _eBusActualValveAddress                 = IndexToValveAddress(_eBusActualValve);

                    _eBusMessageInProgress                  = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    // In the reload chain the screen returns to step 1, flows are recalculated and
                    // the step-1 flow is sent; its reply rotates the valves and re-enables
                    // editing.
                    _currentCalibrateStep                   = FIRST_CALIBRATE_STEP;

                    Application.Current.Dispatcher.Invoke(new LoadWTWFlowSetpointsFinishedCallback(LoadWTWFlowSetpointsFinished), _currentCalibrateStep);

                    _eBusMessageInProgress                  = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }




        /// <summary>
        /// Handles each write reply of the preset store chain that
        /// WriteParameterSetpointFlowHallway_HandleResponse starts.
        /// </summary>
        private void WriteParameterSetpointFlowWTWSetting_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {

            bool    messageInvalid                              = true;
            
            #region Check response 

            // A four-byte reply echoes the written preset; the echo is stored back into the array
            // and shown in the stored-value field.
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                messageInvalid                                  = false;

                _flowSetpointWTW[_WTWSetpointIndex]             = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                Application.Current.Dispatcher.Invoke(new UpdateWTWFlowSelectedSetpointCallback(UpdateWTWFlowSelectedSetpoint), _WTWSetpointIndex);
            }


            //Error handling
            if (messageInvalid)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    ++_eBusRetryCount;

                    // The ID is recomputed from the unchanged index, which produces the same
                    // request as before.
                    _eBusWTWSetpointParameterID             = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);

                    _eBusMessageInProgress                  = true;
                    SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
                    return;
                }
                else
                {
                    _eBusRetryCount                         = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Multiroom controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress                  = false;                    
                    return;
                }
            }
            #endregion



            //Jump to next set point
            _eBusRetryCount                                 = 0;

            // The walk continues up to index 9 and then finishes on the current step.
            if (_WTWSetpointIndex < LAST_CALIBRATE_STEP)
            {
                ++_WTWSetpointIndex;
                _eBusWTWSetpointParameterID                 = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);

                _eBusMessageInProgress                      = true;
                SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
            }
            else
            {
                // LoadWTWFlowSetpointsFinished recalculates the flows and reloads the current
                // step; the flow of that step is then sent, so its reply rotates the valves and
                // enables editing.
                _eBusRetryCount                             = 0;
                
                //All setpoints were written; calculate flows and send the flow of the current step
                Application.Current.Dispatcher.Invoke(new LoadWTWFlowSetpointsFinishedCallback(LoadWTWFlowSetpointsFinished), _currentCalibrateStep);
                
                _eBusMessageInProgress                      = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }

        #endregion
        #region Private events

        /// <summary>
        /// Handle periodic timer guards timer event
        /// </summary>
        private void _periodicStatusCheckTimer_Tick(object sender, EventArgs e)
        {
            // Nothing is sent while a chain or poll is running, and the counters are not
            // decremented then either, so the intervals count idle ticks only.
            if (!_eBusMessageInProgress)
            {
                if (_wtwStatusCheckActive)
                {
                    // With the counter at 50 after a send, the next send comes on the 51st idle
                    // tick.
                    if (_wtwStatusCheckTimerCount > 0) { _wtwStatusCheckTimerCount--; }
                    else
                    {
                        //Send demand flow setpoint
                        _eBusMessageInProgress = true;
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));

                        //Restart delay timer
                        _wtwStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                    }
                }

                // Checked again because a WTW send on this tick sets the gate, in which case the
                // valve counter waits for a later tick.
                if (_valveStatusCheckActive && !_eBusMessageInProgress)
                {
                    if (_valveStatusCheckTimerCount > 0) 
                    { 
                        _valveStatusCheckTimerCount--; 
                    }
                    else
                    {
                        //Send valve status request
                        _statusCheckValveNr = 1;
                        // Valve 1 is polled first and ValveCommandStatus_HandleResponse polls
                        // valve 2. The counter is then reloaded with 3 in fast mode, so the next
                        // poll comes on the fourth idle tick, or 50 otherwise.
                        _eBusMessageInProgress = true;
                        SendHeartBeatToValve(VALVE1_EBUS_ADDRESS);

                        //Restart inter message delay
                        if (_valveStatusCheckFast) { _valveStatusCheckTimerCount = VALVE_CHECK_STATUS_FAST_INTERVAL; }
                        else                       { _valveStatusCheckTimerCount = 50; }
                    }
                }
            }
        }



        /// <summary>
        /// Every 0.2 s, resets a button group's acceleration once none of its buttons is pressed,
        /// so each new press starts with step 1 and a fresh count of 10.
        /// </summary>
        private void _repeatBtnValveAngleTimer_Tick(object sender, EventArgs e)
        {
            //Reset Valve angle incr/decr buttons
            if ((btnValve1AngleValueIncr.IsPressed == false) && 
                (btnValve1AngleValueDecr.IsPressed == false) &&
                (btnValve2AngleValueIncr.IsPressed == false) && 
                (btnValve2AngleValueDecr.IsPressed == false))
            {
                _stepSize  = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }


            //Reset flow setpoint buttons
            if ((btnHallwayFlowValueIncr.IsPressed == false) && 
                (btnHallwayFlowValueDecr.IsPressed == false) &&
                (btnWTWFlowValueIncr.IsPressed == false) && 
                (btnWTWFlowValueDecr.IsPressed == false))
            {
                _btnStepSize    = 1;
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        #endregion
        #region Private events control

        /// <summary>
        /// Nothing happens at step 1 or while a request is outstanding. Otherwise the previous
        /// step's stored angles and flow are loaded, which disables editing, and its flow is sent;
        /// the demand-status reply then rotates both valves, and the last set-angle reply enables
        /// editing again.
        /// </summary>
        private void btnPreviousStep_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                _sendTimedEBusMessageBlocked = true;

                //For safety the step is not validated; Any changed valeus are lost !!!
                if (_currentCalibrateStep > FIRST_CALIBRATE_STEP)
                {
                    --_currentCalibrateStep;
                    loadCalibrationStep(_currentCalibrateStep);

                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }




        /// <summary>
        /// Counterpart of btnPreviousStep: at step 9 nothing happens, otherwise the next step is
        /// loaded and its flow is sent to start the rotation chain.
        /// </summary>
        private void btnNextStep_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                //For safety the step is not validated; Any changed values are lost !!!
                if (_currentCalibrateStep < LAST_CALIBRATE_STEP)
                {
                    ++_currentCalibrateStep;
                    loadCalibrationStep(_currentCalibrateStep);

                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }




        /// <summary>
        /// Starts the write chain of all eighteen valve angles, valve 1 parameters 1..9 and then
        /// valve 2; ValveCalibrateWriteAngleParameter_HandleResponse sends each following write.
        /// </summary>
        private void btnStoreValues_Click(object sender, RoutedEventArgs e)
        {
            // Blocked during initialisation, while the arrays do not yet hold the values read from
            // the valves.
            if (!_calibraterInitializing && !_eBusMessageInProgress)
            {
                DisableEditItems();

                // When another step is shown, the screen returns to step 1, and the chain end
                // sends the step-1 flow before rotating, since the WTW is still running the
                // previous step's flow.
                if (_currentCalibrateStep != FIRST_CALIBRATE_STEP) 
                { 
                    _updateWTWFlowRequired = true;
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;                                               //Will be 20 Pascal after stroage
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);           //Move Background cell !
                }

                _eBusActualAngleParameter           = 1;
                _eBusActualValve                    = 1;
                _eBusActualValveAddress             = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex      = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                _eBusRetryCount                     = 0;
                _eBusMessageInProgress              = true;



                // The first write goes out here; the step arrays, not the working angles, hold
                // what is stored.
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valve1Angle[_eBusActualAngleParameter]);
            }
        }




        /// <summary>
        /// Sets every step of both valves to 90 in memory only, and nothing is written to the
        /// valves until Store. The step-1 flow is then sent, and its reply rotates both valves to
        /// 90.
        /// </summary>
        private void btnResetValues_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                ResetCalibrationStepsValveAngles();

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;

                //Send the WTW flow first, then both valve angles
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }       
        }




        /// <summary>
        /// Puts the MRC back into running mode; its reply, valid or not, closes the dialog through
        /// MRCCommandSetMode_HandleResponse. This is sent even while another request is
        /// outstanding.
        /// </summary>
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            DisableEditItems();


            //Return the MRC to normal running mode !
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }




        /// <summary>
        /// Closing the window sends the same running-mode request as the exit button.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //Prevent MRC from returning to wrong state !
            DisableEditItems();

            //Return the MRC to normal running mode !
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);           
        }

        #endregion
        #region Private events control valve1

        /// <summary>
        /// Commits valve 1's working angle to the current step and turns only valve 1 to it; the
        /// angle reaches the valve's stored parameters only through Store.
        /// </summary>
        private void btnSetAngleValve1_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                storeCalibrationStep(1, _currentCalibrateStep);

                //Confirm un-necessary as valves are NOT going to start rotating before parameters are stored !!!
                _rotateAllValves = false;
                // Tells the set-angle reply which valve to mark rotating; with _rotateAllValves
                // false, that reply ends the chain.
                _lastRotateCmdValveNr = 1;

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(VALVE1_EBUS_ADDRESS, 1, _valve1AngleActualValue);
            }
        }




        /// <summary>
        /// Same as btnSetAngleValve1, for valve 2 at address 11.
        /// </summary>
        private void btnSetAngleValve2_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                storeCalibrationStep(2, _currentCalibrateStep);

                //Confirm un-necessary as valves are NOT going to start rotating before parameters are stored !!!
                _rotateAllValves = false;
                _lastRotateCmdValveNr = 2;
        
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(VALVE2_EBUS_ADDRESS, 2, _valve2AngleActualValue);
            }
        }




        /// <summary>
        /// Held as a repeat button, the first ten clicks add 1. The eleventh raises the step to 10
        /// and rounds the angle down to a multiple of 10 before adding, so from 37 ten clicks reach
        /// 47, and the eleventh rounds to 40 and adds 10, giving 50. The result is clamped at 90.
        /// </summary>
        private void btnValve1AngleValueIncr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0) 
            { 
                _repeatCount--; 
            }
            else
            {
                // Once the step is 10 it stays 10, and the counter is only refilled.
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;

                    //Round of any random angle decade to complete decade value
                    if ((_valve1AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE) > 0)
                    {
                        _valve1AngleActualValue = (ushort)((_valve1AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE); 
                    } 
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if ((_valve1AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve1AngleActualValue += _stepSize;
            }
            else
            {
                _valve1AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve1AngleValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
        }





        /// <summary>
        /// Mirrors the increment but rounds up before subtracting: from 47 the switch gives 50 and
        /// then 40. A step larger than the angle gives 0, so 5 minus 10 gives 0.
        /// </summary>
        private void btnValve1AngleValueDecr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;

                    //Round of any random angle decade to complete decade value
                    if ((_valve1AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE) > 0)
                    {
                        // Rounding up and then subtracting 10 lands on the next lower multiple of
                        // 10.
                        _valve1AngleActualValue = (ushort)(((_valve1AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE) + MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if (_valve1AngleActualValue >= _stepSize)
            {
                _valve1AngleActualValue -= _stepSize;
            }
            else
            {
                _valve1AngleActualValue = MINIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve1AngleValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
        }


        #endregion
        #region Private events control valve2

        /// <summary>
        /// Same acceleration and clamping as the valve 1 buttons, applied to
        /// _valve2AngleActualValue; the counter and step size are shared with the valve 1 buttons.
        /// </summary>
        private void btnValve2AngleValueIncr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;

                    //Round of any random angle decade to complete decade value
                    if ((_valve2AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE) > 0)
                    {
                        _valve2AngleActualValue = (ushort)((_valve2AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE); 
                    } 
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if ((_valve2AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve2AngleActualValue += _stepSize;
            }
            else
            {
                _valve2AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve2AngleValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
        }





        /// <summary>
        /// Same rounding-up and floor at 0 as btnValve1AngleValueDecr_Click, applied to valve 2.
        /// </summary>
        private void btnValve2AngleValueDecr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;

                    //Round of any random angle decade to complete decade value
                    if ((_valve2AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE) > 0)
                    {
                        _valve2AngleActualValue = (ushort)(((_valve2AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE) + MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if (_valve2AngleActualValue >= _stepSize)
            {
                _valve2AngleActualValue -= _stepSize;
            }
            else
            {
                _valve2AngleActualValue = MINIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve2AngleValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
        }

        #endregion


        /// <summary>
        /// Re-reads all eighteen angles from the valves through the read chain, which ends in
        /// ParameterLoadFinished and rotation; local changes in the arrays are replaced.
        /// </summary>
        private void btnReloadValues_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                // As in Store, a screen not on step 1 is moved to step 1, and the step-1 flow is
                // sent before rotation.
                if (_currentCalibrateStep != FIRST_CALIBRATE_STEP)
                {
                    _updateWTWFlowRequired = true;
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;                                           //Will be 20 Pascal after stroage
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);           //Move Background cell !
                }

                _eBusActualAngleParameter = 1;
                _eBusActualValve = 1;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
            }
        }

        #region Private functions

        /// <summary>
        /// Send heartbeat message down to WTW with specific address
        /// </summary>
        private void SendHeartBeatToWTW(byte argAddress)
        {
            Byte[] ctrlData = new byte[4];
            ctrlData[0] = WTW_DEMAND_STATUS_MODE_HEARTBEAT;
            ctrlData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            ctrlData[2] = 0;
            ctrlData[3] = 0;

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, ctrlData);
        }





        /// <summary>
        /// Send flow message down to WTW with specific address
        /// </summary>
        private void SendFlowToWTW(byte argAddress, ushort argFlow)
        {
            // Payload: mode byte, switch-ignore byte, then the flow with the high byte first, so a
            // flow of 300 (0x012C) sends 0x01 and then 0x2C.
            Byte[] ctrlData = new byte[4];

            ctrlData[0] = WTW_DEMAND_STATUS_MODE_FLOW;
            ctrlData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            ctrlData[2] = (byte)((argFlow >> 8) & 0xFF);
            ctrlData[3] = (byte)(argFlow & 0xFF);

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, ctrlData);
        }

        



        /// <summary>
        /// Send set valve parameter value message
        /// </summary>
        private void SendParameterToValve(byte argAddress, byte argParameterIndex, ushort argValue)
        {
            // Payload: parameter index, then the value with the high byte first, so an angle of 90
            // sends the index, 0x00 and 0x5A.
            Byte[] ctrlData = new byte[3];
            ctrlData[0] = argParameterIndex;                        //Valve parameter address with this IS layout !
            ctrlData[1] = (byte)((argValue >> 8) & 0xFF);
            ctrlData[2] = (byte)(argValue & 0xFF);


            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, argAddress, ctrlData);
        }





        /// <summary>
        /// Send heartbeat message down to valve with specific address
        /// </summary>
        private void SendHeartBeatToValve(byte argAddress)
        {
            // A status request with 0xFF in the position byte; the reply reports whether the valve
            // is travelling.
            _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCommandStatus, argAddress, VALVE_STATUS_IGNORE_VALVE_POSITION);
        }

        



        /// <summary>
        /// Send set valve angle message down to valve with specific address
        /// </summary>
        private void SendValveSetAngle(byte argAddress, ushort argValveNr, ushort argAngle)
        {
            // Zeroing the counter and choosing fast mode makes the first idle tick after the
            // rotation chain poll both valves, and polling continues every fourth idle tick while
            // either valve travels.
            _valveStatusCheckTimerCount = 0;
            _valveStatusCheckFast = true;

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCommandSetAngle, argAddress, argAngle);
        }





        /// <summary>
        /// Pick localisation dictionary for the current language from resource
        /// </summary>
        private void SetLanguageDictionary()
        {
            // The dictionary is chosen from the culture name of the current thread and merged into
            // this window's resources, where FindResource in the constructor looks it up.
            ResourceDictionary langRd               = new ResourceDictionary();
            langRd.Source                           = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            Resources.MergedDictionaries.Add(langRd);
        }





        /// <summary>
        /// Load valve1, valve2 and allowed WTW range
        /// </summary>
        private void loadCalibrationStep(ushort argStep)
        {
            // Steps outside 1..9 leave screen and fields untouched. The highlight row follows
            // _currentCalibrateStep while the values follow argStep, so callers pass the current
            // step.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP))
            {
                // Editing is disabled here; callers that then send the step's flow get it back at
                // the end of the rotation chain.
                DisableEditItems();

                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);            //Move Background cell !

                //Load both valve angles and WTW flow
                _valve1AngleActualValue = _valve1Angle[argStep];
                _valve2AngleActualValue = _valve2Angle[argStep];
                // The hallway edit buffer is reset to the committed value on every step load,
                // which drops an uncommitted edit.
                _hallwayFlowSetpointEdit = _flowSetpointHallway;
                _wtwFlowSetpointEdit = _flowSetpointWTW[argStep];

                //Display it, stored as decade values on MRC !
                txtbValve1AngleValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
                txtbValve2AngleValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
                txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
                txtbWTWFlowValue.Text = string.Format("{0,3:0}", _wtwFlowSetpointEdit);
                // The edit and stored WTW fields start out equal and differ only while a WTW flow
                // edit is pending.
                txtbWTWFlowValueStored.Text = string.Format("{0,3:0}", _wtwFlowSetpointEdit);
            }
        }





        /// <summary>
        /// Store valve angle of valve [1 - 2] into step number [1 - 9]
        /// </summary>
        private void storeCalibrationStep(ushort argValve, ushort argStep)
        {
            // Invalid step or valve numbers change nothing. Otherwise one valve's working angle is
            // copied into the step array, and that step's cell is refreshed, the same cell
            // UpdateValveAngleValue writes.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP) && (argValve >= 1) && (argValve <= 2))
            {
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);            //Move Background cell !

                //Store the valve angle
                if (argValve == 1)      { _valve1Angle[argStep] = _valve1AngleActualValue; }
                else if (argValve == 2) { _valve2Angle[argStep] = _valve2AngleActualValue; }


                switch (argStep)
                {
                    case FIRST_CALIBRATE_STEP:      if (argValve == 1)        { txtbUnit1ValveP1Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP1Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 2:                         if (argValve == 1)        { txtbUnit1ValveP2Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP2Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 3:                         if (argValve == 1)        { txtbUnit1ValveP3Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP3Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 4:                         if (argValve == 1)        { txtbUnit1ValveP4Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP4Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;                                                    

                    case 5:                         if (argValve == 1)        { txtbUnit1ValveP5Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP5Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 6:                         if (argValve == 1)        { txtbUnit1ValveP6Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP6Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 7:                         if (argValve == 1)        { txtbUnit1ValveP7Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP7Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case 8:                         if (argValve == 1)        { txtbUnit1ValveP8Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2)   { txtbUnit2ValveP8Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;

                    case LAST_CALIBRATE_STEP:       if (argValve == 1)   { txtbUnit1ValveP9Angle.Text = string.Format("{0,2:0}", _valve1Angle[argStep]); }
                                                    else if (argValve == 2) { txtbUnit2ValveP9Angle.Text = string.Format("{0,2:0}", _valve2Angle[argStep]); }
                                                    break;
                }
            }
        }




        /// <summary>
        /// Store WTW setpoints into step number [1 - 9]
        /// </summary>
        private void storeWTWSetpointCalibrationStep(ushort argStep)
        {
            // Commits _wtwFlowSetpointEdit to the given step and refreshes that step's preset
            // cell; the MRC keeps its stored value until the flow setpoints are stored.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP))
            {
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);            //Move Background cell !

                //Store the WTW flow
                _flowSetpointWTW[argStep] = _wtwFlowSetpointEdit;

            
                switch (argStep)
                {
                    case 1: txtbWTWFlowPreset1.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 2: txtbWTWFlowPreset2.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 3: txtbWTWFlowPreset3.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 4: txtbWTWFlowPreset4.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 5: txtbWTWFlowPreset5.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 6: txtbWTWFlowPreset6.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 7: txtbWTWFlowPreset7.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 8: txtbWTWFlowPreset8.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                    case 9: txtbWTWFlowPreset9.Text = string.Format("{0,3:0}", _flowSetpointWTW[argStep]);   break;
                }
            }
        }





        /// <summary>
        /// Reset all calibration steps [1 - 9] to 90 degree rotation angle
        /// </summary>
        private void ResetCalibrationStepsValveAngles()
        {
            // Step 1 becomes current, steps 1..9 of both valves get 90, and the working angles
            // take step 1's values, so the following rotation drives both valves to 90.
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);                //Move Background cell !

            for (ushort t = 1; t <= LAST_CALIBRATE_STEP; t++)
            {
                _valve1Angle[t] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
                _valve2Angle[t] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            //Load both valve angles and WTW flow as we first load flow to WTW anyway ...
            _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
            _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
            // The WTW edit buffer is also reset to step 1's flow.
            _wtwFlowSetpointEdit    = _flowSetpointWTW[_currentCalibrateStep];

            RefreshCalibrationStepsValveAngles();
        }




        /// <summary>
        /// Update screen for calibration steps [1 - 9] with known valve angles.
        /// </summary>
        private void RefreshCalibrationStepsValveAngles()
        {
            // Writes all eighteen step cells and both working-angle fields from the arrays in one
            // pass.
            txtbUnit1ValveP1Angle.Text = string.Format("{0,2:0}", _valve1Angle[FIRST_CALIBRATE_STEP]);
            txtbUnit2ValveP1Angle.Text = string.Format("{0,2:0}", _valve2Angle[FIRST_CALIBRATE_STEP]);
            txtbUnit1ValveP2Angle.Text = string.Format("{0,2:0}", _valve1Angle[2]);
            txtbUnit2ValveP2Angle.Text = string.Format("{0,2:0}", _valve2Angle[2]);
            txtbUnit1ValveP3Angle.Text = string.Format("{0,2:0}", _valve1Angle[3]);
            txtbUnit2ValveP3Angle.Text = string.Format("{0,2:0}", _valve2Angle[3]);
            txtbUnit1ValveP4Angle.Text = string.Format("{0,2:0}", _valve1Angle[4]);
            txtbUnit2ValveP4Angle.Text = string.Format("{0,2:0}", _valve2Angle[4]);
            txtbUnit1ValveP5Angle.Text = string.Format("{0,2:0}", _valve1Angle[5]);
            txtbUnit2ValveP5Angle.Text = string.Format("{0,2:0}", _valve2Angle[5]);
            txtbUnit1ValveP6Angle.Text = string.Format("{0,2:0}", _valve1Angle[6]);
            txtbUnit2ValveP6Angle.Text = string.Format("{0,2:0}", _valve2Angle[6]);
            txtbUnit1ValveP7Angle.Text = string.Format("{0,2:0}", _valve1Angle[7]);
            txtbUnit2ValveP7Angle.Text = string.Format("{0,2:0}", _valve2Angle[7]);
            txtbUnit1ValveP8Angle.Text = string.Format("{0,2:0}", _valve1Angle[8]);
            txtbUnit2ValveP8Angle.Text = string.Format("{0,2:0}", _valve2Angle[8]);
            txtbUnit1ValveP9Angle.Text = string.Format("{0,2:0}", _valve1Angle[9]);
            txtbUnit2ValveP9Angle.Text = string.Format("{0,2:0}", _valve2Angle[9]); 

            txtbValve1AngleValue.Text  = string.Format("{0,2:0}", _valve1AngleActualValue);
            txtbValve2AngleValue.Text  = string.Format("{0,2:0}", _valve2AngleActualValue);
        }




        /// <summary>
        /// Reset the WTW flow setpoints of all calibration steps [1 - 9] to their default values
        /// </summary>
        private void ResetCalibrationStepsWTWFlows()
        {
            // Rebuilds each preset as its fixed offset plus the committed hallway flow, so a
            // hallway flow of 120 gives step 2 a value of 320; nothing is written to the MRC.
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);                //Move Background cell !
    
            _flowSetpointWTW[1] = (ushort)(WTW_FLOW_SETPOINT_STEP_01 + _flowSetpointHallway);
            _flowSetpointWTW[2] = (ushort)(WTW_FLOW_SETPOINT_STEP_02 + _flowSetpointHallway);
            _flowSetpointWTW[3] = (ushort)(WTW_FLOW_SETPOINT_STEP_03 + _flowSetpointHallway);
            _flowSetpointWTW[4] = (ushort)(WTW_FLOW_SETPOINT_STEP_04 + _flowSetpointHallway);
            _flowSetpointWTW[5] = (ushort)(WTW_FLOW_SETPOINT_STEP_05 + _flowSetpointHallway);
            _flowSetpointWTW[6] = (ushort)(WTW_FLOW_SETPOINT_STEP_06 + _flowSetpointHallway);
            _flowSetpointWTW[7] = (ushort)(WTW_FLOW_SETPOINT_STEP_07 + _flowSetpointHallway);
            _flowSetpointWTW[8] = (ushort)(WTW_FLOW_SETPOINT_STEP_08 + _flowSetpointHallway);
            _flowSetpointWTW[9] = (ushort)(WTW_FLOW_SETPOINT_STEP_09 + _flowSetpointHallway);

            // Step 1's working values are reloaded so the screen and the following flow send match
            // the new presets.
            _wtwFlowSetpointEdit = _flowSetpointWTW[_currentCalibrateStep];

            //Load both valve angles as we first load flow to WTW anyway ...
            _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
            _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];

            // Shows the nine presets and recalculates all unit splits.
            RefreshCalibrationStepsWTWFlows();
            CalculateAndDisplayUnitFlows();
        }




        /// <summary>
        /// Update screen for calibration steps [1 - 9] with known WTW flow setpoints.
        /// </summary>
        private void RefreshCalibrationStepsWTWFlows()
        {
            // Shows all nine presets, then the edit and stored WTW fields, and both hallway fields
            // from the hallway edit buffer.
            txtbWTWFlowPreset1.Text         = string.Format("{0,3:0}", _flowSetpointWTW[FIRST_CALIBRATE_STEP]);
            txtbWTWFlowPreset2.Text         = string.Format("{0,3:0}", _flowSetpointWTW[2]);
            txtbWTWFlowPreset3.Text         = string.Format("{0,3:0}", _flowSetpointWTW[3]);
            txtbWTWFlowPreset4.Text         = string.Format("{0,3:0}", _flowSetpointWTW[4]);
            txtbWTWFlowPreset5.Text         = string.Format("{0,3:0}", _flowSetpointWTW[5]);
            txtbWTWFlowPreset6.Text         = string.Format("{0,3:0}", _flowSetpointWTW[6]);
            txtbWTWFlowPreset7.Text         = string.Format("{0,3:0}", _flowSetpointWTW[7]);
            txtbWTWFlowPreset8.Text         = string.Format("{0,3:0}", _flowSetpointWTW[8]);
            txtbWTWFlowPreset9.Text         = string.Format("{0,3:0}", _flowSetpointWTW[9]);

            txtbWTWFlowValue.Text           = string.Format("{0,3:0}", _wtwFlowSetpointEdit);
            txtbWTWFlowValueStored.Text     = string.Format("{0,3:0}", _wtwFlowSetpointEdit);

            //Hallway stuff 
            txtbHallwayFlowValue.Text       = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
            txtbHallwayValueStored.Text     = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }






        /// <summary>
        /// Combines two bytes with the high byte first: 0x01 and 0x2C give 300.
        /// </summary>
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            return (ushort)((argByte1 << 8) + argByte2);
        }




        /// <summary>
        /// Convert Valve index to EBus address
        /// </summary>
        private byte IndexToValveAddress(ushort argIndex)
        {
            // Any index other than 1 or 2 returns 0.
            byte validValveAddress = 0;

            if (argIndex == 1)       { validValveAddress = 10; }
            else if (argIndex == 2)  { validValveAddress = 11; }

            return validValveAddress;
        }





        /// <summary>
        /// Convert calibration steps [1 .. 9] to EBus Valve address index of valve parameter
        /// </summary>
        private byte CalibrateStepToValveParameterID(ushort argStep)
        {
            // Maps in reverse: step 1 gives ANGLE_09 (146) and step 9 gives ANGLE_01 (138), so the
            // result is 147 minus the step; any other step returns ANGLE_00.
            byte validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_00;   //Offset for index of first DataTable entry

            if (argStep == 1)           { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_09; }    //At 0 Pascal
            else if (argStep == 2)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_08; }    //At 5 Pascal
            else if (argStep == 3)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_07; }    //At 10 Pascal
            else if (argStep == 4)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_06; }    //At 15 Pascal
            else if (argStep == 5)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_05; }    //At 20 Pascal
            else if (argStep == 6)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_04; }    //At 25 Pascal
            else if (argStep == 7)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_03; }    //At 30 Pascal
            else if (argStep == 8)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_02; }    //At 35 Pascal
            else if (argStep == 9)      { validValveParameter = VALVE_PARAMETER_INDEX_ANGLE_01; }    //At 40 Pascal

            return validValveParameter;
        }




        /// <summary>
        /// Convert calibration steps [1 .. 9] to MRC parameter ID of WTW setpoint
        /// </summary>
        private byte CalibrateStepToWTWSetpointParameterID(ushort argStep)
        {
            // Reverse mapping as for the valves: step 1 gives ID_09 (184) and step 9 gives ID_01
            // (176), so the result is 185 minus the step; other steps fall back to ID_01.
            byte validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_01;

            if (argStep == 1)           { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_09; }
            else if (argStep == 2)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_08; }
            else if (argStep == 3)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_07; }
            else if (argStep == 4)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_06; }
            else if (argStep == 5)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_05; }
            else if (argStep == 6)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_04; }
            else if (argStep == 7)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_03; }
            else if (argStep == 8)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_02; }
            else if (argStep == 9)      { validSetpointParameter = WTW_SETPOINT_PARAMETER_ID_01; }

            return validSetpointParameter;
        }




        /// <summary>
        /// Convert calibration step [1 .. 9] to airflow value 
        /// </summary>
        private ushort CalibrateStepToWTWFlow(ushort argStep)
        {
            // Reads the array directly, so the step must be within 0..9; callers pass the current
            // step, which stays within 1..9.
            return _flowSetpointWTW[argStep];
        }





        /// <summary>
        /// Enable edit controls.
        /// </summary>
        private void EnableEditItems()
        {
            // Counterpart of DisableEditItems. Both methods name the same controls, since chains
            // disable editing at their start and enable it at their end.
            btnValve1AngleValueIncr.IsEnabled          = true;
            btnValve1AngleValueDecr.IsEnabled          = true;
            btnValve2AngleValueIncr.IsEnabled          = true;
            btnValve2AngleValueDecr.IsEnabled          = true;
            btnSetAngleValve1.IsEnabled                = true;
            btnSetAngleValve2.IsEnabled                = true;

            btnNextStep.IsEnabled                      = true;
            btnPreviousStep.IsEnabled                  = true;    

            btnResetValues.IsEnabled                   = true;
            btnStoreValues.IsEnabled                   = true;
            btnReloadValues.IsEnabled                  = true;

            btnWriteCalibrateFile.IsEnabled            = true;
            btnReadCalibrateFile.IsEnabled             = true;

            btnHallwayFlowValueIncr.IsEnabled          = true;
            btnHallwayFlowValueDecr.IsEnabled          = true;
            btnWTWFlowValueIncr.IsEnabled              = true;
            btnWTWFlowValueDecr.IsEnabled              = true;
            btnSetHallwayValue.IsEnabled               = true;
            btnSetWTWFlowValue.IsEnabled               = true;

            btnStoreFlowSetpoints.IsEnabled            = true;
            btnReloadFlowSetpoints.IsEnabled           = true;
            btnResetFlowSetpoints.IsEnabled            = true;        
        }




        /// <summary>
        /// Diasble edit controls.
        /// </summary>
        private void DisableEditItems()
        {
            // Called before each chain that ends in EnableEditItems, and by exit and window
            // closing.
            btnValve1AngleValueIncr.IsEnabled          = false;
            btnValve1AngleValueDecr.IsEnabled          = false;
            btnValve2AngleValueIncr.IsEnabled          = false;
            btnValve2AngleValueDecr.IsEnabled          = false;
            btnSetAngleValve1.IsEnabled                = false;
            btnSetAngleValve2.IsEnabled                = false;

            btnNextStep.IsEnabled                      = false;
            btnPreviousStep.IsEnabled                  = false;

            btnResetValues.IsEnabled                   = false;
            btnStoreValues.IsEnabled                   = false;
            btnReloadValues.IsEnabled                  = false;

            btnWriteCalibrateFile.IsEnabled            = false;
            btnReadCalibrateFile.IsEnabled             = false;

            btnHallwayFlowValueIncr.IsEnabled          = false;
            btnHallwayFlowValueDecr.IsEnabled          = false;
            btnWTWFlowValueIncr.IsEnabled              = false;
            btnWTWFlowValueDecr.IsEnabled              = false;
            btnSetHallwayValue.IsEnabled               = false;
            btnSetWTWFlowValue.IsEnabled               = false;

            btnStoreFlowSetpoints.IsEnabled            = false;
            btnReloadFlowSetpoints.IsEnabled           = false;
            btnResetFlowSetpoints.IsEnabled            = false;    
        }



        /// <summary>
        /// Saves the calibration to a file through MultiCalibrateSet: a new set is created for the
        /// serviced appliance with sub function F01, and its parameters are filled in a fixed
        /// order.
        /// </summary>
        private void btnWriteCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool isValidMRC                             = false;
            ApplianceFullType _multiRoomControllerType;
            ushort dataIndex = 0;

            _multiRoomControllerType = new ApplianceFullType(ServicedAppliance.FullCurrent.Appliance,
                                                              ServicedAppliance.FullCurrent.ApplianceGroup,
                                                              ServicedAppliance.FullCurrent.ApplianceExtension,
                                                              "S1.01.03", 10103);
            

            if (_multiRoomControllerType != null)
            {
                //Current appliance with sub function F01; Declare no update !
                if (_modelMultiCalibrateSet.CreateNew(_multiRoomControllerType, ApplianceSubFunctionType.SubFunction_F01, true)) { isValidMRC = true; }
            }


            if (isValidMRC)
            {
                // File order, shared with btnReadCalibrateFile: parameters 0..8 hold valve 1 steps
                // 1..9, 9..17 valve 2, 18 the hallway flow, and 19..27 the WTW presets.
                for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                {
                    _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue = _valve1Angle[t];
                    ++dataIndex;
                }

                for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                {
                    _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue = _valve2Angle[t];
                    ++dataIndex;
                }


                _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue = _flowSetpointHallway;
                ++dataIndex;

                for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                {
                    _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue = _flowSetpointWTW[t];
                    ++dataIndex;
                }                

                // Saved and closed; no bus message is involved.
                _modelMultiCalibrateSet.Save();
                _modelMultiCalibrateSet.Close(false);
            }
        }

        /// <summary>
        /// Loads a calibration file into the local arrays only; the values reach the devices
        /// through the Store buttons.
        /// </summary>
        private void btnReadCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool isValidFile = false;
            ushort dataIndex = 0;

            if (!_eBusMessageInProgress)
            {
                //Don't use last valid WTW type setting.
                if (_modelMultiCalibrateSet.Open()) { isValidFile = true; }
                else { Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is niet voor de multiroom regeling."); }


                if (isValidFile)
                {
                    // The file must belong to the same appliance, group and extension and to sub
                    // function F01; otherwise it is closed and an error is shown.
                    if ((_modelMultiCalibrateSet.CurrentAppliance.Appliance != ServicedAppliance.FullCurrent.Appliance) ||
                        (_modelMultiCalibrateSet.CurrentAppliance.ApplianceExtension != ServicedAppliance.FullCurrent.ApplianceExtension) ||
                        (_modelMultiCalibrateSet.CurrentAppliance.ApplianceGroup != ServicedAppliance.FullCurrent.ApplianceGroup) ||
                         (_modelMultiCalibrateSet.MRCFunction != ApplianceSubFunctionType.SubFunction_F01))
                    {
                        _modelMultiCalibrateSet.Close(false); isValidFile = false;
                        Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is voor een ander type installatie.");
                    }
                }
            

                if (isValidFile)
                {
                    DisableEditItems();

                    // Reads in the order btnWriteCalibrateFile writes, 28 parameters in all.
                    for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                    {
                        _valve1Angle[t] = _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue;
                        ++dataIndex;
                    }

                    for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                    {
                        _valve2Angle[t] = _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue;
                        ++dataIndex;
                    }


                    _flowSetpointHallway = _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue;
                    ++dataIndex;


                    for (ushort t = FIRST_CALIBRATE_STEP; t <= LAST_CALIBRATE_STEP; t++)
                    {
                        _flowSetpointWTW[t] = _modelMultiCalibrateSet.Parameters[dataIndex].ActualValue;
                        ++dataIndex;
                    }



                    _modelMultiCalibrateSet.Close(false);




                    //Reload current step tab values on display !
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;
                    // The screen then returns to step 1, all cells and unit splits are refreshed,
                    // and the step-1 flow is sent, whose reply rotates the valves to the file's
                    // step-1 angles.
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);            //Move Background cell !

                    //Load both valve angles and WTW flow
                    _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
                    _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
                    _hallwayFlowSetpointEdit = _flowSetpointHallway;
                    _wtwFlowSetpointEdit = _flowSetpointWTW[_currentCalibrateStep];

                    RefreshCalibrationStepsValveAngles();
                    RefreshCalibrationStepsWTWFlows();
                    CalculateAndDisplayUnitFlows();

                    _eBusRetryCount = 0;
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }

        /// <summary>
        /// Same acceleration as the angle buttons, using the flow counter and step size, with the
        /// result clamped to the hallway maximum read from the MRC; with a maximum of 150, 145 plus
        /// 10 gives 150.
        /// </summary>
        private void btnHallwayFlowValueIncr_Click(object sender, RoutedEventArgs e)
        {
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;

                    //Round of any random flow decade to complete decade value
                    if ((_hallwayFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE) > 0)
                    {
                        _hallwayFlowSetpointEdit = (ushort)((_hallwayFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if ((_hallwayFlowSetpointEdit + _btnStepSize) <= _flowSetpointHallwayMaximum)
            {
                _hallwayFlowSetpointEdit += _btnStepSize;
            }
            else
            {
                _hallwayFlowSetpointEdit = _flowSetpointHallwayMaximum;
            }

            //Display change immidiately !
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }




        /// <summary>
        /// Subtracts only when the result stays at or above the minimum: with a minimum of 50, 55
        /// minus 10 gives 50.
        /// </summary>
        private void btnHallwayFlowValueDecr_Click(object sender, RoutedEventArgs e)
        {
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;

                    //Round of any random flow decade to complete decade value
                    if ((_hallwayFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE) > 0)
                    {
                        _hallwayFlowSetpointEdit = (ushort)(((_hallwayFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE) + MAX_ALLOWED_FLOW_STEP_SIZE);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if (_hallwayFlowSetpointEdit >= (_btnStepSize + _flowSetpointHallwayMinimum))
            {
                _hallwayFlowSetpointEdit -= _btnStepSize;
            }
            else
            {
                _hallwayFlowSetpointEdit = _flowSetpointHallwayMinimum;
            }

            //Display change immidiately !
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }




        /// <summary>
        /// Clamped to _flowSetpointWTWMaximum, the maximum delivered with the last setpoint read.
        /// </summary>
        private void btnWTWFlowValueIncr_Click(object sender, RoutedEventArgs e)
        {
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;

                    //Round of any random flow decade to complete decade value
                    if ((_wtwFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE) > 0)
                    {
                        _wtwFlowSetpointEdit = (ushort)((_wtwFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if ((_wtwFlowSetpointEdit + _btnStepSize) <= _flowSetpointWTWMaximum)
            {
                _wtwFlowSetpointEdit += _btnStepSize;
            }
            else
            {
                _wtwFlowSetpointEdit = _flowSetpointWTWMaximum;
            }

            //Display change immidiately !
            txtbWTWFlowValue.Text = string.Format("{0,3:0}", _wtwFlowSetpointEdit);
        }





        /// <summary>
        /// The lower clamp is _flowSetpointWTWMinimum. When the step switches, 63 rounds up to 70
        /// and then drops to 60.
        /// </summary>
        private void btnWTWFlowValueDecr_Click(object sender, RoutedEventArgs e)
        {
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;

                    //Round of any random flow decade to complete decade value
                    if ((_wtwFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE) > 0)
                    {
                        _wtwFlowSetpointEdit = (ushort)(((_wtwFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE) + MAX_ALLOWED_FLOW_STEP_SIZE);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            //Action is valid for next operations
            if (_wtwFlowSetpointEdit >= (_btnStepSize + _flowSetpointWTWMinimum))
            {
                _wtwFlowSetpointEdit -= _btnStepSize;
            }
            else
            {
                _wtwFlowSetpointEdit = _flowSetpointWTWMinimum;
            }


            //Display change immidiately !
            txtbWTWFlowValue.Text = string.Format("{0,3:0}", _wtwFlowSetpointEdit);
        }




        /// <summary>
        /// Commits the hallway edit and recalculates all unit splits. Nothing is sent, and
        /// _eBusMessageInProgress is not checked; the MRC receives the value only when the flow
        /// setpoints are stored.
        /// </summary>
        private void btnSetHallwayValue_Click(object sender, RoutedEventArgs e)
        {
            _flowSetpointHallway = _hallwayFlowSetpointEdit;
            txtbHallwayValueStored.Text = string.Format("{0,3:0}", _flowSetpointHallway);

            CalculateAndDisplayUnitFlows();
        }





        /// <summary>
        /// For each step, the WTW preset minus the hallway flow, floored at 0, is split over the
        /// two units. One unit gets a fixed fraction, rounded down by integer division, and the
        /// other gets the remainder, so the two shares always add up to the difference.
        /// </summary>
        private void CalculateAndDisplayUnitFlows()
        {
            ushort unit1Flow, unit2Flow;
            short flowValue;

            //Flow1 = 
            flowValue = (short)(_flowSetpointWTW[FIRST_CALIBRATE_STEP] - _flowSetpointHallway);
            // A hallway flow above the preset gives a negative difference, shown as 0 for both
            // units.
            if (flowValue < 0) { flowValue = 0; }

            // Steps 1, 5 and 9 split evenly; an odd difference of 251 gives 125 and 126.
            unit1Flow = (ushort)(flowValue / 2);
            unit2Flow = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset1.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset1.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow2 = 
            flowValue = (short)(_flowSetpointWTW[2] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            // Step 2 gives unit 1 five eighths, so 250 splits into 156 and 94.
            unit1Flow = (ushort)((flowValue * 5) / 8);
            unit2Flow = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset2.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset2.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow3 = 
            flowValue = (short)(_flowSetpointWTW[3] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            // Step 3 gives unit 1 five sixths, so 240 splits into 200 and 40.
            unit1Flow = (ushort)((flowValue * 5) / 6);
            unit2Flow = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset3.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset3.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow4 = 
            flowValue = (short)(_flowSetpointWTW[4] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            // Step 4 swaps the roles: unit 2 gets five eighths and unit 1 the remainder.
            unit2Flow = (ushort)((flowValue * 5) / 8);
            unit1Flow = (ushort)(flowValue - unit2Flow);

            txtbUnit1FlowPreset4.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset4.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow5 = 
            flowValue = (short)(_flowSetpointWTW[5] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            unit1Flow = (ushort)(flowValue / 2);
            unit2Flow = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset5.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset5.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow6 = 
            flowValue = (short)(_flowSetpointWTW[6] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            // Step 6 gives unit 1 three quarters, so 100 splits into 75 and 25.
            unit1Flow = (ushort)((flowValue * 3) / 4);
            unit2Flow = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset6.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset6.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow7 = 
            flowValue = (short)(_flowSetpointWTW[7] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            // Steps 7 and 8 give the larger share to unit 2, five sixths and three quarters
            // respectively.
            unit2Flow = (ushort)((flowValue * 5) / 6);
            unit1Flow = (ushort)(flowValue - unit2Flow);

            txtbUnit1FlowPreset7.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset7.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow8 = 
            flowValue = (short)(_flowSetpointWTW[8] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            unit2Flow = (ushort)((flowValue * 3) / 4);
            unit1Flow = (ushort)(flowValue - unit2Flow);

            txtbUnit1FlowPreset8.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset8.Text = string.Format("{0,3:0}", unit2Flow);

            //Flow9 = 
            flowValue   = (short)(_flowSetpointWTW[9] - _flowSetpointHallway);
            if (flowValue < 0) { flowValue = 0; }

            unit1Flow   = (ushort)(flowValue / 2);
            unit2Flow   = (ushort)(flowValue - unit1Flow);

            txtbUnit1FlowPreset9.Text = string.Format("{0,3:0}", unit1Flow);
            txtbUnit2FlowPreset9.Text = string.Format("{0,3:0}", unit2Flow);
        }





        /// <summary>
        /// Single-step form with the same fractions, used after one preset changes; a step outside
        /// 1..9 changes nothing.
        /// </summary>
        private void CalculateAndDisplayUnitFlows(ushort argStep)
        {
            ushort unit1Flow, unit2Flow;
            short flowValue;

            switch (argStep)
            {
                //Flow1 = 
                case 1: flowValue = (short)(_flowSetpointWTW[1] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)(flowValue / 2);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset1.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset1.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow2 = 
                case 2: flowValue = (short)(_flowSetpointWTW[2] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)((flowValue * 5) / 8);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset2.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset2.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow3 = 
                case 3: flowValue = (short)(_flowSetpointWTW[3] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)((flowValue * 5) / 6);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset3.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset3.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow4 = 
                case 4: flowValue = (short)(_flowSetpointWTW[4] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit2Flow = (ushort)((flowValue * 5) / 8);
                        unit1Flow = (ushort)(flowValue - unit2Flow);

                        txtbUnit1FlowPreset4.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset4.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow5 = 
                case 5: flowValue = (short)(_flowSetpointWTW[5] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)(flowValue / 2);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset5.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset5.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow6 = 
                case 6: flowValue = (short)(_flowSetpointWTW[6] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)((flowValue * 3) / 4);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset6.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset6.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow7 = 
                case 7: flowValue = (short)(_flowSetpointWTW[7] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit2Flow = (ushort)((flowValue * 5) / 6);
                        unit1Flow = (ushort)(flowValue - unit2Flow);

                        txtbUnit1FlowPreset7.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset7.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow8 = 
                case 8: flowValue = (short)(_flowSetpointWTW[8] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit2Flow = (ushort)((flowValue * 3) / 4);
                        unit1Flow = (ushort)(flowValue - unit2Flow);

                        txtbUnit1FlowPreset8.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset8.Text = string.Format("{0,3:0}", unit2Flow);
                        break;

                //Flow9 = 
                case 9: flowValue = (short)(_flowSetpointWTW[9] - _flowSetpointHallway);
                        if (flowValue < 0) { flowValue = 0; }

                        unit1Flow = (ushort)(flowValue / 2);
                        unit2Flow = (ushort)(flowValue - unit1Flow);

                        txtbUnit1FlowPreset9.Text = string.Format("{0,3:0}", unit1Flow);
                        txtbUnit2FlowPreset9.Text = string.Format("{0,3:0}", unit2Flow);
                        break;
            }
        }




        /// <summary>
        /// Commits the WTW edit to the current step, refreshes that step's split and stored field,
        /// and sends the new flow; its reply rotates both valves and re-enables editing. The MRC is
        /// not written here.
        /// </summary>
        private void btnSetWTWFlowValue_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                storeWTWSetpointCalibrationStep(_currentCalibrateStep);
                CalculateAndDisplayUnitFlows(_currentCalibrateStep);

                //Update edit controls !
                txtbWTWFlowValueStored.Text = string.Format("{0,3:0}", _flowSetpointWTW[_currentCalibrateStep]);

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }   




        /// <summary>
        /// Starts the MRC write chain: the hallway value first, then presets 1..9, ending in a
        /// reload of the current step and a flow send.
        /// </summary>
        private void btnStoreFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            if (!_calibraterInitializing && !_eBusMessageInProgress)
            {
                DisableEditItems();

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;

                //Start with first
                SendHallwayParameterToMRC(_flowSetpointHallway);
            }
        }





        /// <summary>
        /// Two-byte payload with the high byte first and no address, so 120 sends 0x00 and 0x78.
        /// </summary>
        private void SendHallwayParameterToMRC(ushort argValue)
        {
            Byte[] ctrlData                     = new byte[2];
            ctrlData[0]                         = (byte)((argValue >> 8) & 0xFF);
            ctrlData[1]                         = (byte)(argValue & 0xFF);

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, ctrlData);
        }




        /// <summary>
        /// Payload: parameter ID, then the value with the high byte first.
        /// </summary>
        private void SendWTWSetpointParameterToMRC(byte argParameterID, ushort argValue)
        {
            Byte[] ctrlData                     = new byte[3];
            ctrlData[0]                         = argParameterID;
            ctrlData[1]                         = (byte)((argValue >> 8) & 0xFF);
            ctrlData[2]                         = (byte)(argValue & 0xFF);

            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, ctrlData);
        }




        /// <summary>
        /// Re-reads the hallway value and presets 1..9 from the MRC. Because initialisation is
        /// over, the setpoint read handler then returns to step 1 and sends its flow.
        /// </summary>
        private void btnReloadFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
            }
        }




        /// <summary>
        /// Rebuilds the presets from the fixed offsets in memory only and sends the step-1 flow;
        /// the MRC keeps its stored presets until they are stored.
        /// </summary>
        private void btnResetFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                ResetCalibrationStepsWTWFlows();

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }
        #endregion
    }
}
