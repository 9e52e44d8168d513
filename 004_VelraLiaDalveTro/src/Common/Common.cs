using System;
using System.Linq;

namespace VelraLia.DalveTro.Common
{
    public static class EBusCommands
    {
        #region Merged from WTWCommands

        // All temporary request databoxes for testing

        public const string TijdelijkRequestReadDataBlock1 = "402300"; // Request state data block 1

        public const string TijdelijkRequestReadDataBlock2 = "402400"; // Request state data block 2

        public const string TijdelijkRequestReadDataBlock3 = "402500"; // Request state data block 3

        public const string TijdelijkRequestReadDataBlock4 = "402600"; // Request state data block 4

        public const string TijdelijkRequestReadDataBlock5 = "402700"; // Request state data block 5

        #endregion Merged from WTWCommands

        // Request fanmode

        public const string RequestFanMode = "40220101"; // Read Actual Fanmode

        public const string RequestSettingInletFlow = "40220109";

        public const string RequestSettingExhaustFlow = "4022010A";

        public const string RequestInletFlow = "4022010B";

        public const string RequestExhaustFlow = "4022010C";

        // Request Inlet and Outlet fanspeeds

        public const string RequestInletFanSpeed = "40220102"; // Read Actual Fan Speed for the Supply Fan 0x0102

        public const string RequestExhaustFanSpeed = "40220103"; // Read Actual Fan Speed for the Exhaust Fan 0x0103

        // Request perilex position

        public const string RequestPerilexPosition = "40220105"; // Read Actual PTC Perilex Switch 0x0105

        public const string RequestSwitchPosition = "40220106"; // 4.23 	Read Actual Position Switch 0x0106

        // Request Display Switch position
        public const string RequestDispSwitchPosition = "40220130";

        // Request Contact position
        public const string RequestContact1Position = "4022011B"; // 4.24 	Read Actual Contact 1 Position 0x011B

        public const string RequestContact2Position = "4022011C"; // 4.25 	Read Actual Contact 2 Position 0x011C

        // Request dipswitchvalue

        public const string RequestDipswitchValue = "40220104"; // Read Actual Dip Switches Position 0x0104

        // Request software version

        public const string RequestSoftwareVersion = "40220100"; // Read Actual Software Version 0x0100

        // Request Bypass Status And Current

        public const string RequestBypassStatus = "4022010E"; // Read Actual Bypass Status 0x010E

        public const string RequestBypassCurrent = "4022010D"; // 4.13 	Read Actual Bypass Current 0x010D

        // Request Preheater Data

        public const string RequestPreheaterStatus = "4022010F"; // Request Preheater Status 0x010F

        public const string RequestPreheaterPower = "40220110"; // Request Preheater Power 0x0110

        // PostHeater

        public const string RequestPostheaterStatus = "4022011D"; // 4.29 	Read Actual Postheater Status 0x011D

        public const string RequestPostheaterPower = "4022011E"; // 4.30 	Read Actual Postheater Power 0x011E

        public const string RequestEWTStatus = "4022011F";

        // Request Frost And Fanstatus

        public const string RequestFrostStatus = "40220116"; // Read Actual Frost Status  0x0116

        public const string RequestFanStatus = "40220111"; // Read Actual Fan Status 0x0111

        // Request Inside and outside temperature

        public const string RequestInsideTemperature = "40220107"; // Read Actual Temp Inside 0x0107

        public const string RequestOutsideTemperature = "40220108"; // Read Actual Temp Outside 0x0108

        public const string RequestOptionTemperature = "4022011A";

        // Request Filter Data

        public const string RequestFilterStatus = "40220118"; // Read Actual Filter Notification 0x0118

        // Request Relative Humidity

        public const string RequestRelativeHumidity = "40220120"; // Read Actual Relative Humidity 0x0120

        // Request Relative Humidity Boost State

        public const string RequestHumidityBoostState = "40220121"; // Read Actual Humidity Boost State 0x0121

        // Request Real pressure Inlet / Exhaust
        public const string RequestPressureInlet = "40220114"; // Read Actual Pressure Inlet 0x0114

        public const string RequestPressureExhaust = "40220115"; // Read Actual Pressure Exhaust 0x0115

        // Request Sync Error Counter
        public const string RequestEBusSyncGenErrorCount = "40220164"; // Read Actual EBus Sync Generator Error Count 0x0164

        #region Merged from WTWCommands

        // Request Device ID
        public const string RequestDeviceID = "40220180";

        // Request EBus Addressing
        public const string RequestEBusAddressing = "40220150";

        // Request Device Serial Number
        public const string RequestSerialNumber = "40220151";

        // Request Operating Time
        public const string RequestOperatingTime = "40220183";

        #endregion Merged from WTWCommands

        // Request MRC Actual State

        public const string RequestMRCStatus = "40220182"; // Request MRC Status

        public const string RequestMRCConfigurationStatus = "402201A0";

        // VALVE ACTUATOR Actual State

        public const string RequestValveStatus = "40220182"; // Actuator status

        public const string RequestValvePosition = "40220181"; // Actuator position

        public const string RequestEndPositionStepCount = "40220189"; // Step count EndPosition

        public const string RequestPositionStepCount = "4022018A"; // Actual Step count Position

        public const string RequestRunDirection = "4022018B"; // Run Direction

        public const string RequestConfigurationValid = "4022018C"; // ConfigurationValid
    }

    public enum MenuItemApplianceType
    {
        SkyBasic, SkyPlus, ExcellentBasic, ExcellentPlus, VeluBasic, Elan, Allure, Valve, CO2Sensor, MultiRoomCtrl, CWLTower, DecentralBasic, DecentralPlus, AirControl
    };
}
