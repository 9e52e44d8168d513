/*
 * Sends a factory-reset request to the device, but only after the user confirms it, and then
 * reports whether the reset succeeded. On load the dialog registers a response handler with the
 * shared data item manager and starts a background worker that blocks until OK, Cancel or unload
 * releases it. On OK the worker sends the request up to five times, waiting up to one second per
 * attempt for the response handler to signal. Meanwhile the UI thread waits up to ten seconds for
 * the worker before showing the result. On unload a still-waiting worker is released and the
 * handler is unregistered.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;

namespace VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairFactoryResetDialog.xaml
    /// </summary>
    public partial class FlairFactoryResetDialog : Window
    {
        /// <summary>
        /// Manager for the default appliance; it sends requests and routes FactoryReset responses
        /// to HandleFactoryResetResponse.
        /// </summary>
        private WTWDataItemManager _wtwDataItemMng;

        private BackgroundWorker _handleFactoryResetTask;
        /// <summary>
        /// Stops a second start while the worker runs; StartThread sets it, and the worker's end
        /// clears it.
        /// </summary>
        private bool _handleFactoryResetTaskRunning;

        /// <summary>
        /// Set by the response handler so the worker can stop waiting on the current attempt.
        /// </summary>
        private AutoResetEvent _syncSendFactoryReset_autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by OK, Cancel or unload to release the worker from its initial wait.
        /// </summary>
        private AutoResetEvent _syncWaitForFinishDialog_autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when the worker finishes, releasing the button handler that is waiting for the
        /// outcome.
        /// </summary>
        private AutoResetEvent _syncWaitForFinishWorker_autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Only the response handler sets this, and only on a positive reply; the send loop stops
        /// once it is true.
        /// </summary>
        private bool _factoryResetSendOk = false;
        /// <summary>
        /// Only OK sets this; without it, the released worker sends nothing.
        /// </summary>
        private bool _factoryResetRequested = false;
        /// <summary>
        /// Set by the worker after all attempts went unanswered or were refused; btnOk_Click reads
        /// it.
        /// </summary>
        private bool _factoryResetFailed = false;

        private const UInt16 EBusMSG_MAXIMUM_REPEAT_COUNT = 5;
        private UInt16 _msgRepeatCounter;

        private UInt16 _actualValue;

        /// <summary>
        /// Runs on each Loaded, before StartThread, so a fresh worker starts with cleared flags and
        /// unsignalled events.
        /// </summary>
        private void Setup_HandleFactoryResetTask()
        {
            _handleFactoryResetTask = new BackgroundWorker();
            _handleFactoryResetTask.DoWork += new DoWorkEventHandler(HandleFactoryResetTask_DoWork);
            _handleFactoryResetTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HandleFactoryResetTask_WorkerCompleted);
            _handleFactoryResetTask.WorkerSupportsCancellation = true;

            _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
            _factoryResetSendOk = false;
            _factoryResetFailed = false;
            _syncSendFactoryReset_autoResetEvent.Reset();
            _syncWaitForFinishDialog_autoResetEvent.Reset();
            _syncWaitForFinishWorker_autoResetEvent.Reset();
        }

        private void HandleFactoryResetTask_DoWork(object argSender, DoWorkEventArgs argEvents)
        {
            // Blocks with no timeout, so no request goes out until the user decides or the window
            // unloads.
            _syncWaitForFinishDialog_autoResetEvent.WaitOne();

            if (_factoryResetRequested)
            {
                _msgRepeatCounter = EBusMSG_MAXIMUM_REPEAT_COUNT;
                // With no positive reply this sends 5 requests, each followed by a wait of up to 1
                // s (about 5 s in all). A refusing reply also sets the event, so the next attempt
                // starts at once.
                while ((_factoryResetSendOk == false) && (_msgRepeatCounter > 0))
                {
                    _msgRepeatCounter -= 1;

                    _wtwDataItemMng.SendRequestCommand(WTWDataItem.DataItemType.FactoryReset);

                    _syncSendFactoryReset_autoResetEvent.WaitOne(1000); // wait for one second
                }

                if (_factoryResetSendOk == false)
                {
                    _factoryResetFailed = true;
                }
            }

            // Releases the button handler waiting on this event.
            _syncWaitForFinishWorker_autoResetEvent.Set();
            _handleFactoryResetTaskRunning = false;
        }

        private void HandleFactoryResetTask_WorkerCompleted(object argSender, RunWorkerCompletedEventArgs argEvents)
        {
            // Runs after DoWork returns, including when DoWork throws, so the waiting button
            // handler is released in that case too.
            _syncWaitForFinishWorker_autoResetEvent.Set();
            _handleFactoryResetTaskRunning = false;
        }

        private void HandleFactoryResetTask_StartThread()
        {
            if (_handleFactoryResetTaskRunning == false)
            {
                _handleFactoryResetTask.RunWorkerAsync();
                _handleFactoryResetTaskRunning = true;
                // Cleared after the start; the worker reads it only after OK releases it.
                _factoryResetRequested = false;
            }
        }

        private void HandleFactoryResetTask_StopThread()
        {
            if (_handleFactoryResetTaskRunning == true)
            {
                _handleFactoryResetTask.CancelAsync();
                // DoWork does not read CancellationPending; this Set is what lets a worker still
                // blocked at its first wait run to its end.
                _syncWaitForFinishDialog_autoResetEvent.Set();  // release the worker that waits for the dialog to end
            }
        }

        /// <summary>
        /// Dialog for performing a factory reset of the device
        /// </summary>
        /// <param name="argTitle"></param>
        /// <param name="argDescription">referenceKey from resource dictionary OR normal English texttype</param>
        public FlairFactoryResetDialog(string argTitle, string argDescription)
        {
            this.InitializeComponent();

            this.SetLanguageDictionary();

            _wtwDataItemMng = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);

            _actualValue = 0;
            // FindResource throws when a key is missing; the first catch then shows both arguments
            // as literal text.
            try
            {
                this.Title = this.FindResource(argTitle).ToString();
                this.txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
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

            // Example: a description 90 units high gives a window height of 72 + 90 = 162.
            if (actualSize > 68) // >2 lines : increase dialog height for easier access to ok & cancel click
            {
                this.Height = 72 + actualSize;
            }

            // Registered before the worker starts, so every reply to its requests reaches the
            // handler.
            _wtwDataItemMng.RegisterItemForRequest(WTWDataItem.DataItemType.FactoryReset, HandleFactoryResetResponse);

            Setup_HandleFactoryResetTask();
            HandleFactoryResetTask_StartThread();
        }

        void FlairSetDevicetypeDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            HandleFactoryResetTask_StopThread();
            _wtwDataItemMng.UnRegisterItemForRequest(WTWDataItem.DataItemType.FactoryReset, HandleFactoryResetResponse);
        }

        private void HandleFactoryResetResponse(object argSender, WTWDataItem.RequestItemResponseEventArgs argEvent)
        {
            if (argEvent != null)
            {
                // Success needs the expected response length and 0x00 in byte 1. Any other reply
                // still wakes the worker, which then retries.
                if (argEvent.ItemResponseData.Length == (int)FlairEBusCommands.CmdCommandFactoryReset.RspSize)
                {
                    if (argEvent.ItemResponseData[1] == 0x00)
                    {
                        _factoryResetSendOk = true;
                    }
                }
            }

            // Signal the waiting worker
            _syncSendFactoryReset_autoResetEvent.Set();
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
            // Set before the event is signalled, so the woken worker sees the request.
            _factoryResetRequested = true;
            _syncWaitForFinishDialog_autoResetEvent.Set();

            // Blocks the UI thread until the worker finishes or 10 s pass; the five attempts take
            // at most about 5 s.
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10 * 1000); // wait up to 10 seconds

            if (_factoryResetFailed)
            {
                FENRATRADialog.ShowError("ErrorDialogTitleFactoryReset", "ErrorDialogFactoryResetFailed");
            }
            else
            {
                FENRATRADialog.ShowMessage("MessageDialogFactoryResetCompleted");
            }
            
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The worker is released without the request flag, so it only signals completion.
            _syncWaitForFinishDialog_autoResetEvent.Set();
            _syncWaitForFinishWorker_autoResetEvent.WaitOne(10 * 1000); // wait up to 10 seconds

            this.DialogResult = false;
        }

        // set the local language
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // The current culture name selects the language dictionary, which is merged so
            // FindResource can resolve keys.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

    }
}
