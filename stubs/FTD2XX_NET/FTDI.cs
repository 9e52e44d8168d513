/*
 * STAND-IN for FTDI's managed D2XX wrapper (FTD2XX_NET.dll). It is not FTDI's code: it holds only
 * the members that TorreZo's EBus calls, written from those calls. On Windows FTDI's own
 * FTD2XX_NET.dll (with its driver) replaces it.
 *
 * It plays the USB adapter and the eBus behind it: it lists one adapter (ID 0x04036001, type
 * FT_DEVICE_232R); once open it sends SYN (0xAA) every 50 ms while the bus is idle; it echoes every
 * written byte as the bus does, followed at once by the answer of a slave, which comes from
 * SlaveAnswer (given the written bytes; null or empty: no slave answers). Whenever bytes are
 * queued it signals the wait handle given to SetEventNotification.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace FTD2XX_NET
{
    /// <summary>
    /// Stand-in of the FTDI adapter and the eBus behind it
    /// </summary>
    public class FTDI
    {
        #region Definitions
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_UNKNOWN = 0,
            FT_DEVICE_232R
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const UInt16 FT_FLOW_NONE = 0;
        }

        public class FT_EVENTS
        {
            public const UInt32 FT_EVENT_RXCHAR = 1;
        }

        public class FT_PURGE
        {
            public const byte FT_PURGE_RX = 1;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint ID;
            public FT_DEVICE Type;
            public uint LocId;
            public string SerialNumber;
        }

        private const uint ADAPTER_ID = 0x04036001;
        private const uint ADAPTER_LOCATION = 0x0011;
        private const string ADAPTER_SERIAL_NUMBER = "EBUS0001";
        private const byte EBUS_SYN = 0xAA;
        private const int SYN_INTERVAL_MS = 50;
        #endregion

        #region Fields
        private readonly object _busLock = new object();
        private readonly Queue<byte> _rxQueue = new Queue<byte>();
        private EventWaitHandle _rxEvent;
        private Timer _synTimer;
        private bool _isOpen;
        #endregion

        /// <summary>
        /// Plays the slaves on the bus: gets the bytes written (the escaped telegram with its CRC)
        /// and returns the slave's answer (ACK 00, NN, data, CRC, escaped), or null when none answers.
        /// </summary>
        public static Func<byte[], byte[]> SlaveAnswer { get; set; }

        public FTDI()
        {
        }

        #region Device list and open/close
        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if ((devicelist == null) || (devicelist.Length < 1))
            {
                return FT_STATUS.FT_INVALID_HANDLE;
            }
            devicelist[0] = new FT_DEVICE_INFO_NODE();
            devicelist[0].ID = ADAPTER_ID;
            devicelist[0].Type = FT_DEVICE.FT_DEVICE_232R;
            devicelist[0].LocId = ADAPTER_LOCATION;
            devicelist[0].SerialNumber = ADAPTER_SERIAL_NUMBER;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (serialnumber != ADAPTER_SERIAL_NUMBER)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            lock (_busLock)
            {
                if (!_isOpen)
                {
                    _isOpen = true;
                    _synTimer = new Timer(SendSyn, null, SYN_INTERVAL_MS, SYN_INTERVAL_MS);
                }
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            lock (_busLock)
            {
                if (!_isOpen)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
                _isOpen = false;
                _synTimer.Dispose();
                _synTimer = null;
                _rxQueue.Clear();
            }
            return FT_STATUS.FT_OK;
        }
        #endregion

        #region Configuration
        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return OpenStatus();
        }

        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity)
        {
            return OpenStatus();
        }

        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff)
        {
            return OpenStatus();
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            return OpenStatus();
        }

        public FT_STATUS SetEventNotification(uint eventmask, EventWaitHandle eventhandle)
        {
            _rxEvent = eventhandle;
            return OpenStatus();
        }

        public FT_STATUS Purge(uint purgemask)
        {
            lock (_busLock)
            {
                if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0)
                {
                    _rxQueue.Clear();
                }
            }
            return OpenStatus();
        }
        #endregion

        #region Reading and writing
        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            lock (_busLock)
            {
                RxQueue = (uint)_rxQueue.Count;
            }
            return OpenStatus();
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            lock (_busLock)
            {
                if (!_isOpen)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
                while ((numBytesRead < numBytesToRead) && (numBytesRead < dataBuffer.Length) && (_rxQueue.Count > 0))
                {
                    dataBuffer[numBytesRead] = _rxQueue.Dequeue();
                    numBytesRead++;
                }
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            byte[] written = new byte[Math.Min(numBytesToWrite, dataBuffer.Length)];
            Array.Copy(dataBuffer, written, written.Length);

            Func<byte[], byte[]> slave = SlaveAnswer;
            byte[] answer = (slave != null) ? slave(written) : null;

            lock (_busLock)
            {
                if (!_isOpen)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
                // The echo and the slave's answer follow each other on the bus, with no SYN between them
                foreach (byte b in written)
                {
                    _rxQueue.Enqueue(b);
                }
                if (answer != null)
                {
                    foreach (byte b in answer)
                    {
                        _rxQueue.Enqueue(b);
                    }
                }
                numBytesWritten = (uint)written.Length;
            }
            SignalReceived();
            return FT_STATUS.FT_OK;
        }
        #endregion

        #region Bus
        private void SendSyn(object state)
        {
            lock (_busLock)
            {
                if (!_isOpen)
                {
                    return;
                }
                _rxQueue.Enqueue(EBUS_SYN);
            }
            SignalReceived();
        }

        private void SignalReceived()
        {
            EventWaitHandle rxEvent = _rxEvent;
            if (rxEvent != null)
            {
                rxEvent.Set();
            }
        }

        private FT_STATUS OpenStatus()
        {
            return _isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }
        #endregion
    }
}
