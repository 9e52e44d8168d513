/*
 * Matches hex-character bus telegrams against a filter preset and raises an event for each match.
 * The constructor stores a CheckSelector and fills the filter strings from the chosen
 * CheckMessageIdType through InitializeCompareStrings. VerifyMessageFound then reads the message
 * at fixed character positions: 0-1 source, 2-3 destination, and the command from 4, followed by
 * master and slave data. On a match it calls CreateMessageDetectedEvent, which passes the whole
 * string to every MessageDetectedEvent subscriber.
 */
using VelraLia.TorreZo;

namespace VelraLia.DalveTro.BusinessLogic
{
    public class EBusCheckMessage
    {
        /// <summary>
        /// Each value selects one filter preset in InitializeCompareStrings.
        /// </summary>
        public enum CheckMessageIdType { IdentificationBroadcast, IdentificationRequest, AllureHeatControlSystemData, AllureHeatRequest, AllureOperatingData }

        // The message and its delegate
        public class CheckSelector
        {
            /// <summary>
            /// A true flag makes VerifyMessageFound compare that field with its filter string, and
            /// false skips it. The broadcast check on the destination runs whatever these flags
            /// say.
            /// </summary>
            private bool _sourceAddress;
            private bool _destinationAddress;
            private bool _command;
            private bool _masterData;
            private bool _slaveData;

            public CheckSelector(bool argSourceAddress, bool argDestinationAddress, bool argCommand, bool argMasterData, bool argSlaveData)
            {
                _sourceAddress = argSourceAddress;
                _destinationAddress = argDestinationAddress;
                _command = argCommand;
                _masterData = argMasterData;
                _slaveData = argSlaveData;
            }

            public bool SourceAddress
            {
                get { return _sourceAddress; }
                set { _sourceAddress = value; }
            }

            public bool DestinationAddress
            {
                get { return _destinationAddress; }
                set { _destinationAddress = value; }
            }

            public bool Command
            {
                get { return _command; }
                set { _command = value; }
            }

            public bool MasterData
            {
                get { return _masterData; }
                set { _masterData = value; }
            }

            public bool SlaveData
            {
                get { return _slaveData; }
                set { _slaveData = value; }
            }
        }

        /// <summary>
        /// Carries the whole matched message string, unchanged, to the subscribers.
        /// </summary>
        public class MessageDetectedEventArgs : System.EventArgs
        {
            public string FoundMessage;

            public MessageDetectedEventArgs(string argFoundMessage)
            {
                FoundMessage = argFoundMessage;
            }
        }

        public delegate void HandleMessageDetected(object sender, MessageDetectedEventArgs argEventArgs);

        private CheckMessageIdType _checkMessageId;
        private CheckSelector _toCheckData;

        // Find logic - all wildcards are given as empty string
        private string _msgFilterSource = "";
        private string _msgFilterDestination = "";
        private string _msgFilterCommand = "";
        private string _msgFilterMasterData = "";
        private string _msgFilterSlaveData = "";

        public EBusCheckMessage(CheckMessageIdType argCheckMsgId, CheckSelector argToCheckData)
        {
            _checkMessageId = argCheckMsgId;
            _toCheckData = argToCheckData;

            InitializeCompareStrings(argCheckMsgId);
        }

