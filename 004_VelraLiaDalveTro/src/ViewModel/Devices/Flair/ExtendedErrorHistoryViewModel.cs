using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.View.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of ExtendedErrorHistoryView: reads the extended error list of the Flair entry by entry
    /// (RequestExtendedErrorList with the entry number, until an empty entry or no answer), shows one line per entry
    /// (number, error, its description and the further data of the entry), resets the list and stores it in a text file
    /// </summary>
    public class ExtendedErrorHistoryViewModel : BaseViewModel
    {
        #region Constants

        /// <summary>
        /// Last entry number asked for (the entry number is one byte)
        /// </summary>
        private const byte LAST_ENTRY = 0xFE;

        /// <summary>
        /// Reset of the whole list (as the reset of the notifications resets all)
        /// </summary>
        private const byte RESET_ALL = 0xFF;

        /// <summary>
        /// Shortest answer that holds an entry: {NN, error high, error low, CRC}
        /// </summary>
        private const int ENTRY_MINIMUM_LENGTH = 4;

        #endregion

        #region Fields

        private ExtendedErrorHistoryView _view;
        private WTWDataItemManager _wtwDataItemMng;
        private bool _viewLoaded;

        /// <summary>
        /// The answers of the entries read so far
        /// </summary>
        private List<byte[]> _entries = new List<byte[]>();

        private ObservableCollection<string> _extendedErrorList = new ObservableCollection<string>();

        #endregion

        #region Constructor

        /// <summary>
        /// argView gives the texts of the errors in the language it shows
        /// </summary>
        public ExtendedErrorHistoryViewModel(ExtendedErrorHistoryView argView)
        {
            _view = argView;
        }

        #endregion

        #region Properties

        /// <summary>
        /// One line per entry of the extended error list
        /// </summary>
        public ObservableCollection<string> ExtendedErrorList
        {
            get { return _extendedErrorList; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The view is shown: reads the list from its first entry
        /// </summary>
        public void LoadErrorOverview()
        {
            if (!_viewLoaded)
            {
                _viewLoaded = true;
                _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
                _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.RequestExtendedErrorList, HandleExtendedErrorListResponse);
                _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.RequestResetExtendedErrorList, HandleResetExtendedErrorListResponse);
            }
            ReadList();
        }

        /// <summary>
        /// The view is left: no more answers are taken
        /// </summary>
        public void UnloadErrorOverview()
        {
            if (_viewLoaded)
            {
                _viewLoaded = false;
                _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.RequestExtendedErrorList, HandleExtendedErrorListResponse);
                _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.RequestResetExtendedErrorList, HandleResetExtendedErrorListResponse);
            }
        }

        /// <summary>
        /// The language changed: the error descriptions in the new language
        /// </summary>
        public void UpdateLanguageChange()
        {
            _extendedErrorList.Clear();
            for (int i = 0; i < _entries.Count; i++)
            {
                _extendedErrorList.Add(EntryText(i, _entries[i]));
            }
        }

        /// <summary>
        /// Resets the extended error list of the appliance (after asking), then reads it again
        /// </summary>
        public void ResetErrorList()
        {
            if (_viewLoaded && FENRATRADialog.ShowQuestion("flairTabExtendedErrorOverview", "extendedErrorHistoryResetQuestion"))
            {
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.RequestResetExtendedErrorList, RESET_ALL);
            }
        }

        /// <summary>
        /// Stores the lines shown in a text file the user chooses
        /// </summary>
        public void StoreErrorList()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == true)
            {
                try
                {
                    File.WriteAllLines(saveFileDialog.FileName, _extendedErrorList);
                }
                catch (Exception e)
                {
                    FENRATRADialog.ShowMessage(e.Message);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Empties the list and asks for the first entry
        /// </summary>
        private void ReadList()
        {
            _entries.Clear();
            _extendedErrorList.Clear();
            _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.RequestExtendedErrorList, 0);
        }

        /// <summary>
        /// Line of entry argIndex: number, error, description, further data of the entry
        /// </summary>
        private string EntryText(int argIndex, byte[] argResponse)
        {
            uint error = (uint)((argResponse[1] << 8) + argResponse[2]);
            byte[] furtherData = argResponse.Skip(3).Take(argResponse.Length - 4).ToArray();
            return String.Format("{0}.  {1}  {2}  {3}", argIndex + 1, error, WTWErrorData.GetDescription(_view, error), Conversions.ByteArrayToHexString(furtherData)).TrimEnd();
        }

        /// <summary>
        /// An entry (on the UI thread): shown, and the next one asked for; an empty entry or no answer ends the list
        /// </summary>
        private void AddEntry(byte[] argResponse)
        {
            if (!_viewLoaded || (argResponse.Length < ENTRY_MINIMUM_LENGTH) || ((argResponse[1] == 0) && (argResponse[2] == 0)))
            {
                return;
            }

            _entries.Add(argResponse);
            _extendedErrorList.Add(EntryText(_entries.Count - 1, argResponse));
            if (_entries.Count <= LAST_ENTRY)
            {
                _wtwDataItemMng.SendRequestCommandByte(WTWDataItem.DataItemType.RequestExtendedErrorList, (byte)_entries.Count);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Answer of an entry (on the eBus read thread)
        /// </summary>
        private void HandleExtendedErrorListResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            if (e != null)
            {
                byte[] response = e.ItemResponseData;
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => AddEntry(response)));
            }
        }

        /// <summary>
        /// Answer of the reset (on the eBus read thread): the list is read again
        /// </summary>
        private void HandleResetExtendedErrorListResponse(object sender, WTWDataItem.RequestItemResponseEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                if (_viewLoaded)
                {
                    ReadList();
                }
            }));
        }

        #endregion
    }
}
