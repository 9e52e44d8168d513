/*
 * Holds shared CommandEBus instances, each built from a hex string and two integers, for requests
 * not tied to one unit type, such as identification, software version, serial number, the error
 * list and factory reset. The entries are public static fields that are not readonly, so any code
 * can replace one and every later reader sees the replacement.
 */
namespace VelraLia.DalveTro.BusinessLogic.Commands
{
    public static class CommonEBusCommands
    {
        public static CommandEBus CmdIdentificationBroadcast = new CommandEBus("", 0, 0);
        public static CommandEBus CmdIdentificationRequest = new CommandEBus("070400", 0, 12);
        public static CommandEBus CmdErrorNotificationBroadcast = new CommandEBus("", 0, 0);
        public static CommandEBus CmdReadActualSoftwareVersion = new CommandEBus("40220100", 0, 15);
        public static CommandEBus CmdReadActualEBusAddressing = new CommandEBus("40220150", 0, 6);
        public static CommandEBus CmdReadActualSerialNumber = new CommandEBus("40220151", 0, 14);
        public static CommandEBus CmdReadActualDeviceID = new CommandEBus("40220180", 0, 3);
        public static CommandEBus CmdReadActualOperatingTime = new CommandEBus("40220183", 0, 6);
        public static CommandEBus CmdReadParameterEBusIdentGroup = new CommandEBus("405001D0", 0, 12);
        /// <summary>
        /// Each write entry repeats its read partner's identifier byte (D0 here) and ends in FF
        /// bytes whose count equals the second argument: FFFF gives 2, and the FFFFFF of the error
        /// list reset gives 3.
        /// </summary>
        public static CommandEBus CmdWriteParameterEBusIdentGroup = new CommandEBus("408003D0FFFF", 2, 4);
        public static CommandEBus CmdReadParameterEBusIdentSlave = new CommandEBus("405001D1", 0, 12);
        public static CommandEBus CmdWriteParameterEBusIdentSlave = new CommandEBus("408003D1FFFF", 2, 4);
        public static CommandEBus CmdReadParameterHeartBeatTimeout = new CommandEBus("405001D2", 0, 12);
        public static CommandEBus CmdWriteParameterHeartBeatTimeout = new CommandEBus("408003D2FFFF", 2, 4);
        public static CommandEBus CmdCommandRequestErrorList = new CommandEBus("409001FF", 1, 20);
        public static CommandEBus CmdCommandResetErrorList = new CommandEBus("409103FFFFFF", 3, 5);
        public static CommandEBus CmdCommandFactoryReset = new CommandEBus("40FF0C466163746F72795265736574", 0, 3);
    }
}
