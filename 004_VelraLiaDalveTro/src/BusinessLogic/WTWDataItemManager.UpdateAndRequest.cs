/*
 * Runs two background workers that put eBus commands for data items on the bus: one polls the
 * items registered for logging after each timer tick has counted down their update counters, the
 * other sends one-off request commands that callers queue through the SendRequestCommand and
 * SendToAddrRequestCommand overloads. Both workers block on pairs of AutoResetEvents in WTWSync,
 * where slot 0 aborts the wait and slot 1 carries the work signal. Before each send, a worker
 * waits for HandleEBusMasterMessageAllowed to grant a send slot, and waiting requests are served
 * before waiting log commands. Every command carries a WTWDataItemTokenType, which
 * HandleEBusResponseDataItem uses to route the reply to the item's request-response or log-updated
 * event. Register and UnRegister calls count registrations per item, so each item appears once in
 * its list.
 */
using VelraLia.TelvaLio;
using VelraLia.TelvaLio.Exceptions;
using VelraLia.TorreZo;
using VelraLia.TorreZo.Common;
using VelraLia.DalveTro.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;

namespace VelraLia.DalveTro.BusinessLogic
{
    public partial class WTWDataItemManager
    {
        #region Sync events

        /// <summary>
        /// Each wait array pairs an abort event at index 0 with a work event at index 1.
        /// WaitHandle.WaitAny reports the lowest signalled index, so an abort wins when both are
        /// set. Because these are AutoResetEvents, each Set releases one wait and then clears
        /// itself, and a Set with no waiter stays pending until the next wait consumes it.
        /// </summary>
        private static class WTWSync
        {
            /// <summary>
            /// Index of the abort event in every array; a WaitAny result of 0 makes the workers
            /// throw WaitHandleAbortException.
            /// </summary>
            public const int ABORT_LOCK_EVENT = 0;
            /// <summary>
            /// The four work-event indexes all share slot 1, and each names the signal of its own
            /// array.
            /// </summary>
            public const int ITEM_COUNTERS_UPDATE_EVENT = 1;
            public const int LOG_ITEM_SEND_ALLOWED_EVENT = 1;
            public const int REQUEST_ITEM_SEND_ALLOWED_EVENT = 1;
            public const int REQUEST_ITEM_AVAILABLE_EVENT = 1;

            /// <summary>
            /// Set by HandleDataUpdateCounterTimer_Tick after each round of counter decrements; the
            /// log worker waits on it with no timeout.
            /// </summary>
            public static AutoResetEvent[] waitForItemCountersUpdate = { new AutoResetEvent(false), new AutoResetEvent(false) };
            /// <summary>
            /// Released by HandleEBusMasterMessageAllowed when a log command is waiting for a send
            /// slot.
            /// </summary>
            public static AutoResetEvent[] waitForLogItemSendAllowed = { new AutoResetEvent(false), new AutoResetEvent(false) };
            /// <summary>
            /// Released by HandleEBusMasterMessageAllowed for a waiting request command; the
            /// request worker waits at most 10 s on it.
            /// </summary>
            public static AutoResetEvent[] waitForRequestItemSendAllowed = { new AutoResetEvent(false), new AutoResetEvent(false) };
            /// <summary>
            /// Set by every send overload that queues an item; the request worker waits at most 10
            /// s on it, so a missed signal delays an item by no more than one timeout.
            /// </summary>
            public static AutoResetEvent[] waitForRequestItemAvailable = { new AutoResetEvent(false), new AutoResetEvent(false) };

