/*
 * Fills the shared _WTWDataItems list with the eBus messages known for one appliance, with each
 * entry stamped with the same appliance id. Each WTWDataItem.Instance call pairs a data item type
 * with a flag, a message kind, an update mode, the command bytes as a hex string and the size of
 * the flexible tail of those bytes. The early entries spell their bytes out as literals. The later
 * groups read both the bytes and the size from the Elan, Common, Decentral and Flair command
 * tables, which keeps each pair in step. The method only appends, in the order written.
 */
using System.Windows;
using VelraLia.DalveTro.BusinessLogic.Commands;
using VelraLia.TorreZo;

namespace VelraLia.DalveTro.BusinessLogic
{
    public partial class WTWDataItemManager
    {
        /// <summary>
        /// Appends and never replaces: nothing here clears or checks _WTWDataItems, so a second
        /// call with the same id leaves two entries of every type. In each literal, the first two
        /// bytes are the command bytes and the third byte counts the bytes after it. The trailing
        /// FF pairs form the flexible part, whose size is the last argument. For example,
        /// "40A004FFFFFFFF" reads as 40 A0, then length 04, then four FF bytes, and it passes 4.
        /// </summary>
        private void BuildWTWDataItemList(byte argApplianceId)
        {
            // Cascade data is marked Spontaneous. This entry and the status entry below are the
            // only master-slave items with that mode; every other master-slave entry is OnRequest.
            // The length byte 04 leaves no fixed data byte, so the four FF bytes, matching the 4,
            // make up the whole data part.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ApplianceCascade, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.Spontaneous, "40A004FFFFFFFF", 4));
            // Uses the same 40 A1 command bytes as ValveCommandStatus further down. This entry has
            // length 06 and six FF bytes against 01 and one there, so only the data item type and
            // the length tell the two apart.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ApplianceStatus, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.Spontaneous, "40A106FFFFFFFFFFFF", 6));

            // The two broadcast entries carry no command bytes and a flexible size of 0, and both
            // pass false. They are the only entries here with the Broadcast kind, and both are
            // Spontaneous.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ErrorNotificationBroadcast, argApplianceId, false, WTWDataItem.EBusMessageKindType.Broadcast, WTWDataItem.DataUpdateType.Spontaneous, "", 0));
            // Like the error broadcast above, it has an empty command string and a size of 0. The
            // IdentificationRequest just below is a separate type with its own bytes and OnRequest
            // mode.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.IdentificationBroadcast, argApplianceId, false, WTWDataItem.EBusMessageKindType.Broadcast, WTWDataItem.DataUpdateType.Spontaneous, "", 0));

            // This is the only literal here that starts with 07 rather than 40. Its length byte 00
            // means the request has no data bytes, hence the size 0. It passes false, as the
            // entries above it do, while the actual-value reads that follow pass true.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.IdentificationRequest, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "070400", 0));
            // Block reads carry no data: length 00 and size 0. The second byte encodes the block
            // number as 0x22 plus n. Block 1 gives 0x23, block 3 gives 0x25 and block 5 gives
            // 0x27.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBlock1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402300", 0));
            // Block 2 is 0x22 + 2 = 0x24, again with length 00 and nothing open.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBlock2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402400", 0));
            // Block 3 is 0x25; like the other blocks, it passes true and is OnRequest.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBlock3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402500", 0));
            // Block 4 is 0x26, one step below the last block.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBlock4, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402600", 0));
            // Block 5 at 0x27 ends the actual-value block run. The AllureActualStateDataBlock
            // entries further down reuse exactly these five strings, so each of these byte strings
            // belongs to two types.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBlock5, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402700", 0));
            // From here, single actual values use 40 22 with length 01 and one register byte, here
            // 0x19. The register is fixed in the string, so nothing is open and the size is 0. A
            // new single-value read keeps the 01 length and puts its own register in the last
            // byte.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualButtons, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220119", 0));
            // Bypass current and bypass status sit at the neighbouring registers 0x0D and 0x0E.
            // The list is ordered largely by name rather than by register, so a register cannot be
            // read off an entry's position.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBypassCurrent, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010D", 0));
            // Bypass status is register 0x0E, one above the bypass current.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBypassStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010E", 0));
            // Contact 1 and contact 2 take the consecutive registers 0x1B and 0x1C, so contact n
            // reads register 0x1A plus n.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualContact1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011B", 0));
            // Contact 2 is 0x1A + 2 = 0x1C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualContact2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011C", 0));
            // The dipswitch is actual register 0x04. The Flair group below has its own virtual dip
            // switch read and write, which take their bytes from the Flair table instead.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualDipswitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220104", 0));
            // The eBus power status is register 0x17, right after the frost status at 0x16.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualEBusPowerStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220117", 0));
            // The sync generator error count uses register 0x64, far from the other actual
            // registers. The test commands further down also use 0x64 to 0x6C, but under the 40 80
            // write bytes, so the two never share a string.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualEBusSyncGenErrorCount, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220164", 0));
            // EWT status is actual register 0x1F. The EWT parameters (on/off, minimum, maximum)
            // are read under 40 50 at 0x18 to 0x1A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualEWTStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011F", 0));
            // Fan mode is register 0x01. Register 0x00 belongs to the software version further
            // down.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFanMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220101", 0));
            // Fan status is register 0x11, apart from the fan mode at 0x01.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFanStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220111", 0));
            // Filter notification is register 0x18. Register numbers are unique only within one
            // command: under 40 50, 0x18 is the EWT on/off parameter.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFilterNotification, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220118", 0));
            // The flow values take 0x09 to 0x0C: setpoint inlet 09, setpoint exhaust 0A, actual
            // inlet 0B, actual exhaust 0C. Inlet and exhaust alternate and setpoints come before
            // actuals, although the list shows exhaust first.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlowActualExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010C", 0));
            // Actual inlet flow is 0x0B, one below the actual exhaust flow at 0x0C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlowActualInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010B", 0));
            // Setpoint exhaust flow is 0x0A, between setpoint inlet 0x09 and actual inlet 0x0B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlowSetpointExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010A", 0));
            // Setpoint inlet flow is 0x09, the lowest of the four flow registers.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlowSetpointInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220109", 0));
            // Frost status at 0x16 sits between the pressures (0x14, 0x15) and the eBus power
            // status (0x17).
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFrostStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220116", 0));
            // Perilex at 0x05 and the position switch at 0x06 follow the dipswitch at 0x04.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPerilex, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220105", 0));
            // The position switch is register 0x06. The display position switch that follows is a
            // separate read at 0x30.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPositionSwitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220106", 0));
            // The display position switch is register 0x30, well apart from the position switch at
            // 0x06. Both are single-register reads with size 0.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualDisplayPositionSwitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220130", 0));
            // The postheater pair is listed power 0x1E first, then status 0x1D. The preheater pair
            // below runs status 0x0F, then power 0x10, the other way round.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPostheaterPower, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011E", 0));
            // Postheater status is 0x1D, one below its power register.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPostheaterStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011D", 0));
            // Preheater status is 0x0F and preheater power is 0x10, directly under the fan status
            // at 0x11.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPreheaterStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022010F", 0));
            // Preheater power is 0x10, one above its status register.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPreheaterPower, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220110", 0));
            // Pressures are exhaust 0x15 and inlet 0x14; as with the flows, inlet takes the lower
            // register of the pair.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPressureActualExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220115", 0));
            // Inlet pressure is 0x14, directly above the CN1-like pattern of the exhaust at 0x15.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPressureActualInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220114", 0));
            // Humidity boost state is 0x21 and relative humidity is 0x20, both above the EWT
            // status at 0x1F.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualHumidityBoostState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220121", 0));
            // Relative humidity is 0x20, one below the boost state at 0x21.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualRelativeHumidity, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220120", 0));
            // Fan speeds are exhaust 0x03 and inlet 0x02; again inlet takes the lower register.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualRPMFanExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220103", 0));
            // Inlet fan speed is 0x02, directly after the fan mode at 0x01.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualRPMFanInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220102", 0));
            // The software version is register 0x00, the first register of the actual-value space.
            // The Elan group reads its version through the shared CommonEBusCommands member
            // instead.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220100", 0));
            // Temperatures are inside 0x07 and outside 0x08, with the option sensor apart at 0x1A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualTempInside, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220107", 0));
            // The option temperature is 0x1A, between the contacts' run start 0x1B and the filter
            // notification 0x18.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualTempOption, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022011A", 0));
            // Outside temperature is 0x08, directly after inside at 0x07.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualTempOutside, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220108", 0));
            // CO2 sensors 1 to 4 use 0x28 to 0x2F in status/value pairs. Status is 0x26 + 2n and
            // value is 0x27 + 2n, so sensor 1 gives 28/29 and sensor 4 gives 2E/2F.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor1Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220128", 0));
            // Sensor 1 value is 0x27 + 2 = 0x29.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor1Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220129", 0));
            // Sensor 2 status is 0x26 + 4 = 0x2A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor2Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012A", 0));
            // Sensor 2 value is 0x2B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor2Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012B", 0));
            // Sensor 3 status is 0x26 + 6 = 0x2C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor3Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012C", 0));
            // Sensor 3 value is 0x2D.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor3Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012D", 0));
            // Sensor 4 status is 0x26 + 8 = 0x2E.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor4Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012E", 0));
            // Sensor 4 value is 0x2F, the last of the CO2 run.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualCO2Sensor4Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022012F", 0));
            // Parameter reads switch to 40 50, with the same 01 length and one fixed register
            // byte. Filter days at 0x22 and filter flow at 0x23 sit just below total flow 0x24 and
            // operating hours 0x25.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterActualFilterDays, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500122", 0));
            // Filter flow is parameter register 0x23, one above filter days.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterActualFilterFlow, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500123", 0));
            // Backlight intensity is register 0x1D. Its write, WriteParameterBacklightIntensity,
            // uses the same register 0x1D after 40 80 03. Every read/write parameter pair in this
            // method follows that rule.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBacklightIntensity, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011D", 0));
            // Parameter blocks 1 to 10 are read with second byte 0x50 plus n and length 00, so
            // block 1 is 0x51 and block 10 is 0x5A. The matching WriteParameterBlock n uses 0x80
            // plus n.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405100", 0));
            // Block 2 is 0x52; it has no data bytes, so the size is 0.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405200", 0));
            // Block 3 is 0x53.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405300", 0));
            // Block 4 is 0x54.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock4, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405400", 0));
            // Block 5 is 0x55.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock5, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405500", 0));
            // Block 6 is 0x56.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock6, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405600", 0));
            // Block 7 is 0x57.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock7, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405700", 0));
            // Block 8 is 0x58.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock8, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405800", 0));
            // Block 9 is 0x59.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock9, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405900", 0));
            // Block 10 ends the run at 0x5A, not 0x60, because the block number is added in
            // hexadecimal: 0x50 + 10 = 0x5A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBlock10, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405A00", 0));
            // Bypass hysteresis is parameter register 0x30, the first register after the error
            // history that ends at 0x2F.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBypassHysteresis, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500130", 0));
            // Bypass mode is 0x1B, just below the filter notification flow at 0x1C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBypassMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011B", 0));
            // Bypass temperature is 0x04, between the flow modes (0x01 to 0x03) and eBus/OpenTherm
            // at 0x05.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBypassTemp, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500104", 0));
            // The CN1 settings take 0x0F, 0x10 and 0x11 (coupling, inlet, exhaust). CN2 uses the
            // same three shifted by 6, at 0x15 to 0x17, so a setting at 0x10 for CN1 sits at 0x16
            // for CN2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN1Coupling, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010F", 0));
            // CN1 exhaust mode is 0x11, listed before inlet 0x10 as the list follows names.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN1ModeExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500111", 0));
            // CN1 inlet mode is 0x10.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN1ModeInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500110", 0));
            // CN2 coupling is 0x0F + 6 = 0x15.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN2Coupling, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500115", 0));
            // CN2 exhaust mode is 0x11 + 6 = 0x17.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN2ModeExhaust, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500117", 0));
            // CN2 inlet mode is 0x10 + 6 = 0x16.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCN2ModeInlet, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500116", 0));
            // CVWTW is register 0x07, between the eBus address 0x06 and the fan balance mode 0x08.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCVWTW, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500107", 0));
            // This is the generic parameter read: the register byte itself is the FF placeholder,
            // so the flexible size is 1 instead of 0. The same string and size also serve
            // ReadParameterSetpointFlowWTWSetting and ValveCalibrateReadAngleParameter, which
            // differ from it only in type.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameter, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001FF", 1));
            // Device type is parameter register 0x00, the start of the parameter space; the flow
            // modes follow at 0x01 to 0x03.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterDeviceType, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500100", 0));
            // The eBus address is 0x06, written back through WriteParameterEBusAddress on the same
            // register.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEBusAddress, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500106", 0));
            // eBus/OpenTherm is 0x05, between the bypass temperature 0x04 and the eBus address
            // 0x06.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEBusOpentherm, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500105", 0));
            // The ten error history slots take consecutive registers 0x26 to 0x2F, with slot n at
            // 0x25 plus n, so slot 5 is 0x2A. Each slot is read alone with size 0.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500126", 0));
            // Slot 2 is 0x25 + 2 = 0x27.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500127", 0));
            // Slot 3 is 0x28.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500128", 0));
            // Slot 4 is 0x29.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory4, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500129", 0));
            // Slot 5 is 0x2A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory5, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012A", 0));
            // Slot 6 is 0x2B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory6, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012B", 0));
            // Slot 7 is 0x2C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory7, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012C", 0));
            // Slot 8 is 0x2D.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory8, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012D", 0));
            // Slot 9 is 0x2E.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory9, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012E", 0));
            // Slot 10 at 0x25 + 10 = 0x2F ends the history run.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterErrorHistory10, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050012F", 0));
            // EWT on/off is 0x18, minimum is 0x19 and maximum is 0x1A. The list gives maximum
            // before minimum, so the registers rise in the order on/off, min, max, not in list
            // order.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEWTOnOff, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500118", 0));
            // EWT maximum is 0x1A, one above the minimum.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEWTTempMax, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011A", 0));
            // EWT minimum is 0x19.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEWTTempMin, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500119", 0));
            // Extra heater is 0x0A, after fan balance mode 0x08 and fan balance flow 0x09.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterExtraHeater, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010A", 0));
            // Fan balance flow is 0x09, one above the balance mode.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFanBalanceFlow, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500109", 0));
            // Fan balance mode is 0x08, directly after CVWTW at 0x07.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFanBalanceMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500108", 0));
            // Filter notification flow is 0x1C, between the bypass mode 0x1B and the backlight
            // 0x1D.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFilterNotificationFlow, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011C", 0));
            // Flow modes by register are reduced 0x01, normal 0x02 and high 0x03, with holiday
            // apart at 0x21.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFlowHighMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500103", 0));
            // Holiday flow is 0x21, directly after the last serial number register 0x20.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFlowHolidayMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500121", 0));
            // Normal flow is 0x02.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFlowNormalMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500102", 0));
            // Reduced flow is 0x01, the lowest register after the device type.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterFlowReducedMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500101", 0));
            // Operating hours at 0x25 and total flow at 0x24 lie just above the filter counters
            // (0x22, 0x23) and just below the error history at 0x26.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterOperatingHours, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500125", 0));
            // Postheater temperature is 0x0B, after the extra heater at 0x0A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPostheaterTemperature, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010B", 0));
            // Preheater present is 0x31, one above the bypass hysteresis at 0x30.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPreHeaterPresent, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500131", 0));
            // The serial number is split over three registers, 0x1E, 0x1F and 0x20, and each one
            // is read by its own request.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSerialNumber1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011E", 0));
            // The second serial number part is 0x1F.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSerialNumber2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050011F", 0));
            // The third serial number part is 0x20.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSerialNumber3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500120", 0));
            // Total flow is 0x24.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterTotalFlow, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500124", 0));
            // Input V1 settings are on/off 0x0C, Vmin 0x0D and Vmax 0x0E. V2 repeats them six
            // registers up, at 0x12 to 0x14, the same spacing as between CN1 and CN2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV1OnOff, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010C", 0));
            // V1 Vmax is 0x0E.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV1Vmax, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010E", 0));
            // V1 Vmin is 0x0D.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV1Vmin, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4050010D", 0));
            // V2 on/off is 0x0C + 6 = 0x12.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV2OnOff, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500112", 0));
            // V2 Vmax is 0x0E + 6 = 0x14.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV2Vmax, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500114", 0));
            // V2 Vmin is 0x0D + 6 = 0x13.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterV2Vmin, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500113", 0));

            // The internal humidity sensor levels sit at 0x91 (low) and 0x92 (high), read as
            // single registers. Their writes use the same two registers.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterInternalRhSensorLowLevel, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500191", 0));
            // The high level is 0x92, one above the low level.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterInternalRhSensorHighLevel, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500192", 0));

            // The error list reads share the generic shape 01 FF with size 1: one data byte is
            // left open. The second byte is 0x90 for the list, 0x93 for the extended list and 0x94
            // for the extended-list reset.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.RequestErrorList, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "409001FF", 1));
            // The extended list is 0x93, with the same single open byte.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.RequestExtendedErrorList, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "409301FF", 1));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.RequestResetExtendedErrorList, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "409401FF", 1));
            // The notification reset uses 0x91 with length 03 and all three data bytes open, so
            // the whole data part is flexible and the size is 3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ResetNotifications, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "409103FFFFFF", 3));
            // Test commands reuse the parameter-write bytes 40 80 03, with registers 0x64 to 0x6C
            // and two open value bytes. In register order: test mode 64, inlet PWM 65, exhaust PWM
            // 66, SD log 67, LCD symbols 68, backlight 69, preheater mode 6A, preheater power 6B,
            // bypass mode 6C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandBypassMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080036CFFFF", 2));
            // The LCD backlight test is 0x69.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandLCDBacklight, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800369FFFF", 2));
            // The LCD symbols test is 0x68.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandLCDSymbols, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800368FFFF", 2));
            // The preheater mode test is 0x6A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandPreHeaterMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080036AFFFF", 2));
            // The preheater power test is 0x6B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandPreHeaterPower, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080036BFFFF", 2));
            // The SD log test is 0x67.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandSDLog, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800367FFFF", 2));
            // The exhaust PWM test is 0x66.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandSetExhaustPWM, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800366FFFF", 2));
            // The inlet PWM test is 0x65.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandSetInletPWM, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800365FFFF", 2));
            // Test mode at 0x64 is the lowest register of the test run; the others follow in steps
            // of one up to the bypass at 0x6C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.TestCommandTestMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800364FFFF", 2));
            // Block writes use second byte 0x80 plus n and length 0x10, which is 16. Sixteen FF
            // bytes follow, so every byte of the block is flexible and the size is 16. Block 1 is
            // 0x81 and block 10 is 0x8A, mirroring the block reads at 0x50 plus n.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock1, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408110FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 2 is 0x82, with the same 16 open bytes.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock2, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408210FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 3 is 0x83.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock3, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408310FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 4 is 0x84.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock4, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408410FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 5 is 0x85.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock5, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408510FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 6 is 0x86.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock6, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408610FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 7 is 0x87.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock7, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408710FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 8 is 0x88.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock8, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408810FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 9 is 0x89.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock9, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408910FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Block 10 is 0x80 + 10 = 0x8A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBlock10, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408A10FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 16));
            // Single parameter writes are 40 80 with length 03: one fixed register byte and two
            // open value bytes, hence size 2 rather than 3. For the hysteresis the data is 30 FF
            // FF, with register 0x30, the same as its read.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBypassHysteresis, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800330FFFF", 2));
            // Bypass mode is written at 0x1B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBypassMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080031BFFFF", 2));
            // Backlight is written at 0x1D, as it is read.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBacklightIntensity, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080031DFFFF", 2));
            // Bypass temperature is written at 0x04, giving the data bytes 04 FF FF.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBypassTemp, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800304FFFF", 2));
            // Register 0x0F runs into the placeholders and reads as 0FFFFF. Counting by the length
            // byte 03 gives 0F, FF, FF. The hallway setpoint write with AF reads the same way.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN1Coupling, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030FFFFF", 2));
            // CN1 exhaust mode is written at 0x11.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN1ModeExhaust, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800311FFFF", 2));
            // CN1 inlet mode is written at 0x10.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN1ModeInlet, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800310FFFF", 2));
            // CN2 coupling is written at 0x15.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN2Coupling, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800315FFFF", 2));
            // CN2 exhaust mode is written at 0x17.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN2ModeExhaust, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800317FFFF", 2));
            // CN2 inlet mode is written at 0x16.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCN2ModeInlet, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800316FFFF", 2));
            // CVWTW is written at 0x07.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCVWTW, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800307FFFF", 2));
            // The eBus address is written at 0x06.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEBusAddress, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800306FFFF", 2));
            // EWT on/off is written at 0x18.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEWTOnOff, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800318FFFF", 2));
            // EWT maximum is written at 0x1A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEWTTempMax, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080031AFFFF", 2));
            // EWT minimum is written at 0x19.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEWTTempMin, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800319FFFF", 2));
            // The extra heater is written at 0x0A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterExtraHeater, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030AFFFF", 2));
            // Fan balance flow is written at 0x09.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFanBalanceFlow, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800309FFFF", 2));
            // Fan balance mode is written at 0x08.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFanBalanceMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800308FFFF", 2));
            // High flow is written at 0x03.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFlowHighMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800303FFFF", 2));
            // Holiday flow is written at 0x21.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFlowHolidayMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800321FFFF", 2));
            // Normal flow is written at 0x02.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFlowNormalMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800302FFFF", 2));
            // This is the generic write: register and value are all open, with length 03 and three
            // FF bytes, so the size is 3. WriteParameterSetpointFlowWTWSetting and
            // ValveCalibrateWriteAngleParameter use this same string and size.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameter, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003FFFFFF", 3));
            // Reduced flow is written at 0x01.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterFlowReducedMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800301FFFF", 2));
            // Postheater temperature is written at 0x0B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPostheaterTemperature, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030BFFFF", 2));
            // Preheater present is written at 0x31.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPreHeaterPresent, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800331FFFF", 2));
            // V1 on/off is written at 0x0C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV1OnOff, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030CFFFF", 2));
            // V1 Vmax is written at 0x0E.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV1Vmax, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030EFFFF", 2));
            // V1 Vmin is written at 0x0D.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV1Vmin, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4080030DFFFF", 2));
            // V2 on/off is written at 0x12.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV2OnOff, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800312FFFF", 2));
            // V2 Vmax is written at 0x14.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV2Vmax, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800314FFFF", 2));
            // V2 Vmin is written at 0x13.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterV2Vmin, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800313FFFF", 2));
            // The internal humidity levels are written at 0x91 and 0x92, the registers of their
            // reads. Like the other single writes, two value bytes are open.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterInternalRhSensorLowLevel, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800391FFFF", 2));
            // The high level is written at 0x92.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterInternalRhSensorHighLevel, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800392FFFF", 2));

            // The Allure block types reuse the ReadActualBlock strings 0x23 to 0x27 byte for byte,
            // so only the data item type separates the two sets.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.AllureActualStateDataBlock1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402300", 0));
            // Same bytes as ReadActualBlock2: 0x24 with length 00.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.AllureActualStateDataBlock2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402400", 0));
            // Same bytes as ReadActualBlock3: 0x25.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.AllureActualStateDataBlock3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402500", 0));
            // Same bytes as ReadActualBlock4: 0x26.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.AllureActualStateDataBlock4, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402600", 0));
            // Same bytes as ReadActualBlock5: 0x27.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.AllureActualStateDataBlock5, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402700", 0));

            // eBus group number 0xD0, slave number 0xD1 and heartbeat timeout 0xD2 are each listed
            // as a read, then a write, with matching registers after 40 50 01 and 40 80 03.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEBusGroupNumber, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001D0", 0));
            // The group number write is 03 then D0 FF FF, so two value bytes are open.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEBusGroupNumber, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003D0FFFF", 2));
            // The slave number is read at 0xD1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterEBusSlaveNumber, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001D1", 0));
            // The slave number is written at 0xD1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterEBusSlaveNumber, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003D1FFFF", 2));
            // The heartbeat timeout is read at 0xD2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterHeartBeatTimeout, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001D2", 0));
            // The heartbeat timeout is written at 0xD2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterHeartBeatTimeout, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003D2FFFF", 2));
            // Factory reset uses 40 FF with length 0x0C, which is 12. Twelve fixed data bytes (24
            // hex digits) follow, none of them FF, so nothing is open and the size is 0. The Flair
            // FactoryReset type further down is a separate type that takes its bytes from the
            // Flair table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.CommandFactoryReset, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40FF0C466163746F72795265736574", 0));

            // Valve parameters occupy 0x80 to 0x85: zone 1 at 80, zone 2 at 81, safe position 82,
            // expected end position 83, calibration tolerance 84 and position tolerance 85. Each
            // read is followed by its write on the same register.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPositionZone01, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500180", 0));
            // Zone 1 is written at 0x80, giving the data bytes 80 FF FF.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPositionZone01, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800380FFFF", 2));
            // Zone 2 is read at 0x81.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPositionZone02, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500181", 0));
            // Zone 2 is written at 0x81.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPositionZone02, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800381FFFF", 2));
            // The safe position is read at 0x82.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSafePosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500182", 0));
            // The safe position is written at 0x82.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterSafePosition, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800382FFFF", 2));
            // The expected end position is read at 0x83.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterExpectedEndPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500183", 0));
            // The expected end position is written at 0x83.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterExpectedEndPosition, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800383FFFF", 2));
            // The calibration tolerance is read at 0x84.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterCalibrationTolerance, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500184", 0));
            // The calibration tolerance is written at 0x84.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterCalibrationTolerance, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800384FFFF", 2));
            // The position tolerance is read at 0x85.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPositionTolerance, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500185", 0));
            // The position tolerance is written at 0x85.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPositionTolerance, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800385FFFF", 2));

            // Set angle uses 40 C2 with length 03, a fixed sub-command byte 05 and two open bytes,
            // so the size is 2. The MRC commands further down share 40 C2 but use length 02 and
            // one open byte.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveCommandSetAngle, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40C20305FFFF", 2));
            // Valve status reads actual register 0x82, the same string as ReadActualMRCStatus
            // below. Position is 0x81, and the step counts, run direction and configuration check
            // follow at 0x89 to 0x8C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualValveStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220182", 0));
            // Valve position is actual register 0x81.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualValvePosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220181", 0));
            // End position step count is 0x89, position step count is 0x8A, run direction is 0x8B
            // and configuration valid is 0x8C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualEndPositionStepCount, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220189", 0));
            // Position step count is 0x8A.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualPositionStepCount, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022018A", 0));
            // Run direction is 0x8B.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualRunDirection, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022018B", 0));
            // Configuration valid is 0x8C.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualConfigurationValid, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "4022018C", 0));
            // Valve command status is 40 A1, length 01, with one open byte, so the size is 1.
            // ApplianceStatus shares 40 A1 with length 06.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveCommandStatus, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40A101FF", 1));

            // eBus addressing at 0x50 and serial number at 0x51 are actual-value reads. They are
            // separate from the parameter serial number registers 0x1E to 0x20 under 40 50.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualEBusAddressing, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220150", 0));
            // The actual serial number is 0x51.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualSerialNumber, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220151", 0));
            // The device ID is at actual register 0x80 and the operating time at 0x83. The 40 22
            // bytes keep them apart from the valve parameters that use 0x80 and 0x83 under 40 50.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualDeviceID, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220180", 0));
            // Operating time is actual register 0x83.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualOperatingTime, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220183", 0));
            // MRC status shares 40220182 with ReadActualValveStatus. The MRC actual values from
            // configuration status to CO2 values run from 0xA0 to 0xA6 in list order.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40220182", 0));
            // MRC configuration status is 0xA0.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCConfigurationStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A0", 0));
            // Presence state from switches is 0xA1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCPresensceStateSwitches, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A1", 0));
            // Presence state from CO2 sensors is 0xA2; the type name keeps its spelling as
            // written.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCPresensceStateCO2Sensors, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A2", 0));
            // Kitchen boost state from switches is 0xA3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCKitchenBoostStateSwitches, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A3", 0));
            // Bathroom state from switches is 0xA4.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCBathroomStateSwitches, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A4", 0));
            // Valve positions are 0xA5.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCValvePositions, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A5", 0));
            // CO2 sensor values are 0xA6, the last of the MRC actual run.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualMRCCO2SensorValues, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "402201A6", 0));
            // PPM thresholds are kitchen at 0xA0 and units 1 to 6 at 0xA0 plus n, so unit 4 is
            // 0xA4. Each read comes with its write on the same register. The same numbers under 40
            // 22 are the MRC actual values, which use a different command.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdKitchen, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A0", 0));
            // The kitchen threshold is written at 0xA0.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdKitchen, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A0FFFF", 2));
            // Unit 1 is read at 0xA1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit01, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A1", 0));
            // Unit 1 is written at 0xA1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit01, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A1FFFF", 2));
            // Unit 2 is read at 0xA2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit02, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A2", 0));
            // Unit 2 is written at 0xA2.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit02, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A2FFFF", 2));
            // Unit 3 is read at 0xA3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit03, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A3", 0));
            // Unit 3 is written at 0xA3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit03, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A3FFFF", 2));
            // Unit 4 is read at 0xA4.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit04, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A4", 0));
            // Unit 4 is written at 0xA4.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit04, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A4FFFF", 2));
            // Unit 5 is read at 0xA5.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit05, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A5", 0));
            // Unit 5 is written at 0xA5.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit05, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A5FFFF", 2));
            // Unit 6 is read at 0xA6.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterPPMThresholdUnit06, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001A6", 0));
            // Unit 6 is written at 0xA6.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterPPMThresholdUnit06, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003A6FFFF", 2));
            // Bathroom start delay 0xAB, bathroom runout 0xAC, kitchen runout 0xAD, kitchen switch
            // type 0xAE and hallway setpoint 0xAF follow the unit thresholds. Registers 0xA7 to
            // 0xAA are not used here.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBathroomStartDelay, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001AB", 0));
            // The bathroom start delay is written at 0xAB.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBathroomStartDelay, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003ABFFFF", 2));
            // The bathroom runout time is read at 0xAC.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterBathroomRunoutTime, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001AC", 0));
            // The bathroom runout time is written at 0xAC.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterBathroomRunoutTime, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003ACFFFF", 2));
            // The kitchen runout time is read at 0xAD.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterKitchenRunoutTime, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001AD", 0));
            // The kitchen runout time is written at 0xAD.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterKitchenRunoutTime, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003ADFFFF", 2));
            // The kitchen switch type is read at 0xAE.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterKitchenSwitchType, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001AE", 0));
            // The kitchen switch type is written at 0xAE.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterKitchenSwitchType, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003AEFFFF", 2));
            // The hallway setpoint is read at 0xAF.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSetpointFlowHallway, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001AF", 0));
            // The hallway setpoint write is 40 80 03, then AF FF FF. The register AF and the first
            // FF blur into AFFFFF, but the length 03 and size 2 still give one fixed byte and two
            // open bytes.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterSetpointFlowHallway, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003AFFFFF", 2));
            // The MRC WTW maximum flow is at 0xB9, alone above the hallway setpoint.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterMRCWTWFlowMaximum, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001B9", 0));
            // The MRC WTW maximum flow is written at 0xB9.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterMRCWTWFlowMaximum, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003B9FFFF", 2));
            // The setpoint flow WTW setting uses the generic read and write strings with the
            // register left open, sizes 1 and 3, so the table fixes no register for it.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadParameterSetpointFlowWTWSetting, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001FF", 1));
            // The write takes the generic form: three open bytes, size 3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteParameterSetpointFlowWTWSetting, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003FFFFFF", 3));
            // The MRC commands use 40 C2 with length 02, a fixed sub-command byte (00 for reset,
            // 01 for set mode) and one open byte, so the size is 1.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.MRCCommandReset, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40C20200FF", 1));
            // Set mode is sub-command 0x01, followed by one open byte.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.MRCCommandSetMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40C20201FF", 1));

            // The valve calibration angle read and write reuse the generic parameter strings with
            // the register open (sizes 1 and 3). All four valve calibration and position-count
            // entries pass false, the reads included.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveCalibrateReadAngleParameter, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "405001FF", 1));
            // The generic write with three open bytes, the same as WriteParameter.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveCalibrateWriteAngleParameter, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "408003FFFFFF", 3));
            // The number of valve positions is parameter register 0x88, read and written like the
            // other single parameters.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveReadNrOfPositionsParameter, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40500188", 0));
            // The number of positions is written at 0x88, with two open value bytes.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ValveWriteNrOfPositionsParameter, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40800388FFFF", 2));

            // From here, most entries take their bytes and size from a command table member.
            // Passing Cmd and FlexPartSize of the same member keeps the string and its open-byte
            // count in step when the table changes.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualElanStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualElanStatus.Cmd, ElanEBusCommands.CmdReadActualElanStatus.FlexPartSize));
            // Fan setpoint, then fan RPM and fan status, each from its own member of the Elan
            // table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualFanSetpoint, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualFanSetpoint.Cmd, ElanEBusCommands.CmdReadActualFanSetpoint.FlexPartSize));
            // The type says RPMSpeed while the member is CmdReadActualFanRPM; search by member
            // when tracing the bytes.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualFanRPMSpeed, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualFanRPM.Cmd, ElanEBusCommands.CmdReadActualFanRPM.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualFanStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualFanStatus.Cmd, ElanEBusCommands.CmdReadActualFanStatus.FlexPartSize));
            // The dirty-filter state and the days left come from two different Elan members,
            // CmdReadActualFilterDirty and CmdReadActualDaysBeforeFilterDirty.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualDirtyFilterState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualFilterDirty.Cmd, ElanEBusCommands.CmdReadActualFilterDirty.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualDaysBeforeFilterDirty.Cmd, ElanEBusCommands.CmdReadActualDaysBeforeFilterDirty.FlexPartSize));
            // The exhaust temperature is fed by CmdReadActualTemperatureOutlet. Type and member
            // names differ here, so trace by member.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualExhaustTemperature, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualTemperatureOutlet.Cmd, ElanEBusCommands.CmdReadActualTemperatureOutlet.FlexPartSize));
            // The coil temperature comes from CmdReadActualTemperatureCoil.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCoilTemperature, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualTemperatureCoil.Cmd, ElanEBusCommands.CmdReadActualTemperatureCoil.FlexPartSize));
            // The cooling and error inputs come first, then the cooling and frost-protection
            // outputs, each a separate read.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualInputCooling, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualInputCooling.Cmd, ElanEBusCommands.CmdReadActualInputCooling.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualInputError, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualInputError.Cmd, ElanEBusCommands.CmdReadActualInputError.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualOutputCooling, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualOutputCooling.Cmd, ElanEBusCommands.CmdReadActualOutputCooling.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualOutputFrostProtection, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualOutputFrostProtection.Cmd, ElanEBusCommands.CmdReadActualOutputFrostProtection.FlexPartSize));
            // Three switch position reads (local, eBus and active) come from three separate Elan
            // members.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualSwitchPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualSwitchPosition.Cmd, ElanEBusCommands.CmdReadActualSwitchPosition.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualEBusSwitchPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualEBusSwitchPosition.Cmd, ElanEBusCommands.CmdReadActualEBusSwitchPosition.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualActiveSwitchPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualActiveSwitchPosition.Cmd, ElanEBusCommands.CmdReadActualActiveSwitchPosition.FlexPartSize));
            // Frost state and eBus power state follow, again one member each.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualFrostState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualFrostStatus.Cmd, ElanEBusCommands.CmdReadActualFrostStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualEBusPowerState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualEBusPowerState.Cmd, ElanEBusCommands.CmdReadActualEBusPowerState.FlexPartSize));
            // The Elan's software version, device ID, operating time and serial number come from
            // CommonEBusCommands rather than ElanEBusCommands, while the dip switch between them
            // stays in the Elan table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                CommonEBusCommands.CmdReadActualSoftwareVersion.Cmd, CommonEBusCommands.CmdReadActualSoftwareVersion.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualDeviceID, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                CommonEBusCommands.CmdReadActualDeviceID.Cmd, CommonEBusCommands.CmdReadActualDeviceID.FlexPartSize));
            // The dip switch value is the only entry in this run of four that takes its bytes from
            // the Elan table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualDipSwitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualDipSwitchValue.Cmd, ElanEBusCommands.CmdReadActualDipSwitchValue.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualOperatingTime, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                CommonEBusCommands.CmdReadActualOperatingTime.Cmd, CommonEBusCommands.CmdReadActualOperatingTime.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualSerialNumber, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                CommonEBusCommands.CmdReadActualSerialNumber.Cmd, CommonEBusCommands.CmdReadActualSerialNumber.FlexPartSize));
            // The soft reset and test mode commands pass false, like the literal command entries
            // above.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanCommandSoftReset, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdCommandSoftReset.Cmd, ElanEBusCommands.CmdCommandSoftReset.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanCommandTestMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdCommandTestMode.Cmd, ElanEBusCommands.CmdCommandTestMode.FlexPartSize));

            // The Elan test commands cover the fan, the display digits, the backlight, the frost
            // protection output and the cooling unit, and end with a stop-all command. All of them
            // pass false.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandFanTest, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandFan.Cmd, ElanEBusCommands.CmdTestCommandFan.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandDisplay.Cmd, ElanEBusCommands.CmdTestCommandDisplay.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandBacklight.Cmd, ElanEBusCommands.CmdTestCommandBacklight.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandOutputFrostProtection.Cmd, ElanEBusCommands.CmdTestCommandOutputFrostProtection.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandOutputCoolingUnit.Cmd, ElanEBusCommands.CmdTestCommandOutputCoolingUnit.FlexPartSize));
            // The stop-all entry has its own member, separate from the members of the individual
            // tests.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanTestCommandStopAllTests, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdTestCommandStopAllTests.Cmd, ElanEBusCommands.CmdTestCommandStopAllTests.FlexPartSize));

            // WTW control mode is 40 A2, length 01, with one open byte, so the size is 1. The
            // demand status below is 40 A3, length 04, with four open bytes, so the size is 4.
            // Both pass false.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WTWCommandControlMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40A201FF", 1));
            // The demand status has a data part that is entirely open: four FF bytes against
            // length 04.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WTWCommandControlDemandStatus, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest, "40A304FFFFFFFF", 4));

            // The Elan CO2 sensors 1 to 4 come as status, then value, for each sensor: eight
            // entries, each with its own member.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor1Status.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor1Status.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor1Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor1Value.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor1Value.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor2Status.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor2Status.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor2Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor2Value.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor2Value.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor3Status.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor3Status.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor3Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor3Value.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor3Value.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Status, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor4Status.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor4Status.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ElanReadActualCO2Sensor4Value, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                ElanEBusCommands.CmdReadActualCO2Sensor4Value.Cmd, ElanEBusCommands.CmdReadActualCO2Sensor4Value.FlexPartSize));

            // The Decentral group starts with ventilation mode, fan speed, flow and flow setpoint,
            // each from DecentralEBusCommands.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualVentilationMode, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualVentilationMode.Cmd, DecentralEBusCommands.CmdReadActualVentilationMode.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFanSpeed, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFanSpeed.Cmd, DecentralEBusCommands.CmdReadActualFanSpeed.FlexPartSize));
            // The flow item reads through CmdReadActualFlowValue; the flow setpoint item reads
            // through CmdReadActualFlowSetpoint.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFlow, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFlowValue.Cmd, DecentralEBusCommands.CmdReadActualFlowValue.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFlowSetpoint, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFlowSetpoint.Cmd, DecentralEBusCommands.CmdReadActualFlowSetpoint.FlexPartSize));
            // The fan PWM setpoint item uses the member CmdReadActualPWMFan; the names order the
            // words differently.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFanPWMSetpoint, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualPWMFan.Cmd, DecentralEBusCommands.CmdReadActualPWMFan.FlexPartSize));
            // Here there is a single CO2 sensor status and value, unlike the four sensors of the
            // Elan and 40 22 groups.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualCO2SensorStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualCO2SensorStatus.Cmd, DecentralEBusCommands.CmdReadActualCO2SensorStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualCO2SensorValue, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualCO2SensorValue.Cmd, DecentralEBusCommands.CmdReadActualCO2SensorValue.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFanStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFanStatus.Cmd, DecentralEBusCommands.CmdReadActualFanStatus.FlexPartSize));
            // Reads the UIF buttons on request; this entry passes false for the flag.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualUIFButtons, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualUIFButtons.Cmd, DecentralEBusCommands.CmdReadActualUIFButtons.FlexPartSize));
            // Filter use and total flow are read in two scales: in days and per 1000 m3 here, and
            // in hours and m3 further down. Each is a separate member and type.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInDays, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFiltersUsedInDays.Cmd, DecentralEBusCommands.CmdReadActualFiltersUsedInDays.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedIn1000m3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd, DecentralEBusCommands.CmdReadActualFiltersUsedIn1000M3.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualTotalFlowIn1000m3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd, DecentralEBusCommands.CmdReadActualTotalFlowIn1000M3.FlexPartSize));
            // System status, cap detection and bypass step position come next. The type is spelled
            // DecentralReadActualtCapDetection and must be matched as written.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualSystemStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualSystemStatus.Cmd, DecentralEBusCommands.CmdReadActualSystemStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualtCapDetection, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualCapDetection.Cmd, DecentralEBusCommands.CmdReadActualCapDetection.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualBypassStepPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualBypassStepPosition.Cmd, DecentralEBusCommands.CmdReadActualBypassStepPosition.FlexPartSize));
            // The soft reset and test mode commands pass false.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralCommandSoftReset, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdCommandSoftReset.Cmd, DecentralEBusCommands.CmdCommandSoftReset.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralCommandTestMode, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdCommandTestMode.Cmd, DecentralEBusCommands.CmdCommandTestMode.FlexPartSize));
            // The finer counters: filter use in hours and in m3, total operating hours and total
            // flow in m3.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInHours, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFiltersUsedInHours.Cmd, DecentralEBusCommands.CmdReadActualFiltersUsedInHours.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualFiltersUsedInM3.Cmd, DecentralEBusCommands.CmdReadActualFiltersUsedInM3.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualTotalOperatingHours.Cmd, DecentralEBusCommands.CmdReadActualTotalOperatingHours.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualTotalFlowInM3.Cmd, DecentralEBusCommands.CmdReadActualTotalFlowInM3.FlexPartSize));
            // The Plus software version has its own Decentral member, separate from the Common
            // software version used by the Elan.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralReadActualPlusSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdReadActualPlusSoftwareVersion.Cmd, DecentralEBusCommands.CmdReadActualPlusSoftwareVersion.FlexPartSize));
            // The Decentral tests are stop-all, fan, bypass, preheater, LED colour and LED
            // intensity, each with its own member, and all pass false.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandStopAllTests, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandStopAllTests.Cmd, DecentralEBusCommands.CmdTestCommandStopAllTests.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandFan, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandFan.Cmd, DecentralEBusCommands.CmdTestCommandFan.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandBypass, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandBypass.Cmd, DecentralEBusCommands.CmdTestCommandBypass.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandPreheater, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandPreheater.Cmd, DecentralEBusCommands.CmdTestCommandPreheater.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandSetLedColor, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandSetLedColor.Cmd, DecentralEBusCommands.CmdTestCommandSetLedColor.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.DecentralTestCommandSetLedIntensity, argApplianceId, false, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                DecentralEBusCommands.CmdTestCommandSetLedIntensity.Cmd, DecentralEBusCommands.CmdTestCommandSetLedIntensity.FlexPartSize));
            // The Flair group takes its bytes from FlairEBusCommands. Inlet and exhaust fan states
            // come first, then the fan control type and the active WTW function.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualInletFanState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualInletFanStatus.Cmd, FlairEBusCommands.CmdReadActualInletFanStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExhaustFanState, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExhaustFanStatus.Cmd, FlairEBusCommands.CmdReadActualExhaustFanStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFanControlType, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualFanControlType.Cmd, FlairEBusCommands.CmdReadActualFanControlType.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualWTWActiveFunction, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualWTWActiveFunction.Cmd, FlairEBusCommands.CmdReadActualWTWActiveFunction.FlexPartSize));
            // Bypass sense level and step position. The Decentral group has its own bypass step
            // position type and member.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBypassSenseLevel, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualBypassSenseLevel.Cmd, FlairEBusCommands.CmdReadActualBypassSenseLevel.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBypassStepPosition, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualBypassStepPosition.Cmd, FlairEBusCommands.CmdReadActualBypassStepPosition.FlexPartSize));
            // Fan temperatures and humidities come in inlet/exhaust pairs. The members say
            // RHumidity where the types say RelHumidity.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualInletFanTemperature, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualInletFanTemperature.Cmd, FlairEBusCommands.CmdReadActualInletFanTemperature.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExhaustFanTemperature, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExhaustFanTemperature.Cmd, FlairEBusCommands.CmdReadActualExhaustFanTemperature.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualInletFanRelHumidity, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualInletFanRHumidity.Cmd, FlairEBusCommands.CmdReadActualInletFanRHumidity.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExhaustFanRelHumidity, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExhaustFanRHumidity.Cmd, FlairEBusCommands.CmdReadActualExhaustFanRHumidity.FlexPartSize));
            // PWM settings for the inlet and exhaust fans, then the fan reduction by frost from
            // CmdReadActualFanReductionByFrost.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualInletFanPWMSetting, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualInletFanPWMValue.Cmd, FlairEBusCommands.CmdReadActualInletFanPWMValue.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExhaustFanPWMSetting, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExhaustFanPWMValue.Cmd, FlairEBusCommands.CmdReadActualExhaustFanPWMValue.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFanFrostReduction, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualFanReductionByFrost.Cmd, FlairEBusCommands.CmdReadActualFanReductionByFrost.FlexPartSize));
            // The external heater status and power use the Heater1 members of the table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternalHeaterStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExternalHeater1Status.Cmd, FlairEBusCommands.CmdReadActualExternalHeater1Status.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternalHeaterPower, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExternalHeater1Power.Cmd, FlairEBusCommands.CmdReadActualExternalHeater1Power.FlexPartSize));
            // Signal output, two relay outputs, two analog inputs and two analog outputs, numbered
            // 1 and 2 in both types and members.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualSignalOutput, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualSignalOutput.Cmd, FlairEBusCommands.CmdReadActualSignalOutput.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternRelay1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionRelayOut1.Cmd, FlairEBusCommands.CmdReadActualExtensionRelayOut1.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternRelay2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionRelayOut2.Cmd, FlairEBusCommands.CmdReadActualExtensionRelayOut2.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternAnaInput1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionAnaInput1.Cmd, FlairEBusCommands.CmdReadActualExtensionAnaInput1.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternAnaInput2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionAnaInput2.Cmd, FlairEBusCommands.CmdReadActualExtensionAnaInput2.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternAnaOutput1, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionAnaOutput1.Cmd, FlairEBusCommands.CmdReadActualExtensionAnaOutput1.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExternAnaOutput2, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualExtensionAnaOutput2.Cmd, FlairEBusCommands.CmdReadActualExtensionAnaOutput2.FlexPartSize));
            // Version reads for the base, the UIF and the extension, each with software and
            // hardware, plus the UIF image and language table versions.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBaseSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualSoftwareVersionBase.Cmd, FlairEBusCommands.CmdReadActualSoftwareVersionBase.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualBaseHardwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualHardwareVersionBase.Cmd, FlairEBusCommands.CmdReadActualHardwareVersionBase.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualUIFSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualSoftwareVersionUIF.Cmd, FlairEBusCommands.CmdReadActualSoftwareVersionUIF.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualUIFHardwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualHardwareVersionUIF.Cmd, FlairEBusCommands.CmdReadActualHardwareVersionUIF.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualUIFImageTblVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualVersionImageTable.Cmd, FlairEBusCommands.CmdReadActualVersionImageTable.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualUIFLanguageTblVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualVersionLanguageTable.Cmd, FlairEBusCommands.CmdReadActualVersionLanguageTable.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExtensionSoftwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualSoftwareVersionExtension.Cmd, FlairEBusCommands.CmdReadActualSoftwareVersionExtension.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualExtensionHardwareVersion, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualHardwareVersionExtension.Cmd, FlairEBusCommands.CmdReadActualHardwareVersionExtension.FlexPartSize));
            // The virtual dip switch read takes its bytes from CmdReadParameterDeviceType of the
            // Flair table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualVirtualDipSwitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadParameterDeviceType.Cmd, FlairEBusCommands.CmdReadParameterDeviceType.FlexPartSize));
            // Total flow and filter use in 1000 m3, then filter use in days, from the Flair table.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualTotalFlow1000M3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                 FlairEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd, FlairEBusCommands.CmdReadActualTotalFlowIn1000M3.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFilterFlow1000M3, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                  FlairEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd, FlairEBusCommands.CmdReadActualFiltersUsedIn1000M3.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFilterFlowDays, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                  FlairEBusCommands.CmdReadActualFiltersUsedInDays.Cmd, FlairEBusCommands.CmdReadActualFiltersUsedInDays.FlexPartSize));

            // The Flair writes of the virtual dip switch and the serial number, the factory reset
            // and the test entries pass true for the flag. The literal write and test entries
            // above pass false.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteVirtualDipswitch, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdCommandWriteVirtualDipswitch.Cmd, FlairEBusCommands.CmdCommandWriteVirtualDipswitch.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.WriteSerialNumber, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdCommandWriteSerialNumber.Cmd, FlairEBusCommands.CmdCommandWriteSerialNumber.FlexPartSize));
            // FactoryReset is distinct from CommandFactoryReset above: the two have different
            // types and take their bytes from different sources.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FactoryReset, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdCommandFactoryReset.Cmd, FlairEBusCommands.CmdCommandFactoryReset.FlexPartSize));
            // Test control, last test status, and the fan, bypass and preheater tests, each from
            // its own Flair member.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FlairTestModeControl, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdTestCommandTestControl.Cmd, FlairEBusCommands.CmdTestCommandTestControl.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FlairTestLastStatus, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdTestCommandLastTestStatus.Cmd, FlairEBusCommands.CmdTestCommandLastTestStatus.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FlairTestFan, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdTestCommandFan.Cmd, FlairEBusCommands.CmdTestCommandFan.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FlairTestBypass, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdTestCommandBypass.Cmd, FlairEBusCommands.CmdTestCommandBypass.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.FlairTestPreHeater, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdTestCommandPreheater.Cmd, FlairEBusCommands.CmdTestCommandPreheater.FlexPartSize));
            // The Flair inside and outside temperatures close the list. They are Flair types,
            // separate from ReadActualTempInside and ReadActualTempOutside of the 40 22 group.
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlairTemperatureInside, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualInsideTemperature.Cmd, FlairEBusCommands.CmdReadActualInsideTemperature.FlexPartSize));
            _WTWDataItems.Add(WTWDataItem.Instance(WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside, argApplianceId, true, WTWDataItem.EBusMessageKindType.MasterSlave, WTWDataItem.DataUpdateType.OnRequest,
                FlairEBusCommands.CmdReadActualOutsideTemperature.Cmd, FlairEBusCommands.CmdReadActualOutsideTemperature.FlexPartSize));
        }
    }
}