        /// <summary>
        /// In every preset the source, master and slave filters stay empty, and only destination
        /// and command vary. For example, IdentificationBroadcast gives destination "FE" with
        /// command "0704". The default branch clears all filters, which covers an int cast to an
        /// undefined enum value.
        /// </summary>
        private void InitializeCompareStrings(CheckMessageIdType argCheckMsgId)
        {
            switch (argCheckMsgId)
            {
                case CheckMessageIdType.IdentificationBroadcast:
                    _msgFilterSource = "";
                    _msgFilterDestination = "FE";
                    _msgFilterCommand = "0704";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;

                case CheckMessageIdType.IdentificationRequest:
                    _msgFilterSource = "";
                    _msgFilterDestination = "";
                    _msgFilterCommand = "0704";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;

                case CheckMessageIdType.AllureHeatControlSystemData:
                    _msgFilterSource = "";
                    _msgFilterDestination = "FE";
                    _msgFilterCommand = "0503";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;

                case CheckMessageIdType.AllureHeatRequest:
                    _msgFilterSource = "";
                    _msgFilterDestination = "";
                    _msgFilterCommand = "0507";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;

                case CheckMessageIdType.AllureOperatingData:
                    _msgFilterSource = "";
                    _msgFilterDestination = "";
                    _msgFilterCommand = "0800";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;

                default:  // Not valid message
                    _msgFilterSource = "";
                    _msgFilterDestination = "";
                    _msgFilterCommand = "";
                    _msgFilterMasterData = "";
                    _msgFilterSlaveData = "";
                    break;
            }
        }

        // Message detected event
        public event HandleMessageDetected MessageDetectedEvent;

        /// <summary>
        /// The handlers receive a null sender, so they cannot tell which checker raised the event.
        /// If no handler is attached, nothing is invoked.
        /// </summary>
        public void CreateMessageDetectedEvent(string argFoundMessage)
        {
            var temp = new MessageDetectedEventArgs(argFoundMessage);

            if (MessageDetectedEvent != null)
            {
                // Invokes the delegates.
                MessageDetectedEvent(null, temp);
            }
        }

        /// <summary>
        /// The checks run as an else-if chain, so the first failing check decides the result.
        /// Example with the IdentificationBroadcast preset and only Command selected: for
        /// "10FE070400", characters 2-3 are "FE" and Substring(4,4) is "0704", so the event is
        /// raised and true is returned. For "1008070400" the first check fails. A message shorter
        /// than a requested Substring range throws ArgumentOutOfRangeException.
        /// </summary>
        public bool VerifyMessageFound(string argToVerifyMessage)
        {
            var verifyOk = true;

            // Broadcast has FE as destination address (for master)
            if (_msgFilterDestination == "FE" && argToVerifyMessage.Substring(2, 2) != "FE")
                verifyOk = false;

            // Non broadcast has not FE as destination address
            else if (_msgFilterDestination != "FE" && argToVerifyMessage.Substring(2, 2) == "FE")
                verifyOk = false;

            else if (_toCheckData.SourceAddress && _msgFilterSource != argToVerifyMessage.Substring(0, 2))
                verifyOk = false;

            else if (_toCheckData.DestinationAddress && _msgFilterDestination != argToVerifyMessage.Substring(2, 2))
                verifyOk = false;

            else if (_toCheckData.Command && _msgFilterCommand != argToVerifyMessage.Substring(4, _msgFilterCommand.Length))
                verifyOk = false;

            else
            {
                // Master data starts directly after the command, so with a four-character command
                // filter endPosition is 8.
                const int startPosition = 4;
                int endPosition = startPosition + _msgFilterCommand.Length;

                // Comparing an empty filter with Substring(endPosition, 0) yields "" and matches,
                // as long as endPosition does not exceed the message length.
                if (_toCheckData.MasterData && _msgFilterMasterData != argToVerifyMessage.Substring(endPosition, _msgFilterMasterData.Length))
                    verifyOk = false;

                else
                {
                    // With the empty master filter of the current presets this gives 8 + 0 + 4 =
                    // 12 as the slave data position.
                    endPosition = endPosition + _msgFilterMasterData.Length + /* lengthbyte */4; // +4 BECAUSE THE MASTER DATA CAN BE TWICE OF THE LENGTH BYTE

                    if (_toCheckData.SlaveData && _msgFilterSlaveData != argToVerifyMessage.Substring(endPosition, _msgFilterSlaveData.Length))
                        verifyOk = false;
                }
            }

            // The event fires synchronously, before the caller gets true back.
            if (verifyOk) CreateMessageDetectedEvent(argToVerifyMessage);

            return verifyOk;
        }
    }
}
