namespace VelraLia.TorreZo.MessageModel
{
    /// <summary>
    /// Holds all data from the slave.
    /// </summary>
    class EBusSlaveMessage: EBusMessage
    {

        public EBusSlaveMessage()
        {
            _msgType = EBusMessageType.Slave;
        }
    }
}
