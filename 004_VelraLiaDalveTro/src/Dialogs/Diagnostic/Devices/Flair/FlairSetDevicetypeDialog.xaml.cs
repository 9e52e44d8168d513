/*
 * Reads the device's virtual dip switch value (the device ID), shows it for editing, and writes a
 * new value back when the user confirms a change. On load the dialog registers read and write
 * response handlers and starts a background worker. The worker tries the read up to five times,
 * then reports progress so the UI thread fills the text box, then blocks until OK, Cancel or
 * unload releases it. OK parses the box and, if the value changed, has the worker write it with up
 * to five attempts, waiting up to ten seconds for the result. Typed input is filtered to whole
 * numbers from 0 to 999.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairSetDevicetypeDialog.xaml
    /// </summary>
    public partial class FlairSetDevicetypeDialog : Window
    {
        private WTWDataItemManager _wtwDataItemMng;

        private BackgroundWorker _handleDeviceIDTask;
        /// <summary>
        /// Stops a second start while the worker runs; StartThread sets it, and the worker's end
        /// clears it.
        /// </summary>
        private bool _handleDeviceIDTaskRunning;

        /// <summary>
        /// Set by the read handler on every reply, so the read loop can stop waiting on the current
        /// attempt.
        /// </summary>
        private AutoResetEvent _syncReadDeviceID_autoResetEvent = new AutoResetEvent(false);
        private AutoResetEvent _syncWriteDeviceID_autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by OK, Cancel or unload to release the worker after the read phase.
        /// </summary>
        private AutoResetEvent _syncWaitForFinishDialog_autoResetEvent = new AutoResetEvent(false);
        private AutoResetEvent _syncWaitForFinishWorker_autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// True only after a reply of at least 4 bytes has been decoded; it ends the read loop.
        /// </summary>
        private bool _deviceIDRead = false;
        /// <summary>
        /// Only the write handler sets this, and only on a positive reply; it ends the write loop.
        /// </summary>
        private bool _deviceIDSend = false;
        /// <summary>
        /// Set only by OK when the entered value differs from the read one.
        /// </summary>
        private bool _needToWriteDeviceID = false;
        /// <summary>
        /// Set after every write attempt went unanswered or was refused; btnOk_Click reads it.
        /// </summary>
        private bool _changeDeviceIDFailed = false;

        private const UInt16 EBusMSG_MAXIMUM_REPEAT_COUNT = 5;
        private UInt16 _msgRepeatCounter;

        /// <summary>
        /// Holds the decoded device value; OK replaces it with the user's entry, and the worker
        /// writes that entry.
        /// </summary>
        private UInt16 _actualValue;

        /// <summary>
        /// Matches any run of non-digit characters, so any typed text with a match is rejected.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9]+"); //regex that matches disallowed text

        /// <summary>
        /// Runs on each Loaded, before StartThread, so every flag, event and the attempt counter
        /// starts fresh.
        /// </summary>
        private void Setup_HandleDeviceIDTask()
        {
            _handleDeviceIDTask = new BackgroundWorker();
            _handleDeviceIDTask.DoWork += new DoWorkEventHandler(HandleDeviceIDTask_DoWork);
            _handleDeviceIDTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HandleDeviceIDTask_WorkerCompleted);
            _handleDeviceIDTask.ProgressChanged += new ProgressChangedEventHandler(_handleDeviceIDTask_ProgressChanged);
            _handleDeviceIDTask.WorkerSupportsCancellation = true;
            _handleDeviceIDTask.WorkerReportsProgress = true;

            _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
            _deviceIDRead = false;
            _deviceIDSend = false;
            _changeDeviceIDFailed = false;
            _syncReadDeviceID_autoResetEvent.Reset();
            _syncWriteDeviceID_autoResetEvent.Reset();
            _syncWaitForFinishDialog_autoResetEvent.Reset();
            _syncWaitForFinishWorker_autoResetEvent.Reset();
        }

        private void HandleDeviceIDTask_DoWork(object argSender, DoWorkEventArgs argEvents)
        {
            // Up to 5 read requests, each followed by a wait of up to 1 s; a short reply also
            // wakes the loop and leads to another attempt.
            while ((_deviceIDRead == false) && (_msgRepeatCounter > 0))
            {
                _msgRepeatCounter -= 1;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch);
                _syncReadDeviceID_autoResetEvent.WaitOne(1000); // wait for one second
            }

            // Raises ProgressChanged on the thread that started the worker, here the UI thread.
            // This happens even if every read failed; the box then shows 0, replacing "---".
            _handleDeviceIDTask.ReportProgress(0);

            // Blocks with no timeout until OK, Cancel or unload; the read result stays on screen
            // for editing meanwhile.
            _syncWaitForFinishDialog_autoResetEvent.WaitOne();

            if (_needToWriteDeviceID)
            {
                // The counter is reset because the read loop may have used up all five attempts.
                _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
                while ((_deviceIDSend == false) && (_msgRepeatCounter > 0))
                {
                    _msgRepeatCounter -= 1;

                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteVirtualDipswitch, _actualValue);

                    _syncWriteDeviceID_autoResetEvent.WaitOne(1000); // wait for one second
                }

                if (_deviceIDSend == false)
                {
                    _changeDeviceIDFailed = true;
                }
            }

            _syncWaitForFinishWorker_autoResetEvent.Set();
            _handleDeviceIDTaskRunning = false;
        }

        void _handleDeviceIDTask_ProgressChanged(object argSender, ProgressChangedEventArgs argEvent)
        {
            // Runs on the UI thread, so it can update the text box directly.
            this.txtbValue.Text = _actualValue.ToString();
        }

        private void HandleDeviceIDTask_WorkerCompleted(object argSender, RunWorkerCompletedEventArgs argEvents)
        {
            _syncWaitForFinishWorker_autoResetEvent.Set();
            _handleDeviceIDTaskRunning = false;
        }

        private void HandleDeviceIDTask_StartThread()
        {
            if (_handleDeviceIDTaskRunning == false)
            {
                _handleDeviceIDTask.RunWorkerAsync();
                _handleDeviceIDTaskRunning = true;
                _needToWriteDeviceID = false;
            }
        }

        private void HandleDeviceIDTask_StopThread()
        {
            if (_handleDeviceIDTaskRunning == true)
            {
                _handleDeviceIDTask.CancelAsync();
                _syncWaitForFinishDialog_autoResetEvent.Set();  // release the worker that waits for the dialog to end
            }
        }

        /// <summary>
        /// Dialog for reading and setting the device ID (virtual dip switch) of the WTW device
        /// </summary>
        /// <param name="argTitle"></param>
        /// <param name="argDescription">referenceKey from resource dictionary OR normal English texttype</param>
        public FlairSetDevicetypeDialog(string argTitle, string argDescription)
        {
            this.InitializeComponent();

            this.SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            _actualValue = 0;
            // Stays "---" until the read phase reports progress.
            txtbValue.Text = "---"; // set also visual as invalid value

            try
            {
                this.Title = this.FindResource(argTitle).ToString();
                this.txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // TryFindResource returns null for a missing key, so the title falls back to the
                // literal argTitle. The description is then shown as literal text.
                this.Title = (this.TryFindResource(argTitle) ?? argTitle).ToString();
                this.txtbDescription.Text = argDescription;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

            this.Loaded += FlairSetDevicetypeDialog_Loaded;
            this.Unloaded += FlairSetDevicetypeDialog_Unloaded;
        }

        void FlairSetDevicetypeDialog_Loaded(object sender, RoutedEventArgs e)
        {
            double actualSize = txtbDescription.ActualHeight;

            // Example: a description 60 units high gives a window height of 155 + 60 = 215.
            if (actualSize > 45) // >2 lines : increase dialog height for easier access to ok & cancel click
            {
                this.Height = 155 + actualSize;
            }

            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteVirtualDipswitch, HandleWriteVirtualDipswitchResponse);
            // Both handlers are registered before the worker sends its first read request.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch, HandleReadVirtualDipswitchResponse);

            Setup_HandleDeviceIDTask();
            HandleDeviceIDTask_StartThread();
        }

        void FlairSetDevicetypeDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            HandleDeviceIDTask_StopThread();

            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteVirtualDipswitch, HandleWriteVirtualDipswitchResponse);
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch, HandleReadVirtualDipswitchResponse);
        }

        private void HandleWriteVirtualDipswitchResponse(object argSender, WTWDataItem.RequestItemResponseEventArgs argEvent)
        {
            if (argEvent != null)
            {
                // A write counts as done only with the expected length and 0x00 in byte 1; any
                // other reply wakes the worker to retry.
                if (argEvent.ItemResponseData.Length == (int)FlairEBusCommands.CmdCommandWriteVirtualDipswitch.RspSize)
                {
                    if (argEvent.ItemResponseData[1] == 0x00)
                    {
                        _deviceIDSend = true;
                    }
                }
            }
            
            // Signal the waiting worker
            _syncWriteDeviceID_autoResetEvent.Set();
        }

        private void HandleReadVirtualDipswitchResponse(object argSender, WTWDataItem.RequestItemResponseEventArgs argEvent)
        {
            if (argEvent != null)
            {
                // Replies of 4 or more bytes carry the value big-endian in bytes 1 and 2. Example:
                // 0x01 and 0x2C give 256 + 44 = 300. Shorter replies set 0 and leave the read
                // unconfirmed.
                if (argEvent.ItemResponseData.Length > 3)
                {
                    _actualValue = (UInt16)(argEvent.ItemResponseData[1] << 8);
                    _actualValue += (UInt16)(argEvent.ItemResponseData[2]);
                    _deviceIDRead = true;
                }
                else
                {
                    _actualValue = 0;
                }
            }
            
            // Signal the waiting worker
            _syncReadDeviceID_autoResetEvent.Set();
        }

        public UInt16 ActualValue
        {
            get
            {
                return _actualValue;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            UInt16 tmpValue;
            // Kept so the read value can be restored if the write fails.
            UInt16 previousValue = _actualValue;

            // Text that does not parse, such as an empty box or "---", writes nothing, and the
            // dialog still closes with true.
            if (UInt16.TryParse(this.txtbValue.Text.ToString(), out tmpValue))
            {
                // Entering the same value as was read means no write is sent.
                if (_actualValue != tmpValue)
                {
                    _needToWriteDeviceID = true;
                    _actualValue = tmpValue;
                }
            }

            // Releases the worker, which writes only if _needToWriteDeviceID was set above.
            _syncWaitForFinishDialog_autoResetEvent.Set();
            // Blocks the UI thread until the worker finishes or 10 s pass; five write attempts
            // take at most about 5 s.
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10 * 1000); // wait up to 10 seconds

            if (_changeDeviceIDFailed)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleSetDeviceID", "ErrorDialogChangingDeviceIDFailed");
                // The caller reading ActualValue then gets the read value, not the one that
                // failed.
                _actualValue = previousValue;
                this.DialogResult = false;
                return;
            }

            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Releases the worker without a write request, so it only signals completion.
            _syncWaitForFinishDialog_autoResetEvent.Set();
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10 * 1000); // wait up to 10 seconds

            this.DialogResult = false;
        }

        private bool IsTextAllowed(string text)
        {
            var result = !_regex.IsMatch(text); //don't allow if the regex is a match

            if(result) // only check when it seems valid
            {
                Int32 totalWanted;
                // The typed text is appended to the current box text. Examples: "12" + "5" gives
                // 125, which is allowed; "999" + "1" gives 9991, which is rejected.
                if (Int32.TryParse(this.txtbValue.Text + text, out totalWanted))
                {
                    result = totalWanted >= 0 && totalWanted <= 999;

                    // Typing "0" into an empty box gives 0; the box is cleared and the "0" is
                    // still inserted, so at most a single zero shows.
                    if (totalWanted == 0)
                    {
                        this.txtbValue.Text = "";
                    }
                    else if ((this.txtbValue.Text.Length == 1) && (this.txtbValue.Text == "0"))
                    {
                        // Example: the box holds "0" and "7" is typed; the box is cleared and the
                        // input allowed, so it shows "7", not "07".
                        this.txtbValue.Text = ""; // remove leading zero
                    }
                }
                else
                {
                    // Reached when the combined text is too long for Int32.
                    result = false;

                }
            }
            return result;
        }

        //Use the text input event which handles all text input no matter the method
        private void txtbValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Handled = true stops the typed characters from reaching the box.
            e.Handled = !IsTextAllowed(e.Text);
        }

        // set the local language
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
