/*
 * Drives one fan (inlet or exhaust) in test mode and shows the PWM value the device echoes back
 * and the fan's measured RPM. Start Test asks the device to enter test mode. When the device
 * confirms, the handler converts the chosen percentage to a PWM value and sends it. The first PWM
 * reply starts a two-second timer that resends the PWM when the setpoint has changed and requests
 * the RPM on every tick. The handlers share the flags _setValueChanged, _isInTestMode and
 * _updateTimerRunning. Response handlers are registered on Loaded and removed on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Dialogs.Diagnostic {
	/// <summary>
	/// Interaction logic for TestFanDialog.xaml
	/// </summary>
	public partial class TestFanDialog : Window {
		/// <summary>
		/// Chooses which pair of set-PWM and read-RPM commands the dialog uses.
		/// </summary>
		public enum FanType {
			Inlet,
			Exhaust
		}
		/// <summary>
		/// Used with Dispatcher.Invoke so response values are written to the text blocks on the UI
		/// thread.
		/// </summary>
		public delegate void UpdateResponsePWMCallback(ushort argPWMValue);
		public delegate void UpdateResponseRPMCallback(ushort argRPMValue);
		private const ushort START_TEST_COMMAND = 0x0001;
		private const ushort STOP_TEST_COMMAND = 0x0000;
		/// <summary>
		/// After this many clicks at the current step size, the step is multiplied by ten.
		/// </summary>
		private const ushort REPEAT_COUNT_SWITCH_VALUE = 10;
		/// <summary>
		/// The step stops growing once it reaches this size, so it goes 1, 10, 100, 1000; any step
		/// above the 0–100 range simply clamps to the limit.
		/// </summary>
		private const ushort MAX_ALLOWED_STEP_SIZE = 1000;
		private const double TEST_TIMER_UPDATE_TIME = 2;
		private const double TEST_REPEATBUTTON_TIMER_TIME = 0.2;
		private const ushort MINIMUM_PERCENTAGE = 0;
		private const ushort MAXIMUM_PERCENTAGE = 100;
		private ushort _stepSize = 1;
		private ushort _repeatCount = REPEAT_COUNT_SWITCH_VALUE;
		private BusinessLogic.WTWDataItemManager _wtwDataItemMng;
		private BusinessLogic.WTWDataItem.DataItemType _testCommand = BusinessLogic.WTWDataItem.DataItemType.TestCommandSetInletPWM;
		private BusinessLogic.WTWDataItem.DataItemType _readRPMCommand = BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet;
		private DispatcherTimer _updateTestTimer;
		private DispatcherTimer _repeatBtnTestTimer;
		/// <summary>
		/// Set by the value buttons and cleared once the new PWM has been sent, so each tick sends
		/// a setpoint only when it has changed.
		/// </summary>
		private bool _setValueChanged;
		private bool _isInTestMode;
		private bool _updateTimerRunning;

		// test command
		private TestFanDialog.FanType _fan;
		/// <summary>
		/// Setpoint as a percentage between _minValue and _maxValue; _actualPWMValue holds the same
		/// setpoint mapped into the PWM range.
		/// </summary>
		private ushort _actualValue;
		private ushort _actualPWMValue;
		// test settings
		private ushort _minPWMValue;
		private ushort _maxPWMValue;
		private ushort _minValue;
		private ushort _maxValue;

		/// <summary>
		/// argMinValue and argMaxValue give the PWM range, while the percentage range shown to the
		/// user is fixed at 0–100.
		/// </summary>
		public TestFanDialog(string argTitle, string argDescription, TestFanDialog.FanType argFanType, ushort argMinValue, ushort argMaxValue) {
			this.InitializeComponent();
			this.SetLanguageDictionary();
			this._fan = argFanType;
			this._minPWMValue = argMinValue;
			this._maxPWMValue = argMaxValue;
			this._minValue = MINIMUM_PERCENTAGE;
			this._maxValue = MAXIMUM_PERCENTAGE;
			this._wtwDataItemMng = BusinessLogic.WTWDataItemManager.Instance(BusinessLogic.WTWDataItemManager.DefaultApplianceId);
			this._updateTestTimer = new DispatcherTimer();
			this._updateTestTimer.Interval = TimeSpan.FromSeconds(TEST_TIMER_UPDATE_TIME);
			this._updateTestTimer.Tick += new EventHandler(this._updateTestTimer_Tick);
			this._repeatBtnTestTimer = new DispatcherTimer();
			this._repeatBtnTestTimer.Interval = TimeSpan.FromSeconds(TEST_REPEATBUTTON_TIMER_TIME);
			this._repeatBtnTestTimer.Tick += new EventHandler(this._repeatBtnTestTimer_Tick);
			this.txtbMinimumValue.Text = String.Format("{0,3:0} %", this._minValue);
			this.txtbMaximumValue.Text = String.Format("{0,3:0} %", this._maxValue);
			switch (this._fan) {
				case TestFanDialog.FanType.Inlet:
					this._testCommand = BusinessLogic.WTWDataItem.DataItemType.TestCommandSetInletPWM;
					this._readRPMCommand = BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanInlet;
					break;
				case TestFanDialog.FanType.Exhaust:
					this._testCommand = BusinessLogic.WTWDataItem.DataItemType.TestCommandSetExhaustPWM;
					this._readRPMCommand = BusinessLogic.WTWDataItem.DataItemType.ReadActualRPMFanExhaust;
					break;
			}
			// argTitle and argDescription are first treated as resource keys. If a key is missing,
			// the text is used as given. Any other error is shown in a message box and the title
			// stays unset.
			try {
				this.Title = this.FindResource(argTitle).ToString();
				this.txtbDescription.Text = this.FindResource(argDescription).ToString();
			}
			catch (ResourceReferenceKeyNotFoundException) {
				this.Title = argTitle;
				this.txtbDescription.Text = argDescription;
			}
			catch (Exception e) {
				MessageBox.Show(e.Message);
			}
			this.Loaded += new RoutedEventHandler(this.TestFanDialog_Loaded);
			this.Unloaded += new RoutedEventHandler(this.TestFanDialog_Unloaded);
		}
		/// <summary>
		/// When neither button is held at a tick, the acceleration resets, so releasing a button
		/// returns to single steps within 0.2 s.
		/// </summary>
		private void _repeatBtnTestTimer_Tick(object sender, EventArgs e) {
			if (!(this.btnIncrementValue.IsPressed || this.btnDecrementValue.IsPressed)) {
				this._stepSize = 1;
				this._repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			}
		}
		/// <summary>
		/// Linear mapping done in int arithmetic with truncation. Example: PWM range 20–80 and a
		/// setpoint of 50% give 20 + 50*60/100 = 50. With _minValue at 0, a _maxValue of 0 would
		/// divide by zero, so the percentage is sent unchanged in that case.
		/// </summary>
		private void _updateTestTimer_Tick(object sender, EventArgs e) {
			if (this._setValueChanged) {
				if (this._maxValue == 0) {
					this._actualPWMValue = this._actualValue;
				}
				else {
					this._actualPWMValue = (ushort)(this._minPWMValue + (this._actualValue - this._minValue) * (this._maxPWMValue - this._minPWMValue) / (this._maxValue - this._minValue));
				}
				this._setValueChanged = false;
				this._wtwDataItemMng.SendRequestCommand(this._testCommand, this._actualPWMValue);
			}
			// RPM is requested on every tick, whether or not the setpoint changed.
			this._wtwDataItemMng.SendRequestCommand(this._readRPMCommand);
		}
		private void TestFanDialog_Loaded(object sender, RoutedEventArgs e) {
			this._wtwDataItemMng.RegisterItemForRequest(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, this.HandleTestCommandTestModeResponse);
			this._wtwDataItemMng.RegisterItemForRequest(this._testCommand, this.HandleTestCommandSetPWMResponse);
			this._wtwDataItemMng.RegisterItemForRequest(this._readRPMCommand, this.HandleActualFanRPMResponse);
			// Only the repeat-button timer starts here; the update timer waits for the first PWM
			// reply in test mode.
			this._repeatBtnTestTimer.Start();
		}
		private void TestFanDialog_Unloaded(object sender, RoutedEventArgs e) {
			this._repeatBtnTestTimer.Stop();
			this._wtwDataItemMng.UnRegisterItemForRequest(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, this.HandleTestCommandTestModeResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(this._testCommand, this.HandleTestCommandSetPWMResponse);
			this._wtwDataItemMng.UnRegisterItemForRequest(this._readRPMCommand, this.HandleActualFanRPMResponse);
		}
		/// <summary>
		/// A valid reply is 4 bytes, with the value in bytes 1 and 2. Only the first start
		/// confirmation received outside test mode sends the initial PWM; repeated start replies
		/// are ignored.
		/// </summary>
		private void HandleTestCommandTestModeResponse(object sender, BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e) {
			if (e != null) {
				if (e.ItemResponseData.Length == 4) {
					ushort value = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
					if (value == START_TEST_COMMAND) {
						if (!this._isInTestMode) {
							this._isInTestMode = true;
							// Cleared because the current setpoint is sent immediately below, so
							// the next tick need not send it again.
							this._setValueChanged = false;
							if (this._maxValue == 0) {
								this._actualPWMValue = this._actualValue;
							}
							else {
								this._actualPWMValue = (ushort)(this._minPWMValue + (this._actualValue - this._minValue) * (this._maxPWMValue - this._minPWMValue) / (this._maxValue - this._minValue));
							}
							this._wtwDataItemMng.SendRequestCommand(this._testCommand, this._actualPWMValue);
						}
					}
					else if (value == STOP_TEST_COMMAND) {
						this._isInTestMode = false;
					}
				}
			}
		}
		/// <summary>
		/// If the reply is not 4 bytes, 0 is displayed. Invoke blocks until the UI update is done.
		/// The update timer is started at most once per test session, and only after test mode has
		/// been confirmed.
		/// </summary>
		private void HandleTestCommandSetPWMResponse(object sender, BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e) {
			ushort value = 0;
			if (e != null) {
				switch (this._fan) {
					case TestFanDialog.FanType.Inlet: {
						if (e.ItemResponseData.Length == 4) {
							value = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
						}
						break;
					}
					case TestFanDialog.FanType.Exhaust: {
						if (e.ItemResponseData.Length == 4) {
							value = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
						}
						break;
					}
				}
				Application.Current.Dispatcher.Invoke(new TestFanDialog.UpdateResponsePWMCallback(this.SetResponsePWMValue), value);
				if (!this._updateTimerRunning && this._isInTestMode) {
					this._updateTestTimer.Start();
					this._updateTimerRunning = true;
				}
			}
		}
		private void SetResponsePWMValue(ushort argPWMValue) {
			this.txtbPWMResponseValue.Text = argPWMValue.ToString();
		}
		private void HandleActualFanRPMResponse(object sender, BusinessLogic.WTWDataItem.RequestItemResponseEventArgs e) {
			ushort value = 0;
			if (e != null) {
				if (e.ItemResponseData.Length == 4) {
					value = this.BytesToWord(e.ItemResponseData[1], e.ItemResponseData[2]);
				}
				Application.Current.Dispatcher.Invoke(new TestFanDialog.UpdateResponseRPMCallback(this.SetResponseRPMValue), value);
			}
		}
		private void SetResponseRPMValue(ushort argRPMValue) {
			this.txtbRPMValue.Text = argRPMValue.ToString();
		}
		/// <summary>
		/// Big-endian: bytes 0x01 and 0x2C give 256 + 44 = 300.
		/// </summary>
		private ushort BytesToWord(byte argByte1, byte argByte2) {
			return (ushort)((argByte1 << 8) + argByte2);
		}
		private void btnSetMinimum_Click(object sender, RoutedEventArgs e) {
			this._actualValue = this._minValue;
			this._setValueChanged = true;
			this.txtbValue.Text = String.Format("{0,3:0} %", this._actualValue);
		}
		private void btnSetMaximum_Click(object sender, RoutedEventArgs e) {
			this._actualValue = this._maxValue;
			this._setValueChanged = true;
			this.txtbValue.Text = String.Format("{0,3:0} %", this._actualValue);
		}
		/// <summary>
		/// Acceleration trace: the first clicks use step 1 while _repeatCount counts 10 down to 0.
		/// The next click grows the step to 10 and resets the count. The sum is computed as int, so
		/// it cannot wrap before it is clamped to _maxValue.
		/// </summary>
		private void btnIncrementValue_Click(object sender, RoutedEventArgs e) {
			if (this._repeatCount > 0) {
				this._repeatCount--;
			}
			else {
				if (this._stepSize < MAX_ALLOWED_STEP_SIZE) {
					this._stepSize *= 10;
				}
				this._repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			}
			if ((this._actualValue + this._stepSize) <= this._maxValue) {
				this._actualValue += this._stepSize;
			}
			else {
				this._actualValue = this._maxValue;
			}
			this.txtbValue.Text = String.Format("{0,3:0} %", this._actualValue);
			this._setValueChanged = true;
		}
		/// <summary>
		/// The difference is computed as int and may be negative; clamping to _minValue keeps the
		/// ushort from wrapping around to a large value.
		/// </summary>
		private void btnDecrementValue_Click(object sender, RoutedEventArgs e) {
			if (this._repeatCount > 0) {
				this._repeatCount--;
			}
			else {
				if (this._stepSize < MAX_ALLOWED_STEP_SIZE) {
					this._stepSize *= 10;
				}
				this._repeatCount = REPEAT_COUNT_SWITCH_VALUE;
			}
			if ((this._actualValue - this._stepSize) >= this._minValue) {
				this._actualValue -= this._stepSize;
			}
			else {
				this._actualValue = this._minValue;
			}
			this.txtbValue.Text = String.Format("{0,3:0} %", this._actualValue);
			this._setValueChanged = true;
		}
		/// <summary>
		/// _isInTestMode is not set here; it becomes true only when the device confirms through
		/// HandleTestCommandTestModeResponse.
		/// </summary>
		private void btnStartTest_Click(object sender, RoutedEventArgs e) {
			this._wtwDataItemMng.SendRequestCommand(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, START_TEST_COMMAND);
		}
		/// <summary>
		/// Test mode is cleared locally at once, so a late PWM reply cannot restart the update
		/// timer.
		/// </summary>
		private void btnStopTest_Click(object sender, RoutedEventArgs e) {
			this._isInTestMode = false;
			this._wtwDataItemMng.SendRequestCommand(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
			if (this._updateTimerRunning) {
				this._updateTestTimer.Stop();
				this._updateTimerRunning = false;
			}
		}
		/// <summary>
		/// Sends stop and stops polling before closing the dialog with a true result.
		/// </summary>
		private void btnExitTest_Click(object sender, RoutedEventArgs e) {
			this._wtwDataItemMng.SendRequestCommand(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
			if (this._updateTimerRunning) {
				this._updateTestTimer.Stop();
				this._updateTimerRunning = false;
			}
			this.DialogResult = true;
		}
		/// <summary>
		/// Picks a dictionary from the current culture name and merges it into the window
		/// resources. It is called before FindResource in the constructor so the title and
		/// description keys can resolve.
		/// </summary>
		private void SetLanguageDictionary() {
			ResourceDictionary langDictionary = new ResourceDictionary();
			langDictionary.Source
				= InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
			this.Resources.MergedDictionaries.Add(langDictionary);
		}
		/// <summary>
		/// Closing also tells the device to leave test mode and stops polling, so closing the
		/// window does not leave the fan under test control.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			this._wtwDataItemMng.SendRequestCommand(BusinessLogic.WTWDataItem.DataItemType.TestCommandTestMode, STOP_TEST_COMMAND);
			if (this._updateTimerRunning) {
				this._updateTestTimer.Stop();
				this._updateTimerRunning = false;
			}
			this.DialogResult = true;
		}
	}
}
