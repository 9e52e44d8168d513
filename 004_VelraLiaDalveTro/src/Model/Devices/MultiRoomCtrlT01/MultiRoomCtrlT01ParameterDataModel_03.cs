/*
 * Keeps one shared set of ParameterData entries for a multi-room controller. The entries are
 * created together when the single instance is first requested through Instance, and each is then
 * exposed through its own read-write property. InitParameterData fills every entry with a
 * description key, a unit string, one of the update rate constants, and either an address string
 * or null, so no property returns null unless a caller sets it that way. Only seven entries, from
 * software version to configuration status, carry an address string; the other fifty-six use
 * UpdateRatePassive and null. Three plain values about the identified system sit beside the
 * entries and keep their defaults until a caller writes them.
 */
using VelraLia.AlvoRia;
using System;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// The constructor is private and Instance is the only way in, so every caller shares the same
    /// entries and sees a value written through any other reference to this object.
    /// </summary>
    public class MultiRoomCtrlT01ParameterDataModel_03
    {
        #region public defines

        /// <summary>
        /// The lower and upper version bounds are UInt32 const fields. Const values are copied into
        /// every assembly that reads them at build time, so changing either number needs those
        /// callers rebuilt before they see it.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10103;
        public const UInt32 VALID_LAST_VERSION = 99999;
        /// <summary>
        /// These rate values are passed as the third ParameterData argument and run from Static at
        /// 60 down to VeryFast at 1. Of this set, InitParameterData uses only Static, Medium and
        /// Passive.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;
        public const UInt16 UpdateRateMedium = 5;
        public const UInt16 UpdateRateFast = 2;
        public const UInt16 UpdateRateVeryFast = 1;
        /// <summary>
        /// Passive, value 0, goes to every entry that also receives null instead of an address
        /// string. That is 56 of the 63 entries built in InitParameterData.
        /// </summary>
        public const UInt16 UpdateRatePassive = 0;
        #region unit
        /// <summary>
        /// The unit string for entries without a unit; every entry except operating time is built
        /// with this one.
        /// </summary>
        public const string UnitEmpty = "";
        /// <summary>
        /// The only unit other than the empty one, passed solely to the operating time entry.
        /// </summary>
        public const string UnitHours = "Hour";
        #endregion unit
        #endregion public defines

        #region singleton pattern requirements
        /// <summary>
        /// Assigned only inside Instance and never cleared in this class, so once built, the object
        /// and all its entries live as long as the process.
        /// </summary>
        private static MultiRoomCtrlT01ParameterDataModel_03 instance;

        /// <summary>
        /// Calls InitParameterData before the object is handed out, so Instance never returns an
        /// object whose entry fields are still null.
        /// </summary>
        private MultiRoomCtrlT01ParameterDataModel_03()
        {
            InitParameterData();
        }

        /// <summary>
        /// The first read creates the object and all its entries; every later read returns that
        /// same object without rebuilding anything.
        /// </summary>
        public static MultiRoomCtrlT01ParameterDataModel_03 Instance
        {
            get
            {
                // Creation happens only on this path, so the cost of building all 63 entries falls
                // on whichever caller reads Instance first.
                if (instance == null)
                {
                    instance = new MultiRoomCtrlT01ParameterDataModel_03();
                }
                return instance;
            }
        }
        #endregion singleton pattern requirements

        #region parameter data block initialisation
        /// <summary>
        /// Builds every entry fresh and overwrites whatever the fields held. Each call passes, in
        /// order, the description key, unit, rate, and address string or null. The only caller is
        /// the constructor, so each object gets one set of entries. To add a value, put a new
        /// field, a new line here and a new property in the same group and order as their
        /// neighbours.
        /// </summary>
        private void InitParameterData()
        {
            // The first three entries use UpdateRateStatic, the largest rate value defined above,
            // and each gets its own address string.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", UnitEmpty, UpdateRateStatic, "40220180");
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", UnitEmpty, UpdateRateStatic, "40220150");

            // Serial number and operating time both use UpdateRateMedium; operating time is the
            // one entry built with UnitHours instead of UnitEmpty.
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, UpdateRateMedium, "40220151");
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, UpdateRateMedium, "40220183");

            // Status and configuration status also use Medium; these two are the last entries in
            // the method that carry an address string.
            _currentMRCStatus = new ParameterData("parameterDescriptionMRCStatus", UnitEmpty, UpdateRateMedium, "40220182");
            _currentMRCConfigurationStatus = new ParameterData("parameterDescriptionMRCConfigurationStatus", UnitEmpty, UpdateRateMedium, "402201A0");

            // From here to the end, every entry gets UpdateRatePassive and null in place of an
            // address string. The four in this block share the EBusAddr prefix with the addressing
            // entry above, which does have an address.
            _currentEBusAddrPoolGroup           = new ParameterData("parameterDescriptionEBusAddrPoolGroup", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveNumber         = new ParameterData("parameterDescriptionEBusAddrSlaveNumber", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrMasterAddress       = new ParameterData("parameterDescriptionEBusAddrMasterAddress", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveAddress        = new ParameterData("parameterDescriptionEBusAddrSlaveAddress", UnitEmpty, UpdateRatePassive, null);

            // Status entries come in Valve and CO2 pairs: one pair for Kitchen, then one pair for
            // each of Unit01 to Unit06, fourteen in all.
            _currentMRCConfigStatusKitchenValve = new ParameterData("parameterDescriptionMRCConfigStatusKitchenValve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusKitchenCO2   = new ParameterData("parameterDescriptionMRCConfigStatusKitchenCO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit01Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit01Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit01CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit01CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit02Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit02Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit02CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit02CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit03Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit03Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit03CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit03CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit04Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit04Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit04CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit04CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit05Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit05Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit05CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit05CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit06Valve  = new ParameterData("parameterDescriptionMRCConfigStatusUnit06Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit06CO2    = new ParameterData("parameterDescriptionMRCConfigStatusUnit06CO2", UnitEmpty, UpdateRatePassive, null);

            // The valve position, presence switch, CO2 switch and CO2 sensor value groups each
            // hold seven entries in the same order, Kitchen then Unit01 to Unit06. Keeping that
            // order here, in the fields and in the properties makes a missing or misplaced line
            // easy to spot across the three lists.
            _currentMRCConfigKitchenValvePosition           = new ParameterData("parameterDescriptionMRCConfigKitchenValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit01ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit01ValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit02ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit02ValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit03ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit03ValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit04ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit04ValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit05ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit05ValvePosition", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit06ValvePosition            = new ParameterData("parameterDescriptionMRCConfigUnit06ValvePosition", UnitEmpty, UpdateRatePassive, null);
            
            // Presence switch entries follow the seven-entry order of the valve positions above.
            _currentMRCConfigKitchenPresenceSwitch          = new ParameterData("parameterDescriptionMRCConfigKitchenPresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit01PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit01PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit02PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit02PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit03PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit03PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit04PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit04PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit05PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit05PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit06PresenceSwitch           = new ParameterData("parameterDescriptionMRCConfigUnit06PresenceSwitch", UnitEmpty, UpdateRatePassive, null);
            
            // CO2 switch entries repeat the same Kitchen then Unit01 to Unit06 order.
            _currentMRCConfigKitchenCO2Switch               = new ParameterData("parameterDescriptionMRCConfigKitchenCO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit01CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit01CO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit02CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit02CO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit03CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit03CO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit04CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit04CO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit05CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit05CO2Switch", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit06CO2Switch                = new ParameterData("parameterDescriptionMRCConfigUnit06CO2Switch", UnitEmpty, UpdateRatePassive, null);
            
            // Kitchen has two numbered switch entries, each followed by its runtime entry; the 01
            // and 02 suffixes pair a switch with its runtime.
            _currentMRCConfigKitchenPulsSwitch01            = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitch01", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigKitchenPulsSwitchRuntime01     = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitchRuntime01", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigKitchenPulsSwitch02            = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitch02", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigKitchenPulsSwitchRuntime02     = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitchRuntime02", UnitEmpty, UpdateRatePassive, null);

            // Bathroom boost switches use the same switch-then-runtime pairing as the kitchen
            // switches above, again numbered 01 and 02.
            _currentMRCConfigBathroomBoostSwitch01          = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitch01", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigBathroomBoostSwitchRuntime01   = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchRuntime01", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigBathroomBoostSwitch02          = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitch02", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigBathroomBoostSwitchRuntime02   = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchRuntime02", UnitEmpty, UpdateRatePassive, null);

            // The two start delay entries carry the same 01 and 02 suffixes as the bathroom boost
            // switches they sit beside.
            _currentMRCConfigBathroomBoostSwitchStartDelay01= new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchStartDelay01", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigBathroomBoostSwitchStartDelay02= new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchStartDelay02", UnitEmpty, UpdateRatePassive, null);

            // The last group returns to the seven-entry Kitchen then Unit01 to Unit06 order.
            _currentMRCConfigKitchenCO2SensorValue          = new ParameterData("parameterDescriptionMRCConfigKitchenCO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit01CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit01CO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit02CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit02CO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit03CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit03CO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit04CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit04CO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit05CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit05CO2SensorValue", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigUnit06CO2SensorValue           = new ParameterData("parameterDescriptionMRCConfigUnit06CO2SensorValue", UnitEmpty, UpdateRatePassive, null);

        }
        #endregion parameter data block initialisation

        #region private declarations
        #region parameter data
        /// <summary>
        /// Backing fields for the entries. Each is assigned once in InitParameterData and can later
        /// be replaced only through its property setter.
        /// </summary>
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentDeviceID;
        private ParameterData _currentEBusAddressing;
        private ParameterData _currentSerialNumber;
        private ParameterData _currentOperatingTime;
        private ParameterData _currentMRCStatus;
        private ParameterData _currentMRCConfigurationStatus;

        /// <summary>
        /// The four passive EBusAddr fields; unlike _currentEBusAddressing above, none of them was
        /// built with an address string.
        /// </summary>
        private ParameterData _currentEBusAddrPoolGroup;
        private ParameterData _currentEBusAddrSlaveNumber;
        private ParameterData _currentEBusAddrMasterAddress;
        private ParameterData _currentEBusAddrSlaveAddress;

        /// <summary>
        /// Paired status fields keep the Valve-then-CO2 order per location used in
        /// InitParameterData.
        /// </summary>
        private ParameterData _currentMRCConfigStatusKitchenValve;
        private ParameterData _currentMRCConfigStatusKitchenCO2;

        private ParameterData _currentMRCConfigStatusUnit01Valve;
        private ParameterData _currentMRCConfigStatusUnit01CO2;

        private ParameterData _currentMRCConfigStatusUnit02Valve;
        private ParameterData _currentMRCConfigStatusUnit02CO2;

        private ParameterData _currentMRCConfigStatusUnit03Valve;
        private ParameterData _currentMRCConfigStatusUnit03CO2;

        private ParameterData _currentMRCConfigStatusUnit04Valve;
        private ParameterData _currentMRCConfigStatusUnit04CO2;

        private ParameterData _currentMRCConfigStatusUnit05Valve;
        private ParameterData _currentMRCConfigStatusUnit05CO2;

        private ParameterData _currentMRCConfigStatusUnit06Valve;
        private ParameterData _currentMRCConfigStatusUnit06CO2;
        
        /// <summary>
        /// Seven valve position fields, ordered Kitchen then Unit01 to Unit06 like their
        /// initialiser lines.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenValvePosition;
        private ParameterData _currentMRCConfigUnit01ValvePosition;
        private ParameterData _currentMRCConfigUnit02ValvePosition;
        private ParameterData _currentMRCConfigUnit03ValvePosition;
        private ParameterData _currentMRCConfigUnit04ValvePosition;
        private ParameterData _currentMRCConfigUnit05ValvePosition;
        private ParameterData _currentMRCConfigUnit06ValvePosition;

        /// <summary>
        /// Presence switch fields, same seven-entry order.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenPresenceSwitch;
        private ParameterData _currentMRCConfigUnit01PresenceSwitch;
        private ParameterData _currentMRCConfigUnit02PresenceSwitch;
        private ParameterData _currentMRCConfigUnit03PresenceSwitch;
        private ParameterData _currentMRCConfigUnit04PresenceSwitch;
        private ParameterData _currentMRCConfigUnit05PresenceSwitch;
        private ParameterData _currentMRCConfigUnit06PresenceSwitch;

        /// <summary>
        /// CO2 switch fields, same seven-entry order.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenCO2Switch;
        private ParameterData _currentMRCConfigUnit01CO2Switch;
        private ParameterData _currentMRCConfigUnit02CO2Switch;
        private ParameterData _currentMRCConfigUnit03CO2Switch;
        private ParameterData _currentMRCConfigUnit04CO2Switch;
        private ParameterData _currentMRCConfigUnit05CO2Switch;
        private ParameterData _currentMRCConfigUnit06CO2Switch;
        
        /// <summary>
        /// Kitchen switch fields alternate switch and runtime, matching the 01 and 02 pairing in
        /// InitParameterData.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenPulsSwitch01;
        private ParameterData _currentMRCConfigKitchenPulsSwitchRuntime01;
        private ParameterData _currentMRCConfigKitchenPulsSwitch02;
        private ParameterData _currentMRCConfigKitchenPulsSwitchRuntime02;

        /// <summary>
        /// Bathroom boost fields alternate switch and runtime in the same way.
        /// </summary>
        private ParameterData _currentMRCConfigBathroomBoostSwitch01;
        private ParameterData _currentMRCConfigBathroomBoostSwitchRuntime01;
        private ParameterData _currentMRCConfigBathroomBoostSwitch02;
        private ParameterData _currentMRCConfigBathroomBoostSwitchRuntime02;

        /// <summary>
        /// Start delay fields share the 01 and 02 numbering of the bathroom boost switches.
        /// </summary>
        private ParameterData _currentMRCConfigBathroomBoostSwitchStartDelay01;
        private ParameterData _currentMRCConfigBathroomBoostSwitchStartDelay02;

        /// <summary>
        /// CO2 sensor value fields close the entry list, again Kitchen then Unit01 to Unit06.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenCO2SensorValue;
        private ParameterData _currentMRCConfigUnit01CO2SensorValue;
        private ParameterData _currentMRCConfigUnit02CO2SensorValue;
        private ParameterData _currentMRCConfigUnit03CO2SensorValue;
        private ParameterData _currentMRCConfigUnit04CO2SensorValue;
        private ParameterData _currentMRCConfigUnit05CO2SensorValue;
        private ParameterData _currentMRCConfigUnit06CO2SensorValue;


        #endregion parameter data

        #region device information
        /// <summary>
        /// Neither the constructor nor InitParameterData touches these three, so they start as
        /// false, false and 0, and only the setters below change them.
        /// </summary>
        private bool _isSystemIdentified;
        private bool _areUnitsIndependent;
        /// <summary>
        /// Declared as UInt16 while its property says ushort; both name the same type, so no
        /// conversion happens between them.
        /// </summary>
        private UInt16 _nrOfLivingUnits;
        #endregion device information

        #endregion private declarations
        #region properties
        #region parameter data
        /// <summary>
        /// Each setter replaces the whole ParameterData object. Code that kept the old reference
        /// keeps reading the old entry. The class raises no change notification, so a WPF binding
        /// on one of these properties does not learn about a replacement made here.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        /// <summary>
        /// Like the version entry, the device ID entry was built with UpdateRateStatic and its own
        /// address string.
        /// </summary>
        public ParameterData CurrentDeviceID
        {
            get { return _currentDeviceID; }
            set { _currentDeviceID = value; }
        }

        /// <summary>
        /// This returns the addressing entry that has an address string; the four EBusAddr
        /// properties further down return passive entries built with null.
        /// </summary>
        public ParameterData CurrentEBusAddressing
        {
            get { return _currentEBusAddressing; }
            set { _currentEBusAddressing = value; }
        }

        /// <summary>
        /// Returns the serial number entry, built with UpdateRateMedium.
        /// </summary>
        public ParameterData CurrentSerialNumber
        {
            get { return _currentSerialNumber; }
            set { _currentSerialNumber = value; }
        }

        /// <summary>
        /// The only property whose entry was built with UnitHours.
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get { return _currentOperatingTime; }
            set { _currentOperatingTime = value; }
        }

        /// <summary>
        /// Status and configuration status are the last two properties whose entries carry an
        /// address string.
        /// </summary>
        public ParameterData CurrentMRCStatus
        {
            get { return _currentMRCStatus; }
            set { _currentMRCStatus = value; }
        }

        public ParameterData CurrentMRCConfigurationStatus
        {
            get { return _currentMRCConfigurationStatus; }
            set { _currentMRCConfigurationStatus = value; }
        }

        /// <summary>
        /// These four return the passive EBusAddr entries, each built with UpdateRatePassive and
        /// null, so nothing in this class gives them an address of their own.
        /// </summary>
        public ParameterData CurrentEBusAddrPoolGroup
        {
            get { return _currentEBusAddrPoolGroup; }
            set { _currentEBusAddrPoolGroup = value; }
        }

        public ParameterData CurrentEBusAddrSlaveNumber
        {
            get { return _currentEBusAddrSlaveNumber; }
            set { _currentEBusAddrSlaveNumber = value; }
        }

        public ParameterData CurrentEBusAddrMasterAddress
        {
            get { return _currentEBusAddrMasterAddress; }
            set { _currentEBusAddrMasterAddress = value; }
        }

        public ParameterData CurrentEBusAddrSlaveAddress
        {
            get { return _currentEBusAddrSlaveAddress; }
            set { _currentEBusAddrSlaveAddress = value; }
        }


        /// <summary>
        /// Kitchen status pair, Valve then CO2, matching the field order.
        /// </summary>
        public ParameterData CurrentMRCConfigStatusKitchenValve
        {
            get { return _currentMRCConfigStatusKitchenValve; }
            set { _currentMRCConfigStatusKitchenValve = value; }
        }

        public ParameterData CurrentMRCConfigStatusKitchenCO2
        {
            get { return _currentMRCConfigStatusKitchenCO2; }
            set { _currentMRCConfigStatusKitchenCO2 = value; }
        }




        /// <summary>
        /// Status properties for Unit01 to Unit06 repeat the Valve and CO2 pairing, one pair per
        /// unit.
        /// </summary>
        public ParameterData CurrentMRCConfigStatusUnit01Valve
        {
            get { return _currentMRCConfigStatusUnit01Valve; }
            set { _currentMRCConfigStatusUnit01Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit01CO2
        {
            get { return _currentMRCConfigStatusUnit01CO2; }
            set { _currentMRCConfigStatusUnit01CO2 = value; }
        }


        public ParameterData CurrentMRCConfigStatusUnit02Valve
        {
            get { return _currentMRCConfigStatusUnit02Valve; }
            set { _currentMRCConfigStatusUnit02Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit02CO2
        {
            get { return _currentMRCConfigStatusUnit02CO2; }
            set { _currentMRCConfigStatusUnit02CO2 = value; }
        }


        public ParameterData CurrentMRCConfigStatusUnit03Valve
        {
            get { return _currentMRCConfigStatusUnit03Valve; }
            set { _currentMRCConfigStatusUnit03Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit03CO2
        {
            get { return _currentMRCConfigStatusUnit03CO2; }
            set { _currentMRCConfigStatusUnit03CO2 = value; }
        }


        /// <summary>
        /// Unit04 status pair; the Unit05 and Unit06 pairs below follow the same shape.
        /// </summary>
        public ParameterData CurrentMRCConfigStatusUnit04Valve
        {
            get { return _currentMRCConfigStatusUnit04Valve; }
            set { _currentMRCConfigStatusUnit04Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit04CO2
        {
            get { return _currentMRCConfigStatusUnit04CO2; }
            set { _currentMRCConfigStatusUnit04CO2 = value; }
        }


        public ParameterData CurrentMRCConfigStatusUnit05Valve
        {
            get { return _currentMRCConfigStatusUnit05Valve; }
            set { _currentMRCConfigStatusUnit05Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit05CO2
        {
            get { return _currentMRCConfigStatusUnit05CO2; }
            set { _currentMRCConfigStatusUnit05CO2 = value; }
        }


        public ParameterData CurrentMRCConfigStatusUnit06Valve
        {
            get { return _currentMRCConfigStatusUnit06Valve; }
            set { _currentMRCConfigStatusUnit06Valve = value; }
        }

        public ParameterData CurrentMRCConfigStatusUnit06CO2
        {
            get { return _currentMRCConfigStatusUnit06CO2; }
            set { _currentMRCConfigStatusUnit06CO2 = value; }
        }

        /// <summary>
        /// Valve position properties follow the Kitchen then Unit01 to Unit06 order of their fields
        /// and initialiser lines.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenValvePosition
        {
            get { return _currentMRCConfigKitchenValvePosition; }
            set { _currentMRCConfigKitchenValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit01ValvePosition
        {
            get { return _currentMRCConfigUnit01ValvePosition; }
            set { _currentMRCConfigUnit01ValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit02ValvePosition
        {
            get { return _currentMRCConfigUnit02ValvePosition; }
            set { _currentMRCConfigUnit02ValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit03ValvePosition
        {
            get { return _currentMRCConfigUnit03ValvePosition; }
            set { _currentMRCConfigUnit03ValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit04ValvePosition
        {
            get { return _currentMRCConfigUnit04ValvePosition; }
            set { _currentMRCConfigUnit04ValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit05ValvePosition
        {
            get { return _currentMRCConfigUnit05ValvePosition; }
            set { _currentMRCConfigUnit05ValvePosition = value; }
        }

        public ParameterData CurrentMRCConfigUnit06ValvePosition
        {
            get { return _currentMRCConfigUnit06ValvePosition; }
            set { _currentMRCConfigUnit06ValvePosition = value; }
        }



        /// <summary>
        /// Presence switch properties keep the same seven-entry order.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenPresenceSwitch
        {
            get { return _currentMRCConfigKitchenPresenceSwitch; }
            set { _currentMRCConfigKitchenPresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit01PresenceSwitch
        {
            get { return _currentMRCConfigUnit01PresenceSwitch; }
            set { _currentMRCConfigUnit01PresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit02PresenceSwitch
        {
            get { return _currentMRCConfigUnit02PresenceSwitch; }
            set { _currentMRCConfigUnit02PresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit03PresenceSwitch
        {
            get { return _currentMRCConfigUnit03PresenceSwitch; }
            set { _currentMRCConfigUnit03PresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit04PresenceSwitch
        {
            get { return _currentMRCConfigUnit04PresenceSwitch; }
            set { _currentMRCConfigUnit04PresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit05PresenceSwitch
        {
            get { return _currentMRCConfigUnit05PresenceSwitch; }
            set { _currentMRCConfigUnit05PresenceSwitch = value; }
        }

        public ParameterData CurrentMRCConfigUnit06PresenceSwitch
        {
            get { return _currentMRCConfigUnit06PresenceSwitch; }
            set { _currentMRCConfigUnit06PresenceSwitch = value; }
        }


        /// <summary>
        /// CO2 switch properties keep the same seven-entry order.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenCO2Switch
        {
            get { return _currentMRCConfigKitchenCO2Switch; }
            set { _currentMRCConfigKitchenCO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit01CO2Switch
        {
            get { return _currentMRCConfigUnit01CO2Switch; }
            set { _currentMRCConfigUnit01CO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit02CO2Switch
        {
            get { return _currentMRCConfigUnit02CO2Switch; }
            set { _currentMRCConfigUnit02CO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit03CO2Switch
        {
            get { return _currentMRCConfigUnit03CO2Switch; }
            set { _currentMRCConfigUnit03CO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit04CO2Switch
        {
            get { return _currentMRCConfigUnit04CO2Switch; }
            set { _currentMRCConfigUnit04CO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit05CO2Switch
        {
            get { return _currentMRCConfigUnit05CO2Switch; }
            set { _currentMRCConfigUnit05CO2Switch = value; }
        }

        public ParameterData CurrentMRCConfigUnit06CO2Switch
        {
            get { return _currentMRCConfigUnit06CO2Switch; }
            set { _currentMRCConfigUnit06CO2Switch = value; }
        }

        /// <summary>
        /// Kitchen switch properties alternate switch and runtime. Replacing one entry of a pair
        /// through its setter leaves the other entry of that pair untouched.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenPulsSwitch01
        {
            get { return _currentMRCConfigKitchenPulsSwitch01; }
            set { _currentMRCConfigKitchenPulsSwitch01 = value; }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitchRuntime01
        {
            get { return _currentMRCConfigKitchenPulsSwitchRuntime01; }
            set { _currentMRCConfigKitchenPulsSwitchRuntime01 = value; }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitch02
        {
            get { return _currentMRCConfigKitchenPulsSwitch02; }
            set { _currentMRCConfigKitchenPulsSwitch02 = value; }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitchRuntime02
        {
            get { return _currentMRCConfigKitchenPulsSwitchRuntime02; }
            set { _currentMRCConfigKitchenPulsSwitchRuntime02 = value; }
        }


        /// <summary>
        /// Bathroom boost properties alternate switch and runtime, numbered 01 and 02 like the
        /// kitchen pair.
        /// </summary>
        public ParameterData CurrentMRCConfigBathroomBoostSwitch01
        {
            get { return _currentMRCConfigBathroomBoostSwitch01; }
            set { _currentMRCConfigBathroomBoostSwitch01 = value; }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchRuntime01
        {
            get { return _currentMRCConfigBathroomBoostSwitchRuntime01; }
            set { _currentMRCConfigBathroomBoostSwitchRuntime01 = value; }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitch02
        {
            get { return _currentMRCConfigBathroomBoostSwitch02; }
            set { _currentMRCConfigBathroomBoostSwitch02 = value; }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchRuntime02
        {
            get { return _currentMRCConfigBathroomBoostSwitchRuntime02; }
            set { _currentMRCConfigBathroomBoostSwitchRuntime02 = value; }
        }

        /// <summary>
        /// Start delay properties share the 01 and 02 numbering of the bathroom boost switches.
        /// </summary>
        public ParameterData CurrentMRCConfigBathroomBoostSwitchStartDelay01
        {
            get { return _currentMRCConfigBathroomBoostSwitchStartDelay01; }
            set { _currentMRCConfigBathroomBoostSwitchStartDelay01 = value; }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchStartDelay02
        {
            get { return _currentMRCConfigBathroomBoostSwitchStartDelay02; }
            set { _currentMRCConfigBathroomBoostSwitchStartDelay02 = value; }
        }



        /// <summary>
        /// CO2 sensor value properties are the last entry group and keep the Kitchen then Unit01 to
        /// Unit06 order.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenCO2SensorValue
        {
            get { return _currentMRCConfigKitchenCO2SensorValue; }
            set { _currentMRCConfigKitchenCO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit01CO2SensorValue
        {
            get { return _currentMRCConfigUnit01CO2SensorValue; }
            set { _currentMRCConfigUnit01CO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit02CO2SensorValue
        {
            get { return _currentMRCConfigUnit02CO2SensorValue; }
            set { _currentMRCConfigUnit02CO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit03CO2SensorValue
        {
            get { return _currentMRCConfigUnit03CO2SensorValue; }
            set { _currentMRCConfigUnit03CO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit04CO2SensorValue
        {
            get { return _currentMRCConfigUnit04CO2SensorValue; }
            set { _currentMRCConfigUnit04CO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit05CO2SensorValue
        {
            get { return _currentMRCConfigUnit05CO2SensorValue; }
            set { _currentMRCConfigUnit05CO2SensorValue = value; }
        }

        public ParameterData CurrentMRCConfigUnit06CO2SensorValue
        {
            get { return _currentMRCConfigUnit06CO2SensorValue; }
            set { _currentMRCConfigUnit06CO2SensorValue = value; }
        }



        #endregion parameter data
        #region device information
        /// <summary>
        /// A plain stored flag that is not tied to any entry; reading it checks no entry's value,
        /// and it stays false until a caller sets it.
        /// </summary>
        public bool IsSystemIdentified
        {
            get { return _isSystemIdentified; }
            set { _isSystemIdentified = value; }
        }

        /// <summary>
        /// Another plain flag with no link to the entries; the class reads it nowhere, so its
        /// effect depends on callers.
        /// </summary>
        public bool AreUnitsIndependent
        {
            get { return _areUnitsIndependent; }
            set { _areUnitsIndependent = value; }
        }

        /// <summary>
        /// The stored count is not tied to the Unit01 to Unit06 entries. All six units' properties
        /// exist whatever value is held here, and nothing in this class limits it to six.
        /// </summary>
        public ushort NrOfLivingUnits
        {
            get { return _nrOfLivingUnits; }
            set { _nrOfLivingUnits = value; }
        }
        #endregion device information

        #endregion properties
    }
}
