/*
 * Read-only pair of a location id and a serial number string, both set once in the constructor.
 */
namespace VelraLia.TorreZo.Common
{
    class EBusDeviceInfo
    {
        uint _locationId;
        string _serialNr;

        public EBusDeviceInfo(uint argLocationId, string argSerialNr)
        {
            _locationId = argLocationId;
            _serialNr = argSerialNr;
        }
        public uint LocationId
        {
            get { return _locationId; }
        }
        public string SerialNr
        {
            get { return _serialNr; }
        }
    }
}
