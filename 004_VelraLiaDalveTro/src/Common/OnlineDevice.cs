/*
 * Describes one device found on the bus: its master and slave address bytes, a type text, a
 * controller type byte, a status and whether it is a master. Both address setters also refresh a
 * string copy made by Conversions.HexByteToSmallString, so the byte and its text stay in step. The
 * string copies have no setters, which leaves the byte properties as the only way to change an
 * address. IsMaster is fixed at construction, while type, controller type and status can be
 * updated later.
 */
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Common
{
    // Represents an Online device as found in OnlineDevicesNumberControl
    // TO ATTENTION: When entries (represented as public property) are added/changed/deleted, please update the DataRow creation in Device Scan menu item
    public class OnlineDevice
    {
        /// <summary>
        /// The status is stored as given and never derived from the other fields.
        /// </summary>
        public enum DeviceStatus { OffLine, OnLine, Error }

        private byte _masterAddress;
        private byte _slaveAddress;

        /// <summary>
        /// Cached at construction and in the address setters, so readers such as bound tables get
        /// text without converting again.
        /// </summary>
        private string _masterAddressString;
        private string _slaveAddressString;

        private string _typeString;

        private DeviceStatus _status;

        private bool _isMaster;

        private byte _controllerType;

        /// <summary>
        /// argType is kept as passed. Only the two addresses are converted to text here.
        /// </summary>
        public OnlineDevice(byte argMasterAddress, byte argSlaveAddress, string argType, byte argControllerType, DeviceStatus argStatus, bool argIsMaster)
        {
            _masterAddress = argMasterAddress;
            _slaveAddress = argSlaveAddress;

            _masterAddressString = Conversions.HexByteToSmallString(argMasterAddress);
            _slaveAddressString = Conversions.HexByteToSmallString(argSlaveAddress);

            _typeString = argType;

            _controllerType = argControllerType;

            _status = argStatus;

            _isMaster = argIsMaster;
        }

        public byte MasterAddress
        {
            get { return _masterAddress; }
            // The string is updated together with the byte, so MasterAddressString never shows an
            // old address.
            set { _masterAddress = value; _masterAddressString = Conversions.HexByteToSmallString(value); }
        }

        public byte SlaveAddress
        {
            get { return _slaveAddress; }
            set { _slaveAddress = value; _slaveAddressString = Conversions.HexByteToSmallString(value); }
        }

        public string MasterAddressString
        {
            get { return _masterAddressString; }
        }


        public string SlaveAddressString
        {
            get { return _slaveAddressString; }
        }

        public string TypeString
        {
            get { return _typeString; }
            set { _typeString = value; }
        }

        public byte ControllerType
        {
            get { return _controllerType; }
            set { _controllerType = value; }
        }


        public DeviceStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Read-only: a device stays master or non-master for its lifetime.
        /// </summary>
        public bool IsMaster
        {
            get { return _isMaster; }
        }
    }
}
