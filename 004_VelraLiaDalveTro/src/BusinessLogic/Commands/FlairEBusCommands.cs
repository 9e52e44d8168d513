/*
 * Defines a fixed table of eBus request templates for a ventilation unit, grouped into
 * actual-value reads, parameter reads, parameter writes, appliance commands and test commands,
 * each built once as a static CommandEBus. Each template is a hex string followed by two
 * byte-sized numbers. The second number always equals how many 0xFF bytes end the hex string, and
 * the third matches the answer layouts described at the end of the file. Nested classes at the
 * bottom give the answer size and byte positions the fan test uses, taking each size from the
 * matching read command.
 */
namespace VelraLia.DalveTro.BusinessLogic.Commands
{
    /// <summary>
    /// Holds one public static CommandEBus per request. Fields are set once in field order when the
    /// class is first used, and no member here changes them. In every hex string the first byte is
    /// 0x40 and the third byte equals the number of bytes after it. For example, "40220100" is 40
    /// 22 01 00, where 01 counts the single byte 00. The second byte separates the groups: 0x22 for
    /// actual reads, 0x50 for parameter reads, 0x80 for parameter writes, and other values for the
    /// command groups further down.
    /// </summary>
    public static class FlairEBusCommands
    {
        /// <summary>
        /// First actual-value read, with index byte 0x00 after 40 22 01. Its third argument is
        /// 0x0F, larger than the 0x04 used by most reads in this group. The version reads in the
        /// 0xF0 range use the same larger size.
        /// </summary>
        public static CommandEBus CmdReadActualSoftwareVersion = new CommandEBus( "40220100", 0x00, 0x0F );
        /// <summary>
        /// Most actual reads share this shape: four fixed bytes with no trailing 0xFF, so the
        /// second argument is 0x00, and a third argument of 0x04. That 0x04 matches the four-byte
        /// answer [NN, high, low, CRC] described for the fan test below. Only the last byte, the
        /// index, changes from one read to the next.
        /// </summary>
        public static CommandEBus CmdReadActualVentilationMode = new CommandEBus( "40220101", 0x00, 0x04 );
        /// <summary>
        /// The fan test takes its answer size from this read through CmdTestCommandFanRPM.RspSize,
        /// so changing the third argument here also changes what that test expects.
        /// </summary>
        public static CommandEBus CmdReadActualInletFanRPMSpeed = new CommandEBus( "40220102", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFanRPMSpeed = new CommandEBus( "40220103", 0x00, 0x04 );
        public static CommandEBus CmdReadActualDipSwitchValue = new CommandEBus( "40220104", 0x00, 0x04 );
        /// <summary>
        /// The index bytes do not rise by exactly one through the table. Each field's own hex
        /// string is its only link to an index, so look up or add entries by the full string, not
        /// by field order.
        /// </summary>
        public static CommandEBus CmdReadActual4PosSwitchPosition = new CommandEBus( "40220106", 0x00, 0x04 );
        public static CommandEBus CmdReadActualOutsideTemperature = new CommandEBus( "40220107", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInsideTemperature = new CommandEBus( "40220108", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInletFlowSetpoint = new CommandEBus( "40220109", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFlowSetpoint = new CommandEBus( "4022010A", 0x00, 0x04 );
        /// <summary>
        /// The fan test takes CmdTestCommandInletFanFlow.RspSize from this read. It also uses the
        /// same byte positions for the exhaust flow read on the next line, which has the same 0x04
        /// size.
        /// </summary>
        public static CommandEBus CmdReadActualInletFlowCurrent = new CommandEBus( "4022010B", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFlowCurrent = new CommandEBus( "4022010C", 0x00, 0x04 );
        public static CommandEBus CmdReadActualBypassSenseLevel = new CommandEBus( "4022010D", 0x00, 0x04 );
        public static CommandEBus CmdReadActualBypassStatus = new CommandEBus( "4022010E", 0x00, 0x04 );
        public static CommandEBus CmdReadActualPreheaterStatus = new CommandEBus( "4022010F", 0x00, 0x04 );
        public static CommandEBus CmdReadActualPreheaterPower = new CommandEBus( "40220110", 0x00, 0x04 );
        public static CommandEBus CmdReadActualFanControlType = new CommandEBus( "40220111", 0x00, 0x04 );
        /// <summary>
        /// CmdTestCommandFanStatus takes its answer size from this field. The exhaust status read
        /// on the next line has the same shape and is read with the same byte positions.
        /// </summary>
        public static CommandEBus CmdReadActualInletFanStatus = new CommandEBus( "40220112", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFanStatus = new CommandEBus( "40220113", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInletPressure = new CommandEBus( "40220114", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustPressure = new CommandEBus( "40220115", 0x00, 0x04 );
        public static CommandEBus CmdReadActualFrostStatus = new CommandEBus( "40220116", 0x00, 0x04 );
        public static CommandEBus CmdReadActualEBusPowerStatus = new CommandEBus( "40220117", 0x00, 0x04 );
        public static CommandEBus CmdReadActualFilterStatus = new CommandEBus( "40220118", 0x00, 0x04 );
        public static CommandEBus CmdReadActualUIFButtons = new CommandEBus( "40220119", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionNTC1Temperature = new CommandEBus( "4022011A", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionContact1 = new CommandEBus( "4022011B", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionContact2 = new CommandEBus( "4022011C", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalHeater1Status = new CommandEBus( "4022011D", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalHeater1Power = new CommandEBus( "4022011E", 0x00, 0x04 );
        public static CommandEBus CmdReadActualEWTFunctionStatus = new CommandEBus( "4022011F", 0x00, 0x04 );
        public static CommandEBus CmdReadActualRHSensorValue = new CommandEBus( "40220120", 0x00, 0x04 );
        public static CommandEBus CmdReadActualHumidityControlStatus = new CommandEBus( "40220121", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInletFanPWMValue = new CommandEBus( "40220124", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFanPWMValue = new CommandEBus( "40220125", 0x00, 0x04 );
        public static CommandEBus CmdReadActualWTWActiveFunction = new CommandEBus( "40220126", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor1Status = new CommandEBus( "40220128", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor1Value = new CommandEBus( "40220129", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor2Status = new CommandEBus( "4022012A", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor2Value = new CommandEBus( "4022012B", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor3Status = new CommandEBus( "4022012C", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor3Value = new CommandEBus( "4022012D", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor4Status = new CommandEBus( "4022012E", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExternalCO2Sensor4Value = new CommandEBus( "4022012F", 0x00, 0x04 );
        public static CommandEBus CmdReadActualLocalUIFSwitchPosition = new CommandEBus( "40220130", 0x00, 0x04 );
        /// <summary>
        /// The filter and total-flow counters restart at index 0x3C. Their read size stays 0x04,
        /// the same two-byte value answer as the reads above.
        /// </summary>
        public static CommandEBus CmdReadActualFiltersUsedInDays = new CommandEBus( "4022013C", 0x00, 0x04 );
        public static CommandEBus CmdReadActualFiltersUsedIn1000M3 = new CommandEBus( "4022013D", 0x00, 0x04 );
        public static CommandEBus CmdReadActualTotalFlowIn1000M3 = new CommandEBus( "4022013E", 0x00, 0x04 );
        public static CommandEBus CmdReadActualFanReductionByFrost = new CommandEBus( "4022013F", 0x00, 0x04 );
        public static CommandEBus CmdReadActualDeviceType = new CommandEBus( "40220140", 0x00, 0x04 );
        public static CommandEBus CmdReadActualBypassStepPosition = new CommandEBus( "40220143", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInletFanTemperature = new CommandEBus( "40220145", 0x00, 0x04 );
        public static CommandEBus CmdReadActualInletFanRHumidity = new CommandEBus( "40220146", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFanTemperature = new CommandEBus( "40220147", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExhaustFanRHumidity = new CommandEBus( "40220148", 0x00, 0x04 );
        public static CommandEBus CmdReadActualSignalOutput = new CommandEBus( "40220149", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionRelayOut1 = new CommandEBus( "4022014A", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionRelayOut2 = new CommandEBus( "4022014B", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionAnaInput1 = new CommandEBus( "4022014C", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionAnaInput2 = new CommandEBus( "4022014D", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionAnaOutput1 = new CommandEBus( "4022014E", 0x00, 0x04 );
        public static CommandEBus CmdReadActualExtensionAnaOutput2 = new CommandEBus( "4022014F", 0x00, 0x04 );
        /// <summary>
        /// The third argument 0x06 is larger than the usual 0x04. Under the [NN, data..., CRC]
        /// layout described below, that leaves four data bytes instead of two.
        /// </summary>
        public static CommandEBus CmdReadActualEBusAddressing = new CommandEBus( "40220150", 0x00, 0x06 );
        /// <summary>
        /// The serial-number read uses 0x0E. Under the same layout that leaves twelve data bytes,
        /// the same count as the 0xFF placeholder bytes in CmdCommandWriteSerialNumber further
        /// down.
        /// </summary>
        public static CommandEBus CmdReadActualSerialNumber = new CommandEBus( "40220151", 0x00, 0x0E );
        public static CommandEBus CmdReadActualEBusSyncGenErrors = new CommandEBus( "40220164", 0x00, 0x04 );
        /// <summary>
        /// Device ID and total operating hours use the 0x06 size, like the addressing read.
        /// </summary>
        public static CommandEBus CmdReadActualDeviceID = new CommandEBus( "40220180", 0x00, 0x06 );
        public static CommandEBus CmdReadActualTotalOperatingHours = new CommandEBus( "40220183", 0x00, 0x06 );
        /// <summary>
        /// The 0xF0 to 0xF7 reads alternate between 0x0F for the software and table versions and
        /// 0x06 for the hardware versions. Keep the size with the index when editing, because the
        /// two kinds are interleaved.
        /// </summary>
        public static CommandEBus CmdReadActualSoftwareVersionBase = new CommandEBus( "402201F0", 0x00, 0x0F );
        public static CommandEBus CmdReadActualHardwareVersionBase = new CommandEBus( "402201F1", 0x00, 0x06 );
        public static CommandEBus CmdReadActualSoftwareVersionUIF = new CommandEBus( "402201F2", 0x00, 0x0F );
        public static CommandEBus CmdReadActualHardwareVersionUIF = new CommandEBus( "402201F3", 0x00, 0x06 );
        public static CommandEBus CmdReadActualVersionLanguageTable = new CommandEBus( "402201F4", 0x00, 0x0F );
        public static CommandEBus CmdReadActualVersionImageTable = new CommandEBus( "402201F5", 0x00, 0x0F );
        public static CommandEBus CmdReadActualSoftwareVersionExtension = new CommandEBus( "402201F6", 0x00, 0x0F );
        public static CommandEBus CmdReadActualHardwareVersionExtension = new CommandEBus( "402201F7", 0x00, 0x06 );
        /// <summary>
        /// Parameter reads change the second byte to 0x50 but keep the 01-plus-index shape. Every
        /// one of them has third argument 0x0C. That matches the twelve-byte answer [NN, value,
        /// minimum, maximum, step, default, CRC] with five two-byte words, since 1 + 5*2 + 1 = 12.
        /// </summary>
        public static CommandEBus CmdReadParameterDeviceType = new CommandEBus( "40500100", 0x00, 0x0C );
        /// <summary>
        /// CmdTestCommandParameterFlowReducedMode takes its answer size from this read. Its index
        /// 0x01 is the same as the index in CmdWriteParameterFlowPreset1 (40 80 03 01 FF FF), which
        /// shows how each parameter read pairs with its write.
        /// </summary>
        public static CommandEBus CmdReadParameterFlowPreset1 = new CommandEBus( "40500101", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFlowPreset2 = new CommandEBus( "40500102", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFlowPreset3 = new CommandEBus( "40500103", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassTFromResidence = new CommandEBus( "40500104", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassTFromOutside = new CommandEBus( "40500105", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterSlaveId = new CommandEBus( "40500106", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCVWTW = new CommandEBus( "40500107", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterImbalanceMode = new CommandEBus( "40500108", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterImbalanceValue = new CommandEBus( "40500109", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalPreheater = new CommandEBus( "4050010A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalHeaterTSetting = new CommandEBus( "4050010B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput1Mode = new CommandEBus( "4050010C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterAnaInput1VMin = new CommandEBus( "4050010D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterAnaInput1VMax = new CommandEBus( "4050010E", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput1Function = new CommandEBus( "4050010F", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput1InletFanFunc = new CommandEBus( "40500110", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput1ExhaustFanFunc = new CommandEBus( "40500111", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput2Mode = new CommandEBus( "40500112", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterAnaInput2VMin = new CommandEBus( "40500113", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterAnaInput2VMax = new CommandEBus( "40500114", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput2Function = new CommandEBus( "40500115", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput2InletFanFunc = new CommandEBus( "40500116", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDigInput2ExhaustFanFunc = new CommandEBus( "40500117", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEWTMode = new CommandEBus( "40500118", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEWTTempLowLimit = new CommandEBus( "40500119", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEWTTempHighLimit = new CommandEBus( "4050011A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassMode = new CommandEBus( "4050011B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFilterMaximumFlow = new CommandEBus( "4050011C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBacklightIntensity = new CommandEBus( "4050011D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalPostheater = new CommandEBus( "4050011E", 0x00, 0x0C );
        /// <summary>
        /// Preset 0 sits at index 0x21, after 0x1E, so it is not next to presets 1 to 3 at 0x01 to
        /// 0x03. The matching write uses 0x21 as well.
        /// </summary>
        public static CommandEBus CmdReadParameterFlowPreset0 = new CommandEBus( "40500121", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFilterUsedInDays = new CommandEBus( "40500122", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFilterUsedInFlow = new CommandEBus( "40500123", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterOperatingHours = new CommandEBus( "40500124", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterTotalFlowPast = new CommandEBus( "40500125", 0x00, 0x0C );
        /// <summary>
        /// Error01 to Error10 take ten consecutive indices, 0x26 to 0x2F. Error10 ends in 0x2F, not
        /// 0x30, because 0x30 belongs to the bypass hysteresis parameter.
        /// </summary>
        public static CommandEBus CmdReadParameterError01 = new CommandEBus( "40500126", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError02 = new CommandEBus( "40500127", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError03 = new CommandEBus( "40500128", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError04 = new CommandEBus( "40500129", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError05 = new CommandEBus( "4050012A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError06 = new CommandEBus( "4050012B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError07 = new CommandEBus( "4050012C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError08 = new CommandEBus( "4050012D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError09 = new CommandEBus( "4050012E", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterError10 = new CommandEBus( "4050012F", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassTHysteresis = new CommandEBus( "40500130", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterRHTSensorMode = new CommandEBus( "40500132", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterRHSensorSensitivity = new CommandEBus( "40500133", 0x00, 0x0C );
        /// <summary>
        /// The four CO2 sensors each have a low level and a high level on neighbouring indices,
        /// from 0x34 to 0x3B, followed by the shared mode at 0x3C.
        /// </summary>
        public static CommandEBus CmdReadParameterCO2Sensor1LevelLow = new CommandEBus( "40500134", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor1LevelHigh = new CommandEBus( "40500135", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor2LevelLow = new CommandEBus( "40500136", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor2LevelHigh = new CommandEBus( "40500137", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor3LevelLow = new CommandEBus( "40500138", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor3LevelHigh = new CommandEBus( "40500139", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor4LevelLow = new CommandEBus( "4050013A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2Sensor4LevelHigh = new CommandEBus( "4050013B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterCO2SensorMode = new CommandEBus( "4050013C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInletFlowTuning = new CommandEBus( "4050013D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExhaustFlowTuning = new CommandEBus( "4050013E", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterPositionSwitchDefaultPosition = new CommandEBus( "40500140", 0x00, 0x0C );
        /// <summary>
        /// The Modbus settings take indices 0x41 to 0x44, and the eBus group follows at 0x45. The
        /// writes use the same four indices with the 40 80 03 prefix.
        /// </summary>
        public static CommandEBus CmdReadParameterModbusSlaveAddress = new CommandEBus( "40500141", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterModbusSpeed = new CommandEBus( "40500142", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterModbusParity = new CommandEBus( "40500143", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterModbusInterfaceType = new CommandEBus( "40500144", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEBusGroup = new CommandEBus( "40500145", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterUnbalanceOffsetInlet = new CommandEBus( "4050014A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterUnbalanceOffsetExhaust = new CommandEBus( "4050014B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassBoostMode = new CommandEBus( "4050014C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterBypassBoostPreset = new CommandEBus( "4050014D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFrostStartTemperature = new CommandEBus( "4050014E", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFilterWarningDaysLeft = new CommandEBus( "4050014F", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFanControlType = new CommandEBus( "40500157", 0x00, 0x0C );
        /// <summary>
        /// The PWM presets interleave inlet and exhaust, 0x58 to 0x5F, in preset order 0 to 3. An
        /// inlet preset always has an even index and the exhaust preset for the same number follows
        /// it.
        /// </summary>
        public static CommandEBus CmdReadParameterInletFanPWMPreset0 = new CommandEBus( "40500158", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExhaustFanPWMPreset0 = new CommandEBus( "40500159", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInletFanPWMPreset1 = new CommandEBus( "4050015A", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExhaustFanPWMPreset1 = new CommandEBus( "4050015B", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInletFanPWMPreset2 = new CommandEBus( "4050015C", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExhaustFanPWMPreset2 = new CommandEBus( "4050015D", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInletFanPWMPreset3 = new CommandEBus( "4050015E", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExhaustFanPWMPreset3 = new CommandEBus( "4050015F", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterSignalOutputMode = new CommandEBus( "40500161", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInletConfortTemperature = new CommandEBus( "40500162", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExtensionAnaInput1Mode = new CommandEBus( "40500170", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExtensionAnaInput2Mode = new CommandEBus( "40500171", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEWTValveUsedOutput = new CommandEBus( "40500172", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEWTValveDefaultPosition = new CommandEBus( "40500173", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterEmergencyMode = new CommandEBus( "40500174", 0x00, 0x0C );
        /// <summary>
        /// The Syrator bus settings occupy 0x80 to 0x83, with the same index split used by the
        /// matching writes.
        /// </summary>
        public static CommandEBus CmdReadParameterSyratorBusMode = new CommandEBus( "40500180", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterSyratorBusSpeed = new CommandEBus( "40500181", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterSyratorBusParity = new CommandEBus( "40500182", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterSyratorBusAddress = new CommandEBus( "40500183", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInternalRhSensorLowLevel = new CommandEBus( "40500191", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterInternalRhSensorHighLevel = new CommandEBus( "40500192", 0x00, 0x0C );
        /// <summary>
        /// The user-interface and external-fan parameters use indices 0xA0 to 0xA7. They are the
        /// last parameter reads, and each has the standard 0x0C size.
        /// </summary>
        public static CommandEBus CmdReadParameterLanguage = new CommandEBus( "405001A0", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterDateFormat = new CommandEBus( "405001A1", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterTimeNotation = new CommandEBus( "405001A2", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterRestartWizardOnReboot = new CommandEBus( "405001A3", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterFactorySettingsOnReboot = new CommandEBus( "405001A4", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalFanEnable = new CommandEBus( "405001A5", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalFanVmin = new CommandEBus( "405001A6", 0x00, 0x0C );
        public static CommandEBus CmdReadParameterExternalFanVmax = new CommandEBus( "405001A7", 0x00, 0x0C );
        /// <summary>
        /// Parameter writes take the form 40 80 03, then the index, then two 0xFF bytes. The third
        /// byte 03 counts the index plus the two placeholder bytes, and the second argument 0x02
        /// equals the number of trailing 0xFF bytes. Every write uses third argument 0x04, smaller
        /// than the 0x0C of the parameter reads.
        /// </summary>
        public static CommandEBus CmdWriteParameterDeviceType = new CommandEBus( "40800300FFFF", 0x02, 0x04 );
        /// <summary>
        /// Each write index equals the index of the parameter read with the same name. Here 0x01
        /// matches CmdReadParameterFlowPreset1, "40500101", so keep both in step when adding a
        /// parameter.
        /// </summary>
        public static CommandEBus CmdWriteParameterFlowPreset1 = new CommandEBus( "40800301FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFlowPreset2 = new CommandEBus( "40800302FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFlowPreset3 = new CommandEBus( "40800303FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassTFromResidence = new CommandEBus( "40800304FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassTFromOutside = new CommandEBus( "40800305FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSlaveId = new CommandEBus( "40800306FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCVWTW = new CommandEBus( "40800307FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterImbalanceMode = new CommandEBus( "40800308FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterImbalanceValue = new CommandEBus( "40800309FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExternalPreheater = new CommandEBus( "4080030AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExternalHeaterTSetting = new CommandEBus( "4080030BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput1Mode = new CommandEBus( "4080030CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterAnaInput1VMin = new CommandEBus( "4080030DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterAnaInput1VMax = new CommandEBus( "4080030EFFFF", 0x02, 0x04 );
        /// <summary>
        /// Read this string by whole bytes: 40 80 03 0F FF FF. The index 0x0F sits right before the
        /// placeholders, so the string appears to end in five F digits, but only the last two bytes
        /// are 0xFF.
        /// </summary>
        public static CommandEBus CmdWriteParameterDigInput1Function = new CommandEBus( "4080030FFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput1InletFanFunc = new CommandEBus( "40800310FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput1ExhaustFanFunc = new CommandEBus( "40800311FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput2Mode = new CommandEBus( "40800312FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterAnaInput2VMin = new CommandEBus( "40800313FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterAnaInput2VMax = new CommandEBus( "40800314FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput2Function = new CommandEBus( "40800315FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput2InletFanFunc = new CommandEBus( "40800316FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDigInput2ExhaustFanFunc = new CommandEBus( "40800317FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEWTMode = new CommandEBus( "40800318FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEWTTempLowLimit = new CommandEBus( "40800319FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEWTTempHighLimit = new CommandEBus( "4080031AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassMode = new CommandEBus( "4080031BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFilterMaximumFlow = new CommandEBus( "4080031CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBacklightIntensity = new CommandEBus( "4080031DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExternalPostheater = new CommandEBus( "4080031EFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFlowPreset0 = new CommandEBus( "40800321FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFilterUsedInDays = new CommandEBus( "40800322FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFilterUsedInFlow = new CommandEBus( "40800323FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterOperatingHours = new CommandEBus( "40800324FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterTotalFlowPast = new CommandEBus( "40800325FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError01 = new CommandEBus( "40800326FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError02 = new CommandEBus( "40800327FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError03 = new CommandEBus( "40800328FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError04 = new CommandEBus( "40800329FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError05 = new CommandEBus( "4080032AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError06 = new CommandEBus( "4080032BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError07 = new CommandEBus( "4080032CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError08 = new CommandEBus( "4080032DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterError09 = new CommandEBus( "4080032EFFFF", 0x02, 0x04 );
        /// <summary>
        /// Splits as 40 80 03 2F FF FF, the same as the other writes. The index 0x2F matches
        /// CmdReadParameterError10.
        /// </summary>
        public static CommandEBus CmdWriteParameterError10 = new CommandEBus( "4080032FFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassTHysteresis = new CommandEBus( "40800330FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterRHTSensorMode = new CommandEBus( "40800332FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterRHSensorSensitivity = new CommandEBus( "40800333FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor1LevelLow = new CommandEBus( "40800334FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor1LevelHigh = new CommandEBus( "40800335FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor2LevelLow = new CommandEBus( "40800336FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor2LevelHigh = new CommandEBus( "40800337FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor3LevelLow = new CommandEBus( "40800338FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor3LevelHigh = new CommandEBus( "40800339FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor4LevelLow = new CommandEBus( "4080033AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2Sensor4LevelHigh = new CommandEBus( "4080033BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterCO2SensorMode = new CommandEBus( "4080033CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletFlowTuning = new CommandEBus( "4080033DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExhaustFlowTuning = new CommandEBus( "4080033EFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterPositionSwitchDefaultPosition = new CommandEBus( "40800340FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterModbusSlaveAddress = new CommandEBus( "40800341FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterModbusSpeed = new CommandEBus( "40800342FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterModbusParity = new CommandEBus( "40800343FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterModbusInterfaceType = new CommandEBus( "40800344FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEBusGroup = new CommandEBus( "40800345FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterUnbalanceOffsetInlet = new CommandEBus( "4080034AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterUnbalanceOffsetExhaust = new CommandEBus( "4080034BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassBoostMode = new CommandEBus( "4080034CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterBypassBoostPreset = new CommandEBus( "4080034DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFrostStartTemperature = new CommandEBus( "4080034EFFFF", 0x02, 0x04 );
        /// <summary>
        /// Splits as 40 80 03 4F FF FF, with index 0x4F matching the filter-warning read. Only two
        /// trailing bytes are 0xFF.
        /// </summary>
        public static CommandEBus CmdWriteParameterFilterWarningDaysLeft = new CommandEBus( "4080034FFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFanControlType = new CommandEBus( "40800357FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletFanPWMPreset0 = new CommandEBus( "40800358FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExhaustFanPWMPreset0 = new CommandEBus( "40800359FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletFanPWMPreset1 = new CommandEBus( "4080035AFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExhaustFanPWMPreset1 = new CommandEBus( "4080035BFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletFanPWMPreset2 = new CommandEBus( "4080035CFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExhaustFanPWMPreset2 = new CommandEBus( "4080035DFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletFanPWMPreset3 = new CommandEBus( "4080035EFFFF", 0x02, 0x04 );
        /// <summary>
        /// Splits as 40 80 03 5F FF FF, so the second argument stays 0x02 even though the string
        /// ends in five F digits.
        /// </summary>
        public static CommandEBus CmdWriteParameterExhaustFanPWMPreset3 = new CommandEBus( "4080035FFFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSignalOutputMode = new CommandEBus( "40800361FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInletConfortTemperature = new CommandEBus( "40800362FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExtensionAnaInput1Mode = new CommandEBus( "40800370FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExtensionAnaInput2Mode = new CommandEBus( "40800371FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEWTValveUsedOutput = new CommandEBus( "40800372FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEWTValveDefaultPosition = new CommandEBus( "40800373FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterEmergencyMode = new CommandEBus( "40800374FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSyratorBusMode = new CommandEBus( "40800380FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSyratorBusSpeed = new CommandEBus( "40800381FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSyratorBusParity = new CommandEBus( "40800382FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterSyratorBusAddress = new CommandEBus( "40800383FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInternalRhSensorLowLevel = new CommandEBus( "40800391FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterInternalRhSensorHighLevel = new CommandEBus( "40800392FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterLanguage = new CommandEBus( "408003A0FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterDateFormat = new CommandEBus( "408003A1FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterTimeNotation = new CommandEBus( "408003A2FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterRestartWizardOnReboot = new CommandEBus( "408003A3FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterFactorySettingsOnReboot = new CommandEBus( "408003A4FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExternalFanEnable = new CommandEBus( "408003A5FFFF", 0x02, 0x04 );
        public static CommandEBus CmdWriteParameterExternalFanVmin = new CommandEBus( "408003A6FFFF", 0x02, 0x04 );
        /// <summary>
        /// This is the last parameter write, and its index 0xA7 matches
        /// CmdReadParameterExternalFanVmax.
        /// </summary>
        public static CommandEBus CmdWriteParameterExternalFanVmax = new CommandEBus( "408003A7FFFF", 0x02, 0x04 );
        /// <summary>
        /// Command group 0xCC. Filter reset and appliance reset share 40 CC 02 02 and differ only
        /// in their last byte, 01 or 02. Both have no placeholder byte, so the second argument is
        /// 0x00, and both take a third argument of 0x03.
        /// </summary>
        public static CommandEBus CmdCommandFilterReset = new CommandEBus( "40CC020201", 0x00, 0x03 );
        public static CommandEBus CmdCommandApplianceReset = new CommandEBus( "40CC020202", 0x00, 0x03 );
        /// <summary>
        /// Has three bytes after the length byte 03 (02 03 FF). The single trailing 0xFF matches
        /// the second argument 0x01.
        /// </summary>
        public static CommandEBus CmdCommandAirMode = new CommandEBus( "40CC030203FF", 0x01, 0x04 );
        /// <summary>
        /// The length byte 0C is followed by twelve 0xFF bytes, which matches the second argument
        /// 0x0C. Twelve is also the data length implied by the 0x0E serial-number read.
        /// </summary>
        public static CommandEBus CmdCommandWriteSerialNumber = new CommandEBus( "40C30CFFFFFFFFFFFFFFFFFFFFFFFF", 0x0C, 0x03 );
        /// <summary>
        /// Two placeholder bytes follow the length byte 02, matching the second argument 0x02.
        /// </summary>
        public static CommandEBus CmdCommandWriteVirtualDipswitch = new CommandEBus( "40C502FFFF", 0x02, 0x03 );
        /// <summary>
        /// The 0xFF here is the group byte in second position, not a trailing placeholder. The
        /// twelve bytes after the length byte 0C are fixed, and the last byte is not 0xFF, so the
        /// second argument is 0x00.
        /// </summary>
        public static CommandEBus CmdCommandFactoryReset = new CommandEBus( "40FF0C466163746F72795265736574", 0x00, 0x03 );
        /// <summary>
        /// Test commands use group 0xC4. Test control fixes 03 00 and leaves two 0xFF bytes,
        /// matching the second argument 0x02.
        /// </summary>
        public static CommandEBus CmdTestCommandTestControl = new CommandEBus( "40C40300FFFF", 0x02, 0x03 );
        /// <summary>
        /// Has the same shape as test control, but fixes the first of the two variable bytes to 01.
        /// Only one 0xFF remains, so the second argument is 0x01.
        /// </summary>
        public static CommandEBus CmdTestCommandEnterTestMode = new CommandEBus( "40C4030001FF", 0x01, 0x03 );
        /// <summary>
        /// Fixes both variable bytes of the test-control shape to 00, leaving no placeholder. The
        /// second argument drops to 0x00.
        /// </summary>
        public static CommandEBus CmdTestCommandLeaveTestMode = new CommandEBus( "40C403000000", 0x00, 0x03 );
        /// <summary>
        /// Reads a status with index F0 after the length byte 01. Its third argument 0x06 equals
        /// the size used for the longer actual reads.
        /// </summary>
        public static CommandEBus CmdTestCommandLastTestStatus = new CommandEBus( "40C401F0", 0x00, 0x06 );
        /// <summary>
        /// Has five bytes after the length byte 05: the sub-code 01 followed by four 0xFF bytes,
        /// matching the second argument 0x04.
        /// </summary>
        public static CommandEBus CmdTestCommandFan = new CommandEBus( "40C40501FFFFFFFF", 0x04, 0x04 );
        /// <summary>
        /// The bypass test is 40 C4 04 02 followed by three bytes. With all three as 0xFF the
        /// second argument is 0x03. The variants below fix some of those bytes.
        /// </summary>
        public static CommandEBus CmdTestCommandBypass = new CommandEBus( "40C40402FFFFFF", 0x03, 0x04 );
        /// <summary>
        /// Fixes all three bypass bytes to 00, leaving no placeholder, so the second argument is
        /// 0x00.
        /// </summary>
        public static CommandEBus CmdTestCommandBypassAbortTest = new CommandEBus( "40C40402000000", 0x00, 0x04 );
        /// <summary>
        /// Stop, calibrate, close and open all fix 01 and then a sub-code 00, 01, 02 or 03. Each
        /// leaves one trailing 0xFF and has second argument 0x01.
        /// </summary>
        public static CommandEBus CmdTestCommandBypassStop = new CommandEBus( "40C404020100FF", 0x01, 0x04 );
        public static CommandEBus CmdTestCommandBypassCalibrate = new CommandEBus( "40C404020101FF", 0x01, 0x04 );
        public static CommandEBus CmdTestCommandBypassClose = new CommandEBus( "40C404020102FF", 0x01, 0x04 );
        public static CommandEBus CmdTestCommandBypassOpen = new CommandEBus( "40C404020103FF", 0x01, 0x04 );
        /// <summary>
        /// The preheater test copies the bypass shape with 03 in place of 02 as the fourth byte,
        /// leaving three 0xFF bytes and second argument 0x03.
        /// </summary>
        public static CommandEBus CmdTestCommandPreheater = new CommandEBus( "40C40403FFFFFF", 0x03, 0x04 );
        public static CommandEBus CmdTestCommandPreheaterAbortTest = new CommandEBus( "40C40403000000", 0x00, 0x04 );
        /// <summary>
        /// Off fixes all three preheater bytes (01 00 00), so no placeholder remains and the second
        /// argument is 0x00.
        /// </summary>
        public static CommandEBus CmdTestCommandPreheaterOff = new CommandEBus( "40C40403010000", 0x00, 0x04 );
        /// <summary>
        /// On fixes 01 01 and leaves one trailing 0xFF, so the second argument is 0x01. Auto on the
        /// next line fixes 01 02 00 and has no placeholder.
        /// </summary>
        public static CommandEBus CmdTestCommandPreheaterOn = new CommandEBus( "40C404030101FF", 0x01, 0x04 );
        public static CommandEBus CmdTestCommandPreheaterAuto = new CommandEBus( "40C40403010200", 0x00, 0x04 );
        /// <summary>
        /// Requests the extended error list with one 0xFF byte after the length byte 01. Its third
        /// argument 0x11, seventeen, is the largest in the table.
        /// </summary>
        public static CommandEBus CmdCommandRequestExtendedErrorList = new CommandEBus( "409301FF", 0x01, 0x11 );
        /// <summary>
        /// Has the same shape as the request above with group 0x94. The third argument drops to
        /// 0x03, the same as the appliance commands.
        /// </summary>
        public static CommandEBus CmdCommandResetExtendedErrorList = new CommandEBus( "409401FF", 0x01, 0x03 );        

        #region Answers read by the fan test
        // The fan test reads the answers of the read commands below as [NN, data..., CRC].

        /// <summary>
        /// Answer of the fan status read (CmdReadActualInletFanStatus, CmdReadActualExhaustFanStatus): [NN, high, low, CRC].
        /// </summary>
        public static class CmdTestCommandFanStatus
        {
            /// <summary>
            /// Taken from the read command rather than written out, so the test's expected size
            /// follows any change to that command. The nested class is its own type, so reading
            /// this outer field first runs the outer class's field initializers. The command
            /// therefore exists before its size is read.
            /// </summary>
            public static readonly uint RspSize = CmdReadActualInletFanStatus.RspSize;
            /// <summary>
            /// Byte positions in the answer [NN, high, low, CRC]. Position 0 holds NN and position
            /// 3 holds CRC. Combining the two bytes big-endian, a high byte 0x01 and low byte 0x2C
            /// give 0x012C, which is 300.
            /// </summary>
            public const uint RspActualFanStatusHigh = 1;
            public const uint RspActualFanStatusLow = 2;
        }

        /// <summary>
        /// Answer of the fan speed read (CmdReadActualInletFanRPMSpeed, CmdReadActualExhaustFanRPMSpeed): [NN, high, low, CRC].
        /// </summary>
        public static class CmdTestCommandFanRPM
        {
            public static readonly uint RspSize = CmdReadActualInletFanRPMSpeed.RspSize;
            /// <summary>
            /// Speed bytes sit at positions 1 and 2, after NN. For example, high 0x05 and low 0xDC
            /// give 0x05DC, which is 1500.
            /// </summary>
            public const uint RspActualRPMHigh = 1;
            public const uint RspActualRPMLow = 2;
        }

        /// <summary>
        /// Answer of the actual flow read (CmdReadActualInletFlowCurrent, CmdReadActualExhaustFlowCurrent): [NN, high, low, CRC].
        /// </summary>
        public static class CmdTestCommandInletFanFlow
        {
            /// <summary>
            /// Takes its size from the inlet flow read, and the exhaust flow answer uses the same
            /// positions. Both reads have third argument 0x04.
            /// </summary>
            public static readonly uint RspSize = CmdReadActualInletFlowCurrent.RspSize;
            /// <summary>
            /// Flow bytes sit at positions 1 and 2. For example, high 0x00 and low 0x96 give
            /// 0x0096, which is 150.
            /// </summary>
            public const uint RspActualFlowHigh = 1;
            public const uint RspActualFlowLow = 2;
        }

        /// <summary>
        /// Answer of the reduced mode flow parameter read (CmdReadParameterFlowPreset1):
        /// [NN, value, minimum, maximum, step, default (big-endian words), CRC].
        /// </summary>
        public static class CmdTestCommandParameterFlowReducedMode
        {
            /// <summary>
            /// Takes its size, 0x0C, from the flow preset 1 read. That is NN, five two-byte words
            /// and the CRC, 1 + 10 + 1 = 12 bytes.
            /// </summary>
            public static readonly uint RspSize = CmdReadParameterFlowPreset1.RspSize;
            /// <summary>
            /// Positions 1 and 2 hold the value word, so the minimum word starts at 3. With high
            /// 0x00 at 3 and low 0x32 at 4, the minimum is 50.
            /// </summary>
            public const uint RspMinimumMinimorum_high = 3;
            public const uint RspMinimumMinimorum_low = 4;
            /// <summary>
            /// The maximum word follows at 5 and 6. The step and default words then take 7 to 10,
            /// and the CRC sits at 11, the last byte of the 0x0C answer.
            /// </summary>
            public const uint RspMaximumWeightedLimit_high = 5;
            public const uint RspMaximumWeightedLimit_low = 6;
        }
        #endregion
    }
}
