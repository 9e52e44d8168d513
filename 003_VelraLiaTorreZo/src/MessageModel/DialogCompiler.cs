/*
 * Parses an eBus dialog one received byte at a time through a state machine in CompileByte. It
 * reads source address, destination, two command bytes, master length, data and CRC. A broadcast
 * then ends. A master-to-master dialog ends after one acknowledge, and a master-to-slave dialog
 * needs slave acknowledge, slave length, data, slave CRC and master acknowledge. Escape pairs are
 * decoded before each byte is judged. Raw bytes, the decoded frame and the master and slave
 * payloads go into buffers inherited from MessageCompiler, and both CRCs are built with
 * CRCCalculator.eBus_crc8. Restart must run before each dialog, because a fresh instance sits in
 * WaitForStart, which no byte leaves.
 */
using System;

namespace VelraLia.TorreZo.MessageModel
{
    /// <summary>
    /// Keeps its own step, counter, flags and CRCs; the buffers and their indexes and lengths
    /// belong to MessageCompiler and carry over between calls until Restart.
    /// </summary>
    class DialogCompiler : MessageCompiler
    {
        /// <summary>
        /// Give info about type of dialog recieved
        /// </summary>
        public enum DialogType
        {
            /// <summary>
            /// Cant find
            /// </summary>
            Unknown,
            /// <summary>
            /// between a master to one specific other master giving a active reply
            /// </summary>
            MasterMaster,
            /// <summary>
            /// between a master to one specific slave
            /// </summary>
            MasterSlave,
            /// <summary>
            /// and all nodes may notice and respond
            /// </summary>
            Broadcast
        };

        /// <summary>
        /// Fase how far in the compilations we are
        /// </summary>
        enum CompileStepType
        {
            /// <summary>
            /// Default value of a fresh instance: a SYN here returns MsgExpectMore and any other
            /// byte UnexpectedByte, and neither moves on, so only Restart leads out.
            /// </summary>
            WaitForStart,
            WaitForSourceAddr,
            WaitForDestAddr,
            WaitForPrimaryCmd,
            WaitForSecondaryCmd,
            WaitForMasterDataLength,
            WaitForMasterDataByte,
            WaitForMasterCRC,
            /// <summary>
            /// Entered only for master-to-slave dialogs; a master-to-master dialog goes from the
            /// master CRC straight to WaitForMasterAck.
            /// </summary>
            WaitForSlaveAck,
            WaitForSlaveDataLength,
            WaitForSlaveDataByte,
            WaitForSlaveCRC,
            /// <summary>
            /// Last step for both dialog kinds that expect a reply; a correct acknowledge here
            /// gives MsgComplete.
            /// </summary>
            WaitForMasterAck,
            /// <summary>
            /// Error state that absorbs the rest of the dialog: other bytes give ByteFlushed and a
            /// SYN gives MsgExpectMore, so only Restart leaves it.
            /// </summary>
            MessageCorruptFlushData,
            /// <summary>
            /// Reached only together with MsgComplete; from then on every byte, SYN included,
            /// returns MsgAlreadyComplete and nothing is stored.
            /// </summary>
            MessageIsComplete
        };   
        
        CompileStepType _compileStep;
        /// <summary>
        /// Data bytes still expected in the current master or slave block, loaded from the length
        /// byte and counted down to zero.
        /// </summary>
        private UInt16 _dataCount;
        /// <summary>
        /// Set from the destination byte and read at the master CRC to choose how the dialog ends.
        /// Restart leaves it as it is, because the master CRC step is only reached after the
        /// destination step has set it again.
        /// </summary>
        DialogType _typeOfDialog;
        /// <summary>
        /// True after an escape-start byte, so the next byte is decoded as the second half of the
        /// pair instead of being parsed on its own.
        /// </summary>
        bool _substituteNext;
        /// <summary>
        /// Set once the raw buffer is full; after that no more raw bytes are stored until Restart
        /// clears it.
        /// </summary>
        bool _bufferOverflow;
        /// <summary>
        /// Running CRC over source, destination, both commands, master length and master data,
        /// compared with the master CRC byte.
        /// </summary>
        byte _masterCRC;
        /// <summary>
        /// Running CRC over the slave length and slave data only; the slave acknowledge is not part
        /// of it.
        /// </summary>
        byte _slaveCRC;


