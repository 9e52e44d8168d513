/*
 * Holds one shared set of ParameterData objects for the multi-room controller's readable values,
 * plus the accepted firmware version range and the refresh rates those objects use. The first read
 * of Instance runs the private constructor, which calls InitParameterData to build every object
 * from a description key, a unit, an update rate and an address string. Identity and status values
 * get a nonzero rate and an address. The eBUS address parts, and the kitchen and per-unit valve
 * and CO2 entries, get the passive rate and no address. The two flags and the unit count are
 * stored as given and not derived here.
 */
using VelraLia.AlvoRia;
using System;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    public class MultiRoomCtrlT01ParameterDataModel_01
    {


        #region String Constants

        /// <summary>
        /// Lower bound of the firmware version range that pairs with VALID_LAST_VERSION below.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 0;
        public const UInt32 VALID_LAST_VERSION = 10101;   // software versions greater are invalid, normally the new generation software

        /// <summary>
        /// Rates count seconds between refreshes, as the comments beside the faster rates state. 60
        /// means one refresh per minute and is used for software version, eBUS addressing and
        /// device ID.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;
        public const UInt16 UpdateRateSlow = 10;           ///< updated every [10 seconds]
        public const UInt16 UpdateRateMedium = 5;          ///< updated every [5 seconds]
        public const UInt16 UpdateRateFast = 2;            ///< updated every [2 seconds]
        public const UInt16 UpdateRateVeryFast = 1;        ///< updated every [1 second]
        /// <summary>
        /// Zero is given only to the parameters that InitParameterData creates with a null address,
        /// so this rate always goes together with having no address.
        /// </summary>
        public const UInt16 UpdateRatePassive = 0;

        /// <summary>
        /// Every parameter except operating time is created with UnitEmpty.
        /// </summary>
        public const string UnitEmpty = "";
        public const string UnitHours = "Hour";

        #endregion    // String Constants

        #region Properties Parameter Values

        /// <summary>
        /// The first access builds the instance and runs InitParameterData. From then on every
        /// ParameterData property returns a constructed object, until a caller assigns a different
        /// one through a setter.
        /// </summary>
        public static MultiRoomCtrlT01ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MultiRoomCtrlT01ParameterDataModel_01();
                }

                return instance;
            }
        }

        /// <summary>
        /// Firmware version, refreshed at the 60-second static rate.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get
            {
                return _currentSoftwareVersion;
            }
            // Assigning replaces the whole ParameterData object. Code that kept the old reference
            // keeps reading the old object, and assigning null makes later reads return null.
            set
            {
                _currentSoftwareVersion = value;
            }
        }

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
        /// Read from its own address at the static rate, unlike the four eBUS address-part
        /// properties below, which have no address.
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
        /// Refreshed at the 5-second medium rate, like serial number, operating time and
        /// configuration status.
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
        /// Configuration entries come in valve and CO2 pairs: one pair for the kitchen, then one
        /// pair for each unit numbered 01 to 06. All of them use the passive rate and have no
        /// address.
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
        /// These three auto-properties start as false, false and 0 and hold whatever a caller last
        /// assigned. Nothing in this class computes them from appliance data.
        /// </summary>
        public bool IsSystemIdentified
        {
            get;
            set;
        }

        public bool AreUnitsIndependent
        {
            get;
            set;
        }

        public ushort NrOfLivingUnits
        {
            get;
            set;
        }

        #endregion   // Properties Parameter Values

        #region PrivateMethods

        // Constructor can only be called internal from this class because of singleton pattern
        private MultiRoomCtrlT01ParameterDataModel_01()
        {
            // The field initializers that set every ParameterData to null run before this body.
            // InitParameterData must therefore run here for Instance to hand out filled objects.
            InitParameterData();
        }

        // Initialize all parameters (will go into AlvoRia.ParameterData)
        private void InitParameterData()
        {   

            #region Version

            // Each call passes a description key, a unit, an update rate and an address string, in
            // that order. The seven entries in this first block are the only ones that have an
            // address.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");   // Firmware Version
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", UnitEmpty, UpdateRateStatic, "40220150");             // eBUS Recognition
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", UnitEmpty, UpdateRateStatic, "40220180");
            // Serial number, operating time, status and configuration status refresh at the
            // 5-second medium rate. The three entries above refresh at the 60-second static rate.
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", UnitEmpty, UpdateRateMedium, "40220151");     // Serienummer
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", UnitHours, UpdateRateMedium, "40220183");  // Werkingstijd
            _currentMRCStatus = new ParameterData("parameterDescriptionMRCStatus", UnitEmpty, UpdateRateMedium, "40220182");   // Status
            _currentMRCConfigurationStatus = new ParameterData("parameterDescriptionMRCConfigurationStatus", UnitEmpty, UpdateRateMedium, "402201A0");   // Configuratie Status;

            // From here on, every entry is created with UpdateRatePassive and a null address, so
            // none has a refresh rate or address of its own in this model.
            _currentEBusAddrPoolGroup = new ParameterData("parameterDescriptionEBusAddrPoolGroup", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveNumber = new ParameterData("parameterDescriptionEBusAddrSlaveNumber", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrMasterAddress = new ParameterData("parameterDescriptionEBusAddrMasterAddress", UnitEmpty, UpdateRatePassive, null);
            _currentEBusAddrSlaveAddress = new ParameterData("parameterDescriptionEBusAddrSlaveAddress", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusKitchenValve = new ParameterData("parameterDescriptionMRCConfigStatusKitchenValve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusKitchenCO2 = new ParameterData("parameterDescriptionMRCConfigStatusKitchenCO2", UnitEmpty, UpdateRatePassive, null);

            // Adding a seventh unit means adding a field, a property and a valve and CO2 pair of
            // lines here, following the same naming pattern.
            _currentMRCConfigStatusUnit01Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit01Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit01CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit01CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit02Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit02Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit02CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit02CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit03Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit03Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit03CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit03CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit04Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit04Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit04CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit04CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit05Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit05Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit05CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit05CO2", UnitEmpty, UpdateRatePassive, null);

            _currentMRCConfigStatusUnit06Valve = new ParameterData("parameterDescriptionMRCConfigStatusUnit06Valve", UnitEmpty, UpdateRatePassive, null);
            _currentMRCConfigStatusUnit06CO2 = new ParameterData("parameterDescriptionMRCConfigStatusUnit06CO2", UnitEmpty, UpdateRatePassive, null);

            #endregion

        }
        #endregion // Private Methods

        #region PrivateData

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static MultiRoomCtrlT01ParameterDataModel_01 instance;

        /// <summary>
        /// Each of these null initializers is overwritten in InitParameterData before the
        /// constructor returns, so the null only matters during construction.
        /// </summary>
        private ParameterData _currentSoftwareVersion = null;
        private ParameterData _currentDeviceID = null;
        private ParameterData _currentEBusAddressing = null;
        private ParameterData _currentSerialNumber = null;
        private ParameterData _currentOperatingTime = null;
        private ParameterData _currentMRCStatus = null;
        private ParameterData _currentMRCConfigurationStatus = null;
        private ParameterData _currentEBusAddrPoolGroup = null;
        private ParameterData _currentEBusAddrSlaveNumber = null;
        private ParameterData _currentEBusAddrMasterAddress = null;
        private ParameterData _currentEBusAddrSlaveAddress = null;
        private ParameterData _currentMRCConfigStatusKitchenValve = null;
        private ParameterData _currentMRCConfigStatusKitchenCO2 = null;
        private ParameterData _currentMRCConfigStatusUnit01Valve = null;
        private ParameterData _currentMRCConfigStatusUnit01CO2 = null;
        private ParameterData _currentMRCConfigStatusUnit02Valve = null;
        private ParameterData _currentMRCConfigStatusUnit02CO2 = null;
        private ParameterData _currentMRCConfigStatusUnit03Valve = null;
        private ParameterData _currentMRCConfigStatusUnit03CO2 = null;
        private ParameterData _currentMRCConfigStatusUnit04Valve = null;
        private ParameterData _currentMRCConfigStatusUnit04CO2 = null;
        private ParameterData _currentMRCConfigStatusUnit05Valve = null;
        private ParameterData _currentMRCConfigStatusUnit05CO2 = null;
        private ParameterData _currentMRCConfigStatusUnit06Valve = null;
        private ParameterData _currentMRCConfigStatusUnit06CO2 = null;

        #endregion // PrivateData
    }
}
