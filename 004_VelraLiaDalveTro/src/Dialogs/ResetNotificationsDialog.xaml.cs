using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Dialogs
{
	/// <summary>
	/// Interaction logic for ResetNotificationsDialog.xaml
	/// </summary>

	public partial class ResetNotificationsDialog : Window
	{
		public enum NotificationType
		{
			FilterWarning = 0,
			ErrorList
		}

		public enum FilterResetResult
		{
			ResetNotRequested = 0,
			ResetSuccessful,
			ResetRelayed,
			FilterWarningWasNotSet,
			ResetFailed,
			UnknownResult
		}

		public enum ErrorListResetResult
		{
			ResetNotRequested = 0,
			ResetSuccessful,
			ResetRelayed,
			NoErrorsFound,
			ResetFailed,
			BlockingErrors,
			UnknownResult
		}
		// The Manager-class for WTW DataItems
		private WTWDataItemManager _wtwDataItemMng;

		// Resets
		private const byte RESET_ALL = 0xFF;
		private const byte COMMAND_NO_RESET = 0x00;
		private const byte COMMAND_RESET = 0x01;
		private byte _slaveNumber;

		private NotificationType _resetNotification;

		// The Reset result
		private FilterResetResult _resetFilterResult;
		private ErrorListResetResult _resetErrorListResult;

		// Delegates for Dispatcher
		public delegate void UpdateShowResettingCallback(Visibility argVisible);

		public ResetNotificationsDialog(string argTitle, string argDescription, NotificationType argResetNotification, byte argSlaveNumber)
		{
			InitializeComponent();

            // Select Language Dictionary
            SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

			// Reset slaves only possible if it is a master being touched
			if (argSlaveNumber > 0)
			{
				// Disable the possibility to reset all slaves, since this is a slave.
				this.chkbIncludingSlaves.Visibility = Visibility.Hidden;
				this.chkbIncludingSlaves.IsChecked = false;
			}
			else
			{
				// The filter warning is reset on all units by default
				if (argResetNotification == NotificationType.FilterWarning)
				{
					this.chkbIncludingSlaves.IsChecked = true;
				}
				else
				{
					this.chkbIncludingSlaves.IsChecked = false;
				}
				this.chkbIncludingSlaves.Visibility = Visibility.Visible;
			}
			_slaveNumber = argSlaveNumber;

			// Store notifcation to use it later to assign the 
			// DataItemResponse and restore the button respectively
			_resetNotification = argResetNotification;

			// Initialize Result states
			_resetFilterResult = FilterResetResult.ResetNotRequested;
			_resetErrorListResult = ErrorListResetResult.ResetNotRequested;
			try
			{
				// Dispaly strings from resources
				Title = this.FindResource(argTitle).ToString();
				txtbDescription.Text = this.FindResource(argDescription).ToString();

				// Display "Master" to indicate an reset to the master, slave to the correct Slavenumber
				if (argSlaveNumber == 0)
				{
					txtbTarget.Text = this.FindResource("commonTextMaster").ToString();
				}
				else
				{
					txtbTarget.Text = this.FindResource("commonTextSlave").ToString() + " " +
										String.Format("{0,1:0}", argSlaveNumber);
				}
			}
			// View Error message is the FindResource was not succesfull (e.g. they are not in Dictionary)
			catch (ResourceReferenceKeyNotFoundException)
			{
				// If the Resource is not found use the given texts as they are
				Title = argTitle;
				txtbDescription.Text = argDescription;

				// Display "Master" to indicate an reset to the master, slave to the correct Slavenumber
				if (argSlaveNumber == 0)
				{
					txtbTarget.Text = "Master";
				}
				else
				{
					txtbTarget.Text = "Slave " + String.Format("{0,1:0}", argSlaveNumber);
				}
			}
			// Something bad has happend...
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			this.Loaded += new System.Windows.RoutedEventHandler(ResetNotificationsDialog_Loaded);
			this.Unloaded += new System.Windows.RoutedEventHandler(ResetNotificationsDialog_Unloaded);
		}

		// Register requests for new data
		private void ResetNotificationsDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Data items to be requested
			this._wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ResetNotifications, HandleResetNotificationsResponse);
		}

		// Unregister requests for new data
		private void ResetNotificationsDialog_Unloaded(object sender, RoutedEventArgs e)
		{
			this._wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ResetNotifications, HandleResetNotificationsResponse);
		}

		// Parse the reset notifications
		private void HandleResetNotificationsResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
		{
			// Default Result
			_resetFilterResult = FilterResetResult.UnknownResult;
			_resetErrorListResult = ErrorListResetResult.UnknownResult;

			if (e != null && e.ItemResponseData.Length == 5)
			{
				switch (e.ItemResponseData[1])
				{
					case 0x00:
					{
						_resetFilterResult = FilterResetResult.ResetNotRequested;
						break;
					}
					case 0x01:
					{
						_resetFilterResult = FilterResetResult.ResetSuccessful;
						break;
					}
					case 0x02:
					{
						_resetFilterResult = FilterResetResult.ResetRelayed;
						break;
					}
					case 0x03:
					{
						_resetFilterResult = FilterResetResult.FilterWarningWasNotSet;
						break;
					}
					case 0x04:
					{
						_resetFilterResult = FilterResetResult.ResetFailed;
						break;
					}
					default:
					{
						_resetFilterResult = FilterResetResult.UnknownResult;
						break;
					}
				}
				switch (e.ItemResponseData[2])
				{
					case 0x00:
					{
						_resetErrorListResult = ErrorListResetResult.ResetNotRequested;
						break;
					}
					case 0x01:
					{
						_resetErrorListResult = ErrorListResetResult.ResetSuccessful;
						break;
					}
					case 0x02:
					{
						_resetErrorListResult = ErrorListResetResult.ResetRelayed;
						break;
					}
					case 0x03:
					{
						_resetErrorListResult = ErrorListResetResult.NoErrorsFound;
						break;
					}
					case 0x04:
					{
						_resetErrorListResult = ErrorListResetResult.ResetFailed;
						break;
					}
					case 0x05:
					{
						_resetErrorListResult = ErrorListResetResult.BlockingErrors;
						break;
					}
					default:
					{
						_resetErrorListResult = ErrorListResetResult.UnknownResult;
						break;
					}
				}

			}

			// The result is here, so get rid of the Reset-progression...
			this.Dispatcher.Invoke(new UpdateShowResettingCallback(SetShowResetting),
							new object[] { Visibility.Hidden });
		}

		private void SetShowResetting(Visibility argVisible)
		{
			lblResetting.Visibility = argVisible;

			DialogResult = true;
		}
		public byte SlaveNumber
		{
			get
			{
				return (_slaveNumber);
			}
		}
		public NotificationType ResetNotification
		{
			get
			{
				return (_resetNotification);
			}
		}
		public FilterResetResult ResetFilterResult
		{
			get
			{
				return (_resetFilterResult);
			}
		}
		public ErrorListResetResult ResetErrorListResult
		{
			get
			{
				return (_resetErrorListResult);
			}
		}
		private void btnReset_Click(object sender, RoutedEventArgs e)
		{
			// Default: no reset on the selected slave
			byte[] newCommand = new byte[3] { 0x00, COMMAND_NO_RESET, COMMAND_NO_RESET };

			newCommand[0] = _slaveNumber;

			// If so, use FF to reset all slaves  AND master
			if (this.chkbIncludingSlaves.IsChecked.HasValue)
			{
				if (this.chkbIncludingSlaves.IsChecked.Value)
				{
					newCommand[0] = RESET_ALL;
				}
			}

			// Identify from which notification we are coming
			if (_resetNotification == NotificationType.FilterWarning)
			{
				newCommand[1] = COMMAND_RESET;
				newCommand[2] = COMMAND_NO_RESET;
			}
			else
			{
				newCommand[1] = COMMAND_NO_RESET;
				newCommand[2] = COMMAND_RESET;
			}

			_wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ResetNotifications, newCommand);

			// Reset is requested, so show progression...
			this.lblResetting.Visibility = Visibility.Visible;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
