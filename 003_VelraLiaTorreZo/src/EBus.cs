/*
 * Drives an eBus interface attached through an FTDI FT232R USB serial chip. It finds matching
 * devices, opens one at 2400 baud 8N1, and runs a BackgroundWorker loop that waits on the EBusSync
 * handles, reads whatever bytes are buffered and republishes them as events. Each chunk read goes
 * first through VerifyCommand: while a command written by SendCommand awaits its answer,
 * VerifyCommand matches the echoed command, its ACK and the length-prefixed response, and reports
 * the result with the caller's token. The same bytes then feed ProcessByte and the heartbeat
 * counters, which EBusHeartBeatCheck turns into online/offline events. The call order is
 * EBusCandidateDeviceList, OpenDevice, SetupeBusReadingThread, StartReadingThread; stopping tears
 * the worker down, so setup must be repeated before the next start, and one semaphore serializes
 * the FTDI calls of reader and writers.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Threading;
using VelraLia.TorreZo.Common;
using VelraLia.TorreZo.Common.Exceptions;
using VelraLia.TelvaLio;
using FTD2XX_NET;

namespace VelraLia.TorreZo
{
    /// <summary>
    /// All device and protocol state lives in static fields, so there is a single eBus connection
    /// for the whole program and nothing here is per instance.
    /// </summary>
    public static class EBus
    {
        #region DEBUG
        /// <summary>
        /// Last marker written by the read loop, ReadData or RunWorkerCompleted (values 1 to 19 at
        /// fixed points), showing where the reader thread last got to.
        /// </summary>
        public static int DEBUGReadThreadLocation
        {
            get { return _debugReadThreadLocation; }
        }

        /// <summary>
        /// Last marker reached in WriteData: 6 means the FTDI write reported an error, 7 that fewer
        /// bytes were written than requested.
        /// </summary>
        public static int DEBUGWriteLocation
        {
            get { return _debugWriteLocation; }
        }

        /// <summary>
        /// Counts how often the read loop woke through the one-second timeout handle rather than
        /// data or abort; it is never reset.
        /// </summary>
        public static int DEBUGErrorReadThread
        {
            get { return _debugErrorReadThread; }
        }
        #endregion
        #region Definitions
        /// <summary>
        /// Compared with FT_DEVICE_INFO_NODE.ID during enumeration; together with the chip type it
        /// decides which FTDI devices count as eBus candidates.
        /// </summary>
        private const uint USBRINK_VENDOR_ID = 0x04036001;
        private const FTDI.FT_DEVICE USBBRINK_FTDI_DEVICE_TYPE = FTDI.FT_DEVICE.FT_DEVICE_232R;

        #region EBus interface communication attributes
        /// <summary>
        /// Serial settings applied in OpenDevice: 2400 baud, 8 data bits, 1 stop bit, no parity, no
        /// flow control.
        /// </summary>
        private const uint EBUS_COMMUNICATION_BAUDRATE = 2400;
        private const byte EBUS_COMMUNICATION_DATA_BITS = FTDI.FT_DATA_BITS.FT_BITS_8;
        private const byte EBUS_COMMUNICATION_STOP_BITS = FTDI.FT_STOP_BITS.FT_STOP_BITS_1;
        private const byte EBUS_COMMUNICATION_PARITY = FTDI.FT_PARITY.FT_PARITY_NONE;
        private const UInt16 EBUS_COMMUNICATION_FLOW_CTRL = FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE;
        /// <summary>
        /// The XON/XOFF characters are passed to SetFlowControl but have no effect while flow
        /// control is FT_FLOW_NONE.
        /// </summary>
        private const byte EBUS_COMMUNICATION_FLOW_CTRL_XON = 0x11;
        private const byte EBUS_COMMUNICATION_FLOW_CTRL_XOFF = 0x13;
        /// <summary>
        /// Milliseconds handed to SetTimeouts; since the reader only requests bytes already
        /// reported as available, the read timeout only bounds a single Read call.
        /// </summary>
        private const UInt32 EBUS_COMMUNICATION_TIMEOUT_READ = 5000;
        private const UInt32 EBUS_COMMUNICATION_TIMEOUT_WRITE = 0;
        #endregion

        /// <summary>
        /// Interval of _ReadEBusTimeOutTimer, whose tick signals handle 1 so the read loop wakes
        /// and polls even when no receive event arrives.
        /// </summary>
        private const double TIMEOUT_EBUS_READ = 1;                                 // 1 second timeout
        /// <summary>
        /// Interval of _checkResponseTimeOutTimer, started after a checked write; if the echo of
        /// the command is not fully matched by then, the next SYN abandons the wait with a null
        /// response.
        /// </summary>
        private const double TIMEOUT_EBUS_CHECK_RESPONSE = 0.5;                     // 0.5 second timeout after first command byte

        #endregion

        #region Switches

        #region Public

        #region filters
        /// <summary>
        /// When true, each SYN byte (0xAA) is also forwarded as "AA" text through
        /// EBusDataChangeEvent; otherwise SYNs only mark message boundaries.
        /// </summary>
        public static bool FilterShowSync
        {
            get { return _filterShowSync; }
            set { _filterShowSync = value; }
        }

        public static bool FilterShowSubstitute
        {
            get { return _filterShowSubstitute; }
            set { _filterShowSubstitute = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Fields

        #region Private

        #region Configuration

        // FTDI device
        static FTDI _FtdiDevice = new FTDI();
        // Candidate count
        private static uint _eBusCandidateCount = 0;
        // Open candidate list
        private static EBusDeviceData[] _eBusCandidateList;

        // Read timeout timer
        private static DispatcherTimer _ReadEBusTimeOutTimer = new DispatcherTimer();

        // Thread handling
        private static Semaphore _eBusAccessLock;
        /// <summary>
        /// Set by SetupeBusReadingThread and cleared in RunWorkerCompleted; StartReadingThread and
        /// StopReadingThread refuse to act without it.
        /// </summary>
        private static bool _eBusReceiveThreadInitialized = false;
        /// <summary>
        /// True from StartReadingThread until the worker completes; prevents starting the worker
        /// twice.
        /// </summary>
        private static bool _eBusReceiveThreadRunning = false;
        private static BackgroundWorker _eBusDataReceivedHandler;
        /// <summary>
        /// Set after purging the receive buffer; while set, the read loop skips waiting on the
        /// handles and reads straight away, and it is cleared only once a read returns bytes.
        /// </summary>
        private static bool _eBusReceiveBufferPurged;

        // Flag indicates that send command is pending
        private static bool _sendCommandPending = false;

        #endregion

        #region Send/Receive control
        // Needed to timeout after sending first part of command
        private static DispatcherTimer _checkResponseTimeOutTimer = new DispatcherTimer();
        /// <summary>
        /// Set by the check-response timer when the command echo is still incomplete after 0.5 s;
        /// VerifyCommand acts on it at the next SYN.
        /// </summary>
        private static bool _responseTimeoutOccurred = false;

        private static bool _filterShowSync = false;
        private static bool _filterShowSubstitute = false;
        /// <summary>
        /// True while VerifyCommand tracks a written command; taken from WriteData's argument and
        /// cleared whenever a response or null is returned.
        /// </summary>
        private static bool _checkResponse = false;
        /// <summary>
        /// Copy of the bytes last written with response checking, in escaped wire form, so the bus
        /// echo can be compared byte by byte.
        /// </summary>
        private static byte[] _toCheckCommand = null;
        /// <summary>
        /// Response being assembled by VerifyCommand: the length byte, the data bytes and the CRC,
        /// with substitutions undone.
        /// </summary>
        private static byte[] _toCheckResponse = null;
        private static int _toCheckResponseIndex = 0;
        /// <summary>
        /// Caller's ResponseIndex from the command in flight, handed back unchanged in the response
        /// event.
        /// </summary>
        private static object _responseToken = null;

        /// <summary>
        /// Activity counters filled by the read loop, VerifyCommand and ProcessByte and zeroed by
        /// EBusHeartBeatCheck, so they describe only the interval since its last call.
        /// </summary>
        private static int _syncHeartBeatCounter = 0;
        private static int _dataHeartBeatCounter = 0;
        private static int _errorCounter = 0;

        private static int _debugReadThreadLocation = 0;
        private static int _debugWriteLocation = 0;
        private static int _debugErrorReadThread = 0;

        /// <summary>
        /// Last state reported through EBusToggleOnlineEvent, so the event fires only on a change.
        /// </summary>
        private static bool _EBusOnline = false;
        #endregion

        #region Write/Verify Data
        /// <summary>
        /// Position in _toCheckCommand of the next echoed byte to match.
        /// </summary>
        private static UInt32 _VerifyCommandIndex = 0;
        /// <summary>
        /// True once the whole command echo has been seen; VerifyCommand then switches from
        /// matching the echo to reading the ACK and the response.
        /// </summary>
        private static bool _VerifyCommandComplete = false;
        /// <summary>
        /// Response length taken from the first decoded byte after the ACK; the response buffer is
        /// sized from it.
        /// </summary>
        private static UInt32 _VerifyResponseLength = 0;
        private static bool _VerifyResponseLengthRead = false;
        /// <summary>
        /// Set when 0xA9 was read in the response, so the next byte is decoded as a substituted
        /// value.
        /// </summary>
        private static bool _VerifySubstCharRead = false;
        private static bool _VerifyAckNackRead = false;
        #endregion

        #region Reading/Analyzing
        /// <summary>
        /// ProcessByte's pending-substitution flag; it persists across calls, so a 0xA9 at the end
        /// of one chunk still decodes the first byte of the next.
        /// </summary>
        private static bool replaceChar = false;
        /// <summary>
        /// Current stage of ProcessByte's response tracking; starts at Wait and moves to ChkCmd
        /// when expectResponse is set.
        /// </summary>
        private static eBusResponsePart readProgress = eBusResponsePart.Wait;
        private static byte[] commandCompareBuffer;
        /// <summary>
        /// Command bytes still to be matched in ChkCmd; the next expected byte sits at
        /// commandCompareBuffer.Length minus this count.
        /// </summary>
        private static int commandChkProgressCount;
        private static int dataSize = 0;
        /// <summary>
        /// Tells the first CRC after a matched command from the second; see the CRC stage in
        /// ProcessByte.
        /// </summary>
        private static bool firstResponse = true;
        private static bool expectResponse = false;
        #endregion

        /// <summary>
        /// Internal class which holds the EBus device data.
        /// </summary>
        private class EBusDeviceData
        {
            #region Fields
            /// <summary>
            /// Raw FTDI enumeration record, kept so OpenDevice can reach the serial number.
            /// </summary>
            private FTDI.FT_DEVICE_INFO_NODE _ftdiDeviceInfo;
            private EBusDeviceInfo _eBusDeviceInfo;

            /// <summary>
            /// Static, so shared by every instance: it counts all EBusDeviceData objects ever
            /// constructed across enumerations, not the candidates in the current list.
            /// </summary>
            private static uint _count;
            #endregion Fields

            #region Properties
            /// <summary>
            /// EBusDeviceInfo is built from the location id and serial number only when the record
            /// is not null; the shared counter is increased either way.
            /// </summary>
            public EBusDeviceData(FTDI.FT_DEVICE_INFO_NODE argFtdiInfo)
            {
                _ftdiDeviceInfo = argFtdiInfo;

                if (argFtdiInfo != null)
                {
                    _eBusDeviceInfo = new EBusDeviceInfo(argFtdiInfo.LocId,
                                                        argFtdiInfo.SerialNumber);
                }

                _count++;
            }

            public FTDI.FT_DEVICE_INFO_NODE FtdiDeviceInfo
            {
                get
                {
                    return _ftdiDeviceInfo;
                }
            }

            public EBusDeviceInfo EBusDeviceInfo
            {
                get
                {
                    return _eBusDeviceInfo;
                }
            }

            /// <summary>
            /// Returns the shared construction counter, so every instance reports the same value.
            /// </summary>
            public uint Count
            {
                get
                {
                    return _count;
                }
            }
            #endregion Properties
        }

        #endregion

        #endregion

        #region Return codes
        /// <summary>
        /// Result codes of the public device and thread calls; OK is 0 and the rest follow in
        /// declaration order.
        /// </summary>
        public enum EBUS_RETURN_STATUS
        {
            OK = 0,
            UNKNOWN_ERROR,
            NO_DEVICES_FOUND,
            NO_VALID_DEVICE_FOUND,
            INVALID_DEVICE_INDEX,
            OPEN_DEVICE_FAILED,
            CLOSE_DEVICE_FAILED,
            CONFIGURE_DEVICE_FAILED,
            RCV_THREAD_ALREADY_INITIALIZED,
            RCV_THREAD_NOT_INITIALIZED,
            WRITE_FAILED,
            NOT_ALL_DATA_WRITTEN,
            THREAD_ALREADY_RUNNING,
            THREAD_NOT_RUNNING
        }
        #endregion

        #region Events
        /// <summary>
        /// Verdict returned by EBusHeartBeatCheck for the activity seen since its previous call.
        /// </summary>
        public enum EBusHeartBeatType
        {
            NoSignal,
            SyncDetected,
            DataDetected,
            ErrorsDetected
        }
        /// <summary>
        /// Any error wins; SYNs with data give DataDetected, SYNs alone SyncDetected, data without
        /// any SYN counts as ErrorsDetected, and nothing at all gives NoSignal. E.g. sync 3, data
        /// 0, errors 0 gives SyncDetected. It then raises EBusToggleOnlineEvent on a change:
        /// offline only after NoSignal, online after SyncDetected or DataDetected, while
        /// ErrorsDetected leaves the state as it was. The counters are zeroed at the end, so each
        /// result covers the time between two calls.
        /// </summary>
        public static EBusHeartBeatType EBusHeartBeatCheck()
        {
            EBusHeartBeatType returnType = EBusHeartBeatType.NoSignal;

            if (_errorCounter > 0)
            {
                returnType = EBusHeartBeatType.ErrorsDetected;
            }
            else if (_syncHeartBeatCounter > 0)
            {
                if (_dataHeartBeatCounter > 0)
                {
                    returnType = EBusHeartBeatType.DataDetected;
                }
                else
                {
                    returnType = EBusHeartBeatType.SyncDetected;
                }
            }
            else if (_dataHeartBeatCounter > 0)
            {
                returnType = EBusHeartBeatType.ErrorsDetected;                  // Inconsistent
            }
            else
            {
                returnType = EBusHeartBeatType.NoSignal;                        // Nothing detected
            }

            // Check if EBus going offline
            if ((returnType == EBusHeartBeatType.NoSignal) && _EBusOnline)
            {
                EBus.CreateEBusToggleOnlineEvent(false);
                _EBusOnline = false;
            }
            else
            {   // Check if EBus going online
                if ((returnType == EBusHeartBeatType.SyncDetected) ||
                    (returnType == EBusHeartBeatType.DataDetected))
                {
                    if (!_EBusOnline)
                    {
                        EBus.CreateEBusToggleOnlineEvent(true);
                        _EBusOnline = true;
                    }
                }
            }

            // Reset values
            _syncHeartBeatCounter = 0;
            _dataHeartBeatCounter = 0;
            _errorCounter = 0;

            return returnType;
        }

        #region EBus going online or offline
        /// <summary>
        /// Carries the new state: true when activity appears while offline, false after an interval
        /// with no bytes at all.
        /// </summary>
        public class EBusToggleOnlineEventArgs : EventArgs
        {
            public bool EBusOnline;

            public EBusToggleOnlineEventArgs(bool argEBusOnline)
            {
                this.EBusOnline = argEBusOnline;
            }
        }

        /// <summary>
        /// Delegate for EBus going online/offline.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HandleEBusToggleOnline(object sender, EBusToggleOnlineEventArgs e);

        /// <summary>
        /// Event that is raised when EBus connection has been established(TRUE) or is offline(FALSE).
        /// </summary>
        public static event HandleEBusToggleOnline EBusToggleOnlineEvent;

        /// <summary>
        /// Raises EBusToggleOnlineEvent with a null sender; it is called only from
        /// EBusHeartBeatCheck, so handlers run on the thread that polls the heartbeat.
        /// </summary>
        private static void CreateEBusToggleOnlineEvent(bool argEBusOnline)
        {
            EBusToggleOnlineEventArgs args = new EBusToggleOnlineEventArgs(argEBusOnline);

            if (EBusToggleOnlineEvent != null)
            {
                EBusToggleOnlineEvent(null, args);
            }
        }

        #endregion

        #region Data received
        /// <summary>
        /// One piece of bus traffic for display: either one byte as text, or, with StartNewMessage
        /// true and empty strings, a boundary marker emitted at a SYN.
        /// </summary>
        public class EBusDataChangeEventArgs : EventArgs
        {
            public bool StartNewMessage;
            public string EBusDataString;
            public string EBusDataSpacedString;

            public EBusDataChangeEventArgs(string argDataString, string argDataSpacedString, bool argStartNewMessage)
            {
                EBusDataString = argDataString;
                EBusDataSpacedString = argDataSpacedString;
                StartNewMessage = argStartNewMessage;
            }
        }

        /// <summary>
        /// Delegate for events which forwards the received data byte to repsective listeners
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="argEventArgs"></param>
        public delegate void HandleEBusDataChange(object sender, EBusDataChangeEventArgs argEventArgs);

        /// <summary>
        /// Event that is raised when the EBus has received new data.
        /// </summary>
        public static event HandleEBusDataChange EBusDataChangeEvent;

        /// <summary>
        /// Read thread cancelled in background
        /// </summary>
        public class EBusReadThreadCancelledEventArgs : EventArgs
        {
            public EBusReadThreadCancelledEventArgs()
            {
            }
        }

        /// <summary>
        /// Delegate to the event when the reading thread has been cancelled is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HandleEBusReadThreadCancelled(object sender, EBusReadThreadCancelledEventArgs e);

        /// <summary>
        /// Event when the reading thread has been cancelled.
        /// </summary>
        public static event HandleEBusReadThreadCancelled EBusReadThreadCancelledEvent;

        /// <summary>
        /// Raised from RunWorkerCompleted after the worker state has been reset; a listener can
        /// call SetupeBusReadingThread again from here.
        /// </summary>
        private static void DataReceiveThreadCancelled()
        {
            EBusReadThreadCancelledEventArgs args = new EBusReadThreadCancelledEventArgs();

            if (EBusReadThreadCancelledEvent != null)
            {
                EBusReadThreadCancelledEvent(null, args);
            }
        }
        #endregion

        #region Send Master message allowed
        public class EBusSendMasterMsgAllowedEventArgs : EventArgs
        {
            public EBusSendMasterMsgAllowedEventArgs()
            {
            }
        }

        /// <summary>
        /// Delegate for send master message allowed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HandleEBusSendMasterMsgAllowed(object sender, EBusSendMasterMsgAllowedEventArgs e);

        /// <summary>
        /// Event that is raised when received data ends with a SYN (0xAA) while no command is pending. This can be used to send the next Master message
        /// </summary>
        public static event HandleEBusSendMasterMsgAllowed EBusSendMasterMsgAllowedEvent;
        #endregion

        #region Response received
        /// <summary>
        /// EBusResponseString is the decoded response (length, data, CRC), or null after a NACK, an
        /// unexpected byte in place of the ACK, a timeout, or a SYN before completion;
        /// EBusResponseToken is the token stored by SendCommand.
        /// </summary>
        public class EBusResponseReceivedEventArgs : EventArgs
        {
            public byte[] EBusResponseString;
            public object EBusResponseToken;

            public EBusResponseReceivedEventArgs(byte[] argResponse, object argToken)
            {
                EBusResponseString = argResponse;
                EBusResponseToken = argToken;
            }
        }

        /// <summary>
        /// Delegate for a response received event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HandleEBusResponseReceived(object sender, EBusResponseReceivedEventArgs e);

        /// <summary>
        /// Event that is raised when the response to a sent command has been received (null when none was received).
        /// </summary>
        public static event HandleEBusResponseReceived EBusResponseReceivedEvent;
        /// <summary>
        /// The single exit of a tracked command: it clears the pending flag, so
        /// master-message-allowed events can resume, and raises the response event with the current
        /// token. Because it is called from VerifyCommand, handlers run on the read worker thread.
        /// </summary>
        private static void ReturnResponse(byte[] argResponse)
        {
            _sendCommandPending = false;

            EBusResponseReceivedEventArgs args = new EBusResponseReceivedEventArgs(argResponse, _responseToken);

            if (EBusResponseReceivedEvent != null)
            {
                EBusResponseReceivedEvent(null, args);
            }
        }
        #endregion

        #endregion

        #region Public

        #region EBus device related
        /// <summary>
        /// Number of matching devices found by the last EBusCandidateDeviceList call; OpenDevice
        /// accepts only indices below it.
        /// </summary>
        public static uint EBusCandidateCount
        {
            get { return _eBusCandidateCount; }
        }

        /// <summary>
        /// Rebuilds the candidate list by querying the device count and the FTDI device list, then
        /// keeping only entries whose ID and chip type match the constants above, packed at the
        /// front. The array is sized for all devices, so slots from the count onward stay null. A
        /// failing FTDI query gives UNKNOWN_ERROR, zero devices NO_DEVICES_FOUND, and no match
        /// NO_VALID_DEVICE_FOUND. The count is reset first, so any failure leaves it at 0.
        /// </summary>
        public static EBUS_RETURN_STATUS EBusCandidateDeviceList()
        {
            uint numDevices = 0;
            EBUS_RETURN_STATUS returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;

			_eBusCandidateCount = 0;

			// Get number of devices
			if (_FtdiDevice.GetNumberOfDevices(ref numDevices) != FTDI.FT_STATUS.FT_OK)
            {
                returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;
            }
            else
            {
                if (numDevices == 0)
                {
                    returnStatus = EBUS_RETURN_STATUS.NO_DEVICES_FOUND;
                }
                else
                {
                    FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceInfo = new FTDI.FT_DEVICE_INFO_NODE[numDevices];

                    _eBusCandidateList = new EBusDeviceData[numDevices];


                    if (_FtdiDevice.GetDeviceList(ftdiDeviceInfo) == FTDI.FT_STATUS.FT_OK)
                    {
                        for (uint i = 0; i < (int)numDevices; i++)
                        {
                            // Verify whether device matches our "profile"
                            if ((ftdiDeviceInfo[i].ID == USBRINK_VENDOR_ID) &&
                                (ftdiDeviceInfo[i].Type == USBBRINK_FTDI_DEVICE_TYPE))
                            {
                                _eBusCandidateList[_eBusCandidateCount] = new EBusDeviceData(ftdiDeviceInfo[i]);
                                _eBusCandidateCount++;
                            }
                        }
                        if (_eBusCandidateCount == 0)
                        {
                            returnStatus = EBUS_RETURN_STATUS.NO_VALID_DEVICE_FOUND;
                        }
                        else
                        {
                            returnStatus = EBUS_RETURN_STATUS.OK;
                        }
                    }
                    else
                    {
                        returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;
                    }
                }
            }

            return returnStatus;
        }

        /// <summary>
        /// Opens the candidate at the given index by its serial number and configures it for eBus.
        /// EBusCandidateDeviceList must run first, since the index is checked against its count.
        /// The configuration steps run in order and stop at the first failure, returning
        /// CONFIGURE_DEVICE_FAILED while the device stays open.
        /// </summary>
        public static EBUS_RETURN_STATUS OpenDevice(uint argDeviceIndex)
        {
            EBUS_RETURN_STATUS retVal = EBUS_RETURN_STATUS.UNKNOWN_ERROR;

            if (argDeviceIndex >= _eBusCandidateCount)
            {
                retVal = EBUS_RETURN_STATUS.INVALID_DEVICE_INDEX;
            }
            else
            {
                if (_FtdiDevice.OpenBySerialNumber(_eBusCandidateList[argDeviceIndex].FtdiDeviceInfo.SerialNumber) != FTDI.FT_STATUS.FT_OK)
                {
                    retVal = EBUS_RETURN_STATUS.OPEN_DEVICE_FAILED;
                }
				else
				{
					// Configure for EBus
					// BaudRate
					if (_FtdiDevice.SetBaudRate(EBUS_COMMUNICATION_BAUDRATE) != FTDI.FT_STATUS.FT_OK)
					{
						retVal = EBUS_RETURN_STATUS.CONFIGURE_DEVICE_FAILED;
					}
					// DataBits, StopBits, Parity
					else if (_FtdiDevice.SetDataCharacteristics(EBUS_COMMUNICATION_DATA_BITS,
																EBUS_COMMUNICATION_STOP_BITS,
																EBUS_COMMUNICATION_PARITY) != FTDI.FT_STATUS.FT_OK)
					{
						retVal = EBUS_RETURN_STATUS.CONFIGURE_DEVICE_FAILED;
					}
					// Flow control
					else if (_FtdiDevice.SetFlowControl(EBUS_COMMUNICATION_FLOW_CTRL,
														EBUS_COMMUNICATION_FLOW_CTRL_XON,
														EBUS_COMMUNICATION_FLOW_CTRL_XOFF) != FTDI.FT_STATUS.FT_OK)
					{
						retVal = EBUS_RETURN_STATUS.CONFIGURE_DEVICE_FAILED;
					}
					// TimeOuts
					else if (_FtdiDevice.SetTimeouts(EBUS_COMMUNICATION_TIMEOUT_READ,
														EBUS_COMMUNICATION_TIMEOUT_WRITE) != FTDI.FT_STATUS.FT_OK)
					{
						retVal = EBUS_RETURN_STATUS.CONFIGURE_DEVICE_FAILED;
					}
					else
					{
						retVal = EBUS_RETURN_STATUS.OK;
					}
                }
            }

            return retVal;
        }

        /// <summary>
        /// Closes the FTDI handle and maps the result to OK or CLOSE_DEVICE_FAILED; it does not
        /// touch the reading thread or its flags.
        /// </summary>
        public static EBUS_RETURN_STATUS CloseDevice()
        {
            EBUS_RETURN_STATUS retVal = EBUS_RETURN_STATUS.UNKNOWN_ERROR;

            if (_FtdiDevice.Close()!= FTDI.FT_STATUS.FT_OK)
            {
                retVal = EBUS_RETURN_STATUS.CLOSE_DEVICE_FAILED;
            }
            else
            {
                retVal = EBUS_RETURN_STATUS.OK;
            }

            return retVal;
        }
        #endregion

        #region Receiving data
        /// <summary>
        /// Takes the access semaphore, asks how many bytes are buffered and reads that many. The
        /// semaphore is released on every branch before any processing, so VerifyCommand and the
        /// event handlers run without holding it and writers such as writeAck can proceed. Bytes
        /// that were read go through VerifyCommand first and come back wrapped in EBusData; a
        /// status error, zero available bytes or zero bytes read all return a parameterless
        /// EBusData.
        /// </summary>
        public static EBusData ReadData()
        {
            uint numBytesRead = 0;
            uint bytesAvailable = 0;
            EBusData eBusData = null;

            _debugReadThreadLocation = 10;
            _eBusAccessLock.WaitOne();
            _debugReadThreadLocation = 11;
            if (_FtdiDevice.GetRxBytesAvailable(ref bytesAvailable) != FTDI.FT_STATUS.FT_OK)
            {
				_debugReadThreadLocation = 12;
				_eBusAccessLock.Release();
				eBusData = new EBusData();
			}
            else
            {
                if (bytesAvailable > 0)
                {
                    // The buffer is sized to the reported count; Read may deliver fewer, so only
                    // numBytesRead bytes are used afterwards.
                    byte[] inBuf = new byte[bytesAvailable];
                    FTDI.FT_STATUS returnStatus;

                    _debugReadThreadLocation = 13;
                    returnStatus = _FtdiDevice.Read(inBuf, bytesAvailable, ref numBytesRead);
                    _eBusAccessLock.Release();

                    if (returnStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        _debugReadThreadLocation = 14;
                        eBusData = new EBusData();
                    }
                    else
                    {
                        if (numBytesRead > 0)
                        {
                            _debugReadThreadLocation = 15;
                            // The chunk is checked before it is returned, so a pending command's
                            // response is resolved before the same bytes are published by the read
                            // loop.
                            VerifyCommand(inBuf, numBytesRead);
                            eBusData = new EBusData(inBuf, (int)numBytesRead);
                        }
						else
                        {
                            _debugReadThreadLocation = 16;
							eBusData = new EBusData();
                        }
                    }
                    _debugReadThreadLocation = 17;
                }
                else
                {
                    _debugReadThreadLocation = 18;
					_eBusAccessLock.Release();
                    eBusData = new EBusData();
                }
            }

            _debugReadThreadLocation = 19;
            return eBusData;
        }

        /// <summary>
        /// Phase one matches each non-SYN byte against _toCheckCommand; a byte that does not match
        /// is skipped without advancing, and a SYN restarts the match, or gives up with null once
        /// the timer has fired. Phase two, after the full echo, expects ACK 0x00, then the length,
        /// data and CRC bytes, undoing 0xA9 substitutions. A NACK, any other byte in place of the
        /// ACK, or a SYN ends the wait with null. The loop stops as soon as _checkResponse is
        /// cleared, leaving the rest of the chunk unexamined.
        /// </summary>
        private static void VerifyCommand(byte[] argData, UInt32 argDataLength)
        {
            int i = 0;

            if (_checkResponse)
            {
                for (i = 0; (i < (int)argDataLength) && (_checkResponse); i++)
                {
                    if (!_VerifyCommandComplete)
                    {
                        if (argData[i] == 0xaa)
                        {                                                       // SYN
                            if (_responseTimeoutOccurred)
                            {                                                   // Break off because a timeout occured
                                // Reset everything
                                _VerifyCommandIndex = 0;
                                _VerifyCommandComplete = false;
                                _VerifyResponseLength = 0;
                                _VerifyResponseLengthRead = false;
                                _VerifySubstCharRead = false;
                                _checkResponse = false;
                                ReturnResponse(null);
                                _responseTimeoutOccurred = false;
                            }
                            else
                            {                                                   // Restart verifying
                                _VerifyCommandIndex = 0;
                            }
                        }
                        else
                        {
                            // The comparison uses the escaped bytes as written, so substituted
                            // command bytes are matched in their two-byte wire form.
                            if (_toCheckCommand[_VerifyCommandIndex] == argData[i])
                            {                                                   // Byte matches
                                if (_VerifyCommandIndex < _toCheckCommand.Length - 1)
                                {
                                    _VerifyCommandIndex++;                      // Inc for next test
                                }
                                else
                                {                                               // Command has been found completely...
                                    // Stopping the timer here keeps a late tick from flagging a
                                    // timeout for a command whose echo is complete; the tick
                                    // handler also checks _VerifyCommandComplete.
                                    _checkResponseTimeOutTimer.Stop();
                                    _VerifyCommandComplete = true;              // Stop comparing and handle...
                                    _responseTimeoutOccurred = false;
                                    _VerifySubstCharRead = false;
                                    _VerifyResponseLengthRead = false;
                                    _VerifyAckNackRead = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any SYN after the echo and before the response is complete abandons the
                        // command with a null response.
                        if (argData[i] == 0xaa)
                        {                                                       // SYN
                            // Reset everything
                            _VerifyCommandIndex = 0;
                            _VerifyCommandComplete = false;
                            _VerifyResponseLength = 0;
                            _VerifyResponseLengthRead = false;
                            _VerifySubstCharRead = false;
                            _checkResponse = false;
                            ReturnResponse(null);
                        }
                        else
                        {
                            if (!_VerifyAckNackRead)
                            {
                                if (argData[i] == 0x00)
                                {                                               // Found ACK
                                    _VerifyAckNackRead = true;
                                }
                                else if (argData[i] == 0xff)
                                {                                               // Found NACK
                                    _errorCounter++;                            // Stop verify operation
                                    // Restart everything
                                    _VerifyCommandIndex = 0;
                                    _VerifyCommandComplete = false;
                                    _VerifyResponseLength = 0;
                                    _VerifyResponseLengthRead = false;
                                    _VerifySubstCharRead = false;
                                    _checkResponse = false;
                                    ReturnResponse(null);
                                }
                                else
                                {
                                    _errorCounter++;
                                    // Restart everything
                                    _VerifyCommandIndex = 0;
                                    _VerifyCommandComplete = false;
                                    _VerifyResponseLength = 0;
                                    _VerifyResponseLengthRead = false;
                                    _VerifySubstCharRead = false;
                                    _checkResponse = false;
                                    ReturnResponse(null);
                                }
                            }
                            else
                            {
                                // The 0xA9 itself is not stored; it only marks the next byte as a
                                // substitute.
                                if (argData[i] == 0xa9)
                                {     // Character replacement found
									_VerifySubstCharRead = true;
								}
								else
								{
									byte tmpData = argData[i];
                                    if (_VerifySubstCharRead)
                                    {
                                        // Byte arithmetic undoes the substitution: 0x00 becomes
                                        // 0xA9 and 0x01 becomes 0xAA.
                                        tmpData += 0xa9;
                                        _VerifySubstCharRead = false;
                                    }
									if (!_VerifyResponseLengthRead)
									{                               // First data byte found
										// The buffer holds length plus two bytes: the length
										// itself, the data and the CRC. E.g. length 2 gives 4
										// slots, with the length at 0, data at 1 and 2 and the CRC
										// at 3; after storing at index 3 the test index <= length
										// fails and the full array is returned. With length 0 the
										// CRC lands at index 1 and is returned at once.
										_VerifyResponseLength = tmpData;
										_VerifyResponseLengthRead = true;
										_toCheckResponseIndex = 0;
                                        _toCheckResponse = new byte[_VerifyResponseLength + 2];  // Length + CRC + <Length>
                                        _toCheckResponse[_toCheckResponseIndex] = tmpData;

										if (_toCheckResponseIndex <= _VerifyResponseLength)
										{
											_toCheckResponseIndex++;
										}
										else
										{
											// Reset everything
											_VerifyCommandIndex = 0;
											_VerifyCommandComplete = false;
											_VerifyResponseLength = 0;
											_VerifyResponseLengthRead = false;
											_VerifySubstCharRead = false;
											_checkResponse = false;
											ReturnResponse(_toCheckResponse);
										}
									}
									else
									{
                                        _toCheckResponse[_toCheckResponseIndex] = tmpData;

										if (_toCheckResponseIndex <= _VerifyResponseLength)
										{
											_toCheckResponseIndex++;
										}
										else
										{
											// Reset everything
											_VerifyCommandIndex = 0;
											_VerifyCommandComplete = false;
											_VerifyResponseLength = 0;
											_VerifyResponseLengthRead = false;
											_VerifySubstCharRead = false;
											_checkResponse = false;
											ReturnResponse(_toCheckResponse);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region Sending data
		/// <summary>
		/// Writes a lone ACK without response tracking; like any unchecked write, it also clears
		/// _checkResponse and the pending-command flag.
		/// </summary>
		private static void writeAck()
        {
            WriteData(new byte[] { 0x00 }, false);
        }

        private static void writeAckSyn()
        {
            WriteData(new byte[] { 0x00, 0xAA }, false);
        }

		/// <summary>
		/// Writes raw bytes under the access semaphore. With argCheckResponse, the bytes are copied
		/// into _toCheckCommand before writing, so an echo that arrives at once can still be
		/// matched, and the 0.5 s timer starts after the write. Without it, tracking is switched
		/// off and the pending flag is cleared. A failed status gives WRITE_FAILED, but the byte
		/// count is checked afterwards, and a short write overrides it with NOT_ALL_DATA_WRITTEN.
		/// </summary>
		public static EBUS_RETURN_STATUS WriteData(byte[] dataToWrite, bool argCheckResponse)
		{
			EBUS_RETURN_STATUS returnStatus = EBUS_RETURN_STATUS.OK;
			uint bytesWritten = 0;

			_debugWriteLocation = 1;
			_checkResponse = argCheckResponse;

            if (_checkResponse)
            {
                _debugWriteLocation = 2;
                _toCheckCommand = new byte[dataToWrite.Length];
                for (int i = 0; i < dataToWrite.Length; i++)
                {
                    _toCheckCommand[i] = dataToWrite[i];
                }
            }
            _debugWriteLocation = 3;
			_eBusAccessLock.WaitOne();                                          // Protect comm lib calls
			_debugWriteLocation = 4;
			FTDI.FT_STATUS ftStatus = _FtdiDevice.Write(dataToWrite, dataToWrite.Length, ref bytesWritten);
			_debugWriteLocation = 5;
            _eBusAccessLock.Release();

			if (argCheckResponse)
            {                                                                   // Start send command process when ready...
                _responseTimeoutOccurred = false;
                _checkResponseTimeOutTimer.Start();
            }
            else
            {
                _sendCommandPending = false;
            }

			if (ftStatus != FTDI.FT_STATUS.FT_OK)
			{
				_debugWriteLocation = 6;
				returnStatus = EBUS_RETURN_STATUS.WRITE_FAILED;
			}

			if (dataToWrite.Length != bytesWritten)
			{
				_debugWriteLocation = 7;
				returnStatus = EBUS_RETURN_STATUS.NOT_ALL_DATA_WRITTEN;
			}

			return returnStatus;
		}

        /// <summary>
        /// Builds a telegram from the command's Source, Destination and Command hex strings,
        /// escapes it, appends the CRC and writes it with response tracking. 0xA9 goes out as A9 00
        /// and 0xAA as A9 01, and the CRC is accumulated over the escaped bytes as sent. E.g. bytes
        /// 10 FE AA become 10 FE A9 01, with the CRC taken over those four; a CRC of 0xA9 or 0xAA
        /// is itself escaped into two bytes. The pending flag is set first, so no
        /// master-message-allowed event fires while the command is being prepared.
        /// </summary>
        public static void SendCommand<T>(EBusCommand<T> argCommand)
        {
            _sendCommandPending = true;
            byte[] commandBytes = Conversions.HexStringToByteArray(argCommand.Source + argCommand.Destination + argCommand.Command);
            byte[] intermediateCommand;
            byte[] sendCommand;
            // The first pass only counts substitutions to size the escaped buffer: each 0xA9 or
            // 0xAA needs one extra byte.
            int intermediateCommandSize = commandBytes.Length;
            int intermediateCommandPointer;
            byte crcData;

            for (int i = 0; i < commandBytes.Length; i++)
            {                                                                   // Find out how many additional bytes are required for substitutes
                if ((commandBytes[i] == 0xA9) || (commandBytes[i] == 0xAA))
                {
                    intermediateCommandSize++;
                }
            }

            intermediateCommand = new byte[intermediateCommandSize];
            crcData = 0x00;
            intermediateCommandPointer = 0;
            for (int i = 0; i < commandBytes.Length; i++)
            {
                if (commandBytes[i] == 0xA9)
                {                                                               // Replace characters as per EBus spec
                    intermediateCommand[intermediateCommandPointer] = 0xA9;     // Substitute character
                    intermediateCommandPointer++;
                    intermediateCommand[intermediateCommandPointer] = 0x00;     // Substitute of 0xA9
                    crcData = CRCCalculator.eBus_crc8(0xA9, crcData);
                    crcData = CRCCalculator.eBus_crc8(0x00, crcData);
                }
                else if (commandBytes[i] == 0xAA)
                {
                    intermediateCommand[intermediateCommandPointer] = 0xA9;     // Substitute character
                    intermediateCommandPointer++;
                    intermediateCommand[intermediateCommandPointer] = 0x01;     // Substitute of 0xAA
                    crcData = CRCCalculator.eBus_crc8(0xA9, crcData);
                    crcData = CRCCalculator.eBus_crc8(0x01, crcData);
                }
                else
                {                                                               // No substitute, copy as-is
                    intermediateCommand[intermediateCommandPointer] = commandBytes[i];
                    crcData = CRCCalculator.eBus_crc8(commandBytes[i], crcData);
                }
                intermediateCommandPointer++;
            }



            if ((crcData == 0xA9) || (crcData == 0xAA))
            {
                sendCommand = new byte[intermediateCommand.Length + 2];         // Two bytes for escaped CRC
            }
            else
            {
                sendCommand = new byte[intermediateCommand.Length + 1];
            }

            for (int i = 0; i < intermediateCommand.Length; i++)
            {
                sendCommand[i] = intermediateCommand[i];
            }

            if (crcData == 0xA9)
            {                                                                   // Replace characters as per EBus spec
                sendCommand[intermediateCommand.Length] = 0xA9;                 // Substitute character
                sendCommand[intermediateCommand.Length + 1] = 0x00;             // Substitute of 0xA9
            }
            else if (crcData == 0xAA)
            {                                                                   // Replace characters as per EBus spec
                sendCommand[intermediateCommand.Length] = 0xA9;                 // Substitute character
                sendCommand[intermediateCommand.Length + 1] = 0x01;             // Substitute of 0xAA
            }
            else
            {                                                                   // No substitute, copy as-is
                sendCommand[intermediateCommand.Length] = crcData;
            }

            // Add data for tracking
            _responseToken = argCommand.ResponseIndex;
            WriteData(sendCommand, true);
        }

        /// <summary>
        /// Raised from the read loop when a chunk ends in SYN while no command is pending; handlers
        /// run on the worker thread.
        /// </summary>
        private static void SendMasterMsgAllowed()
        {
            EBusSendMasterMsgAllowedEventArgs args = new EBusSendMasterMsgAllowedEventArgs();

            if (EBusSendMasterMsgAllowedEvent != null)
            {
                EBusSendMasterMsgAllowedEvent(null, args);
            }
        }
        #endregion

        #region Setup & start of data receive thread
        /// <summary>
        /// Prepares the reader without starting it: sets the timer intervals and tick handlers,
        /// registers handle 2 of EBusSync.dataReceiveLock for FTDI receive-character events, then
        /// creates the semaphore and the BackgroundWorker. The device must already be open, because
        /// event notification is set on it. If the registration fails, UNKNOWN_ERROR is returned
        /// and nothing is marked initialized.
        /// </summary>
        public static EBUS_RETURN_STATUS SetupeBusReadingThread()
        {
            EBUS_RETURN_STATUS returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;


            if (_eBusReceiveThreadInitialized)
            {
                returnStatus = EBUS_RETURN_STATUS.RCV_THREAD_ALREADY_INITIALIZED;
            }
            else
            {
                _ReadEBusTimeOutTimer.Interval = TimeSpan.FromSeconds(TIMEOUT_EBUS_READ);
                _ReadEBusTimeOutTimer.Tick += new EventHandler(_ReadEBusTimeOutTimer_Tick);
                _checkResponseTimeOutTimer.Interval = TimeSpan.FromSeconds(TIMEOUT_EBUS_CHECK_RESPONSE);
                _checkResponseTimeOutTimer.Tick += new EventHandler(_checkResponseTimeOutTimer_Tick);

                // Index 2: data ready
                if (_FtdiDevice.SetEventNotification(FTDI.FT_EVENTS.FT_EVENT_RXCHAR,
                                                     EBusSync.dataReceiveLock[2]) == FTDI.FT_STATUS.FT_OK)
                {
                    // Created here, so ReadData, WriteData and StartReadingThread need setup to
                    // have run first; the worker's completion sets it back to null.
                    _eBusAccessLock = new Semaphore(1, 1);
                    _eBusDataReceivedHandler = new BackgroundWorker();
                    _eBusDataReceivedHandler.WorkerSupportsCancellation = true;
                    _eBusDataReceivedHandler.DoWork += new DoWorkEventHandler(_eBusDataReceivedHandler_DoWork);
                    _eBusDataReceivedHandler.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_eBusDataReceivedHandler_RunWorkerCompleted);
                    
                    _eBusReceiveThreadInitialized = true;
                    returnStatus = EBUS_RETURN_STATUS.OK;
                }
            }

            return returnStatus;
        }

        /// <summary>
        /// One-shot: it stops itself and marks a timeout only if the echo is still incomplete; the
        /// empty catch keeps any exception from leaving the handler.
        /// </summary>
        private static void _checkResponseTimeOutTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _checkResponseTimeOutTimer.Stop();                              // Only a one-shot...

                if (!_VerifyCommandComplete)
                {                                                               // If we are not done handling, timeout is occured
                    _responseTimeoutOccurred = true;
                }
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wakes the read loop through handle 1, so it polls the device even when no receive event
        /// was signalled.
        /// </summary>
        private static void _ReadEBusTimeOutTimer_Tick(object sender, EventArgs e)
        {
            EBusSync.dataReceiveLock[1].Set();                                  // Index 1: timeout
        }

        /// <summary>
        /// Requires a prior setup and no running worker. It purges the FTDI receive buffer under
        /// the semaphore so stale bytes are discarded, sets the purged flag so the first loop pass
        /// reads without waiting, then starts the worker.
        /// </summary>
        public static EBUS_RETURN_STATUS StartReadingThread()
        {
            EBUS_RETURN_STATUS returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;

            if (!_eBusReceiveThreadInitialized)
            {
                returnStatus = EBUS_RETURN_STATUS.RCV_THREAD_NOT_INITIALIZED;
            }
            else if (_eBusReceiveThreadRunning)
            {
                returnStatus = EBUS_RETURN_STATUS.THREAD_ALREADY_RUNNING;
            }
            else
            {
                // Purge EBus interface receive buffer for fresh start
                _eBusAccessLock.WaitOne();
                _FtdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);                   // Purge all data
                _eBusReceiveBufferPurged = true;
                _eBusAccessLock.Release();
                // Start the background read thread
                _eBusDataReceivedHandler.RunWorkerAsync();
                _eBusReceiveThreadRunning = true;
                returnStatus = EBUS_RETURN_STATUS.OK;
            }

            return returnStatus;
        }

        /// <summary>
        /// Only requests the stop: CancelAsync sets the cancellation flag, and signalling handle 0
        /// wakes WaitAny, which the loop turns into an exception that ends the current pass. The
        /// worker then exits at the loop test, and RunWorkerCompleted clears all thread state, so
        /// SetupeBusReadingThread must run again before the next start. OK here does not mean the
        /// worker has already stopped.
        /// </summary>
        public static EBUS_RETURN_STATUS StopReadingThread()
        {
            EBUS_RETURN_STATUS returnStatus = EBUS_RETURN_STATUS.UNKNOWN_ERROR;

            if (!_eBusReceiveThreadInitialized)
            {
                returnStatus = EBUS_RETURN_STATUS.RCV_THREAD_NOT_INITIALIZED;
            }
            else if (!_eBusReceiveThreadRunning)
            {
                returnStatus = EBUS_RETURN_STATUS.THREAD_NOT_RUNNING;
            }
            else
            {
                // Stop background thread
                _eBusDataReceivedHandler.CancelAsync();									// Request cancel
                EBusSync.dataReceiveLock[0].Set();		                                // Trigger thead (to check for requested cancel)
                returnStatus = EBUS_RETURN_STATUS.OK;
            }

            return returnStatus;
        }

        /// <summary>
        /// Background thread which checks for (new) data in buffer and transfers the
        /// received data to the respehtive listeners.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private static void _eBusDataReceivedHandler_DoWork(object sender, DoWorkEventArgs eventArgs)
        {
            // Records whether a boundary marker was already sent for the current run of SYNs, so
            // consecutive SYNs produce a single StartNewMessage event.
            BackgroundWorker bgWorker = sender as BackgroundWorker;
            bool prvDataValid = false;

			// Each pass waits (unless just purged), reads the buffered bytes and publishes them;
			// any exception, including the abort, is swallowed, and the loop test alone decides
			// whether to continue.
			do
			{
				try
				{
					_debugReadThreadLocation = 1;
					if (!_eBusReceiveBufferPurged)
					{                                                           // Don't wait if buffer has been purged...
						_debugReadThreadLocation = 2;
						// Start timeout until enough bytes have been read
						_ReadEBusTimeOutTimer.Start();

						// Wait for read-line event, abort event or (re)try after timeout...	
						EventWaitHandle[] waitPins = EBusSync.dataReceiveLock;
						// WaitAny returns the lowest signalled index: 0 abort, 1 timeout tick, 2
						// received data. Both timeout and data fall through to ReadData.
						int waitRetVal = WaitHandle.WaitAny(waitPins);
						_ReadEBusTimeOutTimer.Stop();

						_debugReadThreadLocation = 3;
						if (waitRetVal == 0)
						{                                                       // Abort requested
							throw new AbortLockException();
						}
						else if (waitRetVal == 1)
						{                                                       // Timeout, no data received within timeout
							_debugErrorReadThread++;
						}
					}

					_debugReadThreadLocation = 4;
					EBusData eBusData = ReadData();
					_debugReadThreadLocation = 5;

                    // Only chunks with bytes are processed; an empty read leaves the purged flag
                    // set and counts no heartbeat.
                    if (eBusData.Length > 0)
                    {
                        if (_eBusReceiveBufferPurged)
                        {
                            _eBusReceiveBufferPurged = false;
                        }

                        // Every raw byte, including 0xA9 escape bytes, goes through ProcessByte;
                        // the text events below show the bytes in wire form, not decoded.
                        for (int i = 0; i < eBusData.Length; i++)
                        {
                            ProcessByte(eBusData.Bytes[i]);

                            // Example: bytes AA AA 10 AA give one boundary marker, nothing for the
                            // second SYN, the text for 10, then a new marker; with FilterShowSync
                            // the SYNs also appear as AA text.
                            if (eBusData.Bytes[i] != 0xAA)
                            {                                                   // Data byte
                                _dataHeartBeatCounter++;
                                if (prvDataValid)
                                {
                                    prvDataValid = false;
                                }
                                string spacedByteString = Conversions.HexByteToString(eBusData.Bytes[i]);
                                UpdateString(Conversions.HexByteToSmallString(eBusData.Bytes[i]), spacedByteString, false);
                            }
                            else
                            {                                                   // SYN
                                _syncHeartBeatCounter++;
                                if (_filterShowSync)
                                {
                                    UpdateString("AA", " AA", false);
                                }
                                if (!prvDataValid)
                                {
                                    UpdateString("", "", true);
                                    prvDataValid = true;
                                }
                            }
                        }

                        // Only the last byte of the chunk is checked, and only while no command is
                        // pending; e.g. a chunk ending 10 AA with nothing pending raises the event
                        // once.
                        if ((eBusData.Bytes[eBusData.Length - 1] == 0xAA) && !_sendCommandPending)
                        {
                            SendMasterMsgAllowed();
                        }
                    }
                }
				catch (Exception)
				{
				}
				
			} while (!bgWorker.CancellationPending);

			_debugReadThreadLocation = 7;
            // Marks the worker result as cancelled; RunWorkerCompleted runs afterwards in either
            // case.
            eventArgs.Cancel = true;
        }

        /// <summary>
        /// Runs after the loop exits and resets everything setup created, so a fresh
        /// SetupeBusReadingThread is needed, then raises the cancelled event.
        /// </summary>
        private static void _eBusDataReceivedHandler_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _eBusAccessLock = null;
            _eBusDataReceivedHandler = null;
            _eBusReceiveThreadInitialized = false;
            _eBusReceiveThreadRunning = false;

            _debugReadThreadLocation = 8;

            DataReceiveThreadCancelled();
            _debugReadThreadLocation = 9;
        }
        #endregion

        #endregion

        #region Responce handling
        /// <summary>
        /// Raises EBusDataChangeEvent with a null sender; since the read loop calls it, handlers
        /// run on the worker thread and must marshal any UI updates themselves.
        /// </summary>
        private static void UpdateString(string argString, string argSpacedString, bool argStartNewMessage)
        {
            EBusDataChangeEventArgs args = new EBusDataChangeEventArgs(argString, argSpacedString, argStartNewMessage);

            if (EBusDataChangeEvent != null)
            {
                EBusDataChangeEvent(null, args);
            }

        }

        /// <summary>
        /// Stages ProcessByte walks through after a command: its echo, the ACK, the size byte, the
        /// data bytes and the CRC.
        /// </summary>
        private enum eBusResponsePart
        {
            Wait = 0,
            ChkCmd,
            Ack,
            Size,
            Data,
            CRC
        }

        public delegate void UpdateTextCallback(string text);
        /// <summary>
        /// 0xA9 only arms substitution; the next byte becomes 0xA9 if it is 0x00 and 0xAA for any
        /// other value. ChkCmd compares from the front as the count falls: with length 5 and count
        /// 5 it checks index 0, then 1, up to 4, and a mismatch leaves it waiting on the same byte.
        /// Ack needs 0x00, otherwise it returns to Wait and counts an error. Size stores the count
        /// (0 goes straight to CRC), and Data counts it down. The first CRC leads back to Ack; the
        /// second sends an ACK and returns to Wait.
        /// </summary>
        public static void ProcessByte(byte processByte)
        {
            if (processByte == 0xa9)
            {
                replaceChar = true;
                return;
            }
            else if (replaceChar == true)
            {
                if (processByte == 0x00)
                {
                    processByte = 0xa9;
                } else
                {
                    processByte = 0xAA;
                }
                replaceChar = false;
            }
            // expectResponse arms ChkCmd for this byte and is consumed at once.
            if (expectResponse == true)
            {
                readProgress = eBusResponsePart.ChkCmd;
                expectResponse = false;
            }

            switch (readProgress)
            {
                case eBusResponsePart.ChkCmd:
                    if (processByte == commandCompareBuffer[commandCompareBuffer.Length- commandChkProgressCount])
                    {
                        commandChkProgressCount--;
                        if (commandChkProgressCount == 0)
                        {
                            readProgress = eBusResponsePart.Ack;
                            firstResponse = true;
                        }
                    }
                    break;
                case eBusResponsePart.Ack:
                    if (processByte == 0x00)
                        readProgress = eBusResponsePart.Size;
                    else
                    {
                        readProgress = eBusResponsePart.Wait;
                        _errorCounter++;
                    }
                    break;
                case eBusResponsePart.Size:
                    dataSize = processByte;
                    if (dataSize > 0)
                        readProgress = eBusResponsePart.Data;
                    else
                        readProgress = eBusResponsePart.CRC;
                    break;
                case eBusResponsePart.Data:
                    dataSize--;
                    if (dataSize == 0)
                        readProgress = eBusResponsePart.CRC;
                    break;
                case eBusResponsePart.CRC:
                    // writeAck takes the access semaphore, which ReadData has already released by
                    // the time bytes reach the loop; as an unchecked write it also ends any
                    // VerifyCommand tracking.
                    if (firstResponse)
                    {
                        readProgress = eBusResponsePart.Ack;
                        firstResponse = false;
                    }
                    else
                    {
                        //send 0x00 for ACK
                        writeAck();
                        readProgress = eBusResponsePart.Wait;
                    }
                    break;
                case eBusResponsePart.Wait:
                    break;
                default:
                    readProgress = eBusResponsePart.Wait;
                    break;
            }
        }
        #endregion
    }
}
