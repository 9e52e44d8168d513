/*
 * Calibrates two motorised valves, plus a hallway flow and nine per-step WTW flow setpoints, over
 * nine calibration steps. It reaches the MRC, the first found WTW and the valves through
 * request/response pairs of WTWDataItemManager. On load it registers one handler per request type
 * and starts a chain. The chain sets the MRC idle, sets the WTW control mode and demands a flow.
 * It then reads the hallway and nine WTW setpoints, checks each valve's positions parameter and
 * reads eighteen angles, and finally drives both valves to step 1. Each handler checks the answer
 * length, resends on a bad answer and on success sends the next request itself, while
 * _eBusMessageInProgress marks that a chain is waiting. Buttons edit local arrays, move between
 * steps, write the arrays to the devices, reset them or copy them to and from a calibration file.
 * A one-second timer resends the flow and polls valve travel when the bus is idle.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using VelraLia.DalveTro.BusinessLogic;


namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01CalibrateDependUnits_01.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01CalibrateDependUnits_01 : Window
    {
        /// <summary>
        /// Builds the window and then looks up argTitle and argDescription as resource keys.
        /// SetLanguageDictionary must run before those lookups, because it merges the culture's
        /// dictionary into this window's resources where FindResource can reach it. Both timers are
        /// created and wired here but only started in the Loaded handler and stopped in Unloaded,
        /// so their ticks arrive only while the window is loaded.
        /// </summary>
        public MultiRoomCtrlT01CalibrateDependUnits_01(string argTitle, string argDescription)
        {
            InitializeComponent();
            SetLanguageDictionary();
            // One data item manager for the default appliance carries every request and answer of
            // this window; the handlers are attached to it in the Loaded handler, not here.
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            // Calibration file model used only by the two file buttons; each click opens or
            // creates it, copies the parameters and closes it again within the same call.
            _modelMultiCalibrateSet = VelraLia.DalveTro.Model.CalibrateSet.MultiCalibrateSet.Instance;
            // _modelServTool supplies FirstFoundWTWAddress, the address that every WTW
            // control-mode and flow-demand request of this window is sent to.
            _modelServTool = VelraLia.DalveTro.Model.ServToolModel.Instance;
                
            // setup the repeat button event handler
            _repeatBtnValveAngleTimer = new System.Windows.Threading.DispatcherTimer();
            // Set the timer interval to 200 mSec.
            _repeatBtnValveAngleTimer.Interval = TimeSpan.FromSeconds(REPEATBUTTON_TIMER_TIME);
            // setup the event handler
            _repeatBtnValveAngleTimer.Tick += _repeatBtnValveAngleTimer_Tick;

            // setup the periodic status check event handler
            _periodicStatusCheckTimer = new System.Windows.Threading.DispatcherTimer();
            // Set the timer interval to 1 sec.
            _periodicStatusCheckTimer.Interval = TimeSpan.FromSeconds(STATUS_UPDATE_TIMER_TIME);
            // setup the event handler
            _periodicStatusCheckTimer.Tick += _periodicStatusCheckTimer_Tick;

            // A key that no reachable dictionary holds throws
            // ResourceReferenceKeyNotFoundException, and the arguments are then shown as literal
            // text. Any other failure is only reported in a message box, leaving title and
            // description as the XAML set them.
            try
            {
                Title = this.FindResource(argTitle).ToString();
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The device dialogue starts in the Loaded handler and the answer handlers are removed
            // in Unloaded, so this window's handlers are attached to the data item manager only
            // while it is loaded.
            this.Loaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateDependUnits_01_Loaded);
            this.Unloaded += new RoutedEventHandler(MultiRoomCtrlT01CalibrateDependUnits_01_Unloaded);

        }
        #region Constants
        /// <summary>
        /// Angle range for both edit values and valve commands: increments clamp at 90, decrements
        /// at 0, and the angle reset button sets every step of both valves to 90.
        /// </summary>
        private const UInt16 MINIMUM_VALVE_ANGLE_SET_VALUE = 0;
        private const UInt16 MAXIMUM_VALVE_ANGLE_SET_VALUE = 90;
        /// <summary>
        /// Period in seconds of the repeat-button check; its Tick handler puts the click
        /// acceleration back to slow steps whenever no edit button is held.
        /// </summary>
        private const double REPEATBUTTON_TIMER_TIME = 0.2;
        /// <summary>
        /// Period in seconds of the status timer; the WTW and valve intervals further down count
        /// ticks of this timer, so an interval of 50 means roughly 50 seconds with an idle bus.
        /// </summary>
        private const double STATUS_UPDATE_TIMER_TIME = 1.0;
        /// <summary>
        /// Number of clicks a held edit button makes at the current step size before it switches
        /// from steps of 1 to steps of 10.
        /// </summary>
        private const UInt16 REPEAT_COUNT_SWITCH_VALUE = 10;
        private const UInt16 MAX_ALLOWED_ANGLE_STEP_SIZE = 10;
        /// <summary>
        /// The table row of step n is n + 2, so step 1 highlights grid row 3 and step 9 grid row
        /// 11.
        /// </summary>
        private const UInt16 GRID_STEP_ROW_OFFSET = 2;
        private const UInt16 FIRST_CALIBRATE_STEP = 1;
        /// <summary>
        /// Steps run 1..9; the per-step arrays have LAST_CALIBRATE_STEP + 1 = 10 entries so a step
        /// number indexes them directly, and index 0 is not used by the step loops.
        /// </summary>
        private const UInt16 LAST_CALIBRATE_STEP = 9;
        private const Byte MRC_OPERATING_MODE_IDLE = 0;
        private const Byte MRC_OPERATING_MODE_RUNNING = 1;
        /// <summary>
        /// Control type sent to the WTW right after the MRC answers the idle request; the WTW must
        /// accept it before the first flow demand of the start-up chain.
        /// </summary>
        private const Byte WTW_DEMAND_CONTROL_TYPE_03 = 3;
        /// <summary>
        /// Bus addresses for valve indices 0 to 6 in IndexToValveAddress; valves 1 and 2 of this
        /// dialog use the unit 1 and unit 2 addresses.
        /// </summary>
        private const Byte VALVE_KITCHEN_EBUS_ADDRESS = 0x09;
        private const Byte VALVE_UNIT1_EBUS_ADDRESS = 0x0A;
        private const Byte VALVE_UNIT2_EBUS_ADDRESS = 0x0B;
        private const Byte VALVE_UNIT3_EBUS_ADDRESS = 0x0D;
        private const Byte VALVE_UNIT4_EBUS_ADDRESS = 0x0E;
        private const Byte VALVE_UNIT5_EBUS_ADDRESS = 0x12;
        private const Byte VALVE_UNIT6_EBUS_ADDRESS = 0x19;
        /// <summary>
        /// Angle parameter indices inside a valve; CalibrateStepToValveParameterID maps step 1 to
        /// index 09 down to step 9 to index 01, and any other step to index 00.
        /// </summary>
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_00 = 0x89;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_01 = 0x8A;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_02 = 0x8B;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_03 = 0x8C;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_04 = 0x8D;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_05 = 0x8E;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_06 = 0x8F;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_07 = 0x90;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_08 = 0x91;
        private const Byte VALVE_PARAMETER_INDEX_ANGLE_09 = 0x92;
        /// <summary>
        /// Resends allowed per request after bad answers: counter values 0, 1 and 2 each trigger
        /// one resend, so a request is tried up to four times before its chain stops with an error.
        /// </summary>
        private const UInt16 MAXIMUM_EBUS_REQUEST_RETRIES = 3;
        /// <summary>
        /// Only two valves are calibrated: valve 1 is edited in the closed column and valve 2 in
        /// the open column. Chains stop at this count, and the value also serves as the number of
        /// valve 2.
        /// </summary>
        private const UInt16 NR_OF_VALVES = 2;
        /// <summary>
        /// Last angle index transferred per valve; with the chains starting at step 1, each valve
        /// gets nine angle reads or writes.
        /// </summary>
        private const UInt16 MAXIMUM_ANGLE_PARAMETER_INDEX = 9;
        /// <summary>
        /// Number of positions each valve must report; the start-up check writes this value to any
        /// valve that reports something else before the angles are read.
        /// </summary>
        private const UInt16 VALVE_PARAMETER_NR_OF_POSITIONS_VALUE = 10;
        #endregion
        #region Class variables
        /// <summary>
        /// Fires every second while loaded; its handler sends nothing while a chain holds the bus
        /// and at most one request per tick.
        /// </summary>
        private DispatcherTimer _periodicStatusCheckTimer;

        // setup the repeat button event handler
        private DispatcherTimer _repeatBtnValveAngleTimer;
        /// <summary>
        /// Acceleration state shared by all four angle edit buttons: _repeatCount counts clicks
        /// down from 10 and, when it runs out, _stepSize becomes 10; the repeat timer puts both
        /// back when none of those buttons is pressed.
        /// </summary>
        private UInt16 _stepSize = 1;
        private UInt16 _repeatCount = REPEAT_COUNT_SWITCH_VALUE;

        /// <summary>
        /// Step currently shown and driven; the grid highlight, the WTW flow demanded and the edit
        /// values all follow it.
        /// </summary>
        private UInt16 _currentCalibrateStep = FIRST_CALIBRATE_STEP;
        /// <summary>
        /// Angles per step for valve 1 and valve 2, indexed 1..9. They are filled by the read
        /// chain, changed by the Set buttons, the reset button or a file, and written into the
        /// valves only by the store chain.
        /// </summary>
        private UInt16[] _valve1Angle = new UInt16[LAST_CALIBRATE_STEP + 1];
        private UInt16[] _valve2Angle = new UInt16[LAST_CALIBRATE_STEP + 1];

        /// <summary>
        /// True from Loaded until ParameterLoadFinished. It steers the demand-status and
        /// WTW-setpoint handlers into the start-up reads, and both store buttons are refused while
        /// it is set.
        /// </summary>
        private bool _calibraterInitializing = true;

        /// <summary>
        /// Edit values of the current step; these, not the arrays, are what the valves are driven
        /// to by SendValveSetAngle.
        /// </summary>
        private UInt16 _valve1AngleActualValue;
        private UInt16 _valve2AngleActualValue;

        /// <summary>
        /// Cursor of the valve chains: which valve (1 or 2) and, together with
        /// _eBusActualAngleParameter, which step is being read or written. The handlers advance it
        /// after each good answer.
        /// </summary>
        private UInt16 _eBusActualValve = FIRST_CALIBRATE_STEP;
        /// <summary>
        /// Travel flags: set when a set-angle command is accepted and refreshed from status
        /// answers; while either is true the valve status poll uses its fast interval.
        /// </summary>
        private bool _valve1Rotating;
        private bool _valve2Rotating;

        /// <summary>
        /// _rotateAllValves makes the set-angle handler go on from valve 1 to valve 2;
        /// _lastRotateCmdValveNr is the valve the last set-angle command went to, whose answer
        /// comes next.
        /// </summary>
        private bool _rotateAllValves;
        private UInt16 _lastRotateCmdValveNr;
        /// <summary>
        /// When set, the end of an angle read or store chain demands the current step's WTW flow
        /// instead of driving valve 1 directly; the valves then move after the flow answer.
        /// </summary>
        private bool _updateWTWFlowRequired = false;

        /// <summary>
        /// Hallway flow limits read from the MRC; the hallway edit buttons clamp between the
        /// minimum and the maximum.
        /// </summary>
        private UInt16 _flowSetpointHallwayMinimum;
        private UInt16 _flowSetpointHallwayMaximum;
        private UInt16 _flowSetpointHallwayDefault;

        private UInt16 _flowSetpointHallwayStepsize = 1;
        /// <summary>
        /// Hallway flow currently held; it is subtracted from each WTW setpoint to show the flow
        /// left for the units.
        /// </summary>
        private UInt16 _flowSetpointHallway;

        /// <summary>
        /// WTW limits overwritten by every setpoint answer, so after a read chain they hold the
        /// values of the last step read.
        /// </summary>
        private UInt16 _flowSetpointWTWMinimum;
        private UInt16 _flowSetpointWTWMaximum;
        private UInt16 _flowSetpointWTWDefault;

        private UInt16 _flowSetpointWTWStepsize = 1;
        /// <summary>
        /// WTW flow per step, indexed 1..9; the flow demanded for a step is this entry as it stands
        /// when the request is built.
        /// </summary>
        private UInt16[] _flowSetpointWTW = new UInt16[LAST_CALIBRATE_STEP + 1];
        /// <summary>
        /// Cursor of the WTW setpoint read and write chains, stepping 1..9; the parameter ID of
        /// each request is derived from it.
        /// </summary>
        private UInt16 _WTWSetpointIndex = FIRST_CALIBRATE_STEP;
        /// <summary>
        /// Parameter ID at the setpoint cursor, kept so that a resend after a bad answer targets
        /// the same setpoint.
        /// </summary>
        private Byte _eBusWTWSetpointParameterID;
        private const Byte WTW_SETPOINT_PARAMETER_ID_01 = 0xB0;
        private const Byte WTW_SETPOINT_PARAMETER_ID_02 = 0xB1;
        private const Byte WTW_SETPOINT_PARAMETER_ID_03 = 0xB2;
        private const Byte WTW_SETPOINT_PARAMETER_ID_04 = 0xB3;
        private const Byte WTW_SETPOINT_PARAMETER_ID_05 = 0xB4;
        private const Byte WTW_SETPOINT_PARAMETER_ID_06 = 0xB5;
        private const Byte WTW_SETPOINT_PARAMETER_ID_07 = 0xB6;
        private const Byte WTW_SETPOINT_PARAMETER_ID_08 = 0xB7;
        private const Byte WTW_SETPOINT_PARAMETER_ID_09 = 0xB8;
        /// <summary>
        /// Default WTW flow per step above the hallway flow; ResetCalibrationStepsWTWFlows adds the
        /// hallway value to each of these.
        /// </summary>
        private const UInt16 WTW_FLOW_SETPOINT_STEP_01 = 250;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_02 = 200;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_03 = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_04 = 200;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_05 = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_06 = 100;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_07 = 150;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_08 = 100;
        private const UInt16 WTW_FLOW_SETPOINT_STEP_09 = 50;
        /// <summary>
        /// Step size the hallway buttons switch to after REPEAT_COUNT_SWITCH_VALUE clicks.
        /// </summary>
        private const UInt16 MAX_ALLOWED_FLOW_STEP_SIZE = 10;

        /// <summary>
        /// Acceleration state of the hallway buttons, kept apart from the angle buttons but reset
        /// by the same repeat timer.
        /// </summary>
        private UInt16 _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
        private UInt16 _btnStepSize = 1;

        /// <summary>
        /// Edit value of the hallway flow; it becomes _flowSetpointHallway only when the Set button
        /// is pressed.
        /// </summary>
        private UInt16 _hallwayFlowSetpointEdit;
        private UInt16 _wtwFlowSetpointEdit;

        /// <summary>
        /// Set when leaving; the next MRC mode answer then closes the dialog instead of continuing
        /// the start-up chain.
        /// </summary>
        private bool _exitWindowRequest;
        /// <summary>
        /// Bad answers in a row for the current request; chains set it to 0 before their first
        /// request and after each good answer.
        /// </summary>
        private UInt16 _eBusRetryCount;
        /// <summary>
        /// Angle chain cursor step and the address and parameter ID derived from it; resends reuse
        /// the stored values so a bad answer repeats the same request.
        /// </summary>
        private UInt16 _eBusActualAngleParameter;
        private Byte _eBusActualValveAddress;
        private Byte _eBusActualValveParameterIndex;
        /// <summary>
        /// Set before each request and cleared when a chain ends or fails. The status timer and
        /// most buttons test it, so no new chain is started while another is waiting for its
        /// answer.
        /// </summary>
        private bool _eBusMessageInProgress = false;
        private bool _sendTimedEBusMessageBlocked = true;

        // gebruik _wtwDataItemMng.
        private WTWDataItemManager _wtwDataItemMng;

        // instantiate van calibratie register file
        private VelraLia.DalveTro.Model.CalibrateSet.MultiCalibrateSet _modelMultiCalibrateSet;

        // instantiate van de servicetool model
        private VelraLia.DalveTro.Model.ServToolModel _modelServTool;
        #region EBus messages for querry statuses

        private const String VALVE_STATUS_IN_POSITION = "In Positie";
        private const String VALVE_STATUS_TRAVELING = "Draait";
        /// <summary>
        /// Counted in status timer ticks: the WTW flow is demanded again after 50 idle ticks.
        /// </summary>
        private const UInt16 WTW_CHECK_STATUS_INTERVAL = 50; // 50 seconds
        private const UInt16 VALVE_CHECK_STATUS_INTERVAL = 185; // ~185 seconds because the interval is once every 45 sec per valve.
        /// <summary>
        /// Valve status poll interval in ticks while a valve was last reported travelling.
        /// </summary>
        private const UInt16 VALVE_CHECK_STATUS_FAST_INTERVAL = 3;
        /// <summary>
        /// Both stay false until ParameterLoadFinished, so the status timer sends nothing during
        /// start-up.
        /// </summary>
        private bool _wtwStatusCheckActive;
        private bool _valveStatusCheckActive;
        /// <summary>
        /// Set by SendValveSetAngle and by a status answer with a travelling valve; chooses the
        /// three-tick poll interval.
        /// </summary>
        private bool _valveStatusCheckFast;
        /// <summary>
        /// Tick countdowns; a value of 0 fires at the next idle tick. SendValveSetAngle sets the
        /// valve countdown to 0, so status is polled right after a move.
        /// </summary>
        private UInt16 _wtwStatusCheckTimerCount;
        private UInt16 _valveStatusCheckTimerCount;
        /// <summary>
        /// Valve whose status answer is awaited; the poll asks valve 1 first and then valve 2.
        /// </summary>
        private UInt16 _statusCheckValveNr = 1;

        /// <summary>
        /// First payload byte of a demand-status request: flow mode carries a two-byte flow,
        /// heartbeat mode carries zeros.
        /// </summary>
        private const Byte WTW_DEMAND_STATUS_MODE_FLOW = 2;
        private const Byte WTW_DEMAND_STATUS_MODE_HEARTBEAT = 0;
        private const Byte WTW_DEMAND_STATUS_SWITCH_IGNORE = 0xFF;

        /// <summary>
        /// Byte sent with a valve status request in place of a target position.
        /// </summary>
        private const Byte VALVE_STATUS_IGNORE_VALVE_POSITION = 0xFF;

        #endregion
        #endregion

        #region Window event handlers
        /// <summary>
        /// Event handler for the window loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiRoomCtrlT01CalibrateDependUnits_01_Loaded(object sender, RoutedEventArgs e)
        {
            // The controls stay disabled until the first set-angle chain ends and calls
            // InvokeEnableEditItems.
            DisableEditItems();

            // Start-up mode: while it is set, the demand-status and WTW-setpoint handlers continue
            // into the setpoint, positions and angle reads.
            _calibraterInitializing = true;
            // One handler per request type; Unloaded removes the same pairs, so a type added here
            // must be removed there as well.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode, MRCCommandSetMode_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, ValveCalibrateReadAngleParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, ValveCalibrateWriteAngleParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle, ValveCommandSetAngle_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode, WTWCommandControlMode_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, WTWCommandControlDemandStatus_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, ValveReadNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, ValveWriteNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus, ValveCommandStatus_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway, ReadParameterSetpointFlowHallway_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, WriteParameterSetpointFlowHallway_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, ReadParameterSetpointFlowWTWSetting_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, WriteParameterSetpointFlowWTWSetting_HandleResponse);


            // Start on step 1 and highlight its table row, grid row 3.
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
            // Status polling stays off until all parameters are loaded.
            _wtwStatusCheckActive = false;
            _valveStatusCheckActive = false;

            // The timers start before the first request; the status timer does nothing while
            // _eBusMessageInProgress is true.
            _repeatBtnValveAngleTimer.Start();
            _periodicStatusCheckTimer.Start();

            // Retry counter and busy flag are set before sending so the first answer is judged
            // with a fresh count.
            _eBusRetryCount = 0;
            _eBusMessageInProgress = true;
            // First link of the start-up chain: MRC idle, WTW control mode, flow demand, hallway
            // and WTW setpoints, valve positions, valve angles, then the valve moves.
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
        }

        /// <summary>
        /// Event handler for the window unloaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiRoomCtrlT01CalibrateDependUnits_01_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes each handler added in Loaded; answers that arrive afterwards no longer reach
            // this window.
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode, MRCCommandSetMode_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, ValveCalibrateReadAngleParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, ValveCalibrateWriteAngleParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle, ValveCommandSetAngle_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode, WTWCommandControlMode_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, WTWCommandControlDemandStatus_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, ValveReadNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, ValveWriteNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus, ValveCommandStatus_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway, ReadParameterSetpointFlowHallway_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, WriteParameterSetpointFlowHallway_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, ReadParameterSetpointFlowWTWSetting_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, WriteParameterSetpointFlowWTWSetting_HandleResponse);
           
            // Stop the repeat button event timer sequence if not already stopped.
            _repeatBtnValveAngleTimer.Stop();
            // Stopping both timers ends the status polling and the repeat resets once the window
            // is unloaded.
            _periodicStatusCheckTimer.Stop();
        }
        #endregion

        #region Periodic EBus delegate methods

        /// <summary>
        /// Delegate types like this one let answer handlers hand UI updates to Dispatcher.Invoke,
        /// which runs them on the UI thread and waits until they finish.
        /// </summary>
        public delegate void UpdateValveAngleValueCallback(UInt16 argValve, UInt16 argStep);
        /// <summary>
        /// Shows the stored angle of argValve for argStep in the step table. Steps without a table
        /// box (8 and 9), and valves other than 1 and 2, get no box from StepAngleTextBox and
        /// change nothing.
        /// </summary>
        private void UpdateValveAngleValue(UInt16 argValve, UInt16 argStep)
        {
            TextBox angleBox = StepAngleTextBox(argValve, argStep);

            if (angleBox != null)
            {
                // Width 2 with no decimals: 7 is shown as " 7" and 45 as "45".
                angleBox.Text = string.Format("{0,2:0}", (argValve == 1) ? _valve1Angle[argStep] : _valve2Angle[argStep]);
            }
        }
        public delegate void ParameterLoadFinishedCallback();
        /// <summary>
        /// Runs at the end of every angle read chain, whether from start-up or the reload button.
        /// It shows step 1, fills the unit flow column, turns on both status polls and leaves
        /// start-up mode, so later demand-status answers drive the valves instead of reading
        /// parameters.
        /// </summary>
        private void ParameterLoadFinished()
        {
            loadCalibrationStep(FIRST_CALIBRATE_STEP);
            CalculateAndDisplayUnitFlows();
            _wtwStatusCheckActive = true;
            _valveStatusCheckActive = true;
            _calibraterInitializing = false;
        }

        public delegate void ParameterStoreFinishedCallback();
        /// <summary>
        /// End of the angle store chain: shows the current step again, which the store button has
        /// already set to step 1.
        /// </summary>
        private void ParameterStoreFinished()
        {
            loadCalibrationStep(_currentCalibrateStep);
        }

        public delegate void LoadWTWFlowSetpointsFinishedCallback(UInt16 argCalibrationStep);
        /// <summary>
        /// End of a WTW setpoint read or write chain: refreshes every unit flow, then shows
        /// argCalibrationStep.
        /// </summary>
        private void LoadWTWFlowSetpointsFinished(UInt16 argCalibrationStep)
        {
            CalculateAndDisplayUnitFlows();
            loadCalibrationStep(argCalibrationStep);
        }

        public delegate void InvokeShowErrorCallback(string argMessage);
        /// <summary>
        /// Shows argMessage through FENRATRADialog.ShowError with a fixed title; the answer
        /// handlers reach it through Dispatcher.Invoke.
        /// </summary>
        private void InvokeShowError(string argMessage)
        {
            FENRATRADialog.ShowError("Calibratie", argMessage);
        }

        public delegate void InvokeEnableEditItemsCallback();
        /// <summary>
        /// Wrapper so EnableEditItems can be passed to Dispatcher.Invoke; it is called when a
        /// set-angle chain ends.
        /// </summary>
        private void InvokeEnableEditItems()
        {
            EnableEditItems();
        }

        public delegate void InvokeDialogExitCallback(bool argResult);
        /// <summary>
        /// Setting DialogResult closes the window with that result; it is called once the MRC has
        /// answered the exit request.
        /// </summary>
        private void InvokeDialogExit(bool argResult)
        {
            this.DialogResult = argResult;
        }

        public delegate void SetValveRunStatusCallback(UInt16 argValveNumber, bool argTraveling);
        /// <summary>
        /// Shows travel state in the position box of valve 1 or valve 2, and any other number
        /// changes nothing. A travelling valve gets the travelling text on red, a stopped valve the
        /// in-position text on light green.
        /// </summary>
        private void SetValveRunStatus(UInt16 argValveNumber, bool argTraveling)
        {
            // Valve 1 and 2 are the valves at the unit 1 and unit 2 addresses (IndexToValveAddress)
            TextBox positionBox = null;

            if (argValveNumber == 1)
            {
                positionBox = txtbValvePositionUnit1;
            }
            else if (argValveNumber == NR_OF_VALVES)
            {
                positionBox = txtbValvePositionUnit2;
            }

            if (positionBox != null)
            {
                if (argTraveling)
                {
                    positionBox.Text = VALVE_STATUS_TRAVELING;
                    positionBox.Background = System.Windows.Media.Brushes.Red;
                }
                else
                {
                    positionBox.Text = VALVE_STATUS_IN_POSITION;
                    positionBox.Background = System.Windows.Media.Brushes.LightGreen;
                }
            }
        }
        #endregion

        #region EBus response handlers for all EBus commands

        /// <summary>
        /// Response handler for the valve calibrate read angle parameter command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValveCalibrateReadAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // One step of the angle read chain. A 12-byte answer carries the angle in bytes 1 and
            // 2, high byte first, which is stored at the cursor valve and step and shown in the
            // table.
            bool invalidData = true;
            bool endOfChain = false;

            // Anything else, a null argument included, counts as a bad answer.
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                invalidData = false;
                // Valve numbers other than 1 go to valve 2's array; the chains only set 1 or 2.
                if (_eBusActualValve == 1)
                {
                    _valve1Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                else
                {
                    _valve2Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                // The cursor values are passed as they are now; the cursor moves only further
                // down.
                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
            }

            // Bad answer: the same request is resent while resends remain (counter below 3); at
            // the limit the chain ends with an error naming the cursor valve.
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                }
                else
                {
                    endOfChain = true;
                }
            }
            else
            {
                // Good answer: the step goes 1..9, then valve 2 starts again at step 1, and after
                // valve 2 step 9 the chain is done. For example valve 1 step 9 leads to valve 2
                // step 1, and valve 2 step 9 to the end.
                _eBusRetryCount = 0;
                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                {
                    _eBusActualAngleParameter++;
                }
                else if (_eBusActualValve < NR_OF_VALVES)
                {
                    _eBusActualValve++;
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                }
                else
                {
                    endOfChain = true;
                }
            }

            if (!endOfChain)
            {
                // read the next angle (or the same one again)
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                // The parameter ID is the step reversed: step 1 reads ANGLE_09, step 9 reads
                // ANGLE_01.
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
            }
            else if (invalidData)
            {
                Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                // The chain stops here and the bus is freed for the timer and buttons.
                _eBusMessageInProgress = false;
            }
            else
            {
                // all angles read: show step 1, then send the WTW flow or rotate the valves
                _rotateAllValves = true;
                _lastRotateCmdValveNr = 1;
                // Passing null as the argument array calls the parameterless callback. It runs
                // before the rotation is sent, so step 1's edit values are loaded when
                // SendValveSetAngle takes _valve1AngleActualValue.
                Application.Current.Dispatcher.Invoke(new ParameterLoadFinishedCallback(ParameterLoadFinished), null);
                _eBusMessageInProgress = true;
                // _updateWTWFlowRequired is set when a store or reload moved the screen back to
                // step 1; the flow answer then drives the valves itself.
                if (_updateWTWFlowRequired)
                {
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
                else
                {
                    SendValveSetAngle(IndexToValveAddress(1), 1, _valve1AngleActualValue);
                }
            }
        }

        /// <summary>
        /// Response handler for the valve calibrate write angle parameter command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValveCalibrateWriteAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // One step of the angle store chain, walked in the same cursor order as the read
            // chain. A 4-byte answer is good, and bytes 1 and 2 replace the local value at the
            // cursor, so the table shows what the valve reported.
            bool invalidData = true;
            bool endOfChain = false;
            UInt16 angle = 0;

            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                invalidData = false;
                // the valve answers with the value it stored
                if (_eBusActualValve == 1)
                {
                    _valve1Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                else
                {
                    _valve2Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                }
                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
            }

            // Same retry rule as the read chain: up to three resends of the same angle, then an
            // error naming the valve.
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                }
                else
                {
                    endOfChain = true;
                }
            }
            else
            {
                // Good answer: the cursor advances as in the read chain, nine steps of valve 1
                // then nine of valve 2.
                _eBusRetryCount = 0;
                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                {
                    _eBusActualAngleParameter++;
                }
                else if (_eBusActualValve < NR_OF_VALVES)
                {
                    _eBusActualValve++;
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                }
                else
                {
                    endOfChain = true;
                }
            }

            if (!endOfChain)
            {
                // write the next angle (or the same one again)
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                // The value sent is taken from the arrays at send time, so the angles set with the
                // Set buttons before pressing store are what gets written.
                if (_eBusActualValve == 1)
                {
                    angle = _valve1Angle[_eBusActualAngleParameter];
                }
                else
                {
                    angle = _valve2Angle[_eBusActualAngleParameter];
                }
                _eBusMessageInProgress = true;
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, angle);
            }
            else if (invalidData)
            {
                Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                _eBusMessageInProgress = false;
            }
            else
            {
                // all angles stored: show the current step, then send the WTW flow or rotate the valves
                _rotateAllValves = true;
                _lastRotateCmdValveNr = 1;
                // ParameterStoreFinished shows step 1 before the valves are driven to its angles.
                Application.Current.Dispatcher.Invoke(new ParameterStoreFinishedCallback(ParameterStoreFinished), null);
                _eBusMessageInProgress = true;
                if (_updateWTWFlowRequired)
                {
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
                else
                {
                    SendValveSetAngle(IndexToValveAddress(1), 1, _valve1AngleActualValue);
                }
            }
        }

        /// <summary>
        /// Response handler for the valve set angle command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValveCommandSetAngle_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            /* Check if the response data length is correct:
             * send a retry if not the correct length. 
             * if the correct length is detected the turning state becomes true.
             */
            bool invalidData = true;
            // Despite its name, sendRetry set to true ends the chain: after the last valve on
            // success, or when the resends have run out.
            bool sendRetry = false;
            UInt16 angle = 0;

            // A 5-byte answer means the command was accepted; the target valve is then marked as
            // rotating, which keeps the status poll fast.
            if ((e != null) && (e.ItemResponseData.Length == 5))
            {
                invalidData = false;

                // update valve turning status and open/close locks
                if (_lastRotateCmdValveNr == 1)
                {
                    _valve1Rotating = true;
                }
                else
                {
                    _valve2Rotating = true;
                }
            }

            // Bad answer with resends left: the counter rises, sendRetry stays false, and the same
            // valve is commanded again below.
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    // send active valve special parameters retry.
                    _eBusRetryCount++;
                }
                else
                {
                    sendRetry = true;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                // Good answer: when all valves are to move, go on from valve 1 to valve 2; after
                // valve 2, or when only one valve was commanded, the chain ends.
                if ((_rotateAllValves) && (_lastRotateCmdValveNr < NR_OF_VALVES))
                {
                    _lastRotateCmdValveNr = (UInt16)(_lastRotateCmdValveNr + 1);
                }
                else
                {
                    sendRetry = true;
                }
            }
            if (!sendRetry)
            {
                // The angle sent is the current step's edit value, not the array entry; right
                // after loadCalibrationStep both are the same.
                if (_lastRotateCmdValveNr == 1)
                {
                    angle = _valve1AngleActualValue;
                }
                else
                {
                    angle = _valve2AngleActualValue;
                }

                // continue sending position positions.
                _eBusMessageInProgress = true;
                SendValveSetAngle(IndexToValveAddress(_lastRotateCmdValveNr), _lastRotateCmdValveNr, angle);
            }
            else
            {
                // Chain end: the controls are enabled in both cases, with an error shown first
                // when the valve did not answer properly.
                if (invalidData)
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _lastRotateCmdValveNr.ToString());
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems), null);
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems), null);
                }
                _eBusMessageInProgress = false;
            }
        }
        #endregion

        #region Additional response handlers for calibrate

        private void MRCCommandSetMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // First link of the start-up chain and the last of the exit sequence. While an exit is
            // requested, any answer, good or bad, closes the dialog with result true.
            Boolean invalidData = true;
            if (_exitWindowRequest)
            {
                Application.Current.Dispatcher.Invoke(new InvokeDialogExitCallback(InvokeDialogExit), true);
                _eBusMessageInProgress = false;
                return;
            }

            // A 3-byte answer confirms the mode; a bad one leads to up to three resends of the
            // idle command and then the MRC error.
            if ((e != null) && (e.ItemResponseData.Length == 3))
            {
                invalidData = false;
            }
            if (invalidData)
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
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                // Next link: put the first found WTW into control type 3.
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.WTWCommandControlMode, _modelServTool.FirstFoundWTWAddress, WTW_DEMAND_CONTROL_TYPE_03);
            }
        }

        private void WTWCommandControlMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // A 4-byte answer accepts the control mode, after which the current step's flow is
            // demanded; that answer goes to WTWCommandControlDemandStatus_HandleResponse.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                invalidData = false;
            }
            if (invalidData)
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
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;

                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }

        private void WTWCommandControlDemandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Answer to every flow demand: from start-up, step buttons, resets, file reads and the
            // status timer. A 13-byte answer is good; a bad one resends the current step's flow.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 13))
            {
                invalidData = false;
            }
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                // Shows the current step's WTW preset and unit flow before choosing the next
                // request.
                Application.Current.Dispatcher.Invoke(new UpdateWTWFlowSetpointCallback(UpdateWTWFlowSetpoint), _currentCalibrateStep);
                // In start-up the chain goes on to the hallway setpoint. Afterwards each good
                // answer drives both valves to the current step, so a timer resend also commands
                // the valve angles again and ends by enabling the controls.
                if (_calibraterInitializing)
                {
                    // start-up: read the hallway and WTW flow setpoints first, then the valves
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
                }
                else
                {
                    // the WTW runs at the flow of this step: rotate the valves, valve 1 first
                    _rotateAllValves = true;
                    _lastRotateCmdValveNr = 1;
                    _eBusMessageInProgress = true;
                    SendValveSetAngle(IndexToValveAddress(1), 1, _valve1AngleActualValue);
                }
            }
        }

        private void ValveReadNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Start-up check of each valve's positions parameter. A 12-byte answer carries the
            // value in bytes 1 and 2; bad answers are resent to the same address.
            Boolean invalidData = true;
            UInt16 paramValue = 0;

            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                invalidData = false;
                paramValue = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }
            if (invalidData)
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
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                // A value of 10 moves on to valve 2, or after valve 2 starts the angle reads at
                // valve 1 step 1. Any other value makes this valve get 10 written first.
                if (paramValue == VALVE_PARAMETER_NR_OF_POSITIONS_VALUE)
                {
                    if (_eBusActualValve < NR_OF_VALVES)
                    {
                        _eBusActualValve++;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                    }
                    else
                    {
                        _eBusActualValve = 1;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                        _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(FIRST_CALIBRATE_STEP);
                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                    }
                }
                else
                {
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter,
                    _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE);
                }
            }
        }

        private void ValveWriteNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Answer to writing the positions parameter. It is accepted only when it is 12 bytes
            // long and echoes 10; otherwise the write is resent, up to three times.
            Boolean invalidData = true;
            UInt16 response = 0;
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                invalidData = false;
                response = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }
            if ((invalidData) || (response != VALVE_PARAMETER_NR_OF_POSITIONS_VALUE))
            {
                // resend parameter
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter,
                    _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                // After a good write the chain goes on as after reading 10: the next valve, or the
                // angle reads after valve 2.
                _eBusRetryCount = 0;
                if (_eBusActualValve < NR_OF_VALVES)
                {
                    _eBusActualValve++;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    _eBusActualValve = 1;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                    _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(FIRST_CALIBRATE_STEP);
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                }
            }
        }

        private void ValveCommandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Answer to the valve status poll, which asks valve 1 and then valve 2. A 9-byte
            // answer is good, and byte 7 equal to 1 means the valve is travelling; any other value
            // means it is in position.
            bool traveling = false;

            if ((e != null) && (e.ItemResponseData.Length == 9))
            {
                traveling = (e.ItemResponseData[7] == 1);
                Application.Current.Dispatcher.Invoke(new SetValveRunStatusCallback(SetValveRunStatus), _statusCheckValveNr, traveling);

                // After valve 1 the poll asks valve 2 while the bus stays marked busy; after valve
                // 2 the bus is freed, and the fast interval stays on while either valve travels.
                if (_statusCheckValveNr == 1)
                {
                    // query the status of the next valve
                    _valve1Rotating = traveling;
                    _statusCheckValveNr = NR_OF_VALVES;
                    _eBusMessageInProgress = true;
                    SendHeartBeatToValve(IndexToValveAddress(NR_OF_VALVES));
                }
                else
                {
                    _valve2Rotating = traveling;
                    _eBusMessageInProgress = false;
                    _valveStatusCheckFast = (_valve1Rotating || _valve2Rotating);
                }
            }
            else
            {
                // A bad status answer is not retried: the bus is freed and the poll starts again
                // from valve 1 when its countdown runs out.
                _eBusMessageInProgress = false;
            }
        }

        private void UpdateHallwayFlowSetpoint()
        {
            // Shows the hallway flow in both the stored and the edit box at width 3, so 95 is
            // shown as " 95".
            txtbHallwayValueStored.Text = string.Format("{0,3:0}", _flowSetpointHallway);
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _flowSetpointHallway);
        }
        public delegate void UpdateHallwayFlowSetpointCallback();

        private void UpdateWTWFlowSetpoint(UInt16 argSetpointIndex)
        {
            // The WTW preset box is updated only for the step on screen, but the unit flow of
            // argSetpointIndex is refreshed in any case.
            if (argSetpointIndex == _currentCalibrateStep)
            {
                txtbFlowPresetWTW.Text = string.Format("{0,3:0}", _flowSetpointWTW[argSetpointIndex]);
            }
            CalculateAndDisplayUnitFlows(argSetpointIndex);
        }
        public delegate void UpdateWTWFlowSetpointCallback(UInt16 argSetpointIndex);
        private void ReadParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Reads the hallway setpoint from the MRC. A 12-byte answer holds five big-endian
            // words: value in bytes 1-2, minimum 3-4, maximum 5-6, step size 7-8 and default 9-10.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                invalidData = false;
                _flowSetpointHallway = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                _flowSetpointHallwayMinimum = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                _flowSetpointHallwayMaximum = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                _flowSetpointHallwayStepsize = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                _flowSetpointHallwayDefault = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);
                Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint), null);
            }
            if (invalidData)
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
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                // Good answer: start reading the nine WTW setpoints at step 1, whose parameter ID
                // is WTW_SETPOINT_PARAMETER_ID_09.
                _WTWSetpointIndex = FIRST_CALIBRATE_STEP;
                _eBusWTWSetpointParameterID = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
            }
        }

        private void WriteParameterSetpointFlowHallway_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // Answer to writing the hallway setpoint; a 4-byte answer echoes the stored value in
            // bytes 1-2, and a resend sends the value now held in _flowSetpointHallway.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                invalidData = false;
                _flowSetpointHallway = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                Application.Current.Dispatcher.Invoke(new UpdateHallwayFlowSetpointCallback(UpdateHallwayFlowSetpoint), null);
            }
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    SendHallwayParameterToMRC(_flowSetpointHallway);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Multiroom controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                // Hallway stored: write the nine WTW setpoints next, step 1 first.
                _eBusRetryCount = 0;
                _WTWSetpointIndex = FIRST_CALIBRATE_STEP;
                _eBusWTWSetpointParameterID = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);
                _eBusMessageInProgress = true;
                SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
            }
        }
        private void ReadParameterSetpointFlowWTWSetting_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // One step of the WTW setpoint read chain, with the same 12-byte layout as the hallway
            // answer. The value goes to the cursor step, while the shared limits are overwritten
            // by each answer.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                invalidData = false;
                _flowSetpointWTW[_WTWSetpointIndex] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                _flowSetpointWTWMinimum = BytesToWord(e.ItemResponseData[3], e.ItemResponseData[4]);
                _flowSetpointWTWMaximum = BytesToWord(e.ItemResponseData[5], e.ItemResponseData[6]);
                _flowSetpointWTWStepsize = BytesToWord(e.ItemResponseData[7], e.ItemResponseData[8]);
                _flowSetpointWTWDefault = BytesToWord(e.ItemResponseData[9], e.ItemResponseData[10]);
                Application.Current.Dispatcher.Invoke(new UpdateWTWFlowSetpointCallback(UpdateWTWFlowSetpoint), _WTWSetpointIndex);
            }
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MRC mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                // Steps go 1..9; after step 9, start-up continues with the valve positions check,
                // while a reload returns to step 1 and demands its flow.
                if (_WTWSetpointIndex < LAST_CALIBRATE_STEP)
                {
                    _WTWSetpointIndex++;
                    _eBusWTWSetpointParameterID = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, _eBusWTWSetpointParameterID);
                }
                else
                {
                    _eBusRetryCount = 0;
                    if (_calibraterInitializing)
                    {
                        _eBusActualValve = 1;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                    }
                    else
                    {
                        _currentCalibrateStep = FIRST_CALIBRATE_STEP;

                        Application.Current.Dispatcher.Invoke(new LoadWTWFlowSetpointsFinishedCallback(LoadWTWFlowSetpointsFinished), _currentCalibrateStep);

                        _eBusMessageInProgress = true;
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    }
                }
            }
        }

        private void WriteParameterSetpointFlowWTWSetting_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            // One step of the WTW setpoint write chain; a 4-byte answer echoes the stored value,
            // which replaces the local one.
            Boolean invalidData = true;
            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                invalidData = false;
                _flowSetpointWTW[_WTWSetpointIndex] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                Application.Current.Dispatcher.Invoke(new UpdateWTWFlowSetpointCallback(UpdateWTWFlowSetpoint), _WTWSetpointIndex);
            }
            if (invalidData)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Multiroom controller mislukt !!!\nCalibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                // Steps 1..9 are written in order, then the current step's flow is demanded, which
                // in turn drives the valves.
                if (_WTWSetpointIndex < LAST_CALIBRATE_STEP)
                {
                    _WTWSetpointIndex++;
                    _eBusWTWSetpointParameterID = CalibrateStepToWTWSetpointParameterID(_WTWSetpointIndex);
                    _eBusMessageInProgress = true;
                    SendWTWSetpointParameterToMRC(_eBusWTWSetpointParameterID, _flowSetpointWTW[_WTWSetpointIndex]);
                }
                else
                {
                    // all setpoints stored: show the flows and send the flow of the current step
                    Application.Current.Dispatcher.Invoke(new LoadWTWFlowSetpointsFinishedCallback(LoadWTWFlowSetpointsFinished), _currentCalibrateStep);
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }
        #endregion

        #region Event handlers for EBus querry statuses
        private void _periodicStatusCheckTimer_Tick(object sender, EventArgs e)
        {
            // Runs every second on the UI thread. Nothing is sent while a chain holds the bus, and
            // at most one request starts per tick, because the valve check is skipped when the WTW
            // resend has just taken the bus.
            if (!_eBusMessageInProgress)
            {
                if (_wtwStatusCheckActive)
                {
                    // Countdown in ticks. Reaching 0 resends the flow and reloads 50, so the first
                    // idle tick after start-up sends at once because the count starts at 0.
                    if (_wtwStatusCheckTimerCount > 0)
                    {
                        _wtwStatusCheckTimerCount--;
                    }
                    else
                    {
                        // the MRC takes back its own flow after a while: send the flow of this step again
                        _eBusMessageInProgress = true;
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                        _wtwStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                    }
                }

                if ((_valveStatusCheckActive) && (!_eBusMessageInProgress))
                {
                    // Countdown for the valve status poll; on expiry valve 1 is asked and its
                    // answer handler asks valve 2. The reload is 3 ticks while a valve travels,
                    // otherwise WTW_CHECK_STATUS_INTERVAL (50).
                    if (_valveStatusCheckTimerCount > 0)
                    {
                        _valveStatusCheckTimerCount--;
                    }
                    else
                    {
                        // query the valves one after the other, valve 1 first
                        _statusCheckValveNr = 1;
                        _eBusMessageInProgress = true;
                        SendHeartBeatToValve(IndexToValveAddress(1));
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
        }
        #endregion

        #region Event handlers for edit controls and Accept button.
        /// <summary>
        /// Event handler for the "repeat the repeat-Button" timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _repeatBtnValveAngleTimer_Tick(object sender, EventArgs e)
        {
            // Every 0.2 s: when no angle button is held, the next press starts again with ten slow
            // clicks of size 1; the hallway buttons are handled the same way.
            if ((!btnValveClosedEditValueIncr.IsPressed) && (!btnValveClosedEditValueDecr.IsPressed)
               && (!btnValveOpenEditValueIncr.IsPressed) && (!btnValveOpenEditValueDecr.IsPressed))
            {
                _stepSize = 1;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            if ((!btnHallwayFlowValueIncr.IsPressed) && (!btnHallwayFlowValueDecr.IsPressed))
            {
                _btnStepSize = 1;
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }

        private void btnPreviousValve_Click(object sender, RoutedEventArgs e)
        {
            // Moves one step down, never below 1, shows that step's values and demands its flow;
            // the flow answer then drives both valves to the step's angles.
            if (!_eBusMessageInProgress)
            {
                _sendTimedEBusMessageBlocked = true;

                if (_currentCalibrateStep > FIRST_CALIBRATE_STEP)
                {
                    _currentCalibrateStep--;
                    loadCalibrationStep(_currentCalibrateStep);

                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }
        
        private void btnNextValve_Click(object sender, RoutedEventArgs e)
        {
            // Moves one step up, never past 9; otherwise the same as btnPreviousValve_Click.
            if (!_eBusMessageInProgress)
            {
                if (_currentCalibrateStep < LAST_CALIBRATE_STEP)
                {
                    _currentCalibrateStep++;
                    loadCalibrationStep(_currentCalibrateStep);

                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }

        private void btnStoreValues_Click(object sender, RoutedEventArgs e)
        {
            // Writes all 18 angles from the arrays into the valves, valve 1 steps 1..9 then valve
            // 2, through ValveCalibrateWriteAngleParameter_HandleResponse. It is refused during
            // start-up or while the bus is busy.
            if ((!_calibraterInitializing) && (!_eBusMessageInProgress))
            {
                DisableEditItems();

                // When another step is on screen, the chain end must demand step 1's flow before
                // the valves move, so the flag is set and the highlight moves to row 3.
                if (_currentCalibrateStep != FIRST_CALIBRATE_STEP)
                {
                    _updateWTWFlowRequired = true;
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                }

                // store the parameter to the appropriate valve.
                _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                // FIRST_CALIBRATE_STEP has the value 1 and here selects valve 1.
                _eBusActualValve = FIRST_CALIBRATE_STEP;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valve1Angle[_eBusActualAngleParameter]);
            }
        }
        
        /// <summary>
        /// Reset all valve angles of the calibration steps to their default value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetValues_Click(object sender, RoutedEventArgs e)
        {
            // Sets every step's angles to 90 locally and returns to step 1, then demands step 1's
            // flow so the answer drives both valves to 90. Nothing reaches the valves' angle
            // parameters until the store button runs.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                ResetCalibrationStepsValveAngles();
                
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }

        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            // Leaving: the MRC is set back to running, and MRCCommandSetMode_HandleResponse sees
            // _exitWindowRequest and closes the dialog with result true.
            DisableEditItems();
            // set MRC in running mode before exit this window
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;

            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same exit request as btnExitTest_Click, sent when the window is closing.
            DisableEditItems();
            // set MRC in running mode before exit this window
            _exitWindowRequest = true;
            _eBusMessageInProgress = true;

            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }
        #endregion

        #region Event handlers for ventilation setpoint controls
        private void btnSetValveClosedAngle_Click(object sender, RoutedEventArgs e)
        {
            // Stores valve 1's edit value into the current step and drives only valve 1 there; the
            // set-angle answer then ends the chain and enables the controls.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                storeCalibrationStep(1, _currentCalibrateStep);

                // rotate this valve only
                _rotateAllValves = false;
                _lastRotateCmdValveNr = 1;
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(IndexToValveAddress(1), 1, _valve1AngleActualValue);
            }
        }

        private void btnSetValveOpenAngle_Click(object sender, RoutedEventArgs e)
        {
            // Stores valve 2's edit value into the current step and drives only valve 2; the chain
            // ends after its answer.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                storeCalibrationStep(NR_OF_VALVES, _currentCalibrateStep);

                // rotate this valve only
                _rotateAllValves = false;
                _lastRotateCmdValveNr = NR_OF_VALVES;
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(IndexToValveAddress(NR_OF_VALVES), NR_OF_VALVES, _valve2AngleActualValue);
            }
        }

        private void btnValveClosedEditValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Held-button acceleration: ten clicks at the current step size, then the step becomes
            // 10 and the value is rounded down to a multiple of 10 so later steps land on tens.
            // From 37: ten clicks reach 47, then 47 becomes 40 and then 50, 60 and so on, capped
            // at 90.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;
                    if (_valve1AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE > 0)
                    {
                        _valve1AngleActualValue = (UInt16)((_valve1AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The sum is computed as int, so the check cannot wrap; anything above 90 is clamped
            // to 90.
            if ((_valve1AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve1AngleActualValue += _stepSize;
            }
            else
            {
                _valve1AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }
            txtbValveClosedEditValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
        }

        private void btnValveClosedEditValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Same acceleration going down, but the switch rounds up to the next ten before
            // subtracting: from 53 the switch gives 60, then 50. A value below the step size goes
            // to 0.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;
                    if (_valve1AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE > 0)
                    {
                        _valve1AngleActualValue = (UInt16)((_valve1AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE + MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // Compared before subtracting, so the unsigned value never passes below 0.
            if (_valve1AngleActualValue >= _stepSize)
            {
                _valve1AngleActualValue -= _stepSize;
            }
            else
            {
                _valve1AngleActualValue = MINIMUM_VALVE_ANGLE_SET_VALUE;
            }
            txtbValveClosedEditValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
        }

        private void btnValveOpenEditValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Same as the closed-angle increment, for valve 2's edit value; all four angle buttons
            // share _stepSize and _repeatCount.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;
                    if (_valve2AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE > 0)
                    {
                        _valve2AngleActualValue = (UInt16)((_valve2AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            if ((_valve2AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve2AngleActualValue += _stepSize;
            }
            else
            {
                _valve2AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }
            txtbValveOpenEditValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
        }

        private void btnValveOpenEditValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Decrement for valve 2, with the same rounding and clamp as
            // btnValveClosedEditValueDecr_Click.
            if (_repeatCount > 0)
            {
                _repeatCount--;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize *= MAX_ALLOWED_ANGLE_STEP_SIZE;
                    if (_valve2AngleActualValue % MAX_ALLOWED_ANGLE_STEP_SIZE > 0)
                    {
                        _valve2AngleActualValue = (UInt16)((_valve2AngleActualValue / MAX_ALLOWED_ANGLE_STEP_SIZE) * MAX_ALLOWED_ANGLE_STEP_SIZE + MAX_ALLOWED_ANGLE_STEP_SIZE);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            if (_valve2AngleActualValue >= _stepSize)
            {
                _valve2AngleActualValue -= _stepSize;
            }
            else
            {
                _valve2AngleActualValue = MINIMUM_VALVE_ANGLE_SET_VALUE;
            }
            txtbValveOpenEditValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
        }

        private void btnReloadValues_Click(object sender, RoutedEventArgs e)
        {
            // Rereads all 18 angles from the valves into the arrays through the read chain. Like
            // the store button it returns to step 1 first and sets _updateWTWFlowRequired when
            // another step was on screen.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                if (_currentCalibrateStep != FIRST_CALIBRATE_STEP)
                {
                    _updateWTWFlowRequired = true;
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                }

                _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                _eBusActualValve = FIRST_CALIBRATE_STEP;
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);

                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, 
                    _eBusActualValveAddress, _eBusActualValveParameterIndex);
            }
        }
        #endregion

        #region Auxillary methods
        private void SendHeartBeatToWTW(byte argAddress)
        {
            // Demand-status request in heartbeat mode with a zero flow, in the same four-byte
            // layout as SendFlowToWTW.
            byte[] _ebusData = new byte[4];
            _ebusData[0] = WTW_DEMAND_STATUS_MODE_HEARTBEAT;
            _ebusData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            _ebusData[2] = 0x00;
            _ebusData[3] = 0x00;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, _ebusData);
        }
        private void SendFlowToWTW(byte argAddress, UInt16 argFlow)
        {
            // Four-byte flow demand: mode, switch byte 0xFF, then the flow high byte first. For
            // example 350 (0x015E) is sent as 02 FF 01 5E.
            byte[] _ebusData = new byte[4];
            _ebusData[0] = WTW_DEMAND_STATUS_MODE_FLOW;
            _ebusData[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            _ebusData[2] = (byte)((argFlow >> 8) & 0xFF);
            _ebusData[3] = (byte)(argFlow & 0xFF);
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, _ebusData);
        }
        private void SendParameterToValve(byte argAddress, byte argParameterIndex, UInt16 argValue)
        {
            // Angle write payload: parameter index, then the value high byte first. For example
            // index 0x92 with angle 45 gives 92 00 2D.
            byte[] _ebusData = new byte[3];
            _ebusData[0] = argParameterIndex;
            _ebusData[1] = (byte)((argValue >> 8) & 0xFF);
            _ebusData[2] = (byte)(argValue & 0xFF);
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, argAddress, _ebusData);
        }
        private void SendHeartBeatToValve(byte argAddress)
        {
            // Valve status request; its answer goes to ValveCommandStatus_HandleResponse, which
            // uses _statusCheckValveNr to know which valve answered.
            _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCommandStatus, argAddress, VALVE_STATUS_IGNORE_VALVE_POSITION);
        }
        private void SendValveSetAngle(byte argAddress, UInt16 argValveNr, UInt16 argAngle)
        {
            // Besides sending the angle, this forces a status poll at the next idle tick and
            // switches polling to the fast interval until both valves report being in position.
            _valveStatusCheckTimerCount = 0;
            _valveStatusCheckFast = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCommandSetAngle, argAddress, argAngle);
        }

        private void SetLanguageDictionary()
        {
            // Merges the dictionary that InterfaceLanguage selects for the current thread
            // culture's name into the window resources; it must run before FindResource in the
            // constructor.
            ResourceDictionary rd = new ResourceDictionary();
            rd.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(rd);
        }
        #region valve angle and WTW flow setpoints
        private void loadCalibrationStep(UInt16 argStep)
        {
            // Shows step argStep (1..9) for editing. It disables the controls, which come back
            // only when a set-angle chain ends, and copies that step's angles and flows into the
            // edit values. The highlight follows _currentCalibrateStep, so callers set it first.
            if ((argStep >= 1) && (argStep <= LAST_CALIBRATE_STEP))
            {
                DisableEditItems();
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                _valve1AngleActualValue = _valve1Angle[argStep];
                _valve2AngleActualValue = _valve2Angle[argStep];
                _hallwayFlowSetpointEdit = _flowSetpointHallway;
                _wtwFlowSetpointEdit = _flowSetpointWTW[argStep];
                txtbValveClosedEditValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
                txtbValveOpenEditValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
                txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
            }
        }
        private void storeCalibrationStep(UInt16 argValve, UInt16 argStep)
        {
            // Copies the edit value of argValve into step argStep and shows it in the table; steps
            // outside 1..9 and valves other than 1 and 2 are ignored.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP) && (argValve >= 1) && (argValve <= NR_OF_VALVES))
            {
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                if (argValve == 1)
                {
                    _valve1Angle[argStep] = _valve1AngleActualValue;
                }
                else
                {
                    _valve2Angle[argStep] = _valve2AngleActualValue;
                }
                UpdateValveAngleValue(argValve, argStep);
            }
        }
        private void storeWTWSetpointCalibrationStep(UInt16 argStep)
        {
            // Copies the WTW flow edit value into step argStep and refreshes its display, for
            // steps 1..9 only.
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP))
            {
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                _flowSetpointWTW[argStep] = _wtwFlowSetpointEdit;
                UpdateWTWFlowSetpoint(argStep);
            }
        }
        private void ResetCalibrationStepsValveAngles()
        {
            // Sets steps 1..9 of both valves to 90 and makes step 1 current; index 0 is left as it
            // is, and only the local arrays change.
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);

            for (UInt16 cnt = FIRST_CALIBRATE_STEP; cnt <= LAST_CALIBRATE_STEP; cnt++)
            {
                _valve1Angle[cnt] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
                _valve2Angle[cnt] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
            _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
            _wtwFlowSetpointEdit = _flowSetpointWTW[_currentCalibrateStep];

            RefreshCalibrationStepsValveAngles();
        }

        private void RefreshCalibrationStepsValveAngles()
        {
            // Redraws the table angles of all steps, with steps 8 and 9 skipped inside
            // UpdateValveAngleValue, and then both edit boxes.
            for (UInt16 step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
            {
                UpdateValveAngleValue(1, step);
                UpdateValveAngleValue(NR_OF_VALVES, step);
            }
            txtbValveClosedEditValue.Text = string.Format("{0,2:0}", _valve1AngleActualValue);
            txtbValveOpenEditValue.Text = string.Format("{0,2:0}", _valve2AngleActualValue);
        }

        private void ResetCalibrationStepsWTWFlows()
        {
            // Sets step n's WTW flow to its fixed offset plus the hallway flow: with a hallway
            // flow of 100, step 1 gets 350 and step 9 gets 150. The sum is cast to UInt16, so it
            // wraps only above 65535.
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
            _flowSetpointWTW[1] = (UInt16)(WTW_FLOW_SETPOINT_STEP_01 + _flowSetpointHallway);
            _flowSetpointWTW[2] = (UInt16)(WTW_FLOW_SETPOINT_STEP_02 + _flowSetpointHallway);
            _flowSetpointWTW[3] = (UInt16)(WTW_FLOW_SETPOINT_STEP_03 + _flowSetpointHallway);
            _flowSetpointWTW[4] = (UInt16)(WTW_FLOW_SETPOINT_STEP_04 + _flowSetpointHallway);
            _flowSetpointWTW[5] = (UInt16)(WTW_FLOW_SETPOINT_STEP_05 + _flowSetpointHallway);
            _flowSetpointWTW[6] = (UInt16)(WTW_FLOW_SETPOINT_STEP_06 + _flowSetpointHallway);
            _flowSetpointWTW[7] = (UInt16)(WTW_FLOW_SETPOINT_STEP_07 + _flowSetpointHallway);
            _flowSetpointWTW[8] = (UInt16)(WTW_FLOW_SETPOINT_STEP_08 + _flowSetpointHallway);
            _flowSetpointWTW[9] = (UInt16)(WTW_FLOW_SETPOINT_STEP_09 + _flowSetpointHallway);
            _wtwFlowSetpointEdit = _flowSetpointWTW[_currentCalibrateStep];
            _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
            _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
            RefreshCalibrationStepsWTWFlows();
            CalculateAndDisplayUnitFlows();
        }

        private void RefreshCalibrationStepsWTWFlows()
        {
            // Shows the current step's WTW preset, the hallway edit value and the stored hallway
            // value.
            txtbFlowPresetWTW.Text = string.Format("{0,3:0}", _flowSetpointWTW[_currentCalibrateStep]);
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
            txtbHallwayValueStored.Text = string.Format("{0,3:0}", _flowSetpointHallway);
        }

        #endregion
        #region Value conversions

        /// <summary>
        /// Convert 2 Byte number to 16 bit unsigned number
        /// </summary>
        /// <param name="argByte1">Byte 1</param>
        /// <param name="argByte2">Byte 2</param>
        /// <returns></returns>
        private UInt16 BytesToWord(byte argByte1, byte argByte2)
        {
            // High byte first: 0x01 and 0x5E give 256 + 94 = 350.
            return (UInt16)(((UInt16)(argByte1 << 8)) + argByte2);
        }
        private Byte IndexToValveAddress(UInt16 argIndex)
        {
            // Maps valve index 0..6 to its bus address; any other index returns 0.
            Byte address = 0;

            switch (argIndex)
            {
                case 0:
                    address = VALVE_KITCHEN_EBUS_ADDRESS;
                    break;
                case 1:
                    address = VALVE_UNIT1_EBUS_ADDRESS;
                    break;
                case 2:
                    address = VALVE_UNIT2_EBUS_ADDRESS;
                    break;
                case 3:
                    address = VALVE_UNIT3_EBUS_ADDRESS;
                    break;
                case 4:
                    address = VALVE_UNIT4_EBUS_ADDRESS;
                    break;
                case 5:
                    address = VALVE_UNIT5_EBUS_ADDRESS;
                    break;
                case 6:
                    address = VALVE_UNIT6_EBUS_ADDRESS;
                    break;
            }
            return address;
        }

        /// <summary>
        /// Angle box of valve [1, 2] in the table row of calibration step [1 .. 7]: valve 1 in the
        /// closed column, valve 2 in the open column. Steps 8 and 9 have no row (null).
        /// </summary>
        private TextBox StepAngleTextBox(UInt16 argValve, UInt16 argStep)
        {
            // Both arrays list the table boxes in step order, so step n is at index n - 1; both
            // hold seven boxes, which is why one Length serves as the bound for either.
            TextBox[] valve1Boxes = { txtbValveClosedAngleKitchen, txtbValveClosedAngleUnit1, txtbValveClosedAngleUnit2, txtbValveClosedAngleUnit3,
                                      txtbValveClosedAngleUnit4, txtbValveClosedAngleUnit5, txtbValveClosedAngleUnit6 };
            TextBox[] valve2Boxes = { txtbValveOpenAngleKitchen, txtbValveOpenAngleUnit1, txtbValveOpenAngleUnit2, txtbValveOpenAngleUnit3,
                                      txtbValveOpenAngleUnit4, txtbValveOpenAngleUnit5, txtbValveOpenAngleUnit6 };
            TextBox angleBox = null;

            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= valve1Boxes.Length))
            {
                if (argValve == 1)
                {
                    angleBox = valve1Boxes[argStep - FIRST_CALIBRATE_STEP];
                }
                else if (argValve == NR_OF_VALVES)
                {
                    angleBox = valve2Boxes[argStep - FIRST_CALIBRATE_STEP];
                }
            }
            return angleBox;
        }

        /// <summary>
        /// Flow text of calibration step [1 .. 7] in the table; steps 8 and 9 have no row (null).
        /// </summary>
        private TextBlock StepFlowTextBlock(UInt16 argStep)
        {
            // Step n is at index n - 1 of the seven table blocks.
            TextBlock[] flowBlocks = { txtbFlowPresetKitchen, txtbFlowPresetUnit1, txtbFlowPresetUnit2, txtbFlowPresetUnit3,
                                       txtbFlowPresetUnit4, txtbFlowPresetUnit5, txtbFlowPresetUnit6 };
            TextBlock flowBlock = null;

            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= flowBlocks.Length))
            {
                flowBlock = flowBlocks[argStep - FIRST_CALIBRATE_STEP];
            }
            return flowBlock;
        }
        private Byte CalibrateStepToValveParameterID(UInt16 argStep)
        {
            // Reversed mapping: step 1 gives ANGLE_09, step 2 ANGLE_08, down to step 9 giving
            // ANGLE_01; any other value, such as 0, keeps ANGLE_00.
            Byte parameterID = VALVE_PARAMETER_INDEX_ANGLE_00;
            if (argStep == 1)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_09;
            }
            else if (argStep == 2)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_08;
            }
            else if (argStep == 3)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_07;
            }
            else if (argStep == 4)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_06;
            }
            else if (argStep == 5)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_05;
            }
            else if (argStep == 6)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_04;
            }
            else if (argStep == 7)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_03;
            }
            else if (argStep == 8)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_02;
            }
            else if (argStep == 9)
            {
                parameterID = VALVE_PARAMETER_INDEX_ANGLE_01;
            }
             return parameterID;
        }
        private Byte CalibrateStepToWTWSetpointParameterID(UInt16 argStep)
        {
            // reversed to order 09 to 01
            Byte parameterID = WTW_SETPOINT_PARAMETER_ID_01;
            // Steps outside 1..9 keep the starting value ID_01, the same ID as step 9.
            if (argStep == 1)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_09;
            }
            else if (argStep == 2)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_08;
            }
            else if (argStep == 3)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_07;
            }
            else if (argStep == 4)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_06;

            }
            else if (argStep == 5)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_05;
            }
            else if (argStep == 6)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_04;
            }
            else if (argStep == 7)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_03;
            }
            else if (argStep == 8)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_02;
            }
            else if (argStep == 9)
            {
                parameterID = WTW_SETPOINT_PARAMETER_ID_01;
            }
            return parameterID;
        }
        private UInt16 CalibrateStepToWTWFlow(UInt16 argStep)
        {
            // Flow sent for a step; argStep must be 0..9 or the array access throws
            // IndexOutOfRangeException.
            return _flowSetpointWTW[argStep];
        }

        /// <summary>
        /// Enable edit-items incl. Accept button
        /// </summary>
        private void EnableEditItems()
        {
            // A control listed here must also be listed in DisableEditItems, or it stays usable
            // while a chain is running.
            btnValveClosedEditValueIncr.IsEnabled = true;
            btnValveClosedEditValueDecr.IsEnabled = true;
            btnValveOpenEditValueIncr.IsEnabled = true;
            btnValveOpenEditValueDecr.IsEnabled = true;
            btnSetValveClosedAngle.IsEnabled = true;
            btnSetValveOpenAngle.IsEnabled = true;
            btnNextValve.IsEnabled = true;
            btnPreviousValve.IsEnabled = true;
            btnResetValues.IsEnabled = true;
            btnStoreValues.IsEnabled = true;
            btnReloadValues.IsEnabled = true;
            btnWriteCalibrateFile.IsEnabled = true;
            btnReadCalibrateFile.IsEnabled = true;

            btnHallwayFlowValueIncr.IsEnabled = true;
            btnHallwayFlowValueDecr.IsEnabled = true;
            btnSetHallwayValue.IsEnabled = true;
            btnStoreFlowSetpoints.IsEnabled = true;
            btnReloadFlowSetpoints.IsEnabled = true;
            btnResetFlowSetpoints.IsEnabled = true;
        }

        /// <summary>
        /// Disable edit-items incl. Accept button
        /// </summary>
        private void DisableEditItems()
        {
            btnValveClosedEditValueIncr.IsEnabled = false;
            btnValveClosedEditValueDecr.IsEnabled = false;
            btnValveOpenEditValueIncr.IsEnabled = false;
            btnValveOpenEditValueDecr.IsEnabled = false;
            btnSetValveClosedAngle.IsEnabled = false;
            btnSetValveOpenAngle.IsEnabled = false;
            btnNextValve.IsEnabled = false;
            btnPreviousValve.IsEnabled = false;
            btnResetValues.IsEnabled = false;
            btnStoreValues.IsEnabled = false;
            btnReloadValues.IsEnabled = false;
            btnWriteCalibrateFile.IsEnabled = false;
            btnReadCalibrateFile.IsEnabled = false;

            btnHallwayFlowValueIncr.IsEnabled = false;
            btnHallwayFlowValueDecr.IsEnabled = false;
            btnSetHallwayValue.IsEnabled = false;
            btnStoreFlowSetpoints.IsEnabled = false;
            btnReloadFlowSetpoints.IsEnabled = false;
            btnResetFlowSetpoints.IsEnabled = false;
        }

        private void btnWriteCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            // Writes the calibration into the file model in a fixed order of 28 parameters: valve
            // 1 steps 1..9 at 0..8, valve 2 at 9..17, hallway at 18, and WTW steps 1..9 at 19..27.
            // btnReadCalibrateFile_Click reads the same order.
            bool modelOpened = false;
            VelraLia.DalveTro.Common.ApplianceCommon.ApplianceFullType applType;
            UInt16 parameterOffset = 0;

            // get actual appliance identification
            applType = new VelraLia.DalveTro.Common.ApplianceCommon.ApplianceFullType(VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.Appliance,
                VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.ApplianceGroup, VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.ApplianceExtension, "S1.01.03", 10103u);
            // When CreateNew returns false, nothing is written and no message is shown.
            if (applType != null)
            {
                // create a new file overwrites existing file
                if (_modelMultiCalibrateSet.CreateNew(applType,   VelraLia.DalveTro.Common.ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01, true))
                {
                    modelOpened = true;
                }
            }
            if (modelOpened)
            {
                // store actual calibration data in file
                for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++ )
                {
                    _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue = _valve1Angle[nrStep];
                    parameterOffset++;
                }
                for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++ )
                {
                    _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue = _valve2Angle[nrStep];
                    parameterOffset++;
                }
                _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue = _flowSetpointHallway;
                parameterOffset++;
                for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++ )
                {
                    _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue = _flowSetpointWTW[nrStep];
                    parameterOffset++;
                }
                // Save and then Close(false) finish the file; this click sends nothing on the bus.
                _modelMultiCalibrateSet.Save();
                _modelMultiCalibrateSet.Close(false);
            }
        }

        private void btnReadCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            // Loads a calibration file into the arrays after checking that it matches the current
            // appliance and SubFunction_F01. The values are shown and step 1 is driven through a
            // flow demand, but they reach the valve and MRC parameters only through the store
            // buttons.
            bool activeFileValid = false;
            UInt16 parameterOffset = 0;

            if (!_eBusMessageInProgress)
            {
                if (_modelMultiCalibrateSet.Open())
                {
                    activeFileValid = true;
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is niet voor de multiroom regeling.");
                }
                if (activeFileValid)
                {
                    // Any difference in appliance, group, extension or MRC function rejects the
                    // file and closes it.
                    if (_modelMultiCalibrateSet.CurrentAppliance.Appliance != VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.Appliance ||
                        _modelMultiCalibrateSet.CurrentAppliance.ApplianceExtension != VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.ApplianceExtension ||
                        _modelMultiCalibrateSet.CurrentAppliance.ApplianceGroup != VelraLia.DalveTro.Common.ServicedAppliance.FullCurrent.ApplianceGroup||
                        _modelMultiCalibrateSet.MRCFunction != VelraLia.DalveTro.Common.ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01)
                    {
                        _modelMultiCalibrateSet.Close(false);
                        activeFileValid = false;
                        Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!\nDeze calibratie file is voor een ander type installatie.");
                    }
                }
                if (activeFileValid)
                {
                    // copy calibration data from file
                    DisableEditItems();
                    // Same 28-parameter order as btnWriteCalibrateFile_Click.
                    for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++)
                    {
                        _valve1Angle[nrStep] = _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue;
                        parameterOffset++;
                    }
                    for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++)
                    {
                        _valve2Angle[nrStep] = _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue;
                        parameterOffset++;
                    }
                    _flowSetpointHallway = _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue;
                    parameterOffset++;
                    for (Byte nrStep = 1; nrStep <= LAST_CALIBRATE_STEP; nrStep++)
                    {
                        _flowSetpointWTW[nrStep] = _modelMultiCalibrateSet.Parameters[parameterOffset].ActualValue;
                        parameterOffset++;
                    }
                    // The file is closed before the bus request, then step 1 is made current with
                    // its edit values.
                    _modelMultiCalibrateSet.Close(false);
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                    _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
                    _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
                    _hallwayFlowSetpointEdit = _flowSetpointHallway;
                    _wtwFlowSetpointEdit = _flowSetpointWTW[_currentCalibrateStep];
                    RefreshCalibrationStepsValveAngles();
                    RefreshCalibrationStepsWTWFlows();
                    CalculateAndDisplayUnitFlows();

                    // send flowsetpoint
                    _eBusRetryCount = 0;
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }
        #endregion
        #endregion

        #region Hallway setpoint
        private void btnHallwayFlowValueIncr_Click(object sender, RoutedEventArgs e)
        {
            // Hallway edit with the same acceleration as the angle buttons, clamped to the MRC's
            // maximum. From 123, ten clicks reach 133; the switch then rounds to 130, and adding
            // 10 gives 140.
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;
                    if (_hallwayFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE > 0)
                    {
                        _hallwayFlowSetpointEdit = (UInt16)((_hallwayFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE);
                    }
                }
                _btnRepeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
            // The upper limit is the maximum read from the MRC at start-up or reload.
            if ((_hallwayFlowSetpointEdit + _btnStepSize) <= _flowSetpointHallwayMaximum)
            {
                _hallwayFlowSetpointEdit += _btnStepSize;
            }
            else
            {
                _hallwayFlowSetpointEdit = _flowSetpointHallwayMaximum;
            }
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }

        private void btnHallwayFlowValueDecr_Click(object sender, RoutedEventArgs e)
        {
            // Decrement with the switch rounding up to the next ten, clamped to the MRC's minimum;
            // the check adds the minimum to the step, so the unsigned value never drops below it.
            if (_btnRepeatCount > 0)
            {
                _btnRepeatCount--;
            }
            else
            {
                if (_btnStepSize < MAX_ALLOWED_FLOW_STEP_SIZE)
                {
                    _btnStepSize *= MAX_ALLOWED_FLOW_STEP_SIZE;
                    if (_hallwayFlowSetpointEdit % MAX_ALLOWED_FLOW_STEP_SIZE > 0)
                    {
                        _hallwayFlowSetpointEdit = (UInt16)((_hallwayFlowSetpointEdit / MAX_ALLOWED_FLOW_STEP_SIZE) * MAX_ALLOWED_FLOW_STEP_SIZE + MAX_ALLOWED_FLOW_STEP_SIZE);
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
            txtbHallwayFlowValue.Text = string.Format("{0,3:0}", _hallwayFlowSetpointEdit);
        }

        private void btnSetHallwayValue_Click(object sender, RoutedEventArgs e)
        {
            // Takes the edit value as the hallway flow locally and refreshes the unit flows; it
            // reaches the MRC only through btnStoreFlowSetpoints_Click.
            _flowSetpointHallway = _hallwayFlowSetpointEdit;
            txtbHallwayValueStored.Text = string.Format("{0,3:0}", _flowSetpointHallway);
            // different WTW flows so recalculate
            CalculateAndDisplayUnitFlows();
        }

        private void CalculateAndDisplayUnitFlows()
        {
            // Shows the hallway flow, then recomputes the unit flow of every step; steps without a
            // table block are skipped by the per-step overload.
            txtbFlowPresetHallway.Text = string.Format("{0,3:0}", _flowSetpointHallway);
            for (UInt16 step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
            {
                CalculateAndDisplayUnitFlows(step);
            }
        }
        private void CalculateAndDisplayUnitFlows(UInt16 argStep)
        {
            // the units get what the WTW moves beyond the hallway flow
            TextBlock flowBlock = StepFlowTextBlock(argStep);

            if (flowBlock != null)
            {
                // The subtraction is done in int, so a WTW flow below the hallway flow gives a
                // negative number that is shown as 0: 350 - 100 shows 250, and 80 - 100 shows 0.
                int unitsFlow = _flowSetpointWTW[argStep] - _flowSetpointHallway;
                flowBlock.Text = string.Format("{0,3:0}", Math.Max(unitsFlow, 0));
            }
        }

        private void btnStoreFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            // Writes the hallway setpoint and then the nine WTW setpoints into the MRC, ending
            // with a flow demand for the current step; refused during start-up or while the bus is
            // busy.
            if ((!_calibraterInitializing) && (!_eBusMessageInProgress))
            {
                DisableEditItems();
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendHallwayParameterToMRC(_flowSetpointHallway);
            }
        }
        private void SendHallwayParameterToMRC(UInt16 argValue)
        {
            // Two-byte hallway value, high byte first; this request carries no address.
            byte[] parameterdata = new byte[2];
            parameterdata[0] = (byte)((argValue >> 8) & 0xFF);
            parameterdata[1] = (byte)((argValue) & 0xFF);
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, parameterdata);
        }
        private void SendWTWSetpointParameterToMRC(Byte argParameterID, UInt16 argValue)
        {
            // Parameter ID, then the value high byte first; the ID selects which of the nine WTW
            // setpoints is written.
            byte[] parameterdata = new byte[3];
            parameterdata[0] = argParameterID;
            parameterdata[1] = (byte)((argValue >> 8) & 0xFF);
            parameterdata[2] = (byte)((argValue) & 0xFF);
            _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, parameterdata);
        }
        private void btnReloadFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            // Rereads the hallway and WTW setpoints; since start-up is over, the chain ends on
            // step 1 with a flow demand.
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway);
            }
        }

        private void btnResetFlowSetpoints_Click(object sender, RoutedEventArgs e)
        {
            // Resets the WTW flows to offset plus hallway flow locally and demands step 1's flow;
            // the MRC keeps its stored values until the store button writes these.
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
