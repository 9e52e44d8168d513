/*
 * Describes one eBus command to send. It holds the dialog kind, the command string, and source and
 * destination addresses that Conversions.HexByteToSmallString turns into text at construction. It
 * also holds a caller-chosen value of type T, returned unchanged as ResponseIndex. All fields are
 * set once in a constructor and only read afterwards.
 */
using VelraLia.TelvaLio;

namespace VelraLia.TorreZo.Common
{
    public class EBusCommand<T>
    {
        public enum CommandType
        {
            Broadcast,
            MasterMaster,
            MasterSlave
        }

        /// <summary>
        /// Source address that the first constructor uses, since that constructor takes no source
        /// byte.
        /// </summary>
        public const byte SourceAddress = 0x00;

        CommandType _cmdType;
        string _source;
        string _destination;
        string _command;
        T _responseIndex;

        public EBusCommand(CommandType argCmdType, byte argDestination, string argCommand, T argResponseIndex)
        {
            _cmdType = argCmdType;
            _source = Conversions.HexByteToSmallString((byte)EBusCommand<T>.SourceAddress);
            _destination = Conversions.HexByteToSmallString(argDestination);
            _command = argCommand;
            _responseIndex = argResponseIndex;
        }
        /// <summary>
        /// Same as the first constructor, but the source address is passed in instead of taken from
        /// SourceAddress.
        /// </summary>
        public EBusCommand(CommandType argCmdType, byte argSource, byte argDestination, string argCommand, T argResponseIndex)
        {
            _cmdType = argCmdType;
            _source = Conversions.HexByteToSmallString(argSource);
            _destination = Conversions.HexByteToSmallString(argDestination);
            _command = argCommand;
            _responseIndex = argResponseIndex;
        }

        public EBusCommand<T>.CommandType CmdType
        {
            get
            {
                return _cmdType;
            }
        }

        public string Source
        {
            get
            {
                return _source;
            }
        }
        public string Destination
        {
            get
            {
                return _destination;
            }
        }
        public string Command
        {
            get
            {
                return _command;
            }
        }
        public T ResponseIndex
        {
            get
            {
                return _responseIndex;
            }
        }

    }

}