        /// <summary>
        /// Starts at WaitForSourceAddr, so the next byte that is not SYN is taken as the source
        /// address. Indexes, lengths, flags and CRCs go to zero, but buffer contents are left in
        /// place and overwritten by the next dialog.
        /// </summary>
        public override void Restart()
        {
            _compileStep = CompileStepType.WaitForSourceAddr;
            _dataCount = 0;
            _dataBufferIndex = 0;
            _dataBufferLength = 0;
            _dataRawBufferIndex = 0;
            _dataRawBufferLength = 0;
            _masterDataBufferIndex = 0;
            _masterDataBufferLength = 0;
            _slaveDataBufferIndex = 0;
            _slaveDataBufferLength = 0;
            _substituteNext = false;
            _bufferOverflow = false;
            _masterCRC = 0;
            _slaveCRC = 0;
        }
        
        /// <summary>
        /// Handles one byte in three layers: a completed dialog rejects everything, a SYN either
        /// ends the dialog or is ignored depending on the step, and any other byte is stored raw,
        /// decoded and then run through the step switch. Example broadcast with no escaped bytes:
        /// source, 0xFE, primary, secondary, length 1, one data byte, then the matching CRC. This
        /// returns MsgExpectMore six times and MsgComplete on the CRC.
        /// </summary>
        public override CompileResultType CompileByte(byte argByte)
        {
            CompileResultType result = CompileResultType.UnknowError;

            //if we have allready a message, we dont have to compile anymore
            if (_compileStep == CompileStepType.MessageIsComplete)
            {
                result = CompileResultType.MsgAlreadyComplete;
            }
            else
            {
                #region end compiling, and end this message
                //this is a end signal
                if (argByte == EBUS_SYNC_CHAR)
                {
                    //if we are waiting for the first byte, just repeat it
                    //and ignore this message
                    //we also wait for more bytes if we are waiting for flushing the buffer
                    //those bytes are normaly not used
                    if (_compileStep == CompileStepType.WaitForStart ||
                        _compileStep == CompileStepType.WaitForSourceAddr ||
                        _compileStep == CompileStepType.MessageCorruptFlushData)
                    {
                        // A SYN before any source address or during flushing does not end a dialog
                        // here; the step is left unchanged and nothing is stored.
                        result = CompileResultType.MsgExpectMore;
                    }
                    else
                    {
                        //Save the length of the buffers
                        _dataBufferLength = _dataBufferIndex;
                        // A SYN in any other step ends the dialog early: the current indexes
                        // become the lengths so the partial content stays readable. For example,
                        // with 2 of 4 master data bytes received, the master payload length
                        // becomes 2. The step itself is not changed.
                        _dataRawBufferLength = _dataRawBufferIndex;
                        _masterDataBufferLength = _masterDataBufferIndex;
                        _slaveDataBufferLength = _slaveDataBufferIndex;
                        //result is a complete
                        result = CompileResultType.MsgCorruptedComplete;
                    }
                }
                #endregion
                #region Handle recieved bytes
                else
                {
                    //save the byte in the raw buffer
                    if (!_bufferOverflow)
                    {
                        // Raw bytes are kept exactly as received, escape bytes included, so the
                        // raw length can exceed the decoded length. A data byte 0xAA, for example,
                        // costs two raw bytes but one decoded byte.
                        _dataRawBuffer[_dataRawBufferIndex] = argByte;
                        ++_dataRawBufferIndex;
                        //detect buffer overflow
                        if (_dataRawBufferIndex >= EBusMessage.MAX_EBUS_RAW_MESSAGE_LENGTH)
                        {
                            // With the limit of 256, the 256th raw byte sets the flag and switches
                            // to flushing. That byte is still stored but its content is not
                            // parsed, and later bytes are not stored.
                            _bufferOverflow = true;
                            _compileStep = CompileStepType.MessageCorruptFlushData;
                        }
                    }


                    //detect substitution
                    if (!_substituteNext && argByte == EBUS_SUBST_START)
                    {
                        // An escape-start byte is only remembered: it adds nothing to the decoded
                        // buffers or CRCs and asks for the next byte. Two escape-start bytes in a
                        // row make the second one the end of the pair, which corrupts the dialog.
                        _substituteNext = true;
                        result = CompileResultType.MsgExpectMore;
                    }
                    else
                    {

                        //chnage the byte, of now substituted
                        if (_substituteNext)
                        {
                            _substituteNext = false;
                            // Decoding: 0xA9 then 0x00 becomes 0xA9, and 0xA9 then 0x01 becomes
                            // 0xAA; the decoded byte then goes through the step switch like any
                            // other.
                            if (argByte == EBUS_SUBST_END_00)
                            {
                                argByte = EBUS_SUBST_REPLACE_00;
                            }
                            else if (argByte == EBUS_SUBST_END_01)
                            {
                                argByte = EBUS_SUBST_REPLACE_01;
                            }
                            else
                            {
                                // Any other byte after an escape start marks the dialog corrupt,
                                // and the switch below flushes this byte.
                                _compileStep = CompileStepType.MessageCorruptFlushData;
                            }
                        }


                        switch (_compileStep)
                        {
                            #region MessageIsComplete
                            case CompileStepType.MessageIsComplete:
                                break;
                            #endregion
                            #region WaitForStart
                            case CompileStepType.WaitForStart:
                                //if we recieve something in this state, its a synchronisation error
                                result = CompileResultType.UnexpectedByte;
                                break;
                            #endregion
                            #region WaitForSourceAddr
                            case CompileStepType.WaitForSourceAddr:
                                // The source must pass ValidMasterAddress, the nibble-table check
                                // in MessageCompiler; a rejected source is not stored.
                                if (ValidMasterAddress(argByte))
                                {
                                    _dataBuffer[_dataBufferIndex] = argByte;
                                    ++_dataBufferIndex;
                                    // Header bytes go into the master CRC in decoded form, in the
                                    // order source, destination, primary, secondary, length.
                                    _masterCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _masterCRC);
                                    _compileStep = CompileStepType.WaitForDestAddr;
                                    result = CompileResultType.MsgExpectMore;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;
                            #endregion
                            #region WaitForDestAddr
                            case CompileStepType.WaitForDestAddr:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                ++_dataBufferIndex;
                                _masterCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _masterCRC);
                                result = CompileResultType.MsgExpectMore;

                                // The destination fixes the dialog kind: 0xFE is broadcast and a
                                // master address means master to master. Any address that is not
                                // SYN, escape start, broadcast or master counts as a slave.
                                if (argByte == EBUS_BROADCAST_ADDRESS)
                                {
                                    _compileStep = CompileStepType.WaitForPrimaryCmd;
                                    _typeOfDialog = DialogType.Broadcast;
                                }
                                else if (ValidMasterAddress(argByte))
                                {
                                    _compileStep = CompileStepType.WaitForPrimaryCmd;
                                    _typeOfDialog = DialogType.MasterMaster;
                                }
                                else if (ValidSlaveAddress(argByte))
                                {
                                    _compileStep = CompileStepType.WaitForPrimaryCmd;
                                    _typeOfDialog = DialogType.MasterSlave;
                                }
                                else
                                {
                                    // Only a decoded 0xA9 or 0xAA gets here, as every other value
                                    // passes one of the checks above. Stepping the index back
                                    // drops the byte already stored, so the frame ends before it.
                                    --_dataBufferIndex;
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;
                            #endregion
                            #region WaitForPrimaryCmd
                            case CompileStepType.WaitForPrimaryCmd:
                                // ValidCommand rejects only a command byte that decodes to 0xA9 or
                                // 0xAA; the same check holds for the secondary command.
                                if (ValidCommand(argByte))
                                {
                                    _dataBuffer[_dataBufferIndex] = argByte;
                                    ++_dataBufferIndex;
                                    _masterCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _masterCRC);
                                    _compileStep = CompileStepType.WaitForSecondaryCmd;
                                    result = CompileResultType.MsgExpectMore;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;
                            #endregion
                            #region WaitForSecondaryCmd
                            case CompileStepType.WaitForSecondaryCmd:
                                if (ValidCommand(argByte))
                                {
                                    _dataBuffer[_dataBufferIndex] = argByte;
                                    ++_dataBufferIndex;
                                    _masterCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _masterCRC);
                                    _compileStep = CompileStepType.WaitForMasterDataLength;
                                    result = CompileResultType.MsgExpectMore;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;
                            #endregion
                            #region WaitForMasterDataLength
                            case CompileStepType.WaitForMasterDataLength:
                                // ValidDataLength accepts any value, so a length from 0 to 255 is
                                // taken as given.
                                if (ValidDataLength(argByte))
                                {
                                    _dataBuffer[_dataBufferIndex] = argByte;
                                    ++_dataBufferIndex;
                                    _masterCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _masterCRC);
                                    // Example: length 3 makes the next three decoded bytes master
                                    // data before the CRC. Length 0 goes straight to
                                    // WaitForMasterCRC, and the master payload length stays 0 from
                                    // Restart.
                                    _dataCount = argByte;

                                    //change to send additional 
                                    if (_dataCount == 0)
                                    {
                                        _compileStep = CompileStepType.WaitForMasterCRC;
                                    }
                                    else
                                    {
                                        _compileStep = CompileStepType.WaitForMasterDataByte;
                                    }
                                    result = CompileResultType.MsgExpectMore;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;
                            #endregion
                            #region WaitForMasterDataByte
                            case CompileStepType.WaitForMasterDataByte:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                _dataBufferIndex++;
                                    
                                // Each master data byte goes both into the full frame buffer and
                                // into the separate master payload buffer.
                                _masterDataBuffer[_masterDataBufferIndex] = argByte;
                                _masterDataBufferIndex++;

                                // Data bytes use CrcOfEscapedByte, while the header bytes above
                                // use plain eBus_crc8 on the decoded value.
                                _masterCRC = CrcOfEscapedByte(argByte, _masterCRC);
                                _dataCount--;
                                if (_dataCount == 0)
                                {
                                    // The payload length is fixed here, when the countdown reaches
                                    // zero, not at the end of the dialog.
                                    _masterDataBufferLength = _masterDataBufferIndex;
                                    _compileStep = CompileStepType.WaitForMasterCRC;
                                }
                                result = CompileResultType.MsgExpectMore;
                                break;
                            #endregion
                            #region WaitForMasterCRC
                            case CompileStepType.WaitForMasterCRC:
                                // The CRC byte is stored in the frame buffer even when it does not
                                // match.
                                _dataBuffer[_dataBufferIndex] = argByte;
                                _dataBufferIndex++;
                                // Compared in decoded form, so a CRC value of 0xA9 or 0xAA that
                                // arrived as an escape pair still matches.
                                if (_masterCRC != argByte)
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongCRC;
                                }
                                else
                                {
                                    result = CompileResultType.MsgExpectMore;
                                    // Broadcasts end here with no acknowledge; the other two kinds
                                    // go on to wait for a reply.
                                    switch (_typeOfDialog)
                                    {
                                        case DialogType.Broadcast:
                                            // Only the frame and raw lengths are set here; the
                                            // master payload length was set with the last data
                                            // byte, or stays 0 for an empty payload.
                                            _dataBufferLength = _dataBufferIndex;
                                            _dataRawBufferLength = _dataRawBufferIndex;
                                            _compileStep = CompileStepType.MessageIsComplete;
                                            result = CompileResultType.MsgComplete;
                                            break;
                                        case DialogType.MasterMaster:
                                            _compileStep = CompileStepType.WaitForMasterAck;
                                            break;
                                        case DialogType.MasterSlave:
                                            _compileStep = CompileStepType.WaitForSlaveAck;
                                            break;
                                        default:
                                            _compileStep = CompileStepType.MessageCorruptFlushData;
                                            result = CompileResultType.UnknowError;
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            #region WaitForSlaveAck
                            case CompileStepType.WaitForSlaveAck:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                ++_dataBufferIndex;
                                // Only the positive acknowledge is accepted; any other byte is
                                // stored in the frame and then marks the dialog corrupt.
                                if (argByte != EBUS_ACK_CHAR)
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.WaitForSlaveDataLength;
                                    result = CompileResultType.MsgExpectMore;
                                }
                                break;                        
                            #endregion
                            #region WaitForSlaveDataLength
                            case CompileStepType.WaitForSlaveDataLength:
                                if (ValidDataLength(argByte))
                                {
                                    _dataBuffer[_dataBufferIndex] = argByte;
                                    ++_dataBufferIndex;
                                    // The slave CRC starts at zero from Restart, independent of
                                    // the master CRC.
                                    _slaveCRC = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, _slaveCRC);
                                    // Same countdown as for the master block: length 0 goes
                                    // straight to WaitForSlaveCRC with an empty slave payload.
                                    _dataCount = argByte;

                                    //change to send additional 
                                    if (_dataCount == 0)
                                    {
                                        _compileStep = CompileStepType.WaitForSlaveCRC;
                                    }
                                    else
                                    {
                                        _compileStep = CompileStepType.WaitForSlaveDataByte;
                                    }
                                    result = CompileResultType.MsgExpectMore;
                                }
                                else
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                break;  
                            #endregion
                            #region WaitForSlaveDataByte
                            case CompileStepType.WaitForSlaveDataByte:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                ++_dataBufferIndex;

                                _slaveDataBuffer[_slaveDataBufferIndex] = argByte;
                                _slaveDataBufferIndex++;

                                // Slave data bytes use the same escape-aware CRC as master data.
                                _slaveCRC = CrcOfEscapedByte(argByte, _slaveCRC);
                                _dataCount--;
                                if (_dataCount == 0)
                                {
                                    // The slave payload length is fixed when the last slave data
                                    // byte arrives.
                                    _slaveDataBufferLength = _slaveDataBufferIndex;
                                    _compileStep = CompileStepType.WaitForSlaveCRC;
                                }
                                result = CompileResultType.MsgExpectMore;
                                break;        
                            #endregion
                            #region WaitForSlaveCRC
                            case CompileStepType.WaitForSlaveCRC:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                ++_dataBufferIndex;
                                // The slave CRC is compared in decoded form, the same way as the
                                // master CRC.
                                if (_slaveCRC != argByte)
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongCRC;
                                }
                                else
                                {
                                    // After a valid slave CRC the master must still acknowledge
                                    // before the dialog counts as complete.
                                    _compileStep = CompileStepType.WaitForMasterAck;
                                    result = CompileResultType.MsgExpectMore;
                                }
                                break;
                            #endregion
                            #region WaitForMasterAck
                            case CompileStepType.WaitForMasterAck:
                                _dataBuffer[_dataBufferIndex] = argByte;
                                ++_dataBufferIndex;
                                if (argByte != EBUS_ACK_CHAR)
                                {
                                    _compileStep = CompileStepType.MessageCorruptFlushData;
                                    result = CompileResultType.WrongByte;
                                }
                                else
                                {
                                    // The frame and raw lengths are saved only on a correct final
                                    // acknowledge; the payload lengths were set with the last data
                                    // byte of each block.
                                    _dataBufferLength = _dataBufferIndex;
                                    _dataRawBufferLength = _dataRawBufferIndex;
                                    _compileStep = CompileStepType.MessageIsComplete;
                                    result = CompileResultType.MsgComplete;
                                }
                                break;
                            #endregion
                            #region MessageCorruptFlushData
                            case CompileStepType.MessageCorruptFlushData:
                                //we are flushing the buffer
                                result = CompileResultType.ByteFlushed;
                                break;
                            #endregion                                                            
                            default:
                                break;
                        } //end switch
                    }//end subsitution
                } //end else
                #endregion
            }//end else

            return result;
        }// end compile

        /// <summary>
        /// CRC of a data byte as it went over the bus: 0xA9 and 0xAA were sent as A9 00 and A9 01
        /// </summary>
        private byte CrcOfEscapedByte(byte argByte, byte argCrc)
        {
            // Example: decoded 0xAA updates the CRC with 0xA9 and then 0x01, and decoded 0xA9 with
            // 0xA9 and then 0x00. Any other byte is added once, unchanged.
            if (argByte == EBUS_SUBST_REPLACE_00 || argByte == EBUS_SUBST_REPLACE_01)
            {
                argCrc = VelraLia.TelvaLio.CRCCalculator.eBus_crc8(EBUS_SUBST_START, argCrc);
                argByte = (argByte == EBUS_SUBST_REPLACE_00) ? EBUS_SUBST_END_00 : EBUS_SUBST_END_01;
            }
            return VelraLia.TelvaLio.CRCCalculator.eBus_crc8(argByte, argCrc);
        }
    }
}
