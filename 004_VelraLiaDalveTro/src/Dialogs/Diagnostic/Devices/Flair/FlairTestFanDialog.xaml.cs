/*
 * Runs a diagnostic dialog that drives one ventilation fan, inlet or exhaust, through a test mode
 * on a WTWDataItemManager and shows the fan's live values. On load it registers response handlers
 * and starts a BackgroundWorker that requests the reduced-mode flow limits, which become the
 * minimum and maximum setpoints and enable the controls. A 2-second DispatcherTimer sends the
 * setpoint whenever it has changed and polls status, RPM and actual flow. A 0.2-second timer
 * resets the accelerating step of the increment and decrement buttons once neither is held. The
 * response handlers update shared fields and marshal text updates to the UI thread through the
 * dispatcher.
 */
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;

using System.Threading;
using System.ComponentModel;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
	public partial class FlairTestFanDialog : Window
	{
		/// <summary>
		/// Selects which fan's read commands and set-flow sub-test the dialog uses.
		/// </summary>
		public enum FanType
		{
			Inlet,
			Exhaust
		};

		/// <summary>
		/// First byte of a FlairTestModeControl request; _lastTestModeCommand holds the last one
		/// sent so the reply can be interpreted.
		/// </summary>
		private const byte ACTION_LEAVE_TEST_MODE = 0x00;
		private const byte ACTION_ENTER_TEST_MODE = 0x01;

		/// <summary>
		/// First byte of a FlairTestFan request; the update tick always sends the execute value.
		/// </summary>
		private const byte FAN_TEST_ABORT	= 0x00;
		private const byte FAN_TEST_EXECUTE	= 0x01;

		private const byte FAN_SUBTEST_STOP = 0xFF;

		/// <summary>
		/// Sub-test identifiers that go into the second byte of a FlairTestFan request; the update
		/// tick picks the inlet or exhaust set-flow value from _fan.
		/// </summary>
		private const byte FAN_SUBTEST_INLET_COMMUNICATION			= 0;
		private const byte FAN_SUBTEST_EXHAUST_COMMUNICATION		= 1;
		private const byte FAN_SUBTEST_POSITION						= 2;
		private const byte FAN_SUBTEST_INLET_SETFLOW				= 3;
		private const byte FAN_SUBTEST_EXHAUST_SETFLOW				= 4;
		private const byte FAN_SUBTEST_SWAP_FANS					= 5;
		private const byte FAN_SUBTEST_CANCEL_FANWIZARD				= 6;

		/// <summary>
		/// Button clicks allowed at one step size before the step grows tenfold; the step grows
		/// only while it is below MAX_ALLOWED_STEP_SIZE.
		/// </summary>
		private const UInt16 REPEAT_COUNT_SWITCH_VALUE = 10;
		private const UInt16 MAX_ALLOWED_STEP_SIZE = 1000;

		/// <summary>
		/// Both intervals are in seconds: 2 s between setpoint sends and polls, and 0.2 s between
		/// checks for released step buttons.
		/// </summary>
		private const double TEST_TIMER_UPDATE_TIME = 2.0;
		private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;

		private const UInt16 MINIMUM_PERCENTAGE = 0;
		private const UInt16 MAXIMUM_PERCENTAGE = 100;

		private BackgroundWorker		_handleParameterTask;
		private bool						_handleParameterTaskRunning;
		private bool						_ParameterRead;
		/// <summary>
		/// Limits the parameter read to at most five requests, each followed by a wait of up to
		/// 1000 ms.
		/// </summary>
		private const UInt16 EBusMSG_MAXIMUM_REPEAT_COUNT = 5;
		private UInt16 _msgRepeatCounter;

		private AutoResetEvent		_syncReadParameter_autoResetEvent = new AutoResetEvent(false);
		private AutoResetEvent		_syncWaitForFinishDialog_autoResetEvent = new AutoResetEvent(false);
		private AutoResetEvent		_syncWaitForFinishWorker_autoResetEvent = new AutoResetEvent(false);
		/// <summary>
		/// 0xff matches neither test-mode action, so a test-mode reply before any start or stop
		/// click changes no state.
		/// </summary>
		private byte _lastTestModeCommand = 0xff;

		/// <summary>
		/// Must run before HandleParameterTask_StartThread, since it creates the worker and resets
		/// the retry budget, the read flag and all three events.
		/// </summary>
		private void Setup_HandleParameterTask()
		{ 
			_handleParameterTask						        = new BackgroundWorker();
			_handleParameterTask.DoWork							+= new DoWorkEventHandler(HandleParameterTask_DoWork);
			_handleParameterTask.RunWorkerCompleted				+= new RunWorkerCompletedEventHandler(HandleParameterTask_WorkerCompleted);
			_handleParameterTask.ProgressChanged				+= new ProgressChangedEventHandler(_handleParameterTask_ProgressChanged);
			_handleParameterTask.WorkerSupportsCancellation		= true;
			_handleParameterTask.WorkerReportsProgress			= true;

			_msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
			_ParameterRead = false;			

			// reset the synchronization signal states
			_syncReadParameter_autoResetEvent.Reset();
			_syncWaitForFinishDialog_autoResetEvent.Reset();
			_syncWaitForFinishWorker_autoResetEvent.Reset();
		}

		/// <summary>
		/// Runs on a worker thread: repeats the limit request until
		/// HandleReadParameterFlowReducedModeResponse sets _ParameterRead or five attempts are
		/// used, then stays blocked for the dialog's lifetime. The loop re-checks _ParameterRead
		/// after each wait, so a reply that only sets the flag ends the loop at the next check.
		/// </summary>
		private void HandleParameterTask_DoWork(object argSender, DoWorkEventArgs argEvents)
		{
			while (((_ParameterRead == false) && (_msgRepeatCounter > 0)))
			{
				_msgRepeatCounter--;
				// The reply arrives through the handler registered in TestFanDialog_Loaded, which
				// stores the limits and sets _ParameterRead.
				_wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadParameterFlowReducedMode);
				_syncReadParameter_autoResetEvent.WaitOne(1000);
			}
		
			// allow retrieval of normal and live values
			_handleParameterTask.ReportProgress(0);

			// we don't have to do something else, so wait until return from dialog
			_syncWaitForFinishDialog_autoResetEvent.WaitOne();

			// signal the main window to exit this method
			_syncWaitForFinishWorker_autoResetEvent.Set();

			// mark as terminated
			_handleParameterTaskRunning = false;

			// leave this method
		}

		/// <summary>
		/// Raised by ReportProgress(0); BackgroundWorker delivers it on the UI thread it was
		/// started from, so the text box can be set directly here.
		/// </summary>
		private void _handleParameterTask_ProgressChanged(object argSender, ProgressChangedEventArgs argEvent)
		{
			txtbValue.Text = _actualFlowValue.ToString();
		}

		private void HandleParameterTask_WorkerCompleted(object argSender, RunWorkerCompletedEventArgs argEvents)
		{
			// signal the main window to exit this method
			_syncWaitForFinishWorker_autoResetEvent.Set();

			// mark as terminated
			_handleParameterTaskRunning = false;
		}

		/// <summary>
		/// The running flag keeps a second RunWorkerAsync call from being made while the worker is
		/// busy.
		/// </summary>
		private void HandleParameterTask_StartThread()
		{ 
			if(_handleParameterTaskRunning == false)
			{
				// start thread
				_handleParameterTask.RunWorkerAsync();

				// mark as running
				_handleParameterTaskRunning = true;
			}
		}

		/// <summary>
		/// DoWork never checks CancellationPending, so setting the dialog event is what lets the
		/// worker pass its final wait and finish.
		/// </summary>
		private void HandleParameterTask_StopThread()
		{
			if(_handleParameterTaskRunning)
			{
				// stop thread
				_handleParameterTask.CancelAsync();
				_syncWaitForFinishDialog_autoResetEvent.Set();  // release the worker that waits for the dialog to end
			}
		}

		/// <summary>
		/// Shared manager for the default appliance; all requests are sent and all replies routed
		/// through it.
		/// </summary>
		private WTWDataItemManager _wtwDataItemMng;

		private DispatcherTimer _updateTestTimer;
		private DispatcherTimer _repeatBtnTestTimer;

		/// <summary>
		/// Set by the buttons and by entering test mode; the update tick sends the setpoint while
		/// it is true, and a matching FlairTestFan reply clears it.
		/// </summary>
		private bool	_setValueChanged;
		private bool    _isInTestMode;
		private bool    _updateTimerRunning;

		private FanType _fan;

		/// <summary>
		/// Current setpoint in m3/h as shown in txtbValue; _sentFlowValue holds the value last put
		/// into a request so a reply can tell whether the setpoint changed since.
		/// </summary>
		private UInt16	_actualFlowValue;
		private UInt16	_sentFlowValue;
		private UInt16	_minFlowValue;
		private UInt16	_maxFlowValue;

		private UInt16	_stepSize = 1;
		private UInt16	_repeatCount = REPEAT_COUNT_SWITCH_VALUE;

		/// <summary>
		/// Defaults are the inlet commands; the constructor switches them for the exhaust fan
		/// before Loaded registers handlers under these keys.
		/// </summary>
		private WTWDataItem.DataItemType _readFanStatusCommand = WTWDataItem.DataItemType.ReadActualInletFanState;
		private WTWDataItem.DataItemType _readFanRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;
		private WTWDataItem.DataItemType _readFanActualFlowCommand = WTWDataItem.DataItemType.ReadActualFlowActualInlet;

		/// <summary>
		/// argTitle and argDescription are first tried as resource keys and used as literal text
		/// when no resource exists.
		/// </summary>
		public FlairTestFanDialog(string argTitle,string argDescription,FanType	argFanType)
		{
			InitializeComponent();

			lblTestIsStopped.Visibility = Visibility.Visible;
			lblTestIsRunning.Visibility = Visibility.Hidden;

			_fan = argFanType;

			_minFlowValue = MINIMUM_PERCENTAGE;
			_maxFlowValue = MINIMUM_PERCENTAGE;

			// set language
			SetLanguageDictionary();

			this._wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

			_updateTestTimer = new DispatcherTimer();
			_updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
			_updateTestTimer.Tick += new EventHandler(_updateTestTimer_Tick);

			_repeatBtnTestTimer = new DispatcherTimer();
			_repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
			_repeatBtnTestTimer.Tick += new EventHandler(_repeatBtnTestTimer_Tick);

            txtbMinimumValue.Text = String.Format("{0,3:0} m3/h", _minFlowValue);
			txtbMaximumValue.Text = String.Format("{0,3:0} m3/h", _maxFlowValue);

			// The chosen command types must stay the same from registration in Loaded to
			// unregistration in Unloaded, since both use these fields as keys.
			if (_fan == FanType.Exhaust)
			{
				_readFanStatusCommand = WTWDataItem.DataItemType.ReadActualExhaustFanState;
				_readFanRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanExhaust;
				_readFanActualFlowCommand = WTWDataItem.DataItemType.ReadActualFlowActualExhaust;
			}
			else
			{
				_readFanStatusCommand = WTWDataItem.DataItemType.ReadActualInletFanState;
				_readFanRPMCommand = WTWDataItem.DataItemType.ReadActualRPMFanInlet;
				_readFanActualFlowCommand = WTWDataItem.DataItemType.ReadActualFlowActualInlet;
			};

			// try to translate title and description
			try {
				this.Title = this.FindResource(argTitle).ToString();
				this.txtbDescription.Text = this.FindResource(argDescription).ToString();
			}
			catch (ResourceReferenceKeyNotFoundException) {
				// just use title and description as they are
				this.Title = argTitle;
				this.txtbDescription.Text = argDescription;
			}
			catch (Exception e) {
				MessageBox.Show(e.Message);
			}

			this.Loaded += new RoutedEventHandler(TestFanDialog_Loaded);
			this.Unloaded += new RoutedEventHandler(TestFanDialog_Unloaded);
		}

		/// <summary>
		/// Resets acceleration once both step buttons are released, so the next press starts again
		/// at step 1 with a full count of 10.
		/// </summary>
		private void _repeatBtnTestTimer_Tick(object sender, EventArgs e)
		{
			if ((btnIncrementValue.IsPressed == true) || (btnDecrementValue.IsPressed == true))
			{ }
			else
			{
				_stepSize = 1;
				_repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			};
		}

		/// <summary>
		/// Runs on the UI thread every 2 seconds. If the setpoint changed it sends a 4-byte frame
		/// of execute, sub-test, high byte, low byte; for example 300 m3/h for the exhaust fan
		/// gives 0x01, 0x04, 0x01, 0x2C. Status, RPM and actual flow are then requested on every
		/// tick.
		/// </summary>
		private void _updateTestTimer_Tick(object sender, EventArgs e)
		{
			byte[] testFanCommand = new byte[4];

			if (_setValueChanged == true)
			{
				testFanCommand[0] = FAN_TEST_EXECUTE;

				if (_fan == FanType.Exhaust) 
					testFanCommand[1] = FAN_SUBTEST_EXHAUST_SETFLOW;
				else
					testFanCommand[1] = FAN_SUBTEST_INLET_SETFLOW;

				// Records exactly what is sent, so HandleFlairTestFanResponse can leave
				// _setValueChanged set if the user changes the value before the reply arrives, and
				// the newer value goes out on the next tick.
				_sentFlowValue = _actualFlowValue;
				testFanCommand[2] = (byte)(_sentFlowValue >> 8);
				testFanCommand[3] = (byte)(_sentFlowValue & 0xFF);

				this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestFan, testFanCommand);
			};

			this._wtwDataItemMng.SendRequestCommand(_readFanStatusCommand);
			this._wtwDataItemMng.SendRequestCommand(_readFanRPMCommand);
			this._wtwDataItemMng.SendRequestCommand(_readFanActualFlowCommand);
		}

		/// <summary>
		/// Handlers are registered before the worker and timers start so that replies to their
		/// first requests already have a receiver.
		/// </summary>
		private void TestFanDialog_Loaded(object sender, RoutedEventArgs e)
		{
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, HandleFlairTestModeControlResponse);
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FlairTestFan, HandleFlairTestFanResponse);
            this._wtwDataItemMng.RegisterItemForRequest(_readFanStatusCommand, HandleActualFanStatusResponse);
            this._wtwDataItemMng.RegisterItemForRequest(_readFanRPMCommand, HandleActualFanRPMResponse);
            this._wtwDataItemMng.RegisterItemForRequest(_readFanActualFlowCommand, HandleActualFanFlowResponse);
            this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterFlowReducedMode, HandleReadParameterFlowReducedModeResponse);

            Setup_HandleParameterTask();
			HandleParameterTask_StartThread();

			_updateTestTimer.Start();
			_repeatBtnTestTimer.Start();
		}

		/// <summary>
		/// Releases the worker, stops both timers and removes each handler with the same command
		/// and delegate pair used when registering.
		/// </summary>
		private void TestFanDialog_Unloaded(object sender, RoutedEventArgs e)
		{
			HandleParameterTask_StopThread();

			_updateTestTimer.Stop();
			_repeatBtnTestTimer.Stop();

			this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestModeControl, HandleFlairTestModeControlResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FlairTestFan, HandleFlairTestFanResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(_readFanStatusCommand, HandleActualFanStatusResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(_readFanRPMCommand, HandleActualFanRPMResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(_readFanActualFlowCommand, HandleActualFanFlowResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadParameterFlowReducedMode, HandleReadParameterFlowReducedModeResponse);
		}

		/// <summary>
		/// The reply carries no usable action, only its length is checked; its meaning comes from
		/// _lastTestModeCommand. Entering test mode also sets _setValueChanged, so the current
		/// setpoint is sent on the next tick.
		/// </summary>
		private void HandleFlairTestModeControlResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			if (e != null)
			{
				if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandTestControl.RspSize)
				{
					UInt16 TestID = e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandFan.RspCommandTestID];

					if(_lastTestModeCommand == ACTION_ENTER_TEST_MODE)
					{
						if (_isInTestMode == false)
						{
							this._isInTestMode = true;
							this._setValueChanged = true;
						};
					}
					else if(_lastTestModeCommand == ACTION_LEAVE_TEST_MODE)
					{
						this._isInTestMode = false;
						this._setValueChanged = false;
					};
				};
			};
		}

		/// <summary>
		/// Clears the pending flag only when the setpoint still equals the value that was sent.
		/// </summary>
		private void HandleFlairTestFanResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			if (e != null)
			{
				if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandFan.RspSize)
				{
					if (this._actualFlowValue == this._sentFlowValue)
						this._setValueChanged = false;
				};
			}
		}

		/// <summary>
		/// These response handlers call Dispatcher.Invoke to write controls, so they can be called
		/// off the UI thread; a reply of the wrong length is ignored and leaves the display
		/// unchanged.
		/// </summary>
		private void HandleActualFanStatusResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			UInt16 fanStatusValue = 0;

			if (e != null)
			{
				if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandFanStatus.RspSize)
				{
					fanStatusValue = BytesToWord(e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandFanStatus.RspActualFanStatusHigh],
											e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandFanStatus.RspActualFanStatusLow]);

					Application.Current.Dispatcher.Invoke(new UpdateResponseFanStatusCallback(SetResponseFanStatusValue), fanStatusValue);
				};
			};
		}

		public delegate void UpdateResponseFanStatusCallback(UInt16 argFanStatusValue);

        private void SetResponseFanStatusValue(UInt16 argFanStatusValue)
		{ 
			this.txtbFanStatusValue.Text = argFanStatusValue.ToString();
		}

		private void HandleActualFanRPMResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			UInt16 RPMValue = 0;

			if (e != null)
			{
				if(e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandFanRPM.RspSize)
				{
					RPMValue = BytesToWord(e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandFanRPM.RspActualRPMHigh],
											e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandFanRPM.RspActualRPMLow]);

					Application.Current.Dispatcher.Invoke(new UpdateResponseRPMCallback(SetResponseRPMValue), RPMValue);
				};
			};
		}

		public delegate void UpdateResponseRPMCallback(UInt16 argRPMValue);

        private void SetResponseRPMValue(UInt16 argRPMValue)
		{ 
			this.txtbRPMValue.Text = argRPMValue.ToString();
		}

		private void HandleActualFanFlowResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			UInt16 FlowValue = 0;

			if (e != null)
			{
				// The inlet flow reply layout is used for both fans, since this handler is
				// registered under whichever flow command the constructor chose.
				if((e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandInletFanFlow.RspSize))
				{
					FlowValue = BytesToWord(e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandInletFanFlow.RspActualFlowHigh],
											e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandInletFanFlow.RspActualFlowLow]);

					Application.Current.Dispatcher.Invoke(new UpdateResponseActualFlowCallback(SetResponseActualFlowValue), FlowValue);
				};
			};
		}

		public delegate void UpdateResponseActualFlowCallback(UInt16 argFlowValue);

        private void SetResponseActualFlowValue(UInt16 argFlowValue)
		{ 
			this.txtbActualFlowValue.Text = argFlowValue.ToString();
		}

		/// <summary>
		/// Stores the limits that bound the step buttons and the min and max buttons, then sets
		/// _ParameterRead, which ends the worker's retry loop at its next check.
		/// </summary>
		private void HandleReadParameterFlowReducedModeResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			if (e != null)
			{
				if (e.ItemResponseData.Length == FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspSize)
				{
					_minFlowValue = BytesToWord(e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMinimumMinimorum_high],
												e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMinimumMinimorum_low]);
					
					_maxFlowValue = BytesToWord(e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMaximumWeightedLimit_high],
												e.ItemResponseData[(int)FlairEBusCommands.CmdTestCommandParameterFlowReducedMode.RspMaximumWeightedLimit_low]);

					_ParameterRead = true;

					Application.Current.Dispatcher.Invoke(new UpdateParameterFlowCallback(SetResponseParameterFlow), _minFlowValue, _maxFlowValue);
				};
			};
		}

		public delegate void UpdateParameterFlowCallback(UInt16 argMinFlowValue, UInt16 argMaxFlowValue);

        /// <summary>
        /// The controls are enabled here, after the limits arrive; the limits are shown as bare
        /// numbers, without the m3/h suffix.
        /// </summary>
        private void SetResponseParameterFlow(UInt16 argMinFlowValue, UInt16 argMaxFlowValue)
		{
			this.txtbMinimumValue.Text = argMinFlowValue.ToString();
			this.txtbMaximumValue.Text = argMaxFlowValue.ToString();
			this.btnIncrementValue.IsEnabled = true;
			this.btnDecrementValue.IsEnabled = true;
			this.btnSetMinimum.IsEnabled = true;
			this.btnSetMaximum.IsEnabled = true;
			this.btnStartTest.IsEnabled = true;
			this.btnStopTest.IsEnabled = true;
		}

		/// <summary>
		/// Joins a big-endian pair, high byte first; for example 0x01 and 0x2C give 256 + 44 = 300.
		/// </summary>
		private UInt16 BytesToWord(byte argByte1, byte argByte2)
		{
			return (UInt16)(((UInt16)(argByte1 << 8)) + argByte2);
		}

		/// <summary>
		/// The new value is sent by the next update tick, at most about 2 seconds later.
		/// </summary>
		private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
		{
			this._actualFlowValue = this._minFlowValue;
			this._setValueChanged = true;

			this.txtbValue.Text = String.Format("{0,3:0} m3/h", this._actualFlowValue);
		}

		private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
		{
			this._actualFlowValue = this._maxFlowValue;
			this._setValueChanged = true;

			this.txtbValue.Text = String.Format("{0,3:0} m3/h", this._actualFlowValue); 
		}

		/// <summary>
		/// Each click uses one of the ten repeats; when the count reaches 0 the step grows tenfold
		/// (1, 10, 100, 1000) and the count refills. The sum is computed as int, so it cannot wrap,
		/// and it clamps to the maximum: with maximum 250, value 245 and step 10, 255 exceeds 250
		/// and the value becomes 250.
		/// </summary>
		private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
		{
			// check repeat counter
			if(_repeatCount > 0)
			{
				_repeatCount--;
			}
			else
			{ 
				if(_stepSize < MAX_ALLOWED_STEP_SIZE)
				{
					_stepSize *= 10;
				};

				_repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			};

			if ((_actualFlowValue + _stepSize) <= _maxFlowValue)
			{
				_actualFlowValue += _stepSize;
			}
			else
			{
				_actualFlowValue = _maxFlowValue;
			};

			this.txtbValue.Text = String.Format("{0,3:0} m3/h",_actualFlowValue);
			_setValueChanged = true;
		}

		/// <summary>
		/// Same acceleration as increment. The difference is computed as int, so with value 5, step
		/// 10 and minimum 0 it gives -5 and the value clamps to 0 instead of wrapping around.
		/// </summary>
		private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
		{
			if (_repeatCount > 0)
			{
				_repeatCount--;
			}
			else
			{
				if (_stepSize < MAX_ALLOWED_STEP_SIZE)
				{
					_stepSize *= 10;
				};

				_repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			}

			if ((_actualFlowValue - _stepSize) >= _minFlowValue)
			{
				_actualFlowValue -= _stepSize;
			}
			else
			{
				_actualFlowValue = _minFlowValue;
			};

			this.txtbValue.Text = String.Format("{0,3:0} m3/h", _actualFlowValue);
			_setValueChanged = true;
		}

		/// <summary>
		/// Records the action before sending so HandleFlairTestModeControlResponse interprets the
		/// reply as entering test mode.
		/// </summary>
		private void btnStartTest_Click(object sender, RoutedEventArgs e)
		{
			byte[] testEnterCommand = new byte[2];

			testEnterCommand[0] = ACTION_ENTER_TEST_MODE;	/* Enter test mode  */
			testEnterCommand[1] = 0x00;						/* unused; status 0 */

			_lastTestModeCommand = ACTION_ENTER_TEST_MODE;

			this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testEnterCommand);

			/* Stop-Label should be inactive */
			lblTestIsStopped.Visibility = Visibility.Hidden;
			/* Running-Label should be shown */
			lblTestIsRunning.Visibility = Visibility.Visible;
		}

		private void btnStopTest_Click(object sender, RoutedEventArgs e)
		{
			byte[] testLeaveCommand = new byte[2];

			testLeaveCommand[0] = ACTION_LEAVE_TEST_MODE;	/* Leave test mode  */
			testLeaveCommand[1] = 0x00;						/* unused; status 0 */

			_lastTestModeCommand = ACTION_LEAVE_TEST_MODE;

			this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testLeaveCommand);

			/* Stop-Label should be shown */
			lblTestIsStopped.Visibility = Visibility.Visible;
			/* Running-Label should be inactive */
			lblTestIsRunning.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Sends the leave request and closes the dialog by setting DialogResult, which ends the
		/// dialog and leads to Unloaded.
		/// </summary>
		private void btnExitTest_Click(object sender, RoutedEventArgs e)
		{
			byte[] testLeaveCommand = new byte[2];

			testLeaveCommand[0] = ACTION_LEAVE_TEST_MODE;	/* Leave test mode  */
			testLeaveCommand[1] = 0x00;						/* unused; status 0 */

			this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testLeaveCommand);

			/* Stop-Label should be shown */
			lblTestIsStopped.Visibility = Visibility.Visible;
			/* Running-Label should be inactive */
			lblTestIsRunning.Visibility = Visibility.Hidden;

			this.DialogResult = true;
		}

		/// <summary>
		/// Sends the leave request on every close, including one started by the exit button.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			byte[] testLeaveCommand = new byte[2];

			testLeaveCommand[0] = ACTION_LEAVE_TEST_MODE;	/* Leave test mode  */
			testLeaveCommand[1] = 0x00;						/* unused; status 0 */

			this._wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FlairTestModeControl, testLeaveCommand);

			/* Stop-Label should be shown */
			lblTestIsStopped.Visibility = Visibility.Visible;
			/* Running-Label should be inactive */
			lblTestIsRunning.Visibility = Visibility.Hidden;

			this.DialogResult = true;
		}

		/// <summary>
		/// Every case falls through to the default branch, so the current culture name is passed on
		/// as it is for any culture.
		/// </summary>
		private void SetLanguageDictionary()
		{
			ResourceDictionary dict = new ResourceDictionary();

			switch (System.Threading.Thread.CurrentThread.CurrentCulture.ToString())
			{
				case "en":
				case "de-DE":
				default:
					dict.Source = TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
					break;
			}
			this.Resources.MergedDictionaries.Add(dict);
		}
	}
}
