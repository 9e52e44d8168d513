/*
 * Turns the raw bus data stream into complete messages and checks each one against the registered
 * check messages on a background worker. EBusDataChangeEventHandler appends incoming fragments.
 * When a fragment is flagged as starting a new message, it queues the text gathered so far and
 * signals the message-complete event. The worker waits on that event and on the abort event, and
 * each message-complete wake dequeues every queued message and passes each to VerifyMessageFound of every
 * registered check message. StartMessageDecoder subscribes to EBus data and starts the worker;
 * StopMessageDecoder unsubscribes, requests cancellation and wakes the worker through the abort
 * event.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;

using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Common;
using VelraLia.TorreZo;
using VelraLia.DalveTro.Model;
using VelraLia.TelvaLio.Exceptions;

namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// Singleton reached through Instance.
    /// </summary>
    public class EBusMessageDecoder
    {
        /// <summary>
        /// This class contains the instance of all synchronization objects 
        /// and the constructur method.
        /// </summary>
        private static class MsgDecoderSync
        {
            // las of all array indices of all EventWait handles 
            public const int ABORT_LOCK_EVENT = 0;
            /// <summary>
            /// The index order matters: when both events are set, WaitAny returns the lowest index,
            /// so an abort wins over a pending message.
            /// </summary>
            public const int MESSAGE_COMPLETE_EVENT = 1;

            /// <summary>
            /// Resets the wait handles for message decoding.
            /// </summary>
            public static void Reset_waitForMessageComplete()
            {
                // Clears signals left from an earlier run so the new worker does not wake at once.
                waitForMessageComplete[ABORT_LOCK_EVENT].Reset();
                waitForMessageComplete[MESSAGE_COMPLETE_EVENT].Reset();
            }

            // array of all EventWaitHandles needed for the hardware actions.
            public static AutoResetEvent[] waitForMessageComplete = new AutoResetEvent[2] 
                                                    { new AutoResetEvent(false), new AutoResetEvent(false) };
        }

        /// <summary>
        /// Only the initial capacity of the queue; a Queue grows past it, so this does not cap how
        /// many messages wait.
        /// </summary>
        public const int MAX_MESSAGE_QUEUE_SIZE = 16;

        // Variables
        private List<EBusCheckMessage> _checkMessageList = new List<EBusCheckMessage>();
        private Queue<string> _messagesForDecode = new Queue<string>(MAX_MESSAGE_QUEUE_SIZE);
        /// <summary>
        /// Collects the fragments of the current message until the next start flag arrives.
        /// </summary>
        private StringBuilder _readMessage = new StringBuilder();
        private static EBusMessageDecoder _instance;
        private static BackgroundWorker _messageDecoderTask;
        private bool _messageDecoderTaskRunning;
        /// <summary>
        /// True from StopMessageDecoder until RunWorkerCompleted, which rejects a second stop
        /// request.
        /// </summary>
        private bool _messageDecoderTaskCancelPending;

        /// <summary>Initializes a new instance of the <see cref="EBusMessageDecoder"/> class.</summary>
        private EBusMessageDecoder()
        {
            _messageDecoderTaskRunning = false;
            _messageDecoderTaskCancelPending = false;

            // define the message decoder task.
            _messageDecoderTask = new BackgroundWorker();
            _messageDecoderTask.WorkerSupportsCancellation = true;
            _messageDecoderTask.DoWork += new DoWorkEventHandler(_messageDecoderTask_DoWork);
            _messageDecoderTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_messageDecoderTask_RunWorkerCompleted);
        }

        public static EBusMessageDecoder Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EBusMessageDecoder();

                return _instance;
            }

        }

        #region BackgroundWorker methods / event handlers

        public bool StartMessageDecoder()
        {
            bool success = false;

            // A second call while running returns false and does not subscribe to EBus twice.
            if (!_messageDecoderTaskRunning)
            {
                MsgDecoderSync.Reset_waitForMessageComplete();
                EBus.EBusDataChangeEvent += new EBus.HandleEBusDataChange(EBusDataChangeEventHandler);
                _messageDecoderTask.RunWorkerAsync();
                _messageDecoderTaskRunning = true;

                success = true;
            }

            return success;
        }

        public bool StopMessageDecoder()
        {
            bool success = false;

            if (_messageDecoderTaskRunning && !_messageDecoderTaskCancelPending)
            {
                // A new delegate instance still removes the subscription, because delegate
                // equality compares target and method.
                EBus.EBusDataChangeEvent -= new EBus.HandleEBusDataChange(EBusDataChangeEventHandler);
                _messageDecoderTask.CancelAsync();
                // set pending wait lock
                MsgDecoderSync.waitForMessageComplete[MsgDecoderSync.ABORT_LOCK_EVENT].Set();
                _messageDecoderTaskCancelPending = true;

                success = true;
            }

            return success;
        }
        #endregion
       
        void _messageDecoderTask_DoWork(object sender, DoWorkEventArgs eventArgs)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            do
            {
                try
                {
                    // Wait for message complete or abort lock.
                    if (WaitHandle.WaitAny(MsgDecoderSync.waitForMessageComplete) == MsgDecoderSync.ABORT_LOCK_EVENT)
                    {
                        // Caught just below; its effect is to skip the dequeue so the loop
                        // condition can see CancellationPending.
                        throw new WaitHandleAbortException();
                    }

                    // Each wake dequeues every queued message, since several signals can coalesce into one wake.
                    while (true)
                    {
                        string message;
                        lock (_messagesForDecode)
                        {
                            if (_messagesForDecode.Count == 0)
                                break;
                            message = _messagesForDecode.Dequeue();
                        }
                        EBusCheckMessage[] checkMessages;
                        lock (_checkMessageList)
                        {
                            checkMessages = _checkMessageList.ToArray();
                        }
                        foreach (EBusCheckMessage checkMessage in checkMessages)
                        {
                            checkMessage.VerifyMessageFound(message);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            while (!worker.CancellationPending);

            // Marks the run as cancelled, so RunWorkerCompleted receives e.Cancelled as true.
            eventArgs.Cancel = true;
        }

        void _messageDecoderTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resetting both flags lets StartMessageDecoder run again; messages still queued are
            // dropped.
            _messageDecoderTaskRunning = false;
            _messageDecoderTaskCancelPending = false;

            _messagesForDecode.Clear();
        }

        #region event handler methods

        /// <summary>
        /// A null data string is ignored completely, start flag included. For fragments "AA"
        /// (start), "BB", "CC" (start), the third one queues "AABB" and signals the worker, leaving
        /// "CC" in the buffer. The last message stays buffered until a later start flag arrives.
        /// </summary>
        private void EBusDataChangeEventHandler(Object sender, EBus.EBusDataChangeEventArgs argEventArgs)
        {
            if (argEventArgs.EBusDataString != null)
            {
                if (argEventArgs.StartNewMessage)
                {
                    if (_readMessage.Length > 0)
                    {
                        // finish old message first
                        lock (_messagesForDecode)
                        {
                            _messagesForDecode.Enqueue(_readMessage.ToString());
                        }
                        _readMessage.Clear();
                        // Set message complete event.
                        MsgDecoderSync.waitForMessageComplete[MsgDecoderSync.MESSAGE_COMPLETE_EVENT].Set();
                    }
                }
                // An empty fragment with the start flag set only closes the previous message.
                if (argEventArgs.EBusDataString.Length > 0)
                {
                    _readMessage.Append(argEventArgs.EBusDataString);
                }
            }
        }
        #endregion

        #region functional methods
        /// <summary>
        /// Null is ignored. Registering the same object twice adds two list entries, so
        /// VerifyMessageFound then runs twice per message for it.
        /// </summary>
        public void RegisterItemForDecode(EBusCheckMessage argCheckMessage, EBusCheckMessage.HandleMessageDetected argHandler)
        {
            if (argCheckMessage != null)
            {
                lock (_checkMessageList)
                {
                    _checkMessageList.Add(argCheckMessage);
                }
                argCheckMessage.MessageDetectedEvent += argHandler;
            }
        }

        /// <summary>
        /// Removes the handler first, then one list entry for the check message.
        /// </summary>
        public void UnRegisterItemForDecode(EBusCheckMessage argCheckMessage, EBusCheckMessage.HandleMessageDetected argHandler)
        {
            if (argCheckMessage != null)
            {
                argCheckMessage.MessageDetectedEvent -= argHandler;
                lock (_checkMessageList)
                {
                    _checkMessageList.Remove(argCheckMessage);
                }
            }
        }
        #endregion
    }

}
