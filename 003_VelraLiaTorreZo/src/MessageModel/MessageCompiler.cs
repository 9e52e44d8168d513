using System;

namespace VelraLia.TorreZo.MessageModel
{
    public abstract class MessageCompiler
    {
        /// <summary>
        /// The compileresult of the actuall compiled byte
        /// </summary>
        public enum CompileResultType
        {
            MsgComplete,
            /// <summary>
            /// Feedback: byte recieved, need next
            /// </summary>
            MsgExpectMore,
            /// <summary>
            /// Feedback: crc check failed
            /// </summary>
            WrongCRC,
            /// <summary>
            /// Feedback: Value is not possible
            /// </summary>
            WrongByte,
            /// <summary>
            /// Feedback: During waiting for other byte, we get a SYN message
            /// </summary>
            UnexpectedByte,
            /// <summary>
            /// Feedback: Its allready complete, the byte is add for nothing
            /// </summary>
            MsgAlreadyComplete,
            /// <summary>
            /// Feedback: The message is complete but corrupted
            /// </summary>
            MsgCorruptedComplete,
            /// <summary>
            /// Feedback: This byte is for flushing to the end of the message
            /// This byte is just ignored
            /// </summary>
            ByteFlushed,
            UnknowError
        }

        protected enum ValidationResult
        {
            Ok,
            InvalidSourceAddress,
            InvalidDestinationAddress
        }


        #region MasterSlave step type
        /// <summary>
        ///对主消息的不同阶段
        /// </summary>
        private enum MasterStepType
        {
            /// <summary>
            /// 等待起始字符
            /// </summary>
            WaitForStart,
            /// <summary>
            /// 等待源地址
            /// </summary>
            WaitForSourceAddr,
            /// <summary>
            /// 等待目的地址
            /// </summary>
            WaitForDestAddr,
            /// <summary>
            /// 等待主命令字
            /// </summary>
            WaitForPrimaryCmd,
            /// <summary>
            /// 等待副命令字
            /// </summary>
            WaitForSecondaryCmd,
            /// <summary>
            /// 等待数据长度
            /// </summary>
            WaitForDataLength,
            /// <summary>
            /// 等待数据
            /// </summary>
            WaitForDataByte,
            /// <summary>
            /// 等待校验
            /// </summary>
            WaitForCRC,
            /// <summary>
            /// 缓存区溢出，数据刷新
            /// </summary>
            WaitForFlushMessage,
        }
        /// <summary>
        /// 对从消息的不同阶段
        /// </summary>
        private enum SlaveStepType
        {
            /// <summary>
            /// 等待到起始字符
            /// </summary>
            WaitForStart,
            /// <summary>
            /// 等待应答消息
            /// </summary>
            WaitForAck,
            /// <summary>
            /// 等待数据长度
            /// </summary>
            WaitForDataLength,
            /// <summary>
            /// 等待数据
            /// </summary>
            WaitForDataByte,
            /// <summary>
            /// 等待校验
            /// </summary>
            WaitForCRC,
            /// <summary>
            /// 缓存区溢出，数据刷新
            /// </summary>
            WaitForFlushMessage,
        }
        /// <summary>
        /// 对整条消息的不同阶段
        /// </summary>
        private enum CompileStepType
        {
            WaitForStart,
            WaitForSourceAddr,
            WaitForDestAddr,
            WaitForPrimaryCmd,
            WaitForSecondaryCmd,
            WaitForMasterDataLength,
            WaitForMasterDataByte,
            WaitForMasterCRC,
            WaitForSlaveAck,
            WaitForSlaveDataLength,
            WaitForSlaveDataByte,
            WaitForSlaveCRC,
            WaitForMasterAck,
            WaitForFlushMessage,
        }
        private enum AckStepType
        {
            WaitForStart,
            WaitForAck,
            WaitForFlushMessage
        }
        #endregion
        #region Constans for all states
        protected const byte EBUS_BROADCAST_ADDRESS = 0xFE;
        protected const byte EBUS_SYNC_CHAR = 0xAA;
        protected const byte EBUS_ACK_CHAR = 0x00;
        protected const byte EBUS_SUBST_START = 0xA9;
        protected const byte EBUS_SUBST_END_00 = 0x00;
        protected const byte EBUS_SUBST_END_01 = 0x01;
        protected const byte EBUS_SUBST_REPLACE_00 = 0xA9;
        protected const byte EBUS_SUBST_REPLACE_01 = 0xAA;
        #endregion
        #region Dataholders for completed messages


