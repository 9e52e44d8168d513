/*
 * Keeps one process-wide object that holds a ParameterData entry for each readable controller
 * setting, plus two flags and a unit count. The first read of Instance builds the object, and its
 * private constructor fills every entry through InitParameterData before any caller can see it.
 * Each entry gets a description key, a unit string and one of the update-rate constants. The seven
 * identity and status entries also get a fixed fourth string, while the addressing and per-room
 * configuration entries use the passive rate and only three arguments. Callers share state by
 * reading entries and replacing them through the properties; nothing here talks to the bus or
 * raises change notifications.
 */
using System.Windows;
using VelraLia.TorreZo;
using VelraLia.AlvoRia;
using System.Resources;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// Every setting is a separate field with its own property instead of a collection. Adding a
    /// setting therefore takes three edits that must agree: a field, a line in InitParameterData
    /// and a property pair. The per-room layout is fixed at the kitchen plus Unit01 to Unit06,
    /// whatever NrOfLivingUnits holds.
    /// </summary>
    public class MultiRoomCtrlT01ParameterDataModel_02
    {
        /// <summary>
        /// Holds the one object that Instance builds on its first read. Because the field is
        /// static, that object lives as long as the application domain and every caller gets the
        /// same one.
        /// </summary>
        private static MultiRoomCtrlT01ParameterDataModel_02 instance;
        /// <summary>
        /// Lowest software version number tied to this model. VALID_LAST_VERSION has the same
        /// value, 10102, so a first-to-last span covers exactly one value. This class never reads
        /// either constant itself.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10102;
        public const uint VALID_LAST_VERSION = 10102;

        /// <summary>
        /// Rate values passed as the third ParameterData argument, ordered from Static (60) down to
        /// Passive (0). In InitParameterData, version, device id and addressing get Static, while
        /// serial number, operating time and the two status entries get Medium (5).
        /// </summary>
        public const ushort UpdateRateStatic = 60;
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        /// <summary>
        /// Zero is the rate given to every EBusAddr entry and every per-room configuration entry,
        /// which is 55 of the 62 entries.
        /// </summary>
        public const ushort UpdateRatePassive = 0;

        /// <summary>
        /// Unit strings passed as the second ParameterData argument. Every entry is built with
        /// UnitEmpty except operating time.
        /// </summary>
        public const string UnitEmpty = "";
        /// <summary>
        /// Operating time is the only entry that InitParameterData builds with this unit.
        /// </summary>
        public const string UnitHours = "Hour";

        /// <summary>
        /// These are the first seven entries, down to _currentMRCConfigurationStatus. They are the
        /// only ones built with a fourth string argument and a non-zero rate.
        /// </summary>
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentDeviceID; 
        private ParameterData _currentEBusAddressing;
        private ParameterData _currentSerialNumber;
        private ParameterData _currentOperatingTime;
        private ParameterData _currentMRCStatus;
        private ParameterData _currentMRCConfigurationStatus;
        /// <summary>
        /// The four EBusAddr entries. Each is built with the passive rate, an empty unit and no
        /// fourth argument, unlike _currentEBusAddressing above.
        /// </summary>
        private ParameterData _currentEBusAddrPoolGroup;
        private ParameterData _currentEBusAddrSlaveNumber;
        private ParameterData _currentEBusAddrMasterAddress;
        private ParameterData _currentEBusAddrSlaveAddress;
        /// <summary>
        /// Config status pairs for each room, kitchen first and then Unit01 to Unit06, each with a
        /// Valve entry followed by a CO2 entry, 14 fields in all. The same room order is repeated
        /// in InitParameterData and the properties, so a new room must be added in all three
        /// places.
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
        /// One valve position entry per room, in the same kitchen-then-Unit01-to-Unit06 order as
        /// the status pairs.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenValvePosition;
        private ParameterData _currentMRCConfigUnit01ValvePosition;
        private ParameterData _currentMRCConfigUnit02ValvePosition;
        private ParameterData _currentMRCConfigUnit03ValvePosition;
        private ParameterData _currentMRCConfigUnit04ValvePosition;
        private ParameterData _currentMRCConfigUnit05ValvePosition;
        private ParameterData _currentMRCConfigUnit06ValvePosition;
        /// <summary>
        /// One presence switch entry per room, in the same seven-room order.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenPresenceSwitch;
        private ParameterData _currentMRCConfigUnit01PresenceSwitch;
        private ParameterData _currentMRCConfigUnit02PresenceSwitch;
        private ParameterData _currentMRCConfigUnit03PresenceSwitch;
        private ParameterData _currentMRCConfigUnit04PresenceSwitch;
        private ParameterData _currentMRCConfigUnit05PresenceSwitch;
        private ParameterData _currentMRCConfigUnit06PresenceSwitch;
        /// <summary>
        /// One CO2 switch entry per room, in the same seven-room order. These are separate from the
        /// CO2 status entries above.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenCO2Switch;
        private ParameterData _currentMRCConfigUnit01CO2Switch;
        private ParameterData _currentMRCConfigUnit02CO2Switch;
        private ParameterData _currentMRCConfigUnit03CO2Switch;
        private ParameterData _currentMRCConfigUnit04CO2Switch;
        private ParameterData _currentMRCConfigUnit05CO2Switch;
        private ParameterData _currentMRCConfigUnit06CO2Switch;
        /// <summary>
        /// Kitchen Puls switch settings come in two numbered slots, 01 and 02. Each slot pairs a
        /// switch entry with a runtime entry, and the two must keep matching numbers.
        /// </summary>
        private ParameterData _currentMRCConfigKitchenPulsSwitch01;
        private ParameterData _currentMRCConfigKitchenPulsSwitchRuntime01;
        private ParameterData _currentMRCConfigKitchenPulsSwitch02;
        private ParameterData _currentMRCConfigKitchenPulsSwitchRuntime02;
        /// <summary>
        /// Bathroom boost settings also come in two numbered slots, each a switch with its runtime.
        /// The start delays for both slots are declared after them rather than next to their
        /// switch, so the numbers, not the positions, tie a delay to its slot.
        /// </summary>
        private ParameterData _currentMRCConfigBathroomBoostSwitch01;
        private ParameterData _currentMRCConfigBathroomBoostSwitchRuntime01;
        private ParameterData _currentMRCConfigBathroomBoostSwitch02;
        private ParameterData _currentMRCConfigBathroomBoostSwitchRuntime02;
        private ParameterData _currentMRCConfigBathroomBoostSwitchStartDelay01;
        private ParameterData _currentMRCConfigBathroomBoostSwitchStartDelay02;

        /// <summary>
        /// Starts false. It is a plain value that no entry depends on, and only its own setter
        /// changes it.
        /// </summary>
        private bool _isSystemIdentified = false;
        /// <summary>
        /// Starts false. No entry or property in this class reads it, so setting it changes nothing
        /// else here.
        /// </summary>
        private bool _areUnitsIndependent = false;
        /// <summary>
        /// Starts at 0. It does not limit which per-room entries exist: with a value of 2, Unit03
        /// to Unit06 are still built and returned like the rest.
        /// </summary>
        private ushort _nrOfLivingUnits = 0;

        /// <summary>
        /// Private, so Instance is the only way to get an object. All 62 entries are filled before
        /// Instance stores and returns the reference.
        /// </summary>
        private MultiRoomCtrlT01ParameterDataModel_02()
        {
            InitParameterData();
        }

        /// <summary>
        /// Lazy creation: the first get finds the field null, builds the object and stores it, and
        /// every later get returns that same reference. This class has no way to reset it, so an
        /// entry replaced by one caller stays replaced for every other caller for the rest of the
        /// run.
        /// </summary>
        public static MultiRoomCtrlT01ParameterDataModel_02 Instance
        {
            get
            {
                // Only the first read reaches the constructor. After that this check is false and
                // the stored object is returned directly.
                if (instance == null)
                {
                    instance = new MultiRoomCtrlT01ParameterDataModel_02();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds a new ParameterData for each field. Only the constructor calls this, so the
        /// defaults are set once. Calling it again would replace every entry, including any that
        /// callers had swapped in, while references taken earlier would still point at the old
        /// objects.
        /// </summary>
        private void InitParameterData()
        {
            // The fourth argument is a fixed string given only to this group of seven entries, and
            // ParameterData decides what it means. When lines are moved or copied, each string
            // must stay on the line with its own description key.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", UnitEmpty, UpdateRateStatic, "40220180");
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", UnitEmpty, UpdateRateStatic, "40220150");
            // Serial number uses Medium (5), not the Static (60) given to the three entries above.
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, UpdateRateMedium, "40220151");
            // The only entry built with UnitHours. Every other call passes UnitEmpty.
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, UpdateRateMedium, "40220183");
            _currentMRCStatus = new ParameterData("parameterDescriptionMRCStatus", UnitEmpty, UpdateRateMedium, "40220182");
            _currentMRCConfigurationStatus = new ParameterData("parameterDescriptionMRCConfigurationStatus", UnitEmpty, UpdateRateMedium, "402201A0");

            // From here to the end, every entry is built with only three arguments: description
            // key, empty unit and the passive rate.
            _currentEBusAddrPoolGroup = new ParameterData("parameterDescriptionEBusAddrPoolGroup", UnitEmpty, UpdateRatePassive);
            _currentEBusAddrSlaveNumber = new ParameterData("parameterDescriptionEBusAddrSlaveNumber", UnitEmpty, UpdateRatePassive);
            _currentEBusAddrMasterAddress = new ParameterData("parameterDescriptionEBusAddrMasterAddress", UnitEmpty, UpdateRatePassive);
            _currentEBusAddrSlaveAddress = new ParameterData("parameterDescriptionEBusAddrSlaveAddress", UnitEmpty, UpdateRatePassive);

            //Misc.
            _currentMRCConfigStatusKitchenValve = new ParameterData("parameterDescriptionMRCConfigStatusKitchenValve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusKitchenCO2 = new ParameterData("parameterDescriptionMRCConfigStatusKitchenCO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit01Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit01Valve", UnitEmpty, UpdateRatePassive); ;
            _currentMRCConfigStatusUnit01CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit01CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit02Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit02Valve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit02CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit02CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit03Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit03Valve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit03CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit03CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit04Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit04Valve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit04CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit04CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit05Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit05Valve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit05CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit05CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit06Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit06Valve", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigStatusUnit06CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit06CO2", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenValvePosition = new ParameterData("parameterDescriptionMRCConfigKitchenValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit01ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit01ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit02ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit02ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit03ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit03ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit04ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit04ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit05ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit05ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit06ValvePosition = new ParameterData("parameterDescriptionMRCConfigUnit06ValvePosition", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenPresenceSwitch = new ParameterData("parameterDescriptionMRCConfigKitchenPresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit01PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit01PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit02PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit02PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit03PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit03PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit04PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit04PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit05PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit05PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit06PresenceSwitch = new ParameterData("parameterDescriptionMRCConfigUnit06PresenceSwitch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenCO2Switch = new ParameterData("parameterDescriptionMRCConfigKitchenCO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit01CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit01CO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit02CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit02CO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit03CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit03CO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit04CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit04CO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit05CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit05CO2Switch", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigUnit06CO2Switch = new ParameterData("parameterDescriptionMRCConfigUnit06CO2Switch", UnitEmpty, UpdateRatePassive);
            // The runtime entries are built with UnitEmpty, so this class attaches no time unit to
            // them. Any unit shown for them comes from elsewhere.
            _currentMRCConfigKitchenPulsSwitch01 = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitch01", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenPulsSwitchRuntime01 = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitchRuntime01", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenPulsSwitch02 = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitch02", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigKitchenPulsSwitchRuntime02 = new ParameterData("parameterDescriptionMRCConfigKitchenPulsSwitchRuntime02", UnitEmpty, UpdateRatePassive);
            // Boost slot 01 and slot 02 are each built as a switch followed by its runtime,
            // matching the field order.
            _currentMRCConfigBathroomBoostSwitch01 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitch01", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigBathroomBoostSwitchRuntime01 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchRuntime01", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigBathroomBoostSwitch02 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitch02", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigBathroomBoostSwitchRuntime02 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchRuntime02", UnitEmpty, UpdateRatePassive); 
            // The two start delays are built last, after both boost switch and runtime pairs.
            // Their description keys carry the same 01 and 02 numbers as the slots.
            _currentMRCConfigBathroomBoostSwitchStartDelay01 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchStartDelay01", UnitEmpty, UpdateRatePassive);
            _currentMRCConfigBathroomBoostSwitchStartDelay02 = new ParameterData("parameterDescriptionMRCConfigBathroomBoostSwitchStartDelay02", UnitEmpty, UpdateRatePassive);
        }

        /// <summary>
        /// Getter and setter read and write the backing field directly, with no checks or
        /// notification. A replacement therefore takes effect for every later reader of Instance,
        /// while a caller that kept the earlier entry keeps using it. Every property below follows
        /// this pattern.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get
            {
                return _currentSoftwareVersion;
            }
            // Setting this replaces the entry built with the Static rate and its own fixed fourth
            // string. A replacement built elsewhere carries only what its own constructor was
            // given.
            set
            {
                _currentSoftwareVersion = value;
            }
        }

        /// <summary>
        /// The device id entry is built like the software version entry: Static rate, empty unit
        /// and its own fixed fourth string.
        /// </summary>
        public ParameterData CurrentDeviceID
        {
            get
            {
                return _currentDeviceID;
            }
            set
            {
                _currentDeviceID = value;
            }
        }

        /// <summary>
        /// This is the single addressing entry with a fixed fourth string and the Static rate. The
        /// four EBusAddr properties further down are separate entries built at the passive rate.
        /// </summary>
        public ParameterData CurrentEBusAddressing
        {
            get
            {
                return _currentEBusAddressing;
            }
            set
            {
                _currentEBusAddressing = value;
            }
        }
        /// <summary>
        /// Serial number is grouped with the static identity entries, but its rate is Medium (5).
        /// </summary>
        public ParameterData CurrentSerialNumber
        {
            get
            {
                return _currentSerialNumber; 
            }
            set
            {
                _currentSerialNumber = value; 
            }
        }

        /// <summary>
        /// This is the only property whose default entry carries UnitHours. A replacement entry
        /// keeps that unit only if whoever built it passed one.
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get
            {
                return _currentOperatingTime;
            }
            set
            {
                _currentOperatingTime = value;
            }
        }

        /// <summary>
        /// Status entry built with the Medium rate and a fixed fourth string, like the
        /// configuration status entry that follows.
        /// </summary>
        public ParameterData CurrentMRCStatus
        {
            get
            {
                return _currentMRCStatus;
            }
            set
            {
                _currentMRCStatus = value;
            }
        }

        /// <summary>
        /// Last of the seven entries with a fourth string. Every property after this returns an
        /// entry built at the passive rate.
        /// </summary>
        public ParameterData CurrentMRCConfigurationStatus
        {
            get
            {
                return _currentMRCConfigurationStatus;
            }
            set
            {
                _currentMRCConfigurationStatus = value;
            }
        }

        /// <summary>
        /// First of the four EBusAddr properties. Their default entries have no fourth string,
        /// unlike CurrentEBusAddressing.
        /// </summary>
        public ParameterData CurrentEBusAddrPoolGroup
        {
            get
            {
                return _currentEBusAddrPoolGroup;
            }
            set
            {
                _currentEBusAddrPoolGroup = value;
            }
        }

        public ParameterData CurrentEBusAddrSlaveNumber
        {
            get
            {
                return _currentEBusAddrSlaveNumber;
            }
            set
            {
                _currentEBusAddrSlaveNumber = value;
            }
        }

        public ParameterData CurrentEBusAddrMasterAddress
        {
            get
            {
                return _currentEBusAddrMasterAddress;
            }
            set
            {
                _currentEBusAddrMasterAddress = value;
            }
        }

        /// <summary>
        /// Last of the EBusAddr group. Like the other three, it can be replaced independently of
        /// CurrentEBusAddressing.
        /// </summary>
        public ParameterData CurrentEBusAddrSlaveAddress
        {
            get
            {
                return _currentEBusAddrSlaveAddress;
            }
            set
            {
                _currentEBusAddrSlaveAddress = value;
            }
        }

        /// <summary>
        /// Config status properties run in room order, kitchen first and then Unit01 to Unit06,
        /// with Valve before CO2 for each room. All 14 return passive-rate entries.
        /// </summary>
        public ParameterData CurrentMRCConfigStatusKitchenValve
        {
            get
            {
                return _currentMRCConfigStatusKitchenValve;
            }
            set
            {
                _currentMRCConfigStatusKitchenValve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusKitchenCO2
        {
            get
            {
                return _currentMRCConfigStatusKitchenCO2;
            }
            set
            {
                _currentMRCConfigStatusKitchenCO2 = value;
            }
        }

        /// <summary>
        /// Unit01 through Unit06 status properties are always present. Whether a unit is in use is
        /// not checked against NrOfLivingUnits.
        /// </summary>
        public ParameterData CurrentMRCConfigStatusUnit01Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit01Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit01Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit01CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit01CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit01CO2 = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit02Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit02Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit02Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit02CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit02CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit02CO2 = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit03Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit03Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit03Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit03CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit03CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit03CO2 = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit04Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit04Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit04Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit04CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit04CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit04CO2 = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit05Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit05Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit05Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit05CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit05CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit05CO2 = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit06Valve
        {
            get
            {
                return _currentMRCConfigStatusUnit06Valve;
            }
            set
            {
                _currentMRCConfigStatusUnit06Valve = value;
            }
        }

        public ParameterData CurrentMRCConfigStatusUnit06CO2
        {
            get
            {
                return _currentMRCConfigStatusUnit06CO2;
            }
            set
            {
                _currentMRCConfigStatusUnit06CO2 = value;
            }
        }
        /// <summary>
        /// Valve position properties, one per room, in the same room order as the status
        /// properties.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenValvePosition
        {
            get
            {
                return _currentMRCConfigKitchenValvePosition;
            }
            set
            {
                _currentMRCConfigKitchenValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit01ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit01ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit01ValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit02ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit02ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit02ValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit03ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit03ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit03ValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit04ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit04ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit04ValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit05ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit05ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit05ValvePosition = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit06ValvePosition
        {
            get
            {
                return _currentMRCConfigUnit06ValvePosition;
            }
            set
            {
                _currentMRCConfigUnit06ValvePosition = value;
            }
        }

        /// <summary>
        /// Presence switch properties, one per room, in the same seven-room order.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenPresenceSwitch
        {
            get
            {
                return _currentMRCConfigKitchenPresenceSwitch;
            }
            set
            {
                _currentMRCConfigKitchenPresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit01PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit01PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit01PresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit02PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit02PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit02PresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit03PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit03PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit03PresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit04PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit04PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit04PresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit05PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit05PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit05PresenceSwitch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit06PresenceSwitch
        {
            get
            {
                return _currentMRCConfigUnit06PresenceSwitch;
            }
            set
            {
                _currentMRCConfigUnit06PresenceSwitch = value;
            }
        }

        /// <summary>
        /// CO2 switch properties, one per room. Each is a different entry from that room's CO2
        /// status property.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenCO2Switch
        {
            get
            {
                return _currentMRCConfigKitchenCO2Switch;
            }
            set
            {
                _currentMRCConfigKitchenCO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit01CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit01CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit01CO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit02CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit02CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit02CO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit03CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit03CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit03CO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit04CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit04CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit04CO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit05CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit05CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit05CO2Switch = value;
            }
        }

        public ParameterData CurrentMRCConfigUnit06CO2Switch
        {
            get
            {
                return _currentMRCConfigUnit06CO2Switch;
            }
            set
            {
                _currentMRCConfigUnit06CO2Switch = value;
            }
        }

        /// <summary>
        /// Kitchen Puls slot 01 switch. Its runtime is the next property, and slot 02 follows the
        /// same switch-then-runtime layout.
        /// </summary>
        public ParameterData CurrentMRCConfigKitchenPulsSwitch01
        {
            get
            {
                return _currentMRCConfigKitchenPulsSwitch01;
            }
            set
            {
                _currentMRCConfigKitchenPulsSwitch01 = value;
            }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitchRuntime01
        {
            get
            {
                return _currentMRCConfigKitchenPulsSwitchRuntime01;
            }
            set
            {
                _currentMRCConfigKitchenPulsSwitchRuntime01 = value;
            }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitch02
        {
            get
            {
                return _currentMRCConfigKitchenPulsSwitch02;
            }
            set
            {
                _currentMRCConfigKitchenPulsSwitch02 = value;
            }
        }

        public ParameterData CurrentMRCConfigKitchenPulsSwitchRuntime02
        {
            get
            {
                return _currentMRCConfigKitchenPulsSwitchRuntime02;
            }
            set
            {
                _currentMRCConfigKitchenPulsSwitchRuntime02 = value;
            }
        }

        /// <summary>
        /// Bathroom boost slot 01 switch. Its runtime follows, then slot 02's switch and runtime,
        /// and both start delays come last.
        /// </summary>
        public ParameterData CurrentMRCConfigBathroomBoostSwitch01
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitch01;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitch01 = value;
            }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchRuntime01
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitchRuntime01;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitchRuntime01 = value;
            }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitch02
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitch02;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitch02 = value;
            }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchRuntime02
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitchRuntime02;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitchRuntime02 = value;
            }
        }

        /// <summary>
        /// Start delay for boost slot 01. It is matched to its switch only by the 01 in its name,
        /// not by its position.
        /// </summary>
        public ParameterData CurrentMRCConfigBathroomBoostSwitchStartDelay01
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitchStartDelay01;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitchStartDelay01 = value;
            }
        }

        public ParameterData CurrentMRCConfigBathroomBoostSwitchStartDelay02
        {
            get
            {
                return _currentMRCConfigBathroomBoostSwitchStartDelay02;
            }
            set
            {
                _currentMRCConfigBathroomBoostSwitchStartDelay02 = value;
            }
        }

        /// <summary>
        /// Plain flag that starts false. It is read and written only through this property, and no
        /// entry in this class depends on it.
        /// </summary>
        public bool IsSystemIdentified
        {
            get
            {
                return _isSystemIdentified;
            }
            set
            {
                _isSystemIdentified = value;
            }
        }

        /// <summary>
        /// Plain flag that starts false. Changing it does not alter, add or remove any per-room
        /// entry.
        /// </summary>
        public bool AreUnitsIndependent
        {
            get
            {
                return _areUnitsIndependent;
            }
            set
            {
                _areUnitsIndependent = value;
            }

        }
        /// <summary>
        /// Starts at 0. The value is only stored here and never checked against the six fixed Unit
        /// entries, so a value above 6 is accepted.
        /// </summary>
        public ushort NrOfLivingUnits
        {
            get
            {
                return _nrOfLivingUnits;
            }
            set
            {
                _nrOfLivingUnits = value;
            }
        }
    }
}
