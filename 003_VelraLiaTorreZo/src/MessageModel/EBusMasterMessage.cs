namespace VelraLia.TorreZo.MessageModel
{
    /// <summary>
    /// Holds all data from a master message.
    /// </summary>
    class EBusMasterMessage: EBusMessage
    {                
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

        public EBusMasterMessage()
        {
            _msgType = EBusMessageType.Master;
        }
    }
}
