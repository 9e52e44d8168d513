namespace VelraLia.TorreZo.MessageModel
{
    class EBusDialogMessage : EBusMessage
    {
        public enum EBusDialogType
        {
            Unknown,
            MasterMaster,
            MasterSlave,
            Broadcast
        }
        
        EBusDialogType _dialogType;
        /// <summary>
        /// Source address
        /// </summary>
        byte _sourceAddress;
        /// <summary>
        /// Destination address
        /// </summary>
        byte _destinationAddress;
        /// <summary>
        /// Primary Command
        /// </summary>
        byte _primaryCommand;
        /// <summary>
        /// Secondary command
        /// </summary>
        byte _secondaryCommand;         
        /// <summary>
        /// Length of data from master
        /// </summary>
        byte _masterDataLength;
        /// <summary>
        /// Data from master
        /// </summary>
        byte[] _masterData;
        /// <summary>
        /// CRC from the master
        /// </summary>
        byte _masterCRC;
        /// <summary>
        /// Acknowledge from slave
        /// </summary>
        byte _slaveAck;


        public EBusDialogMessage()
        {
            _rawMessage = new byte[EBusMessage.MAX_EBUS_RAW_MESSAGE_LENGTH];
            _msgType = EBusMessageType.Dialog;
            _dialogType = EBusDialogType.Unknown;
        }

        public byte SourceAddress
        {
            get { return _sourceAddress; }
            set { _sourceAddress = value; }
        }
        public byte DestinationAddress
        {
            get { return _destinationAddress; }
            set { _destinationAddress = value; }
        }
        public byte PrimaryCommand
        {
            get { return _primaryCommand; }
            set { _primaryCommand = value; }
        }
        public byte SecondaryCommand
        {
            get { return _secondaryCommand; }
            set { _secondaryCommand = value; }
        }
    }
}