            /// <summary>
            /// Clears both events, so a Set left over from an earlier stop or tick neither ends nor
            /// triggers the first wait of a new run; the Start methods call these Reset methods
            /// before starting a worker.
            /// </summary>
            public static void Reset_waitForItemCountersUpdate()
            {
                waitForItemCountersUpdate[ABORT_LOCK_EVENT].Reset();
                waitForItemCountersUpdate[ITEM_COUNTERS_UPDATE_EVENT].Reset();
            }
            public static void Reset_waitForLogItemSendAllowed()
            {
                waitForLogItemSendAllowed[ABORT_LOCK_EVENT].Reset();
                waitForLogItemSendAllowed[LOG_ITEM_SEND_ALLOWED_EVENT].Reset();
            }
            public static void Reset_waitForRequestItemSendAllowed()
            {
                waitForRequestItemSendAllowed[ABORT_LOCK_EVENT].Reset();
                waitForRequestItemSendAllowed[REQUEST_ITEM_SEND_ALLOWED_EVENT].Reset();
            }
            public static void Reset_waitForRequestItemAvailable()
            {
                waitForRequestItemAvailable[ABORT_LOCK_EVENT].Reset();
                waitForRequestItemAvailable[REQUEST_ITEM_AVAILABLE_EVENT].Reset();
            }
        }

        #endregion Sync events

        #region WTWDataItem update class

        /// <summary>
        /// Tells HandleEBusResponseDataItem which event to raise for a reply: ItemRequest raises
        /// the request-response event and ItemUpdate the log-updated event.
        /// </summary>
        private enum WTWDataItemResponseType
        {
            ItemUpdate,
            ItemRequest
        };

        /// <summary>
        /// Immutable token attached to each EBusCommand and returned with the reply as
        /// EBusResponseToken; its appliance id and data item type let the response handler find the
        /// WTWDataItem again through WTWDataItem.Reference.
        /// </summary>
        private class WTWDataItemTokenType
        {
            private byte _applianceId;
            private WTWDataItem.DataItemType _dataItem;
            private WTWDataItemResponseType _responseType;

            public WTWDataItemTokenType(byte argApplianceId, WTWDataItem.DataItemType argDataItem, WTWDataItemResponseType argResponseType)
            {
                _applianceId = argApplianceId;
                _dataItem = argDataItem;
                _responseType = argResponseType;
            }

            public byte ApplianceId { get { return _applianceId; } }
            public WTWDataItem.DataItemType DataItem { get { return _dataItem; } }
            public WTWDataItemResponseType ResponseType { get { return _responseType; } }
        }

        #endregion WTWDataItem update class

        /// <summary>
        /// Resets the log-send and counter events before RunWorkerAsync, so an abort left over from
        /// the last stop cannot end the new run at once. _dataItemUpdateTaskRunning is cleared only
        /// in ThreadDataItemUpdate_RunWorkerCompleted, so a Start called after Stop but before the
        /// worker has finished does nothing.
        /// </summary>
        public void StartThreadDataItemUpdate()
        {
            if (!_dataItemUpdateTaskRunning)
            {
                WTWDataItemManager.WTWSync.Reset_waitForLogItemSendAllowed();
                WTWDataItemManager.WTWSync.Reset_waitForItemCountersUpdate();
                _dataItemUpdateTask.RunWorkerAsync();
                _dataItemUpdateTaskRunning = true;
            }
        }
        /// <summary>
        /// CancelAsync only sets CancellationPending. The two abort Sets wake the worker if it is
        /// blocked in either WaitAny: that wait returns 0, the thrown WaitHandleAbortException is
        /// swallowed, and the loop condition ends the worker. If the worker is not waiting, the
        /// abort stays set and ends its next wait.
        /// </summary>
        public void StopThreadDataItemUpdate()
        {
            if (_dataItemUpdateTaskRunning)
            {
                _dataItemUpdateTask.CancelAsync();
                WTWDataItemManager.WTWSync.waitForLogItemSendAllowed[WTWDataItemManager.WTWSync.ABORT_LOCK_EVENT].Set();
                WTWDataItemManager.WTWSync.waitForItemCountersUpdate[WTWDataItemManager.WTWSync.ABORT_LOCK_EVENT].Set();
            }
        }