        protected byte[] _dataRawBuffer;
        /// <summary>
        /// actuall Index in the raw buffer [side effect! may get wrong on bus error, use raw buffer length that holds the right index]
        /// </summary>
        protected ushort _dataRawBufferIndex;
        /// <summary>
        /// actuall length in the raw buffer 
        /// </summary>
        protected ushort _dataRawBufferLength;


        protected byte[] _dataBuffer;
        /// <summary>
        /// actuall index in the databuffer [side effect! may get wrong on bus error, use raw buffer length that holds the right index]
        /// </summary>
        protected ushort _dataBufferIndex;
        /// <summary>
        /// actuall length in the databuffer
        /// </summary>
        protected ushort _dataBufferLength;


        protected byte[] _masterDataBuffer;
        /// <summary>
        /// actuall index in the databuffer [side effect! may get wrong on bus error, use raw buffer length that holds the right index]
        /// </summary>
        protected ushort _masterDataBufferIndex;
        /// <summary>
        /// actuall length in the master databuffer
        /// </summary>
        protected ushort _masterDataBufferLength;


        protected byte[] _slaveDataBuffer;
        protected ushort _slaveDataBufferIndex;
        /// <summary>
        /// actuall length in the slave databuffer
        /// </summary>
        protected ushort _slaveDataBufferLength;
        #endregion


        /// <summary>
        /// Holds the actuall compile step
        /// </summary>
        CompileStepType _compileStep;
        EBusMessage.EBusMessageType _messageType;
        readonly bool[] MasterNible =
        {
            true,   //0     00000000    1
            true,   //1     00000001    1
            false,  //2     00000010    0
            true,   //3     00000011    1
            false,  //4     00000100    0
            false,  //5     00000101    0
            false,  //6     00000110    0
            true,  //7     00000111    1
            false,   //8     00001000    0
            false,   //9     00001001    0
            false,   //A     00001010    0
            false,   //B     00001011    0
            false,   //C     00001100    0
            false,   //D     00001101    0
            false,   //E     00001110    0
            true,  //F     00001111    1
        };


        public MessageCompiler()
        {
            _dataRawBuffer = new byte[EBusMessage.MAX_EBUS_MESSAGE_LENGTH];
            _dataRawBufferIndex = 0;
            _dataBuffer = new byte[EBusMessage.MAX_EBUS_MESSAGE_LENGTH];
            _dataBufferIndex = 0;
            _masterDataBuffer = new byte[EBusMessage.MAX_EBUS_MESSAGE_LENGTH];
            _slaveDataBuffer = new byte[EBusMessage.MAX_EBUS_MESSAGE_LENGTH];
            _compileStep = CompileStepType.WaitForStart;
            _messageType = EBusMessage.EBusMessageType.Master;
        }
        public abstract void Restart();
        public abstract CompileResultType CompileByte(byte argByte);
        protected bool ValidMasterAddress(byte argAddress)
        {
            var lowNibble = (byte)(argAddress & 0x0F);
            var highNible = (byte)((argAddress >> 4) & 0x0F);
            bool valid = true;
            
            //can not be a sync address
            if (argAddress == EBUS_SYNC_CHAR ||
                argAddress == EBUS_SUBST_START ||
                argAddress == EBUS_BROADCAST_ADDRESS)
            {
                valid = false;
            }
            else
            {
                //check against the bitmask
                lowNibble = (byte)(argAddress & 0x0F);
                if (MasterNible[lowNibble] == false)
                {
                    valid = false;
                }
                //check against the bitmask
                highNible = (byte)((argAddress >> 4) & 0x0F);
                if (MasterNible[highNible] == false)
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool ValidSlaveAddress(byte argAddress)
        {
            //if we got a success, its no slave address, cause they are distinct
            ValidationResult result = ValidationResult.InvalidSourceAddress;

            //can not be a sync address
            if (argAddress == EBUS_SYNC_CHAR ||
                argAddress == EBUS_SUBST_START ||
                argAddress == EBUS_BROADCAST_ADDRESS)
            {
                result = ValidationResult.InvalidSourceAddress;
            }
            else if (ValidMasterAddress(argAddress))
            {
                result = ValidationResult.InvalidSourceAddress;
            }
            else
            {
                result = ValidationResult.Ok;
            }
            return result == ValidationResult.Ok;
        }
        protected bool ValidCommand(byte argAddress)
        {
            bool valid = true;

            if (argAddress == EBUS_SYNC_CHAR ||
                argAddress == EBUS_SUBST_START)
            {
                valid = false;
            }
   
            return valid;
        } 
        protected bool ValidDataLength(byte argAddress)
        {
            //Data length! no error or we need to bither about it any way
            return true;
        }
    }
}
