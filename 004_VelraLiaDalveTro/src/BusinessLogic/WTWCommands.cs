/*
 * Holds the fixed request frames used to talk to the unit, written as uppercase hex strings with
 * two digits per byte and grouped by kind of request, plus int constants giving the expected reply
 * length for some of them. Most frames start with byte 40, then a byte that selects the kind of
 * request: 22 for single actual values, 50 for single parameter reads, 80 for single parameter
 * writes. Every member is a const, so its value is copied into each compiled caller, and a changed
 * value reaches another assembly only after that assembly is rebuilt. Several names hold the same
 * value, so code that compares by value cannot tell those names apart.
 */
namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// A static class with only constants, so it is never instantiated and members are always used
    /// through the class name.
    /// </summary>
    public static class WTWCommands
    {
        // Identification

        public const string CmdIdentificationBroadcast = "";

        /// <summary>
        /// This is the only non-empty frame here that does not start with 40, so a check for that
        /// prefix would not match it.
        /// </summary>
        public const string CmdIdentificationRequest = "070400";

        /// <summary>
        /// The reply length expected for the identification request, three times the 4 declared for
        /// single actual-data reads.
        /// </summary>
        public const int CmdIdentificationRequestResponseLength = 12;

        public const string CmdErrorNotificationBroadcast = "";

        // Appliance cascade and status

        public const string CmdApplianceCascade = "40A004FFFFFFFF";

        /// <summary>
        /// Six FF bytes follow the byte 06, while the cascade frame above has four FF bytes after
        /// 04. In these frames the third byte and the length of the tail change together.
        /// </summary>
        public const string CmdApplianceStatus = "40A106FFFFFFFFFFFF";

        // Read actual data

        public const int CmdReadActualDataResponseLength = 4;

        /// <summary>
        /// Single actual-value reads have the form 40 22 01 followed by one ID byte. The 01 matches
        /// the one byte after it, so these frames differ only in their last byte.
        /// </summary>
        public const string CmdReadActualSoftwareVersion = "40220100";

        public const int CmdReadActualSoftwareVersionResponseLength = 15;

        public const string CmdReadActualFanMode = "40220101";

        public const string CmdReadActualRPMFanInlet = "40220102";

        public const string CmdReadActualRPMFanExhaust = "40220103";

        public const string CmdReadActualDipswitch = "40220104";

        public const string CmdReadActualPerilex = "40220105";

        public const string CmdReadActualPositionSwitch = "40220106";

        /// <summary>
        /// ID 30 is declared between 06 and 07, so the order of declaration does not follow the ID
        /// byte. Look frames up by value, not by position in the file.
        /// </summary>
        public const string CmdReadActualDispSwitchPosition = "40220130";

        public const string CmdReadActualTempInside = "40220107";

        public const string CmdReadActualTempOutside = "40220108";

        public const string CmdReadActualFlowSetpointInlet = "40220109";

        public const string CmdReadActualFlowSetpointExhaust = "4022010A";

        public const string CmdReadActualFlowActualInlet = "4022010B";

        public const string CmdReadActualFlowActualExhaust = "4022010C";

        public const string CmdReadActualBypassCurrent = "4022010D";

        public const string CmdReadActualBypassStatus = "4022010E";

        public const string CmdReadActualPreheaterStatus = "4022010F";

        public const string CmdReadActualPreheaterPower = "40220110";

        public const string CmdReadActualFanStatus = "40220111";

        /// <summary>
        /// IDs 20 and 21 are declared before 14 and 15. No read-actual frame in this class uses ID
        /// 12 or 13.
        /// </summary>
        public const string CmdReadActualRelativeHumidity = "40220120";

        public const string CmdReadActualHumidityBoostState = "40220121";

        public const string CmdReadActualPressureActualInlet = "40220114";

        public const string CmdReadActualPressureActualExhaust = "40220115";

        public const string CmdReadActualFrostStatus = "40220116";

        public const string CmdReadActualEBusPowerStatus = "40220117";

        public const string CmdReadActualFilterNotification = "40220118";

        public const string CmdReadActualButtons = "40220119";

        public const string CmdReadActualTempOption = "4022011A";

        public const string CmdReadActualContact1 = "4022011B";

        public const string CmdReadActualContact2 = "4022011C";

        public const string CmdReadActualPostheaterStatus = "4022011D";

        public const string CmdReadActualPostheaterPower = "4022011E";

        public const string CmdReadActualEWTStatus = "4022011F";

        // CO2 sensors

        public const string CmdReadActualCO2Sensor1Status = "40220128";

        /// <summary>
        /// Each CO2 sensor takes an even ID for its status and the next odd ID for its value. For
        /// example, sensor 1 uses 28 and 29, and sensor 4 uses 2E and 2F.
        /// </summary>
        public const string CmdReadActualCO2Sensor1Value = "40220129";

        public const string CmdReadActualCO2Sensor2Status = "4022012A";

        public const string CmdReadActualCO2Sensor2Value = "4022012B";

        public const string CmdReadActualCO2Sensor3Status = "4022012C";

        public const string CmdReadActualCO2Sensor3Value = "4022012D";

        public const string CmdReadActualCO2Sensor4Status = "4022012E";

        public const string CmdReadActualCO2Sensor4Value = "4022012F";

        public const string CmdReadActualEBusSyncGenErrorCount = "40220164";

        // Read actual data blocks

        public const string CmdReadActualBlock1 = "402300";

        /// <summary>
        /// Block reads have no ID byte. The second byte steps from 23 for block 1 to 27 for block
        /// 5, and the third byte is 00 with nothing after it.
        /// </summary>
        public const string CmdReadActualBlock2 = "402400";

        public const string CmdReadActualBlock3 = "402500";

        public const string CmdReadActualBlock4 = "402600";

        public const string CmdReadActualBlock5 = "402700";

        // Read parameters

        public const string CmdReadParameter = "405001FF";

        /// <summary>
        /// Parameter reads expect a 12-byte reply, three times the 4 expected for a parameter
        /// write.
        /// </summary>
        public const int CmdReadParameterResponseLength = 12;

        /// <summary>
        /// A specific parameter read replaces the FF of the generic read with an ID byte, here 00.
        /// No write frame is declared for this ID.
        /// </summary>
        public const string CmdReadParameterDeviceType = "40500100";

        /// <summary>
        /// A read and a write with matching names share the ID byte. Here 01 matches 40800301FFFF,
        /// so if one ID changes the other must change with it.
        /// </summary>
        public const string CmdReadParameterFlowReducedMode = "40500101";

        public const string CmdReadParameterFlowNormalMode = "40500102";

        public const string CmdReadParameterFlowHighMode = "40500103";

        public const string CmdReadParameterBypassTemp = "40500104";

        /// <summary>
        /// ID 05 has a read but no write frame, so the list of writes jumps from 04 to 06.
        /// </summary>
        public const string CmdReadParameterEBusOpentherm = "40500105";

        public const string CmdReadParameterEBusAddress = "40500106";

        public const string CmdReadParameterCVWTW = "40500107";

        public const string CmdReadParameterFanBalanceMode = "40500108";

        public const string CmdReadParameterFanBalanceFlow = "40500109";

        public const string CmdReadParameterExtraHeater = "4050010A";

        public const string CmdReadParameterPostheaterTemperature = "4050010B";

        public const string CmdReadParameterV1OnOff = "4050010C";

        public const string CmdReadParameterV1Vmin = "4050010D";

        public const string CmdReadParameterV1Vmax = "4050010E";

        public const string CmdReadParameterCN1Coupling = "4050010F";

        public const string CmdReadParameterCN1ModeInlet = "40500110";

        public const string CmdReadParameterCN1ModeExhaust = "40500111";

        public const string CmdReadParameterV2OnOff = "40500112";

        public const string CmdReadParameterV2Vmin = "40500113";

        public const string CmdReadParameterV2Vmax = "40500114";

        public const string CmdReadParameterCN2Coupling = "40500115";

        public const string CmdReadParameterCN2ModeInlet = "40500116";

        public const string CmdReadParameterCN2ModeExhaust = "40500117";

        public const string CmdReadParameterEWTOnOff = "40500118";

        public const string CmdReadParameterEWTTempMin = "40500119";

        public const string CmdReadParameterEWTTempMax = "4050011A";

        public const string CmdReadParameterBypassMode = "4050011B";

        public const string CmdReadParameterFilterNotificationFlow = "4050011C";

        public const string CmdReadParameterBacklightIntensity = "4050011D";

        /// <summary>
        /// The serial number is read in three parts, IDs 1E, 1F and 20, and none of the three has a
        /// write frame.
        /// </summary>
        public const string CmdReadParameterSerialNumber1 = "4050011E";

        public const string CmdReadParameterSerialNumber2 = "4050011F";

        public const string CmdReadParameterSerialNumber3 = "40500120";

        public const string CmdReadParameterFlowHolidayMode = "40500121";

        public const string CmdReadParameterActualFilterDays = "40500122";

        public const string CmdReadParameterActualFilterFlow = "40500123";

        public const string CmdReadParameterTotalFlow = "40500124";

        public const string CmdReadParameterOperatingHours = "40500125";

        /// <summary>
        /// The ten error-history entries take the consecutive IDs 26 to 2F. An eleventh entry would
        /// reach 30, which is already the bypass hysteresis ID.
        /// </summary>
        public const string CmdReadParameterErrorHistory1 = "40500126";

        public const string CmdReadParameterErrorHistory2 = "40500127";

        public const string CmdReadParameterErrorHistory3 = "40500128";

        public const string CmdReadParameterErrorHistory4 = "40500129";

        public const string CmdReadParameterErrorHistory5 = "4050012A";

        public const string CmdReadParameterErrorHistory6 = "4050012B";

        public const string CmdReadParameterErrorHistory7 = "4050012C";

        public const string CmdReadParameterErrorHistory8 = "4050012D";

        public const string CmdReadParameterErrorHistory9 = "4050012E";

        public const string CmdReadParameterErrorHistory10 = "4050012F";

        public const string CmdReadParameterBypassHysteresis = "40500130";

        public const string CmdReadParameterPreHeaterPresent = "40500131";

        /// <summary>
        /// IDs 91 and 92 lie well outside the run from 00 to 31, and their write frames use the
        /// same two bytes.
        /// </summary>
        public const string CmdReadParameterInternalRhSensorLowLevel = "40500191";

        public const string CmdReadParameterInternalRhSensorHighLevel = "40500192";

        // Read parameter blocks

        public const string CmdReadParameterBlock1 = "405100";

        /// <summary>
        /// Parameter block reads step the second byte from 51 for block 1 to 5A for block 10, with
        /// 00 as the third byte and nothing after it.
        /// </summary>
        public const string CmdReadParameterBlock2 = "405200";

        public const string CmdReadParameterBlock3 = "405300";

        public const string CmdReadParameterBlock4 = "405400";

        public const string CmdReadParameterBlock5 = "405500";

        public const string CmdReadParameterBlock6 = "405600";

        public const string CmdReadParameterBlock7 = "405700";

        public const string CmdReadParameterBlock8 = "405800";

        public const string CmdReadParameterBlock9 = "405900";

        public const string CmdReadParameterBlock10 = "405A00";

        // Write parameters

        public const string CmdWriteParameter = "408003FFFFFF";

        /// <summary>
        /// Parameter writes expect a 4-byte reply, the same as the shared length for single
        /// actual-data reads.
        /// </summary>
        public const int CmdWriteParameterResponseLength = 4;

        /// <summary>
        /// A write frame is 40 80 03, then the ID byte and two FF bytes, and the 03 matches those
        /// three bytes. For reduced-mode flow they are 01 FF FF.
        /// </summary>
        public const string CmdWriteParameterFlowReducedMode = "40800301FFFF";

        public const string CmdWriteParameterFlowNormalMode = "40800302FFFF";

        public const string CmdWriteParameterFlowHighMode = "40800303FFFF";

        public const string CmdWriteParameterBypassTemp = "40800304FFFF";

        public const string CmdWriteParameterEBusAddress = "40800306FFFF";

        public const string CmdWriteParameterCVWTW = "40800307FFFF";

        public const string CmdWriteParameterFanBalanceMode = "40800308FFFF";

        public const string CmdWriteParameterFanBalanceFlow = "40800309FFFF";

        public const string CmdWriteParameterExtraHeater = "4080030AFFFF";

        public const string CmdWriteParameterPostheaterTemperature = "4080030BFFFF";

        public const string CmdWriteParameterV1OnOff = "4080030CFFFF";

        public const string CmdWriteParameterV1Vmin = "4080030DFFFF";

        public const string CmdWriteParameterV1Vmax = "4080030EFFFF";

        /// <summary>
        /// This splits by byte pairs as 40 80 03 0F FF FF, so the run of F digits is the ID 0F
        /// followed by the two FF bytes.
        /// </summary>
        public const string CmdWriteParameterCN1Coupling = "4080030FFFFF";

        public const string CmdWriteParameterCN1ModeInlet = "40800310FFFF";

        public const string CmdWriteParameterCN1ModeExhaust = "40800311FFFF";

        public const string CmdWriteParameterV2OnOff = "40800312FFFF";

        public const string CmdWriteParameterV2Vmin = "40800313FFFF";

        public const string CmdWriteParameterV2Vmax = "40800314FFFF";

        public const string CmdWriteParameterCN2Coupling = "40800315FFFF";

        public const string CmdWriteParameterCN2ModeInlet = "40800316FFFF";

        public const string CmdWriteParameterCN2ModeExhaust = "40800317FFFF";

        public const string CmdWriteParameterEWTOnOff = "40800318FFFF";

        public const string CmdWriteParameterEWTTempMin = "40800319FFFF";

        public const string CmdWriteParameterEWTTempMax = "4080031AFFFF";

        public const string CmdWriteParameterBypassMode = "4080031BFFFF";

        /// <summary>
        /// The writes skip ID 1C. Filter notification flow is read at 1C but has no write frame.
        /// </summary>
        public const string CmdWriteParameterBacklightIntensity = "4080031DFFFF";

        public const string CmdWriteParameterFlowHolidayMode = "40800321FFFF";

        public const string CmdWriteParameterBypassHysteresis = "40800330FFFF";

        public const string CmdWriteParameterPreHeaterPresent = "40800331FFFF";

        public const string CmdWriteParameterInternalRhSensorLowLevel = "40800391FFFF";

        public const string CmdWriteParameterInternalRhSensorHighLevel = "40800392FFFF";

        // Write parameter blocks

        public const string CmdWriteParameterBlock1 = "408110FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        /// <summary>
        /// Write blocks mirror the read blocks, moving the second byte from the 5x range to the 8x
        /// range. Read block 2 is 405200 and write block 2 is 408210.
        /// </summary>
        public const string CmdWriteParameterBlock2 = "408210FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock3 = "408310FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock4 = "408410FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock5 = "408510FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock6 = "408610FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock7 = "408710FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock8 = "408810FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock9 = "408910FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        public const string CmdWriteParameterBlock10 = "408A10FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        // Error lists and notifications

        public const string CmdRequestErrorList = "409001FF";

        /// <summary>
        /// Both error-list requests expect 20 reply bytes and differ only in the second byte, 90
        /// against 93.
        /// </summary>
        public const int CmdRequestErrorListResponseLength = 20;

        public const string CmdRequestExtendedErrorList = "409301FF";

        public const int CmdRequestExtendedErrorListResponseLength = 20;

        /// <summary>
        /// Resetting the extended list uses kind 94 with one FF byte. The notification reset below
        /// uses kind 91 with three FF bytes.
        /// </summary>
        public const string CmdRequestResetExtendedErrorList = "409401FF";

        public const string CmdResetNotifications = "409103FFFFFF";

        /// <summary>
        /// Resetting notifications expects 5 reply bytes, one more than a plain parameter write.
        /// </summary>
        public const int CmdResetNotificationsResponseLength = 5;

        // Test commands

        public const string CmdTestCommandTestMode = "40800364FFFF";

        /// <summary>
        /// Test commands use the parameter-write form 40 80 03 with ID bytes 64 to 6C, so they have
        /// the same shape as the write frames above.
        /// </summary>
        public const int CmdTestCommandTestModeResponseLength = 4;

        public const string CmdTestCommandSetInletPWM = "40800365FFFF";

        public const int CmdTestCommandSetInletPWMResponseLength = 4;

        public const string CmdTestCommandSetExhaustPWM = "40800366FFFF";

        public const int CmdTestCommandSetExhaustPWMResponseLength = 4;

        public const string CmdTestCommandSDLog = "40800367FFFF";

        public const string CmdTestCommandLCDSymbols = "40800368FFFF";

        public const int CmdTestCommandLCDSymbolsResponseLength = 4;

        public const string CmdTestCommandLCDBacklight = "40800369FFFF";

        public const int CmdTestCommandLCDBacklightResponseLength = 4;

        public const string CmdTestCommandPreHeaterMode = "4080036AFFFF";

        public const int CmdTestCommandPreHeaterModeResponseLength = 4;

        public const string CmdTestCommandPreHeaterPower = "4080036BFFFF";

        public const int CmdTestCommandPreHeaterPowerResponseLength = 4;

        public const string CmdTestCommandBypassMode = "4080036CFFFF";

        public const int CmdTestCommandBypassModeResponseLength = 4;

        // Allure actual state data blocks

        public const string CmdAllureActualStateDataBlock1 = "402300";

        /// <summary>
        /// Each Allure block frame has the same value as the CmdReadActualBlock frame with the same
        /// number, so value comparisons cannot separate the two sets.
        /// </summary>
        public const string CmdAllureActualStateDataBlock2 = "402400";

        public const string CmdAllureActualStateDataBlock3 = "402500";

        public const string CmdAllureActualStateDataBlock4 = "402600";

        public const string CmdAllureActualStateDataBlock5 = "402700";

        // Device identification and addressing

        public const string CmdReadActualEBusAddressing = "40220150";

        public const string CmdReadActualSerialNumber = "40220151";

        public const string CmdReadActualDeviceID = "40220180";

        public const string CmdReadActualOperatingTime = "40220183";

        /// <summary>
        /// Group number, slave number and heartbeat timeout each pair a read and a write frame, on
        /// IDs D0, D1 and D2.
        /// </summary>
        public const string CmdReadParameterEBusGroupNumber = "405001D0";

        public const string CmdWriteParameterEBusGroupNumber = "408003D0FFFF";

        public const string CmdReadParameterEBusSlaveNumber = "405001D1";

        public const string CmdWriteParameterEBusSlaveNumber = "408003D1FFFF";

        public const string CmdReadParameterHeartBeatTimeout = "405001D2";

        public const string CmdWriteParameterHeartBeatTimeout = "408003D2FFFF";

        /// <summary>
        /// This is the only frame of kind FF. The byte 0C is followed by 24 hex digits, that is 12
        /// bytes, so the tail must keep that length while 0C stays.
        /// </summary>
        public const string CmdCommandFactoryReset = "40FF0C466163746F72795265736574";

        // Valve actuator

        public const string CmdReadParameterPositionZone01 = "40500180";

        public const string CmdWriteParameterPositionZone01 = "40800380FFFF";

        public const string CmdReadParameterPositionZone02 = "40500181";

        public const string CmdWriteParameterPositionZone02 = "40800381FFFF";

        public const string CmdReadParameterSafePosition = "40500182";

        public const string CmdWriteParameterSafePosition = "40800382FFFF";

        public const string CmdReadParameterExpectedEndPosition = "40500183";

        public const string CmdWriteParameterExpectedEndPosition = "40800383FFFF";

        public const string CmdReadParameterCalibrationTolerance = "40500184";

        public const string CmdWriteParameterCalibrationTolerance = "40800384FFFF";

        public const string CmdReadParameterPositionTolerance = "40500185";

        public const string CmdWriteParameterPositionTolerance = "40800385FFFF";

        /// <summary>
        /// Setting the valve angle uses kind C2 with 03, ID 05 and two FF bytes, the same
        /// three-byte tail shape as a parameter write.
        /// </summary>
        public const string CmdValveCommandSetAngle = "40C20305FFFF";

        /// <summary>
        /// Equal to CmdReadActualMRCStatus, as both are 40220182. A switch with both as case labels
        /// would not compile, and a reply matched by value fits either name.
        /// </summary>
        public const string CmdReadActualValveStatus = "40220182";

        public const string CmdReadActualValvePosition = "40220181";

        public const string CmdReadActualEndPositionStepCount = "40220189";

        public const string CmdReadActualPositionStepCount = "4022018A";

        public const string CmdReadActualRunDirection = "4022018B";

        public const string CmdReadActualConfigurationValid = "4022018C";

        /// <summary>
        /// Same value as CmdReadParameter and CmdReadParameterSetpointFlowWTWSetting, the generic
        /// read with FF as the ID. The write on the next pair equals CmdWriteParameter.
        /// </summary>
        public const string CmdValveCalibrateReadAngleParameter = "405001FF";

        public const string CmdValveCalibrateWriteAngleParameter = "408003FFFFFF";

        public const string CmdValveReadNrOfPositionsParameter = "40500188";

        public const string CmdValveWriteNrOfPositionsParameter = "40800388FFFF";

        /// <summary>
        /// Valve command status and appliance status share kind A1. Only the third byte and the
        /// tail set them apart: 01 with one FF byte here, against 06 with six FF bytes.
        /// </summary>
        public const string CmdValveCommandStatus = "40A101FF";

        // Multi room controller

        public const string CmdReadActualMRCStatus = "40220182";

        /// <summary>
        /// MRC actual reads use IDs A0 to A6. The same IDs come back below as parameter IDs without
        /// a clash, because the second byte differs (22 against 50 or 80).
        /// </summary>
        public const string CmdReadActualMRCConfigurationStatus = "402201A0";

        public const string CmdReadActualMRCPresensceStateSwitches = "402201A1";

        public const string CmdReadActualMRCPresensceStateCO2Sensors = "402201A2";

        public const string CmdReadActualMRCKitchenBoostStateSwitches = "402201A3";

        public const string CmdReadActualMRCBathroomStateSwitches = "402201A4";

        public const string CmdReadActualMRCValvePositions = "402201A5";

        public const string CmdReadActualMRCCO2SensorValues = "402201A6";

        public const string CmdReadParameterPPMThresholdKitchen = "405001A0";

        public const string CmdWriteParameterPPMThresholdKitchen = "408003A0FFFF";

        /// <summary>
        /// Unit thresholds 01 to 06 take IDs A1 to A6, after A0 for the kitchen. The bathroom and
        /// kitchen timing parameters start again at AB, leaving A7 to AA unused in this class.
        /// </summary>
        public const string CmdReadParameterPPMThresholdUnit01 = "405001A1";

        public const string CmdWriteParameterPPMThresholdUnit01 = "408003A1FFFF";

        public const string CmdReadParameterPPMThresholdUnit02 = "405001A2";

        public const string CmdWriteParameterPPMThresholdUnit02 = "408003A2FFFF";

        public const string CmdReadParameterPPMThresholdUnit03 = "405001A3";

        public const string CmdWriteParameterPPMThresholdUnit03 = "408003A3FFFF";

        public const string CmdReadParameterPPMThresholdUnit04 = "405001A4";

        public const string CmdWriteParameterPPMThresholdUnit04 = "408003A4FFFF";

        public const string CmdReadParameterPPMThresholdUnit05 = "405001A5";

        public const string CmdWriteParameterPPMThresholdUnit05 = "408003A5FFFF";

        public const string CmdReadParameterPPMThresholdUnit06 = "405001A6";

        public const string CmdWriteParameterPPMThresholdUnit06 = "408003A6FFFF";

        public const string CmdReadParameterBathroomStartDelay = "405001AB";

        public const string CmdWriteParameterBathroomStartDelay = "408003ABFFFF";

        public const string CmdReadParameterBathroomRunoutTime = "405001AC";

        public const string CmdWriteParameterBathroomRunoutTime = "408003ACFFFF";

        public const string CmdReadParameterKitchenRunoutTime = "405001AD";

        public const string CmdWriteParameterKitchenRunoutTime = "408003ADFFFF";

        public const string CmdReadParameterKitchenSwitchType = "405001AE";

        public const string CmdWriteParameterKitchenSwitchType = "408003AEFFFF";

        public const string CmdReadParameterSetpointFlowHallway = "405001AF";

        /// <summary>
        /// This splits as 40 80 03 AF FF FF, with AF as the ID, not as a run of F digits.
        /// </summary>
        public const string CmdWriteParameterSetpointFlowHallway = "408003AFFFFF";

        public const string CmdReadParameterMRCWTWFlowMaximum = "405001B9";

        public const string CmdWriteParameterMRCWTWFlowMaximum = "408003B9FFFF";

        public const string CmdReadParameterSetpointFlowWTWSetting = "405001FF";

        public const string CmdWriteParameterSetpointFlowWTWSetting = "408003FFFFFF";

        /// <summary>
        /// MRC commands use kind C2 with 02, an ID byte (00 reset, 01 set mode) and one FF byte.
        /// They are one byte shorter than the valve set-angle frame.
        /// </summary>
        public const string CmdMRCCommandReset = "40C20200FF";

        public const string CmdMRCCommandSetMode = "40C20201FF";

        // Unit control

        public const string CmdWTWControlMode = "40A201FF";

        /// <summary>
        /// Demand status has four FF bytes after 04, the same shape as the appliance cascade frame.
        /// </summary>
        public const string CmdWTWControlDemandStatus = "40A304FFFFFFFF";
    }
}
