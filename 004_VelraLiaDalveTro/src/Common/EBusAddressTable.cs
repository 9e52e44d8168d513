/*
 * Provides fixed eBUS address tables and lookups over them. One table pairs each master address
 * with its slave address and can be searched in either direction. The other holds eight address
 * groups, each a master plus ten slave addresses, read by group and slot index. Each lookup
 * returns a nullable byte and gives null when the address is not found or an index is too large.
 * Loops and bounds checks use the MAX_NUMBER_OF_ constants rather than the array lengths, so each
 * constant has to match its table.
 */
namespace VelraLia.DalveTro.Common
{
    public static class EBusAddressTable
    {
        /// <summary>
        /// One row of the master/slave table; the lookups read its public fields directly.
        /// </summary>
        private class MasterSlaveAddressRecord
        {
            public byte Master;
            public byte Slave;
            public MasterSlaveAddressRecord(byte argMaster, byte argSlave)
            {
                Master = argMaster;
                Slave = argSlave;
            }
        }

        /// <summary>
        /// One address group: a master and exactly MAX_NUMBER_OF_SLAVES_IN_BRINKGROUP slave
        /// addresses, filled from the ten constructor arguments in order, so slot n holds argSlave
        /// n.
        /// </summary>
        private class SyratorMasterGroupRecord
        {
            public byte Master;
            public byte[] Slaves = new byte[MAX_NUMBER_OF_SLAVES_IN_BRINKGROUP];
            public SyratorMasterGroupRecord(byte argMaster, byte argSlave0, byte argSlave1, byte argSlave2, byte argSlave3, byte argSlave4, byte argSlave5, byte argSlave6, byte argSlave7, byte argSlave8, byte argSlave9)
            {
                Master = argMaster;
                Slaves[0] = argSlave0;
                Slaves[1] = argSlave1;
                Slaves[2] = argSlave2;
                Slaves[3] = argSlave3;
                Slaves[4] = argSlave4;
                Slaves[5] = argSlave5;
                Slaves[6] = argSlave6;
                Slaves[7] = argSlave7;
                Slaves[8] = argSlave8;
                Slaves[9] = argSlave9;
            }
        }

        /// <summary>
        /// Holds 25 rows, matching MAX_NUMBER_OF_MASTERS, which the lookup loops use as their
        /// bound. Adding or removing a row needs that constant changed too. Lookups return the
        /// first match, so a duplicate master or slave would hide any later row with the same
        /// value.
        /// </summary>
        static readonly MasterSlaveAddressRecord[] _masterSlaveAddressList = {    
                                                                new MasterSlaveAddressRecord(0x00, 0x05),
                                                                new MasterSlaveAddressRecord(0x01, 0x06),
                                                                new MasterSlaveAddressRecord(0x03, 0x08),
                                                                new MasterSlaveAddressRecord(0x07, 0x0C),
                                                                new MasterSlaveAddressRecord(0x0F, 0x14),
                                                                new MasterSlaveAddressRecord(0x10, 0x15),
                                                                new MasterSlaveAddressRecord(0x11, 0x16),
                                                                new MasterSlaveAddressRecord(0x13, 0x18),
                                                                new MasterSlaveAddressRecord(0x17, 0x1C),
                                                                new MasterSlaveAddressRecord(0x1F, 0x24),
                                                                new MasterSlaveAddressRecord(0x30, 0x35),
                                                                new MasterSlaveAddressRecord(0x31, 0x36),
                                                                new MasterSlaveAddressRecord(0x33, 0x38),
                                                                new MasterSlaveAddressRecord(0x37, 0x3C),
                                                                new MasterSlaveAddressRecord(0x3F, 0x44),
                                                                new MasterSlaveAddressRecord(0x70, 0x75),
                                                                new MasterSlaveAddressRecord(0x71, 0x76),
                                                                new MasterSlaveAddressRecord(0x73, 0x78),
                                                                new MasterSlaveAddressRecord(0x77, 0x7C),
                                                                new MasterSlaveAddressRecord(0x7F, 0x84),
                                                                new MasterSlaveAddressRecord(0xF0, 0xF5),
                                                                new MasterSlaveAddressRecord(0xF1, 0xF6),
                                                                new MasterSlaveAddressRecord(0xF3, 0xF8),
                                                                new MasterSlaveAddressRecord(0xF7, 0xFC),
                                                                new MasterSlaveAddressRecord(0xFF, 0x04)
                                                            };