        /// <summary>
        /// Starts the counter timer. Then, once per tick signal, it walks the log items and sends a
        /// command for each one whose UpdateNeeded is true, waiting before each send until a slot
        /// is granted. The counter wait has no timeout, so the loop only turns on a tick or an
        /// abort. Any exception, including the abort, is swallowed, and the loop goes on until
        /// cancellation is pending.
        /// </summary>
        private void ThreadDataItemUpdate(object sender, DoWorkEventArgs eventArgs)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            _dataUpdateCounterTimer.Start();
            do
            {
                try
                {
                    EBusCommand<WTWDataItemTokenType> command;                    
                    // Blocks until the next tick; a result of 0 means StopThreadDataItemUpdate set
                    // the abort event.
                    if (WaitHandle.WaitAny(WTWSync.waitForItemCountersUpdate) == 0) throw new WaitHandleAbortException();
                    foreach(WTWDataItem dataItem in _WTWDataItemsForLog)
                    {
                        if (dataItem.UpdateNeeded)
                        {
                            // Log commands always go to the serviced appliance's current slave
                            // address, and that same address is stored in the token for the reply
                            // lookup.
                            WTWDataItemTokenType token = new WTWDataItemTokenType(ServicedAppliance.CurrentSlaveAddress, dataItem.DataItem, WTWDataItemResponseType.ItemUpdate);
                            command = new EBusCommand<WTWDataItemTokenType>(EBusCommand<WTWDataItemTokenType>.CommandType.MasterSlave, ServicedAppliance.CurrentSlaveAddress, dataItem.Command, token);
                            if (command != null)
                            {
                                // Raised before the wait so HandleEBusMasterMessageAllowed knows a
                                // log command is waiting; that handler clears it again when it
                                // grants the slot.
                                _logItemCommandPending = true;
                                // Each command needs its own granted slot: with three items
                                // needing updates, the worker waits three times within one pass.
                                if (WaitHandle.WaitAny(WTWSync.waitForLogItemSendAllowed) == 0) throw new WaitHandleAbortException();
                                EBus.SendCommand(command);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            while (!worker.CancellationPending);
            // Marks the work as cancelled in the RunWorkerCompletedEventArgs passed to
            // ThreadDataItemUpdate_RunWorkerCompleted.
            eventArgs.Cancel = true;
        }

        /// <summary>
        /// Runs once the worker has left its loop. Stopping the timer ends the counter signals, and
        /// clearing the flag lets StartThreadDataItemUpdate start a new run.
        /// </summary>
        private void ThreadDataItemUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _dataUpdateCounterTimer.Stop();
            _dataItemUpdateTaskRunning = false;
        }

        /// <summary>
        /// Follows the same pattern as StartThreadDataItemUpdate for the request worker: events are
        /// reset first, and the running flag is cleared only on completion.
        /// </summary>
        public void StartThreadDataItemRequest()
        {
            if (!_dataItemRequestTaskRunning)
            {
                WTWDataItemManager.WTWSync.Reset_waitForRequestItemAvailable();
                WTWDataItemManager.WTWSync.Reset_waitForRequestItemSendAllowed();
                _dataItemRequestTask.RunWorkerAsync();
                _dataItemRequestTaskRunning = true;
            }
        }
        /// <summary>
        /// Sets both abort events of the request worker, waking it from either its item wait or its
        /// send-slot wait.
        /// </summary>
        public void StopThreadDataItemRequest()
        {
            if (_dataItemRequestTaskRunning)
            {
                _dataItemRequestTask.CancelAsync();
                WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.ABORT_LOCK_EVENT].Set();
                WTWDataItemManager.WTWSync.waitForRequestItemSendAllowed[WTWDataItemManager.WTWSync.ABORT_LOCK_EVENT].Set();
            }
        }

        /// <summary>
        /// Waits up to 10 s for a queued request, then sends every item in _WTWDataItemsForRequest
        /// whose CommandPending is set, each after a send slot is granted. A timeout
        /// (WaitHandle.WaitTimeout, not 0) also falls through to the scan, so pending items are
        /// checked again at least every 10 s even when no new signal arrives.
        /// </summary>
        private void ThreadDataItemRequest(object sender, DoWorkEventArgs eventArgs)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            do
            {
                try
                {
                    EBusCommand<WTWDataItemTokenType> command;
                    int triggerEvent;
                    triggerEvent = WaitHandle.WaitAny(WTWSync.waitForRequestItemAvailable, 10000); // Wait for Request item send commands...
                    // Only the abort slot ends the pass; both a queued-item signal and a timeout
                    // lead on to the scan.
                    if (triggerEvent == 0) throw new WaitHandleAbortException();
                    foreach (WTWDataItem dataItem in _WTWDataItemsForRequest)
                    {
                        if (dataItem.CommandPending)
                        {
                            WTWDataItemTokenType token;
                            // The send methods set this flag: SendRequestCommand overloads choose
                            // the current slave address and SendToAddrRequestCommand overloads the
                            // stored ApplianceSlaveAddress, and the same address goes into the
                            // token.
                            if (dataItem.UseCurrentApplianceSlaveAddress)
                            {
                                token = new WTWDataItemTokenType(ServicedAppliance.CurrentSlaveAddress, dataItem.DataItem, WTWDataItemResponseType.ItemRequest);
                                command = new EBusCommand<WTWDataItemTokenType>(EBusCommand<WTWDataItemTokenType>.CommandType.MasterSlave, ServicedAppliance.CurrentSlaveAddress, dataItem.Command, token);
                            }
                            else
                            {
                                token = new WTWDataItemTokenType(dataItem.ApplianceSlaveAddress, dataItem.DataItem, WTWDataItemResponseType.ItemRequest);
                                command = new EBusCommand<WTWDataItemTokenType>(EBusCommand<WTWDataItemTokenType>.CommandType.MasterSlave, dataItem.ApplianceSlaveAddress, dataItem.Command, token);
                            }
                            if (command != null)
                            {
                                // Tells HandleEBusMasterMessageAllowed that a request is waiting;
                                // requests are served before waiting log commands.
                                _requestCommandPending = true;
                                // Waits up to 10 s for a send slot; a result of 1 means
                                // HandleEBusMasterMessageAllowed granted it.
                                triggerEvent = WaitHandle.WaitAny(WTWSync.waitForRequestItemSendAllowed, 10000);
                                if (triggerEvent == 0) throw new WaitHandleAbortException();
                                if (triggerEvent == WaitHandle.WaitTimeout)
                                {
                                    _requestCommandPending = false;     // Sending was not allowed within the wait: the item stays pending for the next pass
                                    continue;
                                }
                                dataItem.CommandPending = false;    // Before sending: the answer's handler may request the item again
                                EBus.SendCommand(command);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            while (!worker.CancellationPending);
            // Reported as cancelled to ThreadDataItemRequest_RunWorkerCompleted.
            eventArgs.Cancel = true;
        }

        /// <summary>
        /// Clearing the flag lets StartThreadDataItemRequest start a new run and stops
        /// HandleEBusMasterMessageAllowed from releasing request waits.
        /// </summary>
        private void ThreadDataItemRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _dataItemRequestTaskRunning = false;
        }

        /// <summary>
        /// Each tick decrements the update counter of every registered log item and then wakes the
        /// log worker for one pass, in which it checks each item's UpdateNeeded.
        /// </summary>
        private void HandleDataUpdateCounterTimer_Tick(object sender, EventArgs e)
        {
            foreach (WTWDataItem D in _WTWDataItemsForLog)
            {
                D.DecrementUpdateCounter();
            }
            // Set only after all counters are decremented, so the pass it triggers works on the
            // new counts.
            WTWDataItemManager.WTWSync.waitForItemCountersUpdate[WTWDataItemManager.WTWSync.ITEM_COUNTERS_UPDATE_EVENT].Set();
        }

        /// <summary>
        /// Grants one send slot per event. A waiting request command is released first, and a
        /// waiting log command only when no request is pending. Each pending flag is cleared before
        /// its Set, so one command is not released twice and a later event can serve the other
        /// worker.
        /// </summary>
        private void HandleEBusMasterMessageAllowed(object sender, EBus.EBusSendMasterMsgAllowedEventArgs e)
        {
            if (_dataItemRequestTaskRunning && _requestCommandPending)
            {
                _requestCommandPending = false;
                WTWDataItemManager.WTWSync.waitForRequestItemSendAllowed[WTWDataItemManager.WTWSync.REQUEST_ITEM_SEND_ALLOWED_EVENT].Set();
            }
            else if (_dataItemUpdateTaskRunning && _logItemCommandPending)
            {
                _logItemCommandPending = false;
                WTWDataItemManager.WTWSync.waitForLogItemSendAllowed[WTWDataItemManager.WTWSync.LOG_ITEM_SEND_ALLOWED_EVENT].Set();
            }
        }

        /// <summary>
        /// Routes a reply to its data item: the token is cast back, the item is found by type and
        /// appliance id, and the response string goes to the event that matches the token's
        /// response type. Any exception here, such as a token of another type, is swallowed and the
        /// reply dropped.
        /// </summary>
        private void HandleEBusResponseDataItem(object sender, EBus.EBusResponseReceivedEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    var token = (WTWDataItemTokenType)e.EBusResponseToken;
                    var dataItem = WTWDataItem.Reference(token.DataItem, token.ApplianceId);
                    if (token.ResponseType == WTWDataItemResponseType.ItemRequest)
                    {
                        dataItem.CreateRequestItemResponseEvent(token.ApplianceId, e.EBusResponseString);
                    }
                    else if (token.ResponseType == WTWDataItemResponseType.ItemUpdate)
                    {
                        dataItem.CreateLogItemUpdatedEvent(token.ApplianceId, e.EBusResponseString);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes update mode and rate of the item for DefaultApplianceId; an unknown item type is
        /// ignored.
        /// </summary>
        public void UpdateSettings(WTWDataItem.DataItemType argDataItem, WTWDataItem.UpdateModeType argUpdateMode, UInt16 argUpdateRate)
        {
            WTWDataItem dataItem = WTWDataItem.Reference(argDataItem, DefaultApplianceId);
            if (dataItem != null)
            {
                dataItem.UpdateMode = argUpdateMode;
                dataItem.UpdateRate = argUpdateRate;
            }
        }

        /// <summary>
        /// Only items with IsActiveLogItem set can be registered. RegsInLogUpdater counts
        /// registrations: the first adds the item to _WTWDataItemsForLog and later ones only add a
        /// handler. With two registrations, the item is listed once and stays until both are
        /// unregistered.
        /// </summary>
        public void RegisterItemForLog(WTWDataItem.DataItemType argDataItem, WTWDataItem.HandleLogItemUpdated argHandler)
        {
            WTWDataItem dataItem = WTWDataItem.Reference(argDataItem, DefaultApplianceId);
            if (dataItem != null)
            {
                if (dataItem.IsActiveLogItem)
                {
                    if (dataItem.RegsInLogUpdater == 0) _WTWDataItemsForLog.Add(dataItem);
                    dataItem.RegsInLogUpdater++;
                    dataItem.RegisterForLog(argHandler);
                }
            }
        }
        /// <summary>
        /// Mirrors RegisterItemForLog: the item leaves the log list only when its count falls back
        /// to 0, that is when every registration has been matched by an unregister.
        /// </summary>
        public void UnRegisterItemForLog(WTWDataItem.DataItemType argDataItem, WTWDataItem.HandleLogItemUpdated argHandler)
        {
            WTWDataItem dataItem = WTWDataItem.Reference(argDataItem, DefaultApplianceId);
            if (dataItem != null)
            {
                if (dataItem.IsActiveLogItem)
                {
                    dataItem.UnRegisterForLog(argHandler);
                    dataItem.RegsInLogUpdater--;
                    if (dataItem.RegsInLogUpdater == 0) _WTWDataItemsForLog.Remove(dataItem);
                }
            }
        }

        /// <summary>
        /// Uses the same counting as RegisterItemForLog, through RegsForRequestResponse and
        /// _WTWDataItemsForRequest, but without the IsActiveLogItem check.
        /// </summary>
        public void RegisterItemForRequest(WTWDataItem.DataItemType argDataItem, WTWDataItem.HandleRequestItemResponse argHandler)
        {
            WTWDataItem dataItem = WTWDataItem.Reference(argDataItem, DefaultApplianceId);
            if (dataItem != null)
            {
                if (dataItem.RegsForRequestResponse == 0) _WTWDataItemsForRequest.Add(dataItem);
                dataItem.RegsForRequestResponse++;
                dataItem.RegisterForRequestResponse(argHandler);
            }
        }
        /// <summary>
        /// The item stays in the request list, and can still be sent, until its last registration
        /// is removed.
        /// </summary>
        public void UnRegisterItemForRequest(WTWDataItem.DataItemType argDataItem, WTWDataItem.HandleRequestItemResponse argHandler)
        {
            WTWDataItem dataItem = WTWDataItem.Reference(argDataItem, DefaultApplianceId);
            if (dataItem != null)
            {
                dataItem.UnRegisterForRequestResponse(argHandler);
                dataItem.RegsForRequestResponse--;
                if (dataItem.RegsForRequestResponse == 0) _WTWDataItemsForRequest.Remove(dataItem);
            }
        }

        /// <summary>
        /// Returns the first registered request item of that type, or null when none matches, which
        /// makes every send method return false for unregistered items.
        /// </summary>
        private WTWDataItem GetDataItemFromRequestList(WTWDataItem.DataItemType argDataItem)
        {
            return _WTWDataItemsForRequest.Find(delegate (WTWDataItem dataRec) { return FindDataItemRecord(dataRec, argDataItem); });
        }

        /// <summary>
        /// Queues a request without data bytes. It is accepted only if the item is registered for
        /// requests, its command takes 0 flexible bytes and no earlier request for it is still
        /// pending. True means queued, not sent: the worker sends it later.
        /// </summary>
        public bool SendRequestCommand(WTWDataItem.DataItemType argDataItem)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 0) && (!dataItem.CommandPending))
                {
                    // Choosing the current slave address here also overrides any address left by
                    // an earlier SendToAddrRequestCommand.
                    dataItem.UseCurrentApplianceSlaveAddress = true;
                    // Set before waking the worker, because the worker only sends items whose
                    // CommandPending is true.
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// One-byte variant: requires a flex part of exactly 1, which UpdateCommand fills with the
        /// byte's hex string before the item is flagged.
        /// </summary>
        public bool SendRequestCommandByte(WTWDataItem.DataItemType argDataItem, byte argByte)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 1) && (!dataItem.CommandPending))
                {
                    string dataByte = Conversions.HexByteToSmallString(argByte);
                    dataItem.UpdateCommand(dataByte);
                    dataItem.UseCurrentApplianceSlaveAddress = true;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// The flex part size must equal argBytes.Length. A null array throws
        /// NullReferenceException, while an array of the wrong length just returns false.
        /// </summary>
        public bool SendRequestCommand(WTWDataItem.DataItemType argDataItem, byte[] argBytes)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == argBytes.Length) && (!dataItem.CommandPending))
                {
                    string dataString = Conversions.HexBytesToSmallString(argBytes);
                    dataItem.UpdateCommand(dataString);
                    dataItem.UseCurrentApplianceSlaveAddress = true;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// Word variant, for a command with a 2-byte flex part.
        /// </summary>
        public bool SendRequestCommand(WTWDataItem.DataItemType argDataItem, UInt16 argWord)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            byte[] argWordBytes = new byte[2];
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 2) && (!dataItem.CommandPending))
                {
                    // Splits the word high byte first: argWord 0x1234 gives {0x12, 0x34}.
                    argWordBytes[0] = (byte)(argWord >> 8);
                    argWordBytes[1] = (byte)(argWord & 0xff);
                    string dataString = Conversions.HexBytesToSmallString(argWordBytes);
                    dataItem.UpdateCommand(dataString);
                    dataItem.UseCurrentApplianceSlaveAddress = true;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// String variant: each char becomes one byte, so the string length must equal the flex
        /// part size. argData is read before the lookup, so null throws even for unregistered
        /// items.
        /// </summary>
        public bool SendRequestCommand(WTWDataItem.DataItemType argDataItem, string argData)
        {
            bool commandPending = false;
            byte[] argBytes = new byte[argData.Length];
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((!dataItem.CommandPending) && (dataItem.CommandFlexPartSize == argData.Length))
                {
                    // Keeps the low 8 bits of each char: "AB" gives {0x41, 0x42}.
                    for (UInt16 i = 0; i < argData.Length; i++) argBytes[i] = (byte)argData[i];
                    string dataString = Conversions.HexBytesToSmallString(argBytes);
                    dataItem.UpdateCommand(dataString);
                    dataItem.UseCurrentApplianceSlaveAddress = true;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }

        /// <summary>
        /// Runs the same checks as SendRequestCommand(argDataItem), but the command goes to
        /// argDestinationAddress, which is stored on the item and also placed in the reply token.
        /// </summary>
        public bool SendToAddrRequestCommand(WTWDataItem.DataItemType argDataItem, byte argDestinationAddress)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 0) && (!dataItem.CommandPending))
                {
                    // The address is written before CommandPending, so the worker finds it in
                    // place when it picks up the flagged item.
                    dataItem.ApplianceSlaveAddress = argDestinationAddress;
                    dataItem.UseCurrentApplianceSlaveAddress = false;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }

            }
            return commandPending;
        }

