/*
 * Runs a WPF dialog that calibrates the angles of two bus-connected valves against nine airflow
 * steps of a WTW unit, with every device exchange built as a chain of request/response handlers.
 * Loading the window puts the MRC into idle mode, and the response handlers then walk a fixed
 * sequence: WTW control mode, a flow demand for the current step, the positions-count parameter of
 * each valve, the nine stored angles of each valve, and finally rotating both valves to the step's
 * angles. Only one request is in flight at a time: _eBusMessageInProgress is set before each send
 * and cleared when a chain ends or its retries run out, and the buttons and the one-second status
 * timer check it before they start anything. Buttons edit the per-step angles held in two arrays,
 * write them to the valves, reread them, or move them to and from a calibration file. Leaving the
 * window sets the MRC back to running mode, and the reply to that request closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.CalibrateSet;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Interaction logic for MultiRoomCtrlT01CalibrateIndepUnits_01.xaml
    /// </summary>
    public partial class MultiRoomCtrlT01CalibrateIndepUnits_01 : Window
    {
        #region Private Constants

        private const ushort MINIMUM_VALVE_ANGLE_SET_VALUE = 0; // 0 degrees
        /// <summary>
        /// Upper clamp for the increment handlers and the value every slot is set to by the reset
        /// button, so a reset moves both valves to 90.
        /// </summary>
        private const ushort MAXIMUM_VALVE_ANGLE_SET_VALUE = 90; // 90 degrees
        /// <summary>
        /// Interval of the repeat-button timer; every 200 ms that finds no angle button pressed, it
        /// drops the step size back to 1 and rearms the repeat counter.
        /// </summary>
        private const double REPEATBUTTON_TIMER_TIME = 0.2; // 200 mSec
        /// <summary>
        /// Base tick of the status timer; the WTW and valve countdowns below are counted in these
        /// one-second ticks.
        /// </summary>
        private const double STATUS_UPDATE_TIMER_TIME = 1; // 1 sec
        /// <summary>
        /// Number of clicks at the current step size before the angle handlers switch from steps of
        /// 1 to steps of 10.
        /// </summary>
        private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
        /// <summary>
        /// The step size stops growing once it reaches this, so an angle moves by at most 10 per
        /// click.
        /// </summary>
        private const ushort MAX_ALLOWED_ANGLE_STEP_SIZE = 10;
        /// <summary>
        /// Added to the step number to pick the grid row the step highlight sits on; step 1 lands
        /// on row 3.
        /// </summary>
        private const ushort GRID_STEP_ROW_OFFSET = 2;
        /// <summary>
        /// The value 1 serves both as the first step number and as the number of valve 1 wherever
        /// the code compares valve numbers.
        /// </summary>
        private const ushort FIRST_CALIBRATE_STEP = 1;
        /// <summary>
        /// Nine calibration steps, numbered 1 to 9, each with its own WTW flow and one stored angle
        /// per valve.
        /// </summary>
        private const ushort LAST_CALIBRATE_STEP = 9;
        /// <summary>
        /// Modes sent to the MRC: idle when the window loads, running when it is left.
        /// </summary>
        private const byte MRC_OPERATING_MODE_IDLE = 0x00;
        private const byte MRC_OPERATING_MODE_RUNNING = 0x01;
        /// <summary>
        /// Control type sent to the WTW after the MRC acknowledges idle mode.
        /// </summary>
        private const byte WTW_DEMAND_CONTROL_TYPE_03 = 0x03;
        /// <summary>
        /// Bus addresses of the two valves; IndexToValveAddress maps valve numbers 1 and 2 to
        /// these.
        /// </summary>
        private const byte VALVE1_EBUS_ADDRESS = 0x0A;
        private const byte VALVE2_EBUS_ADDRESS = 0x0B;
        /// <summary>
        /// Valve parameter indices for the angles; CalibrateStepToValveParameterID maps steps in
        /// reverse, step 1 to _09 and step 9 to _01, and uses _00 only as its fallback.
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
        /// Retries per request after a bad or missing reply; with the counter starting at 0, a
        /// request is sent at most four times before the chain gives up.
        /// </summary>
        private const ushort MAXIMUM_EBUS_REQUEST_RETRIES = 3;
        /// <summary>
        /// Number of valves; also compared against as the number of valve 2.
        /// </summary>
        private const ushort NR_OF_VALVES = 2;
        /// <summary>
        /// Highest angle slot; the arrays get one more element so steps 1 to 9 index them directly
        /// and slot 0 stays unused.
        /// </summary>
        private const ushort MAXIMUM_ANGLE_PARAMETER_INDEX = 9;
        /// <summary>
        /// Positions count each valve must hold; during the load any valve reporting another value
        /// gets this one written to it.
        /// </summary>
        private const ushort VALVE_PARAMETER_NR_OF_POSITIONS_VALUE = 10;
        #endregion

        #region Private Member Fields

        /// <summary>
        /// Drives the WTW and valve status polling once the parameter load has finished.
        /// </summary>
        private readonly DispatcherTimer _periodicStatusCheckTimer;
        /// <summary>
        /// Only resets the angle acceleration; the repeat buttons themselves raise the repeated
        /// clicks.
        /// </summary>
        private readonly DispatcherTimer _repeatBtnValveAngleTimer;
        /// <summary>
        /// Shared by all four angle buttons: 1 at first, 10 after REPEAT_COUNT_SWITCH_VALUE
        /// repeated clicks.
        /// </summary>
        private ushort _stepSize = FIRST_CALIBRATE_STEP;
        /// <summary>
        /// Clicks left before the step size grows; shared between the four angle buttons.
        /// </summary>
        private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
        /// <summary>
        /// Step (1 to 9) that is shown and edited; it selects the WTW flow and the array slot.
        /// </summary>
        private ushort _currentCalibrateStep = FIRST_CALIBRATE_STEP;
        /// <summary>
        /// Angle currently edited for valve 1 and sent to it by the rotate commands; it is copied
        /// into _valve1Angle only by the set-angle button.
        /// </summary>
        private ushort _valve1AngleActualValue;
        private ushort _valve2AngleActualValue;
        /// <summary>
        /// Stored angle per step for each valve, indexed by step number; filled from the valves,
        /// from a file or by a reset.
        /// </summary>
        private readonly ushort[] _valve1Angle = new ushort[MAXIMUM_ANGLE_PARAMETER_INDEX + 1];
        private readonly ushort[] _valve2Angle = new ushort[MAXIMUM_ANGLE_PARAMETER_INDEX + 1];
        /// <summary>
        /// Set when a set-angle command is acknowledged and overwritten by each status poll; either
        /// being true selects the fast polling interval.
        /// </summary>
        private bool _valve1Rotating;
        private bool _valve2Rotating;
        /// <summary>
        /// True from load until ParameterLoadFinished; while set, a WTW flow acknowledgement leads
        /// on into the valve parameter read instead of rotating the valves.
        /// </summary>
        private bool _calibraterInitializing = true;
        /// <summary>
        /// When true, an acknowledged set-angle for valve 1 is followed by one for valve 2; when
        /// false the chain ends after a single valve.
        /// </summary>
        private bool _rotateAllValves;
        /// <summary>
        /// Valve number (1 or 2) of the set-angle command currently in flight.
        /// </summary>
        private ushort _lastRotateCmdValveNr;
        /// <summary>
        /// Set by store and reload when they moved the step back to 1; the chain then sends the
        /// step-1 flow to the WTW before the valves rotate.
        /// </summary>
        private bool _updateWTWFlowRequired;
        /// <summary>
        /// Makes the next MRC mode reply close the dialog instead of continuing the setup chain.
        /// </summary>
        private bool _exitWindowRequest;
        /// <summary>
        /// Failed attempts for the current request; every chain start and every good reply sets it
        /// back to 0.
        /// </summary>
        private ushort _eBusRetryCount;
        /// <summary>
        /// Valve (1 or 2) and angle slot (1 to 9) that the parameter read or write chain is at.
        /// </summary>
        private ushort _eBusActualValve = FIRST_CALIBRATE_STEP;
        private ushort _eBusActualAngleParameter;
        /// <summary>
        /// Address and parameter index derived from the two counters above; they are recomputed
        /// from them before each send, so a retry hits the same target.
        /// </summary>
        private byte _eBusActualValveAddress;
        private byte _eBusActualValveParameterIndex;
        private bool _sendTimedEBusMessageBlocked = true;
        /// <summary>
        /// Single in-flight flag: set before each request and cleared when a chain ends, fails, or
        /// a status reply arrives; buttons and the status timer do nothing while it is set.
        /// </summary>
        private bool _eBusMessageInProgress;
        /// <summary>
        /// Registers the reply handlers and sends the bus requests; replies come back to the
        /// *_HandleResponse methods below.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;
        private MultiCalibrateSet _modelMultiCalibrateSet;
        private ServToolModel _modelServTool;
        /// <summary>
        /// Valve being polled by the status chain; valve 1 is asked first and its reply triggers
        /// the poll of valve 2.
        /// </summary>
        private ushort _statusCheckValveNr = FIRST_CALIBRATE_STEP;
        private const string VALVE_STATUS_IN_POSITION = "In Positie";
        private const string VALVE_STATUS_TRAVELING = "Draait";
        /// <summary>
        /// Idle ticks between periodic WTW flow resends; with a one-second tick that is about 50 s.
        /// </summary>
        private const ushort WTW_CHECK_STATUS_INTERVAL = 50; // 50 seconds
        private const ushort VALVE_CHECK_STATUS_INTERVAL = 185;
        /// <summary>
        /// Ticks between valve polls while a valve may still be moving.
        /// </summary>
        private const ushort VALVE_CHECK_STATUS_FAST_INTERVAL = 3;
        /// <summary>
        /// Both false until ParameterLoadFinished, so polling cannot interleave with the load
        /// chain.
        /// </summary>
        private bool _wtwStatusCheckActive;
        private bool _valveStatusCheckActive;
        private bool _valveStatusCheckFast;
        /// <summary>
        /// Countdowns decremented once per idle timer tick; a check fires when its count is 0.
        /// </summary>
        private ushort _wtwStatusCheckTimerCount;
        private ushort _valveStatusCheckTimerCount;
        #endregion

        /// <summary>
        /// First payload byte of a WTW demand status request: flow mode carries a flow value,
        /// heartbeat mode carries zeros.
        /// </summary>
        private const byte WTW_DEMAND_STATUS_MODE_FLOW = 0x02;
        private const byte WTW_DEMAND_STATUS_MODE_HEARTBEAT = 0x00;
        /// <summary>
        /// Sent in the switch byte of every WTW demand request and as the only byte of a valve
        /// status request.
        /// </summary>
        private const byte WTW_DEMAND_STATUS_SWITCH_IGNORE = 0xFF;
        private const byte VALVE_STATUS_IGNORE_VALVE_POSITION = 0xFF;

        /// <summary>
        /// Delegate types that wrap methods for Application.Current.Dispatcher.Invoke, through
        /// which the response handlers reach the window's controls.
        /// </summary>
        public delegate void ParameterLoadFinishedCallback();
        public delegate void ParameterStoreFinishedCallback();
        public delegate void InvokeShowErrorCallback(string argMessage);
        public delegate void InvokeEnableEditItemsCallback();
        public delegate void InvokeDialogExitCallback(bool argResult);
        public delegate void UpdateValveAngleValueCallback(ushort argValve, ushort argStep);
        public delegate void SetValveRunStatusCallback(ushort argValveNumber, bool argTraveling);

        /// <summary>
        /// Builds the window, merges the language dictionary before the title lookup so
        /// FindResource can see it, binds to the shared manager and model instances, and creates
        /// both timers without starting them; device traffic begins in Loaded.
        /// </summary>
        public MultiRoomCtrlT01CalibrateIndepUnits_01(string argTitle, string argDescription)
        {
            InitializeComponent();
            SetLanguageDictionary();

            // Manager for the default appliance id; all requests and reply registrations in this
            // window go through it.
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            _modelMultiCalibrateSet = MultiCalibrateSet.Instance;
            _modelServTool = ServToolModel.Instance;

            _repeatBtnValveAngleTimer = new DispatcherTimer();
            _repeatBtnValveAngleTimer.Interval = TimeSpan.FromSeconds(REPEATBUTTON_TIMER_TIME);
            _repeatBtnValveAngleTimer.Tick += _repeatBtnValveAngleTimer_Tick;
            _periodicStatusCheckTimer = new DispatcherTimer();
            _periodicStatusCheckTimer.Interval = TimeSpan.FromSeconds(STATUS_UPDATE_TIMER_TIME);
            _periodicStatusCheckTimer.Tick += _periodicStatusCheckTimer_Tick;

            // A missing resource key throws ResourceReferenceKeyNotFoundException, and the raw
            // keys are then shown as title and description.
            try
            {
                // Title and Description
                Title = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // in case not all languages are defined
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception e)
            {
                // Any other failure is only reported; the window still opens.
                MessageBox.Show(e.Message);
            }

            // Device traffic starts and stops with the window being loaded and unloaded, not with
            // construction.
            Loaded += MultiRoomCtrlT01CalibrateIndepUnits_01_Loaded;
            Unloaded += MultiRoomCtrlT01CalibrateIndepUnits_01_Unloaded;
        }

        /// <summary>
        /// Starts initialization: edits stay disabled until the load chain has rotated the valves,
        /// and all nine reply handlers are registered before the first send so no reply is missed.
        /// </summary>
        private void MultiRoomCtrlT01CalibrateIndepUnits_01_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            DisableEditItems();

            // Register for handling receiving data
            _calibraterInitializing = true;
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode, MRCCommandSetMode_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, ValveCalibrateReadAngleParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, ValveCalibrateWriteAngleParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle, ValveCommandSetAngle_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode, WTWCommandControlMode_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, WTWCommandControlDemandStatus_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, ValveReadNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, ValveWriteNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus, ValveCommandStatus_HandleResponse);

            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            // Highlights step 1: row 1 + 2 = 3.
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);

            // reset status checks
            _wtwStatusCheckActive = false;
            // Status polling stays off until ParameterLoadFinished turns it on.
            _valveStatusCheckActive = false;

            // Start receiving data from device
            _repeatBtnValveAngleTimer.Start();
            // The status timer ticks from now on but does nothing while the flag is set or the
            // checks are inactive.
            _periodicStatusCheckTimer.Start();

            // Setup WTW and valves for run mode
            _eBusRetryCount = 0;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_IDLE);
        }

        /// <summary>
        /// Mirrors Loaded: the same nine handlers are removed so later replies no longer reach this
        /// window, and both timers stop.
        /// </summary>
        private void MultiRoomCtrlT01CalibrateIndepUnits_01_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.MRCCommandSetMode, MRCCommandSetMode_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, ValveCalibrateReadAngleParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, ValveCalibrateWriteAngleParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandSetAngle, ValveCommandSetAngle_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlMode, WTWCommandControlMode_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, WTWCommandControlDemandStatus_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, ValveReadNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, ValveWriteNrOfPositionsParameter_HandleResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ValveCommandStatus, ValveCommandStatus_HandleResponse);

            _repeatBtnValveAngleTimer.Stop();
            _periodicStatusCheckTimer.Stop();
        }

        /// <summary>
        /// Shows one stored angle in the step table; called through the dispatcher from the read
        /// and write handlers. Steps outside 1 to 9 or valves other than 1 and 2 change nothing.
        /// The {0,2:0} format right-aligns the whole number in two characters, so 5 shows as " 5".
        /// </summary>
        private void UpdateValveAngleValue(ushort argValve, ushort argStep)
        {
            switch (argStep)
            {
                case 1:
                    if (argValve == 1)
                        txtbUnit1ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 2:
                    if (argValve == 1)
                        txtbUnit1ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 3:
                    if (argValve == 1)
                        txtbUnit1ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 4:
                    if (argValve == 1)
                        txtbUnit1ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 5:
                    if (argValve == 1)
                        txtbUnit1ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 6:
                    if (argValve == 1)
                        txtbUnit1ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 7:
                    if (argValve == 1)
                        txtbUnit1ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 8:
                    if (argValve == 1)
                        txtbUnit1ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
                case 9:
                    if (argValve == 1)
                        txtbUnit1ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                    else if (argValve == 2)
                        txtbUnit2ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                    break;
            }
        }

        /// <summary>
        /// Runs through the dispatcher at the end of the angle read chain: shows step 1 in the
        /// editors, turns on both status checks and ends the initializing phase, so later WTW flow
        /// acknowledgements rotate the valves instead of rereading parameters.
        /// </summary>
        private void ParameterLoadFinished()
        {
            loadCalibrationStep(1);

            // Start actual status updates
            _wtwStatusCheckActive = true;
            _valveStatusCheckActive = true;

            _calibraterInitializing = false;
        }

        /// <summary>
        /// Reloads the editors for the current step after the write chain; this disables edits
        /// again until the following valve rotation ends.
        /// </summary>
        private void ParameterStoreFinished()
        {
            loadCalibrationStep(_currentCalibrateStep);
        }

        private void InvokeShowError(string argMessage)
        {
            FENRATRADialog.ShowError("Calibratie", argMessage);
        }

        private void InvokeEnableEditItems()
        {
            EnableEditItems();
        }

        /// <summary>
        /// Setting DialogResult closes a window shown with ShowDialog; it is called from the MRC
        /// reply after the exit request.
        /// </summary>
        private void InvokeDialogExit(bool argResult)
        {
            DialogResult = argResult;
        }

        /// <summary>
        /// Shows the traveling or in-position text with a red or light green background for valve 1
        /// or 2; any other number changes nothing.
        /// </summary>
        private void SetValveRunStatus(ushort argValveNumber, bool argTraveling)
        {
            if (argValveNumber == 1)
            {
                if (argTraveling)
                {
                    txtbValve1RunState.Text = VALVE_STATUS_TRAVELING;
                    txtbValve1RunState.Background = System.Windows.Media.Brushes.Red;
                }
                else
                {
                    txtbValve1RunState.Text = VALVE_STATUS_IN_POSITION;
                    txtbValve1RunState.Background = System.Windows.Media.Brushes.LightGreen;
                }
            }
            else if (argValveNumber == 2)
            {
                if (argTraveling)
                {
                    txtbValve2RunState.Text = VALVE_STATUS_TRAVELING;
                    txtbValve2RunState.Background = System.Windows.Media.Brushes.Red;
                }
                else
                {
                    txtbValve2RunState.Text = VALVE_STATUS_IN_POSITION;
                    txtbValve2RunState.Background = System.Windows.Media.Brushes.LightGreen;
                }

            }
        }

        #region Recipients of responses

        /// <summary>
        /// Step of the angle read chain. A 12-byte reply carries the angle big-endian in bytes 1
        /// and 2; it goes into the slot given by _eBusActualValve and _eBusActualAngleParameter and
        /// into the table. The counters then move through slots 1 to 9 of valve 1 and then of valve
        /// 2, with one read each. A bad reply resends the same read up to three times. After valve
        /// 2 slot 9, the chain hands over to ParameterLoadFinished and then to the WTW flow or the
        /// valve rotation.
        /// </summary>
        private void ValveCalibrateReadAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;
            bool endErrorState = false;

            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                errorBusResponse = false;

                // Valve number 1 is compared against the step constant that also equals 1.
                if (_eBusActualValve ==  FIRST_CALIBRATE_STEP)
                    _valve1Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                else
                    _valve2Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);

                // Invoke runs synchronously, so the table is updated with the counters as they are
                // here, before they advance below.
                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
            }

            if (errorBusResponse)
            {
                // Below 3 failures, count this one and resend the same read; at 3, give up.
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                    _eBusRetryCount++;
                else
                    endErrorState = true;
            }
            else
            {
                _eBusRetryCount = 0;

                // Example: valve 1 slot 9 moves on to valve 2 slot 1, while valve 2 slot 9 ends
                // the chain as a success because errorBusResponse is false.
                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                    _eBusActualAngleParameter++;
                else if (_eBusActualValve < NR_OF_VALVES)
                {
                    _eBusActualValve++;
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                }
                else
                    endErrorState = true;
            }

            // Not ended means either a retry or the next slot; the target is rebuilt from the
            // counters, so a retry reads the same valve and index again.
            if (!endErrorState)
            {
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                _eBusMessageInProgress = true;
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
            }
            else
            {
                // Communicate with Valve "error" output
                if (errorBusResponse)
                {
                    // Ends the chain with the flag released; edits stay disabled.
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                    _eBusMessageInProgress = false;
                }
                else
                {
                    // Success: rotate both valves, starting with valve 1. The flag stays set
                    // because the chain continues.
                    _rotateAllValves = true;
                    _lastRotateCmdValveNr = FIRST_CALIBRATE_STEP;
                    // Runs synchronously, so _calibraterInitializing is already false when the WTW
                    // flow acknowledgement arrives, which then takes the rotate branch.
                    Application.Current.Dispatcher.Invoke(new ParameterLoadFinishedCallback(ParameterLoadFinished));
                    _eBusMessageInProgress = true;

                    // Set when reload or store moved the step back to 1: the WTW gets the step-1
                    // flow first, and its acknowledgement starts the rotation.
                    if (_updateWTWFlowRequired)
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    else
                        SendValveSetAngle(VALVE1_EBUS_ADDRESS, FIRST_CALIBRATE_STEP, _valve1AngleActualValue);
                }
            }
        }

        /// <summary>
        /// Step of the write chain started by btnStoreValues_Click. A 4-byte reply carries a value
        /// in bytes 1 and 2 that replaces the slot's array value and table entry, so the table
        /// shows what the valve returned. Slots advance as in the read chain, and each next write
        /// sends the array value of the new slot. At the end, ParameterStoreFinished refreshes the
        /// editors and the valves are rotated, after a WTW flow first if one is required.
        /// </summary>
        private void ValveCalibrateWriteAngleParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;
            bool endErrorState = false;
            ushort actualAngleValue = 0;

            if ((e != null) && (e.ItemResponseData.Length == 4))
            {
                errorBusResponse = false;

                if (_eBusActualValve ==  FIRST_CALIBRATE_STEP)
                    _valve1Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
                else
                    _valve2Angle[_eBusActualAngleParameter] = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);

                Application.Current.Dispatcher.Invoke(new UpdateValveAngleValueCallback(UpdateValveAngleValue), _eBusActualValve, _eBusActualAngleParameter);
            }

            if (errorBusResponse)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                    _eBusRetryCount++;
                else
                    endErrorState = true;
            }
            else
            {
                _eBusRetryCount = 0;

                if (_eBusActualAngleParameter < MAXIMUM_ANGLE_PARAMETER_INDEX)
                    _eBusActualAngleParameter++;
                else if (_eBusActualValve < NR_OF_VALVES)
                {
                    _eBusActualValve++;
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                }
                else
                    endErrorState = true;
            }

            if (!endErrorState)
            {
                _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                // The value to write is taken from the array of the valve the counters now point
                // to.
                if (_eBusActualValve == FIRST_CALIBRATE_STEP)
                    actualAngleValue = _valve1Angle[_eBusActualAngleParameter];
                else
                    actualAngleValue = _valve2Angle[_eBusActualAngleParameter];
                _eBusMessageInProgress = true;
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, actualAngleValue);
            }
            else
            {
                // Communicate with Valve "error" output
                if (errorBusResponse)
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _eBusActualValve.ToString());
                    _eBusMessageInProgress = false;
                }
                else
                {
                    _rotateAllValves = true;
                    _lastRotateCmdValveNr = FIRST_CALIBRATE_STEP;
                    // Unlike the read chain, this leaves the initializing flag and the status
                    // checks as they are.
                    Application.Current.Dispatcher.Invoke(new ParameterStoreFinishedCallback(ParameterStoreFinished));
                    _eBusMessageInProgress = true;

                    if (_updateWTWFlowRequired)
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                    else
                        SendValveSetAngle(VALVE1_EBUS_ADDRESS, FIRST_CALIBRATE_STEP, _valve1AngleActualValue);
                }
            }
        }

        /// <summary>
        /// A 5-byte reply marks the commanded valve as rotating. With _rotateAllValves, valve 1's
        /// acknowledgement sends valve 2 its edited angle; otherwise, or after valve 2, the chain
        /// ends with edits enabled and the flag released. A bad reply resends to the same valve up
        /// to three times, and a final failure shows the error and still enables edits.
        /// </summary>
        private void ValveCommandSetAngle_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;
            bool endErrorState = false;
            ushort actualAngleValue = 0;

            if ((e != null) && (e.ItemResponseData.Length == 5)) // Valve Set Angle response length 7 bytes content length 5
            {
                errorBusResponse = false;
                // Set before the counter advances, so it marks the valve that just answered.
                if (_lastRotateCmdValveNr == FIRST_CALIBRATE_STEP)
                    _valve1Rotating = true;
                else
                    _valve2Rotating = true;
            }

            if (errorBusResponse)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                    _eBusRetryCount++;
                else
                    endErrorState = true;
            }
            else
            {
                _eBusRetryCount = 0;

                // The only path to a second command is rotate-all with valve 1 just acknowledged.
                // Example: after valve 1 the counter becomes 2 and valve 2 gets
                // _valve2AngleActualValue.
                if ((_rotateAllValves) && (_lastRotateCmdValveNr < NR_OF_VALVES))
                    _lastRotateCmdValveNr++;
                else
                    endErrorState = true;
            }

            if (!endErrorState)
            {
                // On a retry the counter has not advanced, so the same valve gets the same angle
                // again.
                if (_lastRotateCmdValveNr == FIRST_CALIBRATE_STEP)
                    actualAngleValue = _valve1AngleActualValue;
                else
                    actualAngleValue = _valve2AngleActualValue;
                _eBusMessageInProgress = true;
                SendValveSetAngle(IndexToValveAddress(_lastRotateCmdValveNr), _lastRotateCmdValveNr, actualAngleValue);
            }
            else
            {
                // Communicate with Valve "error" output
                if (errorBusResponse)
                {
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Geen of slechte communicatie met Klep:" + _lastRotateCmdValveNr.ToString());
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems));
                    _eBusMessageInProgress = false;
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new InvokeEnableEditItemsCallback(InvokeEnableEditItems));
                    _eBusMessageInProgress = false;
                }
            }
        }

        /// <summary>
        /// First link of the setup chain, and also the exit link. With _exitWindowRequest set, any
        /// reply, including a bad or missing one, closes the dialog with result true. Otherwise a
        /// 3-byte reply moves on to the WTW control mode request at the first found WTW address; a
        /// bad one repeats the idle request up to three times before the MRC failure is shown and
        /// the flag released.
        /// </summary>
        private void MRCCommandSetMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;

            if(_exitWindowRequest)
            {
                Application.Current.Dispatcher.Invoke(new InvokeDialogExitCallback(InvokeDialogExit), true);
                _eBusMessageInProgress = false;
                return;
            }

            if ((e != null) && (e.ItemResponseData.Length == 3))
            {
                errorBusResponse = false;
            }

            if (errorBusResponse)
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
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met MultiRoom Controller mislukt !!!" + "\n" + "Calibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                // The counter was reset above, so the next link starts with its own three retries.
                _wtwDataItemMng.SendToAddrRequestCommandByte(
                            WTWDataItem.DataItemType.WTWCommandControlMode,
                            _modelServTool.FirstFoundWTWAddress, // assume the first one is correct to contact
                            WTW_DEMAND_CONTROL_TYPE_03);
            }
        }

        /// <summary>
        /// Second link: a 4-byte reply sends the current step's flow; a bad reply repeats the
        /// control mode request up to three times.
        /// </summary>
        private void WTWCommandControlMode_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;

            if ((e != null) && (e.ItemResponseData.Length == 4)) // WTW Control Mode response length 8 bytes content length 4
            {
                errorBusResponse = false;
            }

            if (errorBusResponse)
            {
                if (_eBusRetryCount < MAXIMUM_EBUS_REQUEST_RETRIES)
                {
                    _eBusRetryCount++;
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(
                                WTWDataItem.DataItemType.WTWCommandControlMode,
                                _modelServTool.FirstFoundWTWAddress, // assume the first one is correct to contact
                                WTW_DEMAND_CONTROL_TYPE_03);
                }
                else
                {
                    _eBusRetryCount = 0;
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!" + "\n" + "Calibratie niet mogelijk. Test de aansluitingen.");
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

        /// <summary>
        /// Every WTW flow request ends here, whether it came from setup, the step buttons, reset, a
        /// file read or the periodic check. A 13-byte reply during initialization starts the
        /// positions-count check at valve 1; after initialization it rotates both valves to their
        /// edited angles. A bad reply resends the current step's flow up to three times.
        /// </summary>
        private void WTWCommandControlDemandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;

            if ((e != null) && (e.ItemResponseData.Length == 13)) // WTW Control Demand Status response length 17 bytes content length 13
            {
                errorBusResponse = false;
            }

            if (errorBusResponse)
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
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met WTW mislukt !!!" + "\n" + "Calibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                if (_calibraterInitializing)
                {
                    _eBusActualValve = FIRST_CALIBRATE_STEP;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, _eBusActualValveAddress);
                }
                else
                {
                    // This branch also runs for the periodic flow resend, so each resend commands
                    // both valves again and re-enables edits when that chain ends.
                    _rotateAllValves = true;
                    _lastRotateCmdValveNr = FIRST_CALIBRATE_STEP;
                    _eBusMessageInProgress = true;
                    SendValveSetAngle(VALVE1_EBUS_ADDRESS, FIRST_CALIBRATE_STEP, _valve1AngleActualValue);
                }
            }
        }

        /// <summary>
        /// Positions-count check for each valve. A 12-byte reply carries the count big-endian in
        /// bytes 1 and 2. A valve reporting anything but 10 gets 10 written; a correct one moves
        /// the check on to valve 2, and after valve 2 the angle read chain starts.
        /// </summary>
        private void ValveReadNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;
            ushort nrOfPositions = 0;

            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                errorBusResponse = false;

                nrOfPositions = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }

            if (errorBusResponse)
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
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!" + "\n" + "Calibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
                _eBusRetryCount = 0;
                if (nrOfPositions != VALVE_PARAMETER_NR_OF_POSITIONS_VALUE)
                {
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, _eBusActualValveAddress, VALVE_PARAMETER_NR_OF_POSITIONS_VALUE);
                }
                else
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
                        // Both valves checked: set the read chain to valve 1 slot 1, which maps to
                        // parameter index ANGLE_09, and send the first read.
                        _eBusActualValve = FIRST_CALIBRATE_STEP;
                        _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                        _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                        _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                        _eBusMessageInProgress = true;
                        _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Confirms the written count: the reply must be 12 bytes and hold 10 in bytes 1 and 2, or
        /// the write is repeated up to three times. On success it continues the way the read
        /// handler does after a correct count: read the next valve's count, or start the angle
        /// read.
        /// </summary>
        private void ValveWriteNrOfPositionsParameter_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool errorBusResponse = true;
            ushort nrOfPositions = 0;

            if ((e != null) && (e.ItemResponseData.Length == 12))
            {
                errorBusResponse = false;

                nrOfPositions = BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
            }

            if ((errorBusResponse) || (nrOfPositions != VALVE_PARAMETER_NR_OF_POSITIONS_VALUE))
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
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Communicatie met Klep mislukt !!!" + "\n" + "Calibratie niet mogelijk. Test de aansluitingen.");
                    _eBusMessageInProgress = false;
                }
            }
            else
            {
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
                    _eBusActualValve = FIRST_CALIBRATE_STEP;
                    _eBusActualValveAddress = IndexToValveAddress(_eBusActualValve);
                    _eBusActualAngleParameter = FIRST_CALIBRATE_STEP;
                    _eBusActualValveParameterIndex = CalibrateStepToValveParameterID(_eBusActualAngleParameter);
                    _eBusMessageInProgress = true;
                    _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
                }
            }
        }

        /// <summary>
        /// Reply to a status poll: a 9-byte reply means traveling when byte 7 is 1. It updates the
        /// run state display and the rotating flag. Valve 1's answer starts the poll of valve 2,
        /// and valve 2's answer releases the flag and picks the fast interval if either valve is
        /// still moving. Nothing is retried here: any other reply just releases the flag, and a
        /// later timer countdown polls again.
        /// </summary>
        private void ValveCommandStatus_HandleResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            bool traveling = false;

            if (e != null)
            {
                if (e.ItemResponseData.Length == 9)
                {
                    traveling = (e.ItemResponseData[7] == 1);
                    Application.Current.Dispatcher.Invoke(new SetValveRunStatusCallback(SetValveRunStatus), _statusCheckValveNr, traveling);

                    if (_statusCheckValveNr == FIRST_CALIBRATE_STEP)
                    {
                        _valve1Rotating = traveling;
                        _statusCheckValveNr = 2;
                        _eBusMessageInProgress = true;
                        SendHeartBeatToValve(VALVE2_EBUS_ADDRESS);
                    }
                    else
                    {
                        _valve2Rotating = traveling;
                        _eBusMessageInProgress = false;
                        if ((_valve1Rotating) || (_valve2Rotating))
                            _valveStatusCheckFast = true;
                        else
                            _valveStatusCheckFast = false;
                    }
                }
                else
                    _eBusMessageInProgress = false;
            }
            else
                _eBusMessageInProgress = false;
        }
        #endregion

        #region Timer events
        /// <summary>
        /// Acts only when no request is in flight. The WTW countdown resends the current flow every
        /// 50 idle ticks. The valve countdown polls valve 1, which chains valve 2, and reloads with
        /// 3 while valves move or with WTW_CHECK_STATUS_INTERVAL otherwise. Both counts start at 0,
        /// so the first active tick sends the WTW flow and sets the flag, and the valve check waits
        /// for a later tick.
        /// </summary>
        private void _periodicStatusCheckTimer_Tick(object sender, EventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                if (_wtwStatusCheckActive)
                {
                    if (_wtwStatusCheckTimerCount > 0)
                        _wtwStatusCheckTimerCount--;
                    else
                    {
                        _eBusMessageInProgress = true;
                        SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                        _wtwStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                    }
                }

                // Re-checking the flag keeps the valve poll from starting while the WTW request
                // sent just above is still pending.
                if ((_valveStatusCheckActive) && (!_eBusMessageInProgress))
                {
                    if (_valveStatusCheckTimerCount > 0)
                        _valveStatusCheckTimerCount--;
                    else
                    {
                        _statusCheckValveNr = FIRST_CALIBRATE_STEP;
                        _eBusMessageInProgress = true;
                        SendHeartBeatToValve(VALVE1_EBUS_ADDRESS);

                        if (_valveStatusCheckFast)
                            _valveStatusCheckTimerCount = VALVE_CHECK_STATUS_FAST_INTERVAL;
                        else
                            _valveStatusCheckTimerCount = WTW_CHECK_STATUS_INTERVAL;
                    }
                }
            }
        }

        /// <summary>
        /// As soon as a tick sees none of the four angle buttons pressed, the next click starts
        /// again at step size 1 with 10 clicks to go.
        /// </summary>
        private  void _repeatBtnValveAngleTimer_Tick(object sender, EventArgs e)
        {
            if ((!btnValve1AngleValueIncr.IsPressed) && 
                   (!btnValve1AngleValueDecr.IsPressed) && 
                   (!btnValve2AngleValueIncr.IsPressed) && 
                   (!btnValve2AngleValueDecr.IsPressed))
            {
                _stepSize = FIRST_CALIBRATE_STEP;
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }
        }
        #endregion

        #region Edit Event Handlers
        /// <summary>
        /// Goes one step back unless already at step 1, shows that step's stored angles and sends
        /// its flow; the WTW acknowledgement then rotates both valves and re-enables edits, which
        /// loadCalibrationStep has disabled meanwhile.
        /// </summary>
        private void btnPreviousStep_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                _sendTimedEBusMessageBlocked = true;
                if (_currentCalibrateStep > FIRST_CALIBRATE_STEP)
                {
                    // Load previous Set/Actuals on the screen 
                    _currentCalibrateStep--;
                    loadCalibrationStep(_currentCalibrateStep);
                    // Start message to WTW		Flow per stap	zelfde als bij VORIGE STAP
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }

        /// <summary>
        /// Same as the previous-step button in the other direction, limited to step 9.
        /// </summary>
        private void btnNextStep_Click(object sender, RoutedEventArgs e)
        {
            if ((!_eBusMessageInProgress) && (_currentCalibrateStep < LAST_CALIBRATE_STEP))
            {
                // Load next Set/Actuals on the screen 
                _currentCalibrateStep++;
                loadCalibrationStep(_currentCalibrateStep);
                // Start message to WTW with the new Flow
                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }

        /// <summary>
        /// Writes all 18 stored angles to the valves, valve 1 slots 1 to 9 and then valve 2, and is
        /// only allowed after the initial load. The step is forced to 1 first; if it was elsewhere,
        /// _updateWTWFlowRequired makes the chain send the step-1 flow before the valves rotate.
        /// </summary>
        private void btnStoreValues_Click(object sender, RoutedEventArgs e)
        {
            if ((!_calibraterInitializing) && (!_eBusMessageInProgress))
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
                // First write of the chain; ValveCalibrateWriteAngleParameter_HandleResponse sends
                // the other 17.
                SendParameterToValve(_eBusActualValveAddress, _eBusActualValveParameterIndex, _valve1Angle[_eBusActualAngleParameter]);
            }
        }

        /// <summary>
        /// Sets every stored angle of both valves to 90 and the step to 1, shows them, and sends
        /// the step-1 flow; the WTW acknowledgement then moves both valves to 90. The valve
        /// parameters are not written here; that takes the store button.
        /// </summary>
        private void btnResetValues_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                ResetCalibrationStepsValveAngles();

                // Start message to WTW		Flow per stap	zelfde als bij VORIGE STAP
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
            }
        }

        /// <summary>
        /// Sends MRC running mode; the MRC reply handler sees _exitWindowRequest and sets
        /// DialogResult. Unlike the other buttons, it does not check the in-flight flag first.
        /// </summary>
        private void btnExitTest_Click(object sender, RoutedEventArgs e)
        {
            DisableEditItems();

            _exitWindowRequest = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }

        /// <summary>
        /// Sends the same running-mode request as the exit button whenever the window starts
        /// closing.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            DisableEditItems();

            _exitWindowRequest = true;
            _eBusMessageInProgress = true;
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.MRCCommandSetMode, MRC_OPERATING_MODE_RUNNING);
        }

        /// <summary>
        /// Saves the edited valve 1 angle into the current step's slot and table, then rotates only
        /// valve 1; because _rotateAllValves is false, its acknowledgement ends the chain and
        /// re-enables edits.
        /// </summary>
        private void btnSetAngleValve1_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                storeCalibrationStep(FIRST_CALIBRATE_STEP, _currentCalibrateStep);

                _rotateAllValves = false;
                _lastRotateCmdValveNr = FIRST_CALIBRATE_STEP;

                // Initiate Rotate Valve command
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(VALVE1_EBUS_ADDRESS, FIRST_CALIBRATE_STEP, _valve1AngleActualValue);
            }
        }

        /// <summary>
        /// Same as the valve 1 button, for valve 2, using NR_OF_VALVES as its valve number.
        /// </summary>
        private void btnSetAngleValve2_Click(object sender, RoutedEventArgs e)
        {
            if (!_eBusMessageInProgress)
            {
                DisableEditItems();

                storeCalibrationStep(NR_OF_VALVES, _currentCalibrateStep);

                _rotateAllValves = false;
                _lastRotateCmdValveNr = NR_OF_VALVES;

                // Initiate Rotate Valve command
                _eBusRetryCount = 0;
                _eBusMessageInProgress = true;
                SendValveSetAngle(VALVE2_EBUS_ADDRESS, NR_OF_VALVES, _valve2AngleActualValue);
            }
        }
        #endregion

        #region Angle Value Edit Repeat-Button Handlers
        /// <summary>
        /// Raises the valve 1 edit angle, speeding up while a repeat button is held. Example from
        /// 37: ten clicks at step 1 count _repeatCount down to 0 and reach 47; the eleventh sets
        /// step 10, rounds 47 down to 40 and adds 10 to reach 50. The result is clamped at 90, so
        /// 85 plus 10 gives 90. The value is only shown here; the set-angle button sends it.
        /// </summary>
        private void btnValve1AngleValueIncr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                --_repeatCount;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize = (ushort)(_stepSize * 10);
                    // Rounding down keeps the following steps of 10 on multiples of 10.
                    if (_valve1AngleActualValue % 10 > 0)
                    {
                        _valve1AngleActualValue = (ushort)(_valve1AngleActualValue / 10 * 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_valve1AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve1AngleActualValue = (ushort)(_valve1AngleActualValue + _stepSize);
            }
            else
            {
                _valve1AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve1AngleValue.Text = String.Format(@"{0,2:0}", _valve1AngleActualValue);
        }

        /// <summary>
        /// Mirror of the increment, rounding up before the first step of 10 and clamping at 0.
        /// Example: at 43 the eleventh click sets step 10, rounds 43 up to 50 and subtracts 10,
        /// giving 40.
        /// </summary>
        private void btnValve1AngleValueDecr_Click(object sender, RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                --_repeatCount;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize = (ushort)(_stepSize * 10);
                    if (_valve1AngleActualValue % 10 > 0)
                    {
                        _valve1AngleActualValue = (ushort)(_valve1AngleActualValue / 10 * 10 + 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            // Comparing before subtracting keeps the ushort from wrapping below 0; 7 minus a step
            // of 10 gives 0.
            if (_valve1AngleActualValue >= _stepSize)
            {
                _valve1AngleActualValue = (ushort)(_valve1AngleActualValue - _stepSize);
            }
            else
            {
                _valve1AngleActualValue = 0;
            }
            
            txtbValve1AngleValue.Text = String.Format(@"{0,2:0}", _valve1AngleActualValue);
        }

        /// <summary>
        /// Same speed-up and clamping as the valve 1 increment, on the valve 2 value. The step size
        /// and counter are shared, so switching buttons keeps a reached step of 10 until the repeat
        /// timer sees all buttons released.
        /// </summary>
        private void btnValve2AngleValueIncr_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                --_repeatCount;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize = (ushort)(_stepSize * 10);
                    if (_valve2AngleActualValue % 10 > 0)
                    {
                        _valve2AngleActualValue = (ushort)(_valve2AngleActualValue / 10 * 10);
                    }
                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if ((_valve2AngleActualValue + _stepSize) <= MAXIMUM_VALVE_ANGLE_SET_VALUE)
            {
                _valve2AngleActualValue = (ushort)(_valve2AngleActualValue + _stepSize);
            }
            else
            {
                _valve2AngleActualValue = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }

            txtbValve2AngleValue.Text = String.Format(@"{0,2:0}", _valve2AngleActualValue);
        }

        /// <summary>
        /// Same rounding up and clamping at 0 as the valve 1 decrement, on the valve 2 value.
        /// </summary>
        private void btnValve2AngleValueDecr_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_repeatCount > 0)
            {
                --_repeatCount;
            }
            else
            {
                if (_stepSize < MAX_ALLOWED_ANGLE_STEP_SIZE)
                {
                    _stepSize = (ushort)(_stepSize * 10);
                    if (_valve2AngleActualValue % 10 > 0)
                    {
                        _valve2AngleActualValue = (ushort)(_valve2AngleActualValue / 10 * 10 + 10);
                    }

                }
                _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
            }

            if (_valve2AngleActualValue >= _stepSize)
            {
                _valve2AngleActualValue = (ushort)(_valve2AngleActualValue - _stepSize);
            }
            else
            {
                _valve2AngleActualValue = 0;
            }

            txtbValve2AngleValue.Text = String.Format(@"{0,2:0}", _valve2AngleActualValue);
        }

        /// <summary>
        /// Rereads all 18 angles from the valves with the same read chain as the initial load,
        /// forcing the step to 1 the way the store button does, and then rotates the valves. The
        /// initializing flag is already false by now, so ParameterLoadFinished only shows step 1
        /// again and turns on checks that are already active.
        /// </summary>
        private void btnReloadValues_Click(object sender, System.Windows.RoutedEventArgs e)
        {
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
                _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, _eBusActualValveAddress, _eBusActualValveParameterIndex);
            }
        }
        #endregion

        #region Device setup functions
        /// <summary>
        /// Builds a demand status request in heartbeat mode with zero value bytes; it uses the same
        /// request type as SendFlowToWTW, so its reply would reach the same handler.
        /// </summary>
        private void SendHeartBeatToWTW(byte argAddress)
        {
            byte[] payload = new byte[4];

            payload[0] = WTW_DEMAND_STATUS_MODE_HEARTBEAT;
            payload[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            payload[2] = 0;
            payload[3] = 0;

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, payload);
        }

        /// <summary>
        /// The flow is sent big-endian in bytes 2 and 3: step 1's 250 gives the payload 0x02, 0xFF,
        /// 0x00, 0xFA.
        /// </summary>
        private void SendFlowToWTW(byte argAddress, ushort argFlow)
        {
            byte[] payload = new byte[4];

            payload[0] = WTW_DEMAND_STATUS_MODE_FLOW;
            payload[1] = WTW_DEMAND_STATUS_SWITCH_IGNORE;
            payload[2] = (byte)((argFlow >> 8) & 0xff);
            payload[3] = (byte)((argFlow >> 0) & 0xff);

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argAddress, payload);
        }

        /// <summary>
        /// The payload is the parameter index followed by the value big-endian; 90 at index
        /// ANGLE_09 gives 0x92, 0x00, 0x5A.
        /// </summary>
        private void SendParameterToValve(byte argAddress, byte argParameterIndex, ushort argValue)
        {
            byte[] payload = new byte[3];

            payload[0] = argParameterIndex;
            payload[1] = (byte)((argValue >> 8) & 0xff);
            payload[2] = (byte)((argValue >> 0) & 0xff);

            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, argAddress, payload);
        }

        /// <summary>
        /// Status poll of one valve; the reply goes to ValveCommandStatus_HandleResponse.
        /// </summary>
        private void SendHeartBeatToValve(byte argAddress)
        {
            _wtwDataItemMng.SendToAddrRequestCommandByte(WTWDataItem.DataItemType.ValveCommandStatus, argAddress, VALVE_STATUS_IGNORE_VALVE_POSITION);
        }

        /// <summary>
        /// Once status checks are active, zeroing the countdown and selecting the fast interval
        /// makes the first idle timer tick after this command poll both valves, and polling then
        /// repeats every 3 ticks while either one reports traveling.
        /// </summary>
        private void SendValveSetAngle(byte argAddress, ushort argValveNr, ushort argAngle)
        {
            // Status update - valve has been rotating
            _valveStatusCheckTimerCount = 0;
            _valveStatusCheckFast = true;
            _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ValveCommandSetAngle, argAddress, argAngle);
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// Load language resource dictionary.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // Merges the dictionary chosen for the current thread culture into the window
            // resources, which FindResource in the constructor searches.
            ResourceDictionary dict = new System.Windows.ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Copies a step's stored angles into the two edit values and their text boxes, ignoring
        /// steps outside 1 to 9. It disables edits, which stay off until the next set-angle chain
        /// ends. The highlight row follows _currentCalibrateStep, not argStep.
        /// </summary>
        private void loadCalibrationStep(ushort argStep)
        {
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP))
            {
                DisableEditItems();
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);

                _valve1AngleActualValue = _valve1Angle[argStep];
                _valve2AngleActualValue = _valve2Angle[argStep];
                txtbValve1AngleValue.Text = String.Format(@"{0,2:0}", _valve1AngleActualValue);
                txtbValve2AngleValue.Text = String.Format(@"{0,2:0}", _valve2AngleActualValue);
            }
        }

        /// <summary>
        /// Saves the edited angle of valve 1 or 2 into the step's slot and shows it in the table;
        /// out-of-range steps or valves change nothing. Valve numbers are checked against
        /// FIRST_CALIBRATE_STEP (1) and NR_OF_VALVES (2).
        /// </summary>
        private void storeCalibrationStep(ushort argValve, ushort argStep)
        {
            if ((argStep >= FIRST_CALIBRATE_STEP) && (argStep <= LAST_CALIBRATE_STEP) &&
                (argValve >= FIRST_CALIBRATE_STEP) && (argValve <= NR_OF_VALVES))
            {
                Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);

                if (argValve == FIRST_CALIBRATE_STEP)
                    _valve1Angle[argStep] = _valve1AngleActualValue;
                else if (argValve == NR_OF_VALVES)
                    _valve2Angle[argStep] = _valve2AngleActualValue;

                switch (argStep)
                {
                    case 1:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 2:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 3:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 4:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 5:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 6:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 7:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 8:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                    case 9:
                        if (argValve == FIRST_CALIBRATE_STEP)
                            txtbUnit1ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[argStep]);
                        else if (argValve == NR_OF_VALVES)
                            txtbUnit2ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[argStep]);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills slots 1 to 9 of both valves with 90, returns to step 1 and loads those values into
        /// the editors; slot 0 is left as it is.
        /// </summary>
        private void ResetCalibrationStepsValveAngles()
        {
            _currentCalibrateStep = FIRST_CALIBRATE_STEP;
            Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);

            for (ushort i = FIRST_CALIBRATE_STEP; i <= LAST_CALIBRATE_STEP; i++)// Assume there are never more than 9 positions
            {
                _valve1Angle[i] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
                _valve2Angle[i] = MAXIMUM_VALVE_ANGLE_SET_VALUE;
            }
            _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
            _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];

            RefreshCalibrationStepsValveAngles();
        }

        /// <summary>
        /// Rewrites all 18 table entries and both edit boxes from the arrays and the two edit
        /// values.
        /// </summary>
        private void RefreshCalibrationStepsValveAngles()
        {
            txtbUnit1ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[1]);
            txtbUnit2ValveP1Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[1]);
            txtbUnit1ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[2]);
            txtbUnit2ValveP2Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[2]);
            txtbUnit1ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[3]);
            txtbUnit2ValveP3Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[3]);
            txtbUnit1ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[4]);
            txtbUnit2ValveP4Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[4]);
            txtbUnit1ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[5]);
            txtbUnit2ValveP5Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[5]);
            txtbUnit1ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[6]);
            txtbUnit2ValveP6Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[6]);
            txtbUnit1ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[7]);
            txtbUnit2ValveP7Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[7]);
            txtbUnit1ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[8]);
            txtbUnit2ValveP8Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[8]);
            txtbUnit1ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve1Angle[9]);
            txtbUnit2ValveP9Angle.Text = String.Format(@"{0,2:0}", _valve2Angle[9]);

            txtbValve1AngleValue.Text = String.Format(@"{0,2:0}", _valve1AngleActualValue);
            txtbValve2AngleValue.Text = String.Format(@"{0,2:0}", _valve2AngleActualValue);
        }

        /// <summary>
        /// Combines the high byte first: 0x01 and 0x2C give 300.
        /// </summary>
        private ushort BytesToWord(byte argByte1, byte argByte2)
        {
            return (ushort)(((ushort)(argByte1 << 8)) + argByte2);
        }

        /// <summary>
        /// Valve 1 gives 0x0A, valve 2 gives 0x0B, and anything else gives 0.
        /// </summary>
        private byte IndexToValveAddress(ushort argIndex)
        {
            byte address = 0;

            if (argIndex == FIRST_CALIBRATE_STEP)
                address = VALVE1_EBUS_ADDRESS;
            else if (argIndex == NR_OF_VALVES)
                address = VALVE2_EBUS_ADDRESS;

            return address;
        }

        /// <summary>
        /// Maps steps in reverse order: step 1 gives ANGLE_09 (0x92), down to step 9 giving
        /// ANGLE_01 (0x8A); any other value gives ANGLE_00 (0x89).
        /// </summary>
        private byte CalibrateStepToValveParameterID(ushort argStep)
        {
            byte valveID = VALVE_PARAMETER_INDEX_ANGLE_00;

            if (argStep == 1)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_09;
            else if (argStep == 2)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_08;
            else if (argStep == 3)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_07;
            else if (argStep == 4)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_06;
            else if (argStep == 5)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_05;
            else if (argStep == 6)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_04;
            else if (argStep == 7)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_03;
            else if (argStep == 8)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_02;
            else if (argStep == 9)
                valveID = VALVE_PARAMETER_INDEX_ANGLE_01;

            return valveID;
        }

        /// <summary>
        /// Flow demanded from the WTW per step: 250 at step 1, then 200, 150, 200, 150, 100, 150,
        /// 100 and 50 for steps 2 to 9; any other step gives 0.
        /// </summary>
        private ushort CalibrateStepToWTWFlow(ushort argStep)
        {
            ushort flow = 0;

            switch (argStep)
            {
                case 1:
                    flow = 250;
                    break;
                case 2:
                case 4:
                    flow = 200;
                    break;
                case 3:
                case 5:
                case 7:
                    flow = 150;
                    break;
                case 6:
                case 8:
                    flow = 100;
                    break;
                case 9:
                    flow = 50;
                    break;
            }

            return flow;
        }

        /// <summary>
        /// Enables every button that edits angles or starts bus or file work, including the file
        /// buttons; the exit button is not touched.
        /// </summary>
        private void EnableEditItems()
        {
            btnValve1AngleValueIncr.IsEnabled = true;
            btnValve1AngleValueDecr.IsEnabled = true;
            btnValve2AngleValueIncr.IsEnabled = true;
            btnValve2AngleValueDecr.IsEnabled = true;

            btnSetAngleValve1.IsEnabled = true;
            btnSetAngleValve2.IsEnabled = true;

            btnNextStep.IsEnabled = true;
            btnPreviousStep.IsEnabled = true;

            btnResetValues.IsEnabled = true;
            btnStoreValues.IsEnabled = true;
            btnReloadValues.IsEnabled = true;

            btnWriteCalibrateFile.IsEnabled = true;
            btnReadCalibrateFile.IsEnabled = true;
        }

        /// <summary>
        /// Counterpart of EnableEditItems; called before each chain so no second request can be
        /// started from the window while one is pending.
        /// </summary>
        private void DisableEditItems()
        {
            btnValve1AngleValueIncr.IsEnabled = false;
            btnValve1AngleValueDecr.IsEnabled = false;
            btnValve2AngleValueIncr.IsEnabled = false;
            btnValve2AngleValueDecr.IsEnabled = false;

            btnSetAngleValve1.IsEnabled = false;
            btnSetAngleValve2.IsEnabled = false;

            btnNextStep.IsEnabled = false;
            btnPreviousStep.IsEnabled = false;

            btnResetValues.IsEnabled = false;
            btnStoreValues.IsEnabled = false;
            btnReloadValues.IsEnabled = false;

            btnWriteCalibrateFile.IsEnabled = false;
            btnReadCalibrateFile.IsEnabled = false;
        }
        #endregion

        /// <summary>
        /// Creates a new calibration set for the serviced appliance with function F01 and fills its
        /// parameters in a fixed layout: entries 0 to 8 hold valve 1 steps 1 to 9, and entries 9 to
        /// 17 hold valve 2. It then saves and closes the set. Nothing is saved if CreateNew returns
        /// false. There is no bus traffic, and the in-flight flag is not checked.
        /// </summary>
        private void btnWriteCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool success = false;
            ApplianceCommon.ApplianceFullType applianceFullType;
            ushort paramnr = 0;

            applianceFullType = new ApplianceCommon.ApplianceFullType(
                ServicedAppliance.FullCurrent.Appliance,
                ServicedAppliance.FullCurrent.ApplianceGroup,
                ServicedAppliance.FullCurrent.ApplianceExtension,
                "S1.01.01",
                10101);
            if ((applianceFullType != null) && (_modelMultiCalibrateSet.CreateNew(applianceFullType, ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01, true)))
                success = true;
            if (success)
            {
                for (ushort step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
                {
                    _modelMultiCalibrateSet.Parameters[paramnr].ActualValue = _valve1Angle[step];
                    paramnr++;
                }
                for (ushort step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
                {
                    _modelMultiCalibrateSet.Parameters[paramnr].ActualValue = _valve2Angle[step];
                    paramnr++;
                }
                _modelMultiCalibrateSet.Save();
                _modelMultiCalibrateSet.Close(false);
            }
        }

        /// <summary>
        /// Opens a calibration set and refuses it unless the appliance, group, extension and F01
        /// function match the serviced appliance. It then reads the same 18-entry layout into the
        /// arrays, returns to step 1, shows everything and sends the step-1 flow, which leads on to
        /// rotating both valves. The angles are not written to the valves; that takes the store
        /// button.
        /// </summary>
        private void btnReadCalibrateFile_Click(object sender, RoutedEventArgs e)
        {
            bool success = false;
            ushort paramnr = 0;

            if (!_eBusMessageInProgress)
            {
                if (_modelMultiCalibrateSet.Open()) // Select and open a calibration file
                    success = true;
                else
                    Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!" + "\n" + "Deze calibratie file is niet voor de multiroom regeling.");

                if (success)
                {
                    // make sure the selected calibration file is the right fileType for the current appliance
                    if ((_modelMultiCalibrateSet.CurrentAppliance.Appliance != ServicedAppliance.FullCurrent.Appliance) ||
                         (_modelMultiCalibrateSet.CurrentAppliance.ApplianceExtension != ServicedAppliance.FullCurrent.ApplianceExtension) ||
                         (_modelMultiCalibrateSet.CurrentAppliance.ApplianceGroup != ServicedAppliance.FullCurrent.ApplianceGroup) ||           
                         (_modelMultiCalibrateSet.MRCFunction != ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01))
                    {
                        // Closed without saving before the error is shown.
                        _modelMultiCalibrateSet.Close(false);
                        success = false;
                        Application.Current.Dispatcher.Invoke(new InvokeShowErrorCallback(InvokeShowError), "Calibratie file niet geldig !!!" + "\n" + "Deze calibratie file is voor een ander type installatie.");
                    }
                }

                if (success)
                {
                    DisableEditItems();

                    for (ushort step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
                    {
                        _valve1Angle[step] = _modelMultiCalibrateSet.Parameters[paramnr].ActualValue;
                        paramnr++;
                    }
                    for (ushort step = FIRST_CALIBRATE_STEP; step <= LAST_CALIBRATE_STEP; step++)
                    {
                        _valve2Angle[step] = _modelMultiCalibrateSet.Parameters[paramnr].ActualValue;
                        paramnr++;
                    }

                    _modelMultiCalibrateSet.Close(false);

                    // Back to step 1, so the editors and the flow sent below both match slot 1.
                    _currentCalibrateStep = FIRST_CALIBRATE_STEP;
                    Grid.SetRow(grdBackgroudStep, _currentCalibrateStep + GRID_STEP_ROW_OFFSET);
                    _valve1AngleActualValue = _valve1Angle[_currentCalibrateStep];
                    _valve2AngleActualValue = _valve2Angle[_currentCalibrateStep];
                    RefreshCalibrationStepsValveAngles();

                    // Start message to WTV	stap 1
                    _eBusRetryCount = 0;
                    _eBusMessageInProgress = true;
                    SendFlowToWTW(_modelServTool.FirstFoundWTWAddress, CalibrateStepToWTWFlow(_currentCalibrateStep));
                }
            }
        }
    }
}