        // Master 0x03, Master 0x13, Master 0x33, Master 0x73, Master 0x07, Master 0x17, Master 0x37, Master 0x77       
        static readonly SyratorMasterGroupRecord[] _syratorAddressPoolList = {
                                                                          new SyratorMasterGroupRecord( 0x03, 0x08, 0x09, 0x0a, 0x0b, 0x0d, 0x0e, 0x12, 0x19, 0x1a, 0x1b),
                                                                          new SyratorMasterGroupRecord( 0x13, 0x18, 0x1d, 0x1e, 0x20, 0x21, 0x22, 0x23, 0x25, 0x26, 0x27),
                                                                          new SyratorMasterGroupRecord( 0x33, 0x38, 0x28, 0x29, 0x2a, 0x2b, 0x2c, 0x2d, 0x2e, 0x2f, 0x32),
                                                                          new SyratorMasterGroupRecord( 0x73, 0x78, 0x34, 0x39, 0x3a, 0x3b, 0x3d, 0x3e, 0x40, 0x41, 0x42),
                                                                          new SyratorMasterGroupRecord( 0x07, 0x0C, 0x43, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4a, 0x4b, 0x4c),
                                                                          new SyratorMasterGroupRecord( 0x17, 0x1C, 0x4d, 0x4e, 0x4f, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55),
                                                                          new SyratorMasterGroupRecord( 0x37, 0x3C, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x5b, 0x5c, 0x5d, 0x5e),
                                                                          new SyratorMasterGroupRecord( 0x77, 0x7C, 0x7d, 0x7e, 0x80, 0x81, 0x82, 0x83, 0x85, 0x86, 0x87)
                                                                        };
        /// <summary>
        /// Must equal the row count of _masterSlaveAddressList (25), because GetMasterSlaveAddress
        /// and GetSlaveMasterAddress loop up to this value.
        /// </summary>
        public const int MAX_NUMBER_OF_MASTERS = 25;
        /// <summary>
        /// Must equal the number of rows in _syratorAddressPoolList (8); the group-index checks
        /// compare against it.
        /// </summary>
        public const int MAX_NUMBER_OF_BRINKGROUPS = 8;
        /// <summary>
        /// Sizes each group's Slaves array and bounds the slot index; the group constructor fills
        /// exactly ten slots.
        /// </summary>
        public const int MAX_NUMBER_OF_SLAVES_IN_BRINKGROUP = 10;
        /// <summary>
        /// Linear search by master; for example, 0x10 returns 0x15 and 0xFF returns 0x04. An
        /// address not in the table returns null.
        /// </summary>
        public static byte? GetMasterSlaveAddress(byte argMasterAddress)
        {
            byte? retByte = null;
            for (int i = 0; i < MAX_NUMBER_OF_MASTERS; i++)
            {
                if (_masterSlaveAddressList[i].Master == argMasterAddress)
                {
                    retByte = _masterSlaveAddressList[i].Slave;
                    break;
                }
            }
            return retByte;
        }

        /// <summary>
        /// Reverse search by slave; for example, 0x04 returns 0xFF. Returns null if no row has that
        /// slave.
        /// </summary>
        public static byte? GetSlaveMasterAddress(byte argSlaveAddress)
        {
            byte? retByte = null;
            for (int i = 0; i < MAX_NUMBER_OF_MASTERS; i++)
            {
                if (_masterSlaveAddressList[i].Slave == argSlaveAddress)
                {
                    retByte = _masterSlaveAddressList[i].Master;
                    break;
                }
            }
            return retByte;
        }

        /// <summary>
        /// A group index from 0 to 7 selects a row in table order, and 8 or more returns null. Only
        /// the upper bound is tested, so the index must not be negative.
        /// </summary>
        public static byte? GetMasterAddressFromSyratorPool(int argGroupIndex)
        {
            byte? retAddress = null;
            if (argGroupIndex < MAX_NUMBER_OF_BRINKGROUPS)
            {
                retAddress = _syratorAddressPoolList[argGroupIndex].Master; // Master 0x03, Master 0x13, Master 0x33, Master 0x73, Master 0x07, Master 0x17, Master 0x37, Master 0x77
            }
            return retAddress;
        }


        /// <summary>
        /// Slot 0 of every group repeats the slave that _masterSlaveAddressList pairs with the
        /// group's master; for group 1, the master is 0x13 and slot 0 holds 0x18. Slots 1 to 9 hold
        /// further addresses. For example, (0, 3) returns 0x0b. Either index at or above its limit
        /// returns null, and both indexes must be non-negative.
        /// </summary>
        public static byte? GetSlaveAddressFromSyratorPool(int argGroupIndex, int argSlaveIndex)
        {
            byte? retAddress = null;
            if ((argGroupIndex < MAX_NUMBER_OF_BRINKGROUPS) && (argSlaveIndex < MAX_NUMBER_OF_SLAVES_IN_BRINKGROUP))
            {
                retAddress = _syratorAddressPoolList[argGroupIndex].Slaves[argSlaveIndex];    // 0x08, 0x09, 0x0a, 0x0b, 0x0d, 0x0e, 0x12, 0x19, 0x1a, 0x1b
            }
            return retAddress;
        }

    }
}