        /// <summary>
        /// One-byte variant with an explicit destination address; the flex part must be exactly 1.
        /// </summary>
        public bool SendToAddrRequestCommandByte(WTWDataItem.DataItemType argDataItem, byte argDestinationAddress, byte argByte)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 1) && (!dataItem.CommandPending))
                {
                    string dataByte = Conversions.HexByteToSmallString(argByte);
                    dataItem.UpdateCommand(dataByte);
                    dataItem.ApplianceSlaveAddress = argDestinationAddress;
                    dataItem.UseCurrentApplianceSlaveAddress = false;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// Byte-array variant with an explicit destination; the array length must equal the flex
        /// part size.
        /// </summary>
        public bool SendToAddrRequestCommand(WTWDataItem.DataItemType argDataItem, byte argDestinationAddress, byte[] argBytes)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == argBytes.Length) && (!dataItem.CommandPending))
                {
                    string dataString = Conversions.HexBytesToSmallString(argBytes);
                    dataItem.UpdateCommand(dataString);
                    dataItem.ApplianceSlaveAddress = argDestinationAddress;
                    dataItem.UseCurrentApplianceSlaveAddress = false;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// Word variant with an explicit destination; the word is split high byte first, as in
        /// SendRequestCommand(argDataItem, argWord).
        /// </summary>
        public bool SendToAddrRequestCommand(WTWDataItem.DataItemType argDataItem, byte argDestinationAddress, UInt16 argWord)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            byte[] argWordBytes = new byte[2];
            if (dataItem != null)
            {
                if ((dataItem.CommandFlexPartSize == 2) && (!dataItem.CommandPending))
                {
                    argWordBytes[0] = (byte)(argWord >> 8);
                    argWordBytes[1] = (byte)(argWord & 0xff);
                    string dataString = Conversions.HexBytesToSmallString(argWordBytes);
                    dataItem.UpdateCommand(dataString);
                    dataItem.ApplianceSlaveAddress = argDestinationAddress;
                    dataItem.UseCurrentApplianceSlaveAddress = false;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
        /// <summary>
        /// String variant with an explicit destination. The length check runs after the
        /// CommandPending check, so a null argData only throws when the item is registered and not
        /// pending.
        /// </summary>
        public bool SendToAddrRequestCommand(WTWDataItem.DataItemType argDataItem, byte argDestinationAddress, string argData)
        {
            bool commandPending = false;
            var dataItem = GetDataItemFromRequestList(argDataItem);
            if (dataItem != null)
            {
                if ((!dataItem.CommandPending) && (dataItem.CommandFlexPartSize == argData.Length))
                {
                    byte[] argBytes = new byte[argData.Length];
                    // Uses the same low-byte conversion as SendRequestCommand(argDataItem,
                    // argData).
                    for (UInt16 i = 0; i < argData.Length; i++) argBytes[i] = (byte)argData[i];
                    dataItem.UpdateCommand(Conversions.HexBytesToSmallString(argBytes));
                    dataItem.ApplianceSlaveAddress = argDestinationAddress;
                    dataItem.UseCurrentApplianceSlaveAddress = false;
                    dataItem.CommandPending = true;
                    WTWDataItemManager.WTWSync.waitForRequestItemAvailable[WTWDataItemManager.WTWSync.REQUEST_ITEM_AVAILABLE_EVENT].Set();
                    commandPending = true;
                }
            }
            return commandPending;
        }
    }
}
