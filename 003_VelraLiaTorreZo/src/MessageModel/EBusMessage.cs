/*
 * Abstract base for the eBus message types. It holds the message kind, a raw byte buffer, a data
 * length and data array, and a completion flag. Subclasses set _msgType, and allocate _rawMessage
 * where they need one, in their constructors; MsgType has no setter.
 */
namespace VelraLia.TorreZo.MessageModel
{
    /// <summary>
    /// Base class for all ebus messages
    /// </summary>
    public abstract class EBusMessage
    {
        public enum EBusMessageType
        {
            Undefined,
            Master,
            Slave,
            Ack,
            Syn,
            Dialog
        }

        public const ushort MAX_EBUS_MESSAGE_LENGTH = 256;
        /// <summary>
        /// Size of the dialog message's raw buffer and the raw-byte count at which DialogCompiler
        /// stops storing and starts flushing.
        /// </summary>
        public const ushort MAX_EBUS_RAW_MESSAGE_LENGTH = 256;
        public const ushort MAX_EBUS_MESSAGE_DATA_LENGTH = 128;
        
        protected byte[] _rawMessage;
        protected EBusMessageType _msgType;
        int _dataLength;
        byte[] _data;
        byte _crc;
        bool _complete;


        public EBusMessageType MsgType
        {
            get { return _msgType; }
        }
        /// <summary>
        /// The raw message, only when the message is complete
        /// </summary>
        public byte[] RawMessage
        {
            // Returns null until Complete has been set true, whatever the buffer already holds.
            get { return (_complete) ? _rawMessage : null; }
        }
        public int DataLength
        {
            get { return _dataLength; }
            set { _dataLength = value; }
        }
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public bool Complete
        {
            get { return _complete; }
            set { _complete = value; }
        }
    }
}
