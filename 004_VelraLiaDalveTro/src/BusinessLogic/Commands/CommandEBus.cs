namespace VelraLia.DalveTro.BusinessLogic.Commands
{
    public static class AirControlEBusCommands
    {
        public static CommandEBus CmdReadActualStatus = new CommandEBus(
            argCommand: "40220182",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualProgramMode = new CommandEBus(
            argCommand: "402201A0",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualCurrentProgramType = new CommandEBus(
            argCommand: "402201A1",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualCurrentPeriod = new CommandEBus(
            argCommand: "402201A2",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualStartPeriodHours = new CommandEBus(
            argCommand: "402201A3",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualStartPeriodMinutes = new CommandEBus(
            argCommand: "402201A4",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualEndPeriodHours = new CommandEBus(
            argCommand: "402201A5",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualEndPeriodMinutes = new CommandEBus(
            argCommand: "402201A6",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualEndTemporaryHours = new CommandEBus(
            argCommand: "402201A7",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualEndTemporaryMinutes = new CommandEBus(
            argCommand: "402201A8",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualPeriodVentilationSetting = new CommandEBus(
            argCommand: "402201A9",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 4u);

        public static CommandEBus CmdReadActualPeriodVentilationZone = new CommandEBus(
            argCommand: "402201AA",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualCurrentVentilationSetting = new CommandEBus(
            argCommand: "402201AB",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 4u);

        public static CommandEBus CmdReadActualCurrentVentilationZone = new CommandEBus(
            argCommand: "402201AC",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualInternalProgramFunction = new CommandEBus(
            argCommand: "402201AD",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualLastFlowPresetSelection = new CommandEBus(
            argCommand: "402201AE",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadActualCurrentVentilationFlow = new CommandEBus(
            argCommand: "402201AF",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 4u);

        public static CommandEBus CmdReadActualCurrentActiveStatus = new CommandEBus(
            argCommand: "402201B0",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdReadParameterLanguage = new CommandEBus(
            argCommand: "405001A0",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 12u);

        public static CommandEBus CmdReadParameterKeyLockMode = new CommandEBus(
            argCommand: "405001A1",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 12u);

        public static CommandEBus CmdReadParameterTypeOfVentilation = new CommandEBus(
            argCommand: "405001A2",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 12u);

        public static CommandEBus CmdReadParameterBacklightIntensity = new CommandEBus(
            argCommand: "4050011D",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 12u);

        public static CommandEBus CmdWriteParameterLanguage = new CommandEBus(
            argCommand: "408003A0FFFF",
            argFlexPartSize: WTWDataItem.FlexPartSizeWord,
            argRspSize: 4u);

        public static CommandEBus CmdWriteParameterKeyLockMode = new CommandEBus(
            argCommand: "408003A1FFFF",
            argFlexPartSize: WTWDataItem.FlexPartSizeWord,
            argRspSize: 4u);

        public static CommandEBus CmdWriteParameterTypeOfVentilation = new CommandEBus(
            argCommand: "408003A2FFFF",
            argFlexPartSize: WTWDataItem.FlexPartSizeWord,
            argRspSize: 4u);

        public static CommandEBus CmdWriteParameterBacklightIntensity = new CommandEBus(
            argCommand: "4080031DFFFF",
            argFlexPartSize: WTWDataItem.FlexPartSizeWord,
            argRspSize: 4u);

        public static CommandEBus CmdCommandReset = new CommandEBus(
            argCommand: "40C20100",
            argFlexPartSize: WTWDataItem.FlexPartSizeZero,
            argRspSize: 3u);

        public static CommandEBus CmdCommandControllerMode = new CommandEBus(
            argCommand: "40C20201FF",
            argFlexPartSize: WTWDataItem.FlexPartSizeByte,
            argRspSize: 3u);
    }

    public class CommandEBus
    {
        private string _cmd;
        private ushort _flexPartSize;
        private uint _rspSize;

        public CommandEBus(string argCommand, ushort argFlexPartSize, uint argRspSize)
        {
            _cmd = argCommand;
            _flexPartSize = argFlexPartSize;
            _rspSize = argRspSize;
        }

        public string Cmd { get => _cmd; }
        public ushort FlexPartSize { get => _flexPartSize; }
        public uint RspSize { get => _rspSize; }

        #region Answer and flex part layout
        // An answer reaches the handlers as [NN, data..., CRC]; the flex part is the data the caller fills in.

        /// <summary>
        /// Index of the status byte in a one byte answer [NN, status, CRC].
        /// </summary>
        public uint ValueStatus { get => 1u; }

        /// <summary>
        /// Index of the buttons byte in a one byte UIF buttons answer [NN, buttons, CRC].
        /// </summary>
        public uint ButtonsStatus { get => 1u; }

        /// <summary>
        /// Index of the response byte in a command answer [NN, response, CRC].
        /// </summary>
        public uint FieldIndexResponse { get => 1u; }

        /// <summary>
        /// Index of the test id in a test command answer [NN, test id, ..., CRC].
        /// </summary>
        public uint RspCommandTestID { get => 1u; }

        /// <summary>
        /// Index of the high byte of the UIF buttons word in the answer [NN, high, low, CRC].
        /// </summary>
        public uint FieldIndexUIFButton1 { get => 1u; }

        /// <summary>
        /// Index of the low byte of the UIF buttons word in the answer [NN, high, low, CRC].
        /// </summary>
        public uint FieldIndexUIFButton2 { get => 2u; }

        /// <summary>
        /// Number of bytes the caller fills in (the flex part of the command).
        /// </summary>
        public uint CmdSize { get => _flexPartSize; }

        /// <summary>
        /// Index of the test action byte in the flex part [action, data...].
        /// </summary>
        public uint FieldIndexCommand { get => 0u; }

        /// <summary>
        /// Default test action: start (execute) the test.
        /// </summary>
        public uint DefCommand { get => 1u; }

        /// <summary>
        /// Index of the first LED byte in the flex part [action, LED1 ... LED5].
        /// </summary>
        public uint FieldIndexLed1 { get => 1u; }
        #endregion
    }
}
