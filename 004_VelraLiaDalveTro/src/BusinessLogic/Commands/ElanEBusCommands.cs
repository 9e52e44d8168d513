/*
 * Lists the CommandEBus instances named for the Elan unit, grouped by the second byte of each hex
 * string: 22 for actual-value reads, 50 and 80 for parameter reads and writes, A1 for control
 * status, and C2 to C4 for resets, test mode, serial writing and output tests. Every entry is a
 * public static field built once when the type initializes; nothing here reads or combines them,
 * so how they are sent rests on CommandEBus and its callers.
 */
namespace VelraLia.DalveTro.BusinessLogic.Commands
{
    public static class ElanEBusCommands
    {
        /// <summary>
        /// Actual-value reads share the prefix 4022, then 01 and one identifier byte, and all take
        /// 0 as the second argument; the third argument is 3 for entries such as the switch
        /// positions, 4 for entries such as fan speed and temperatures.
        /// </summary>
        public static CommandEBus CmdReadActualElanStatus = new CommandEBus("40220101", 0, 3);
        public static CommandEBus CmdReadActualFanRPM = new CommandEBus("40220102", 0, 4);
        public static CommandEBus CmdReadActualSwitchPosition = new CommandEBus("40220103", 0, 3);
        public static CommandEBus CmdReadActualEBusSwitchPosition = new CommandEBus("40220104", 0, 3);
        public static CommandEBus CmdReadActualActiveSwitchPosition = new CommandEBus("40220106", 0, 3);
        public static CommandEBus CmdReadActualFanSetpoint = new CommandEBus("40220109", 0, 4);
        public static CommandEBus CmdReadActualFanStatus = new CommandEBus("40220111", 0, 3);
        public static CommandEBus CmdReadActualTemperatureOutlet = new CommandEBus("40220107", 0, 4);
        public static CommandEBus CmdReadActualTemperatureCoil = new CommandEBus("40220108", 0, 4);
        public static CommandEBus CmdReadActualDipSwitchValue = new CommandEBus("40220110", 0, 3);
        public static CommandEBus CmdReadActualFrostStatus = new CommandEBus("40220116", 0, 3);
        public static CommandEBus CmdReadActualEBusPowerState = new CommandEBus("40220117", 0, 3);
        public static CommandEBus CmdReadActualFilterDirty = new CommandEBus("40220118", 0, 3);
        public static CommandEBus CmdReadActualUIFButtons = new CommandEBus("40220119", 0, 3);
        public static CommandEBus CmdReadActualTemperatureExtra = new CommandEBus("4022011A", 0, 4);
        public static CommandEBus CmdReadActualInputCooling = new CommandEBus("4022011B", 0, 3);
        public static CommandEBus CmdReadActualInputError = new CommandEBus("4022011C", 0, 3);
        public static CommandEBus CmdReadActualOutputCooling = new CommandEBus("40220124", 0, 3);
        public static CommandEBus CmdReadActualOutputFrostProtection = new CommandEBus("40220125", 0, 3);
        public static CommandEBus CmdReadActualDaysBeforeFilterDirty = new CommandEBus("40220126", 0, 4);
        /// <summary>
        /// Identifier 64 lies outside the 01 to 2F range of the neighbouring entries, and its third
        /// argument of 2 is the smallest in this group.
        /// </summary>
        public static CommandEBus CmdReadActualEBusSyncGenErrors = new CommandEBus("40220164", 0, 2);
        /// <summary>
        /// The four CO2 sensors take consecutive identifiers in status and value pairs, 28/29 for
        /// sensor 1 through 2E/2F for sensor 4.
        /// </summary>
        public static CommandEBus CmdReadActualCO2Sensor1Status = new CommandEBus("40220128", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor1Value = new CommandEBus("40220129", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor2Status = new CommandEBus("4022012A", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor2Value = new CommandEBus("4022012B", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor3Status = new CommandEBus("4022012C", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor3Value = new CommandEBus("4022012D", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor4Status = new CommandEBus("4022012E", 0, 4);
        public static CommandEBus CmdReadActualCO2Sensor4Value = new CommandEBus("4022012F", 0, 4);
        //Command Class 5 and 8: Control Parameters (Read and Write)
        public static CommandEBus CmdReadParameterControlFlowMinimum = new CommandEBus("40500101", 0, 12);
        /// <summary>
        /// Reads and writes pair by identifier byte: 40500101 and 40800301FFFF both end their
        /// identifier in 01. The byte before it is 01 for every read and 03 for every write,
        /// matching the bytes that follow (one, or the identifier plus FFFF); the two FF bytes
        /// match the second argument 2, and reads take 12, writes 4, as the third argument.
        /// </summary>
        public static CommandEBus CmdWriteParameterControlFlowMinimum = new CommandEBus("40800301FFFF", 2, 4);
        public static CommandEBus CmdReadParameterControlFlowMaximum = new CommandEBus("40500102", 0, 12);
        public static CommandEBus CmdWriteParameterControlFlowMaximum = new CommandEBus("40800302FFFF", 2, 4);
        public static CommandEBus CmdReadParameterControlFlowCooling = new CommandEBus("40500103", 0, 12);
        public static CommandEBus CmdWriteParameterControlFlowCooling = new CommandEBus("40800303FFFF", 2, 4);
        /// <summary>
        /// Entries ending in Temp10 or Hyst10 follow the same layout with identifiers 04 to 08 and
        /// 0A to 0C, the ventilation program taking 09 between them.
        /// </summary>
        public static CommandEBus CmdReadParameterControlStartTemp10 = new CommandEBus("40500104", 0, 12);
        public static CommandEBus CmdWriteParameterControlStartTemp10 = new CommandEBus("40800304FFFF", 2, 4);
        public static CommandEBus CmdReadParameterControlEndTemp10 = new CommandEBus("40500105", 0, 12);
        public static CommandEBus CmdWriteParameterControlEndTemp10 = new CommandEBus("40800305FFFF", 2, 4);
        public static CommandEBus CmdReadParameterFanStartTemp10 = new CommandEBus("40500106", 0, 12);
        public static CommandEBus CmdWriteParameterFanStartTemp10 = new CommandEBus("40800306FFFF", 2, 4);
        public static CommandEBus CmdReadParameterFanOffTemp10 = new CommandEBus("40500107", 0, 12);
        public static CommandEBus CmdWriteParameterFanOffTemp10 = new CommandEBus("40800307FFFF", 2, 4);
        public static CommandEBus CmdReadParameterFanStartTempHyst10 = new CommandEBus("40500108", 0, 12);
        public static CommandEBus CmdWriteParameterFanStartTempHyst10 = new CommandEBus("40800308FFFF", 2, 4);
        public static CommandEBus CmdReadParameterVentilationProgram = new CommandEBus("40500109", 0, 12);
        public static CommandEBus CmdWriteParameterVentilationProgram = new CommandEBus("40800309FFFF", 2, 4);
        public static CommandEBus CmdReadParameterFrostLimitOneTemp10 = new CommandEBus("4050010A", 0, 12);
        public static CommandEBus CmdWriteParameterFrostLimitOneTemp10 = new CommandEBus("4080030AFFFF", 2, 4);
        public static CommandEBus CmdReadParameterFrostLimitTwoTemp10 = new CommandEBus("4050010B", 0, 12);
        public static CommandEBus CmdWriteParameterFrostLimitTwoTemp10 = new CommandEBus("4080030BFFFF", 2, 4);
        public static CommandEBus CmdReadParameterFrostTempHyst10 = new CommandEBus("4050010C", 0, 12);
        public static CommandEBus CmdWriteParameterFrostTempHyst10 = new CommandEBus("4080030CFFFF", 2, 4);
        //Command Class 10: Command (Read only) Lengte = (10 - 1) = 09
        public static CommandEBus CmdCommandControlStatus = new CommandEBus("40A1FF", 1, 9);
        //Command Class 12: Command (Write only) Lengte = (4-1) = 03
        public static CommandEBus CmdCommandSoftReset = new CommandEBus("40C20100", 0, 3);
        /// <summary>
        /// The second argument still counts trailing FF bytes: one FF gives 1, while the soft reset
        /// above has none and takes 0; every entry from the soft reset down takes 3 as the third
        /// argument.
        /// </summary>
        public static CommandEBus CmdCommandTestMode = new CommandEBus("40C20201FF", 1, 3);
        /// <summary>
        /// Twelve FF bytes (24 F characters) end the serial write, so its second argument is 12,
        /// the largest in the file.
        /// </summary>
        public static CommandEBus CmdCommandWriteSerial = new CommandEBus("40C3020CFFFFFFFFFFFFFFFFFFFFFFFF", 12, 3);
        /// <summary>
        /// Test entries use class byte C4; stopping all tests carries no FF and takes 0, while each
        /// other test ends in FF or FFFF and takes 1 or 2 to match.
        /// </summary>
        public static CommandEBus CmdTestCommandStopAllTests = new CommandEBus("40C40100", 0, 3);
        public static CommandEBus CmdTestCommandFan = new CommandEBus("40C40301FFFF", 2, 3);
        public static CommandEBus CmdTestCommandDisplay = new CommandEBus("40C40202FF", 1, 3);
        public static CommandEBus CmdTestCommandBacklight = new CommandEBus("40C40303FFFF", 2, 3);
        public static CommandEBus CmdTestCommandOutputFrostProtection = new CommandEBus("40C40204FF", 1, 3);
        public static CommandEBus CmdTestCommandOutputCoolingUnit = new CommandEBus("40C40205FF", 1, 3);
    }
}
