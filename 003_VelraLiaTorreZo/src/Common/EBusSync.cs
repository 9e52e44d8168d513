using System.Threading;

namespace VelraLia.TorreZo.Common
{
    public static class EBusSync
    {
        public static AutoResetEvent[] dataReceiveLock = new AutoResetEvent[]
        {
            new AutoResetEvent(false),
            new AutoResetEvent(false),
            new AutoResetEvent(false)
        };
        public static AutoResetEvent[] eBusAccessLock = new AutoResetEvent[]
        {
            new AutoResetEvent(false),
            new AutoResetEvent(false),
            new AutoResetEvent(false)
        };

        public const int ABORT_LOCK_EVENT = 0;
        public const int MANUAL_UNLOCK_EVENT = 1;
        public const int DATA_RECEIVED_EVENT = 2;
        public const int EBUS_ACCESS_EVENT = 2;

        // this member is used for performing receive synchronisation between Rcv and Rx theads
        public static void Reset_dataReceiveLock()
        {
            dataReceiveLock[ABORT_LOCK_EVENT].Reset();
            dataReceiveLock[MANUAL_UNLOCK_EVENT].Reset();
            dataReceiveLock[DATA_RECEIVED_EVENT].Reset();
        }

        // this synchronisation is used for busaccess (write command has exclusive access to bus
        public static void Reset_eBusAccessLock()
        {
            eBusAccessLock[ABORT_LOCK_EVENT].Reset();
            eBusAccessLock[MANUAL_UNLOCK_EVENT].Reset();
            eBusAccessLock[EBUS_ACCESS_EVENT].Reset();
        }
    }
}
