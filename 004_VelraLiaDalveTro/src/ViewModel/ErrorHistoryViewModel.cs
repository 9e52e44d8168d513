using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.View;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <ErrorHistoryViewModel> class
    /// <remarks>
    /// The <ErrorHistoryViewModel> class fills the error overview: one tab for the master and one for each slave
    /// of the attached appliance, the error list (RequestErrorList) and the filter notification of the selected
    /// one, and the reset of both through the reset dialog.
    /// </remarks>
    /// </summary>
    public class ErrorHistoryViewModel : BaseViewModel
    {
        #region FIELDS

        /// <summary>
        /// The view whose controls are filled.
        /// </summary>
        private ErrorHistoryView _view;

        /// <summary>
        /// Service Tool model instance.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// WTW data item manager instance reference
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;

        /// <summary>
        /// Header texts: master tab, slave tabs, table title.
        /// </summary>
        private string _textMaster;
        private string _textSlave;
        private string _textTitle;

        /// <summary>
        /// Number of error entries in the list (rows of the view).
        /// </summary>
        private const int ERROR_LIST_ENTRIES = 10;

        /// <summary>
        /// Highest slave number of a cascade.
        /// </summary>
        private const int SLAVE_NUMBER_MAXIMUM = 9;

        /// <summary>
        /// Text key shown when a request got no answer.
        /// </summary>
        private const string TEXT_NO_ANSWER = "CommonConvert_Error";

        /// <summary>
        /// Text key of an active filter notification.
        /// </summary>
        private const string TEXT_FILTER_NOTIFICATION = "parameterDescriptionFilterNotification";

        /// <summary>
        /// Selected tab: 0 is the master, n is slave n.
        /// </summary>
        private int _selectedSlaveNumber = 0;

        /// <summary>
        /// The tabs are being built (their selection changes are not the user's).
        /// </summary>
        private bool _buildingTabs = false;

        /// <summary>
        /// Flag that indicates that the view is loaded.
        /// </summary>
        private bool _viewLoaded = false;

        /// <summary>
        /// Last answers shown, kept for a language change.
        /// </summary>
        private byte[] _errorListData = null;
        private byte[] _filterNotificationData = null;

        private ResetNotificationsDialog.ErrorListResetResult _resetErrorListResult = ResetNotificationsDialog.ErrorListResetResult.ResetNotRequested;
        private ResetNotificationsDialog.FilterResetResult _resetFilterResult = ResetNotificationsDialog.FilterResetResult.ResetNotRequested;

        /// <summary>
        /// Callback used to show an answer on the UI thread.
        /// </summary>
        public delegate void ShowAnswerCallback(byte[] argData);
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="argView">The error overview view.</param>
        /// <param name="argTextMaster">Header of the master tab.</param>
        /// <param name="argTextSlave">Header of the slave tabs (followed by the slave number).</param>
        /// <param name="argTextTitle">Title of the table.</param>
        public ErrorHistoryViewModel(ErrorHistoryView argView, string argTextMaster, string argTextSlave, string argTextTitle)
        {
            _view = argView;
            _modelServTool = ServToolModel.Instance;
            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            SetHeaderTextItems(argTextMaster, argTextSlave, argTextTitle);
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Result of the last error list reset.
        /// </summary>
        public ResetNotificationsDialog.ErrorListResetResult ResetErrorListResult
        {
            get
            {
                return _resetErrorListResult;
            }
        }

        /// <summary>
        /// Result of the last filter warning reset.
        /// </summary>
        public ResetNotificationsDialog.FilterResetResult ResetFilterResult
        {
            get
            {
                return _resetFilterResult;
            }
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Registers the requests and shows the error list of the selected master or slave.
        /// </summary>
        public void LoadErrorOverview()
        {
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.RequestErrorList, HandleResponse_RequestErrorList);
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualFilterNotification, HandleResponse_ReadActualFilterNotification);
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            _viewLoaded = true;
            BuildSlaveTabs();
            RefreshErrorOverview();
        }

        /// <summary>
        /// Releases the requests.
        /// </summary>
        public void UnloadErrorOverview()
        {
            _viewLoaded = false;
            ServicedAppliance.ApplianceAttachEvent -= ServicedAppliance_ApplianceAttachEvent;
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.RequestErrorList, HandleResponse_RequestErrorList);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualFilterNotification, HandleResponse_ReadActualFilterNotification);
        }

        /// <summary>
        /// Sets the header texts (on a language change).
        /// </summary>
        public void SetHeaderTextItems(string argTextMaster, string argTextSlave, string argTextTitle)
        {
            _textMaster = argTextMaster;
            _textSlave = argTextSlave;
            _textTitle = argTextTitle;
        }

        /// <summary>
        /// Shows the texts again in the new language.
        /// </summary>
        public void UpdateLanguageChange()
        {
            for (int i = 0; i < _view.tabControlErrorHistoryItems.Items.Count; i++)
            {
                ((TabItem)_view.tabControlErrorHistoryItems.Items[i]).Header = TabHeader(i);
            }
            _view.lblErrorHistoryTitle.Content = _textTitle;
            ShowErrorList(_errorListData);
            ShowFilterNotification(_filterNotificationData);
            OnPropertyChanged("ResetErrorListResult");
            OnPropertyChanged("ResetFilterResult");
        }

        /// <summary>
        /// Requests the error list and the filter notification of the selected master or slave.
        /// </summary>
        public void RefreshErrorOverview()
        {
            byte? address = SelectedAddress();

            _view.lblRetrieveResult.Content = "";
            if ((_modelServTool.ToolingMode != ServToolModel.ToolingModeType.Online) || (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.None))
            {
                return;
            }
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.RequestErrorList, (byte)_selectedSlaveNumber);
            if (address.HasValue)
            {
                _wtwDataItemMng.SendToAddrRequestCommand(WTWDataItem.DataItemType.ReadActualFilterNotification, address.Value);
            }
        }

        /// <summary>
        /// Resets the error list of argSlaveNumber (0: master) through the reset dialog.
        /// </summary>
        public void ResetErrorList(string argTitle, string argDescription, byte argSlaveNumber)
        {
            _resetErrorListResult = FENRATRADialog.ShowResetErrorList(argTitle, argDescription, argSlaveNumber);
            OnPropertyChanged("ResetErrorListResult");
        }

        /// <summary>
        /// Resets the filter warning of argSlaveNumber (0: master) through the reset dialog.
        /// </summary>
        public void ResetFilterWarning(string argTitle, string argDescription, byte argSlaveNumber)
        {
            _resetFilterResult = FENRATRADialog.ShowResetFilterWarning(argTitle, argDescription, argSlaveNumber);
            OnPropertyChanged("ResetFilterResult");
        }

        /// <summary>
        /// Another master or slave tab was selected.
        /// </summary>
        public void SlaveTabControlChange(int argIndex)
        {
            if (_buildingTabs || (argIndex < 0) || (argIndex == _selectedSlaveNumber))
            {
                return;
            }
            _selectedSlaveNumber = argIndex;
            ShowErrorList(null);
            ShowFilterNotification(null);
            RefreshErrorOverview();
        }
        #endregion

        #region EVENT HANDLERS

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            if (_viewLoaded)
            {
                BuildSlaveTabs();
                RefreshErrorOverview();
            }
        }

        private void HandleResponse_RequestErrorList(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ShowAnswerCallback(ShowErrorList), (e != null) ? e.ItemResponseData : null);
        }

        private void HandleResponse_ReadActualFilterNotification(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ShowAnswerCallback(ShowFilterNotification), (e != null) ? e.ItemResponseData : null);
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// A tab for the master and one for each slave up to the highest slave number seen on the bus
        /// (the slave addresses of the appliance's address group).
        /// </summary>
        private void BuildSlaveTabs()
        {
            int group = AddressGroup();
            int slaveCount = 0;
            int index;

            if (group >= 0)
            {
                for (int slave = 1; slave <= SLAVE_NUMBER_MAXIMUM; slave++)
                {
                    if (_modelServTool.FindOnlineDeviceInList(EBusAddressTable.GetSlaveAddressFromSyratorPool(group, slave).Value, out index) != null)
                    {
                        slaveCount = slave;
                    }
                }
            }
            _buildingTabs = true;
            _view.tabControlErrorHistoryItems.Items.Clear();
            for (int i = 0; i <= slaveCount; i++)
            {
                _view.tabControlErrorHistoryItems.Items.Add(new TabItem() { Header = TabHeader(i) });
            }
            _selectedSlaveNumber = Math.Min(_selectedSlaveNumber, slaveCount);
            _view.tabControlErrorHistoryItems.SelectedIndex = _selectedSlaveNumber;
            _view.lblErrorHistoryTitle.Content = _textTitle;
            _buildingTabs = false;
        }

        private string TabHeader(int argSlaveNumber)
        {
            return (argSlaveNumber == 0) ? _textMaster : _textSlave + " " + argSlaveNumber.ToString();
        }

        /// <summary>
        /// Address group (eBus address pool) of the attached appliance, -1 when it is in none.
        /// </summary>
        private int AddressGroup()
        {
            for (int group = 0; group < EBusAddressTable.MAX_NUMBER_OF_BRINKGROUPS; group++)
            {
                if (EBusAddressTable.GetSlaveAddressFromSyratorPool(group, 0) == ServicedAppliance.CurrentSlaveAddress)
                {
                    return group;
                }
            }
            return -1;
        }

        /// <summary>
        /// eBus address of the selected master or slave.
        /// </summary>
        private byte? SelectedAddress()
        {
            int group = AddressGroup();
            if (_selectedSlaveNumber == 0)
            {
                return ServicedAppliance.CurrentSlaveAddress;
            }
            return (group >= 0) ? EBusAddressTable.GetSlaveAddressFromSyratorPool(group, _selectedSlaveNumber) : null;
        }

        /// <summary>
        /// Shows the answer of RequestErrorList, {NN, 18 data bytes, CRC}: data 0..9 the error numbers of the entries
        /// (0: empty), data 10..11 the blocking bits and data 12..13 the active bits of the entries (big-endian words,
        /// bit 0 is entry 1). Null clears the list.
        /// </summary>
        private void ShowErrorList(byte[] argData)
        {
            bool valid = (argData != null) && (argData.Length == WTWCommands.CmdRequestErrorListResponseLength);
            int blocking = valid ? (argData[11] << 8) + argData[12] : 0;
            int active = valid ? (argData[13] << 8) + argData[14] : 0;

            _errorListData = argData;
            for (int i = 0; i < ERROR_LIST_ENTRIES; i++)
            {
                uint errorNumber = valid ? argData[1 + i] : 0u;
                string row = (i + 1).ToString();
                ((TextBox)_view.FindName("txtbHistoryError" + row)).Text = (errorNumber != 0) ? errorNumber.ToString() : "";
                ((CheckBox)_view.FindName("chkBoxBlockingError" + row)).IsChecked = (blocking & (1 << i)) != 0;
                ((CheckBox)_view.FindName("chkBoxActiveError" + row)).IsChecked = (active & (1 << i)) != 0;
                ((TextBox)_view.FindName("txtbDescriptionError" + row)).Text = WTWErrorData.GetDescription(_view, errorNumber);
            }
            if ((argData != null) && !valid)
            {
                _view.lblRetrieveResult.Content = _view.FindResource(TEXT_NO_ANSWER).ToString();
            }
        }

        /// <summary>
        /// Shows the answer of ReadActualFilterNotification, {NN, data, CRC}: a data byte other than 0 is an
        /// active filter notification. Null clears it.
        /// </summary>
        private void ShowFilterNotification(byte[] argData)
        {
            bool notification = false;

            _filterNotificationData = argData;
            if (argData != null)
            {
                for (int i = 1; i < argData.Length - 1; i++)
                {
                    notification |= (argData[i] != 0);
                }
            }
            _view.chkBoxActiveFilterWarning.IsChecked = notification;
            _view.txtbDescriptionFilterWarning.Text = notification ? _view.FindResource(TEXT_FILTER_NOTIFICATION).ToString() : "";
        }
        #endregion
    }
}
