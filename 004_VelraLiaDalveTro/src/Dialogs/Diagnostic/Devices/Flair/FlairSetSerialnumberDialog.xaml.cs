/*
 * Reads a device's serial number, lets the user edit it under character rules, and writes it back
 * if it changed. On load the dialog registers response handlers with the shared data item manager
 * and starts a background worker. The worker retries the read request, shows the result through
 * progress reporting, then blocks until OK, Cancel or unload releases it, and then retries the
 * write when one is needed. The response handlers wake the worker's retry loops through auto-reset
 * events and report results through shared boolean flags.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;
using VelraLia.AlvoRia;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairSetSerialnumberDialog.xaml
    /// </summary>
    public partial class FlairSetSerialnumberDialog : Window
    {
        /// <summary>
        /// Shared manager for the default appliance; it sends requests and routes the matching
        /// responses to the handlers registered in the Loaded handler.
        /// </summary>
        WTWDataItemManager _wtwDataItemMng;

        public FlairSetSerialnumberDialog(String argTitle, String argDescription):base()
        {
            InitializeComponent();

            // Must run before the FindResource calls below, so that translated keys from the
            // merged language dictionary can be found.
            SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            // The property and the text box start with the same 12-dash placeholder. If no read
            // succeeds and the user leaves the text alone, OK sees no difference and no write is
            // sent.
            ActualSerialNumber = "------------";
            txtbValue.Text = "------------";

            // titles and message
            try
            {
                // look for translations in language files
                Title = this.FindResource(argTitle).ToString();
                // FindResource throws ResourceReferenceKeyNotFoundException for an unknown key, so
                // a caller can pass either a resource key or literal text.
                txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // not found then use argument values
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            Loaded += new RoutedEventHandler(FlairSetDevicetypeDialog_Loaded);
            Unloaded += new RoutedEventHandler(FlairSetDevicetypeDialog_Unloaded);
        }

        private void FlairSetDevicetypeDialog_Loaded(object sender, RoutedEventArgs e)
        {
           // ActualHeight is only valid once layout has run, which is why the size is adjusted
           // here and not in the constructor.
           double actHeight = txtbDescription.ActualHeight;

           // A description taller than 50 units makes the window grow with it; for example, 80
           // gives a height of 230. Shorter text keeps the height set in XAML.
           if (actHeight > 50)
           {
               Height = 150 + actHeight;
           }

           _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.WriteSerialNumber, new WTWDataItem.HandleRequestItemResponse(HandleWriteSerialNumberResponse));
           _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.ReadActualSerialNumber, new WTWDataItem.HandleRequestItemResponse(HandleReadActualSerialNumberResponse));
           // The handlers are registered before the worker starts, so the first read response
           // cannot arrive without a handler to receive it.
           Setup_HandleSerialNrTask();
           HandleSerialNrTask_StartThread();
        }

        private void FlairSetDevicetypeDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            // Sets the dialog-finished event, so a worker still waiting for OK or Cancel can run
            // to its end when the window closes another way.
            HandleSerialNrTask_StopThread();
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.WriteSerialNumber, new WTWDataItem.HandleRequestItemResponse(HandleWriteSerialNumberResponse));
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.ReadActualSerialNumber, new WTWDataItem.HandleRequestItemResponse(HandleReadActualSerialNumberResponse));
        }

        private void HandleWriteSerialNumberResponse(object argSender, WTWDataItem.RequestItemResponseEventArgs argEvent)
        {
            if (argEvent != null)
            {
                // A response counts as a successful write only if it has the expected size and its
                // second byte is 0; any other response leaves the sent flag false and the worker
                // retries.
                if (argEvent.ItemResponseData.Length == (int)FlairEBusCommands.CmdCommandWriteSerialNumber.RspSize)
                {
                    if (argEvent.ItemResponseData[1] == 0)
                    {
                        _serialnumberSend = true;
                    }
                }
            }
            // Response received, release autoresetevent
            _syncWriteSerialNr_autoResetEvent.Set();
        }

        void HandleReadActualSerialNumberResponse(object argSender, WTWDataItem.RequestItemResponseEventArgs argEvent)
        {
            byte[] serialNrTmp = null;
            if (argEvent != null)
            {
                // Only a 14-byte response is accepted. The first and last bytes are dropped, and
                // the 12 bytes between them are converted to the serial number text.
                if (argEvent.ItemResponseData.Length == 14)
                {
                    serialNrTmp = new byte[argEvent.ItemResponseData.Length - 2];

                    Array.Copy(argEvent.ItemResponseData, 1, serialNrTmp, 0, argEvent.ItemResponseData.Length - 2);

                    ActualSerialNumber = Conversions.ByteArrayToString(serialNrTmp);
                    _serialnumberRead = true;
                }
                else
                {
                    // A response of another length brings back the placeholder, so a failed read
                    // never leaves stale text to compare against on OK.
                    ActualSerialNumber = "------------";
                }
            }
            // Response received, release autoresetevent
            _syncReadSerialNr_autoResetEvent.Set();
        }

        public String ActualSerialNumber
        {
            get
            {
                return _actualSerialNumber;
            }
            set
            {
                _actualSerialNumber = value;
            }
        }

        /// <summary>
        /// Resets the flags, the retry budget and all four events, so each worker run starts with
        /// no leftover signals.
        /// </summary>
        private void Setup_HandleSerialNrTask()
        {
            _handleSerialNrTask = new BackgroundWorker();
            _handleSerialNrTask.DoWork += new DoWorkEventHandler(HandleSerialNrTask_DoWork);
            _handleSerialNrTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HandleSerialNrTask_WorkerCompleted);
            _handleSerialNrTask.ProgressChanged += new ProgressChangedEventHandler(_handleSerialNrTask_ProgressChanged);
            _handleSerialNrTask.WorkerSupportsCancellation = true;
            _handleSerialNrTask.WorkerReportsProgress = true;
            _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
            _serialnumberRead = false;
            _serialnumberSend = false;
            _changeSerialNrFailed = false;
            _syncReadSerialNr_autoResetEvent.Reset();
            _syncWriteSerialNr_autoResetEvent.Reset();
            _syncWaitForFinishDialog_autoResetEvent.Reset();
            _syncWaitForFinishWorker_autoResetEvent.Reset();
        }
        
        void HandleSerialNrTask_DoWork(object argSender, DoWorkEventArgs argEvents)
        {
            // read serial number
            while (!_serialnumberRead && _msgRepeatCounter > 0)
            {
                _msgRepeatCounter--;
                _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.ReadActualSerialNumber);
                _syncReadSerialNr_autoResetEvent.WaitOne(1000);
            }

            // ReportProgress runs the ProgressChanged handler on the UI thread, which is where the
            // text box may be touched.
            _handleSerialNrTask.ReportProgress(0);

            //  wait until dialog has been finished (ok or cancel)
            _syncWaitForFinishDialog_autoResetEvent.WaitOne();

            // change serial number
            if(_needToWriteSerialNr)
            {
                // The retry budget is shared with the read loop, so it is refilled before the
                // write gets its own 5 attempts.
                _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
                while (!_serialnumberSend && _msgRepeatCounter > 0)
                {
                    _msgRepeatCounter--;
                    // The text is padded with spaces to the command's flexible-part size.
                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.WriteSerialNumber, ActualSerialNumber.PadRight((int)FlairEBusCommands.CmdCommandWriteSerialNumber.FlexPartSize));
                    _syncWriteSerialNr_autoResetEvent.WaitOne(1000);
                }

                if(!_serialnumberSend)
                {
                    // error ocured while sending the new serial number
                    _changeSerialNrFailed = true;
                }
            }

            // thread is about to finished set the autoreset event
            _syncWaitForFinishWorker_autoResetEvent.Set();

            // update (close thread) state
            _handleSerialNrTaskRunning = false;

        }

        void _handleSerialNrTask_ProgressChanged(object argSender, ProgressChangedEventArgs argEvent)
        {
            txtbValue.Text = ActualSerialNumber;
        }

        void HandleSerialNrTask_WorkerCompleted(object argSender, RunWorkerCompletedEventArgs argEvents)
        {
            // thread is about to finished set the autoreset event
            _syncWaitForFinishWorker_autoResetEvent.Set();

            // update (close thread) state
            _handleSerialNrTaskRunning = false;
        }

        private void HandleSerialNrTask_StartThread()
        {
            // The running flag keeps a second RunWorkerAsync from being called while a run is
            // still in progress.
            if (!_handleSerialNrTaskRunning)
            {
                _handleSerialNrTask.RunWorkerAsync();
                _handleSerialNrTaskRunning = true;
                _needToWriteSerialNr = false;
            }
        }

        private void HandleSerialNrTask_StopThread()
        {
            if (_handleSerialNrTaskRunning)
            {
                _handleSerialNrTask.CancelAsync();
                _syncWaitForFinishDialog_autoResetEvent.Set();  // release the worker that waits for the dialog to end
            }
        }


        BackgroundWorker     _handleSerialNrTask;
        AutoResetEvent _syncReadSerialNr_autoResetEvent = new AutoResetEvent(false);
        AutoResetEvent _syncWriteSerialNr_autoResetEvent = new AutoResetEvent(false);
        AutoResetEvent _syncWaitForFinishDialog_autoResetEvent = new AutoResetEvent(false);
        AutoResetEvent _syncWaitForFinishWorker_autoResetEvent = new AutoResetEvent(false);
        bool _handleSerialNrTaskRunning;

        bool _serialnumberRead;
        bool _serialnumberSend;
        bool _needToWriteSerialNr;
        bool _changeSerialNrFailed;

        const ushort         EBusMSG_MAXIMUM_REPEAT_COUNT = 5;
        ushort _msgRepeatCounter;




        private string _actualSerialNumber;

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Both the write flag and the new value must be set before the dialog-finished event
            // below is signalled, because the worker reads them as soon as it is released.
            if(txtbValue.Text != ActualSerialNumber)
            {
                _needToWriteSerialNr = true;
                ActualSerialNumber = txtbValue.Text;
            }

            _syncWaitForFinishDialog_autoResetEvent.Set();
            // OK waits here so that the failure flag reflects the worker's write attempts before
            // the error dialog is decided.
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10000);

            if (_changeSerialNrFailed)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleSetSerialNr", "ErrorDialogChangingSerialNrFailed");
            }

            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The worker is released with the write flag still false, so Cancel never sends a
            // write.
            _syncWaitForFinishDialog_autoResetEvent.Set();
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10000);
            DialogResult = false;
        }

        private static readonly Regex _regex = new Regex("[0-9A-Z]+");
        private static readonly Regex _regexDigitsOnly = new Regex("[0-9]+");

        /// <summary>
        /// Checks the text as it would be after the input is appended. Up to the 10th character
        /// only digits are allowed; the 11th and 12th may also be uppercase letters. For example,
        /// typing A after ten digits gives length 11, which passes; a 13th character of any kind is
        /// refused.
        /// </summary>
        private bool IsCharacterAllowed(String text)
        {
            // allowed serial numbers are 0-9, A-Z, length between 10 and 12 characters
            bool result;
            String serialNrTemp = txtbValue.Text + text;

            if (serialNrTemp.Length > 10)
            {
                result = _regex.IsMatch(text);
            }
            else
            {
                result = _regexDigitsOnly.IsMatch(text);
            }

            if(result == true)
            {
                if (serialNrTemp.Length > 12)
                {
                    result = false;
                }
            }

            return result;
        }

        private void txtbValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true drops the typed input before it reaches the text box.
            e.Handled = !IsCharacterAllowed(e.Text);
        }

        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // The dictionary is chosen from the current thread's culture name.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(dict);
        }

    }
}
