/*
 * Translates between appliance, customer, sub-function, extension and controller-group enums and
 * the single bytes that stand for them, and wraps one identified appliance in ApplianceFullType.
 * Each conversion is a static switch with a fallback (None, SubFunction_F00 or 0) for values it
 * has no case for, so decoding does not throw. Appliance bytes are not unique across customers:
 * several byte values are shared, so the two-argument decoder needs the customer byte to pick the
 * entry, and the one-argument decoder resolves shared bytes to the non-Belvivo entry.
 * ApplianceFullType derives its customer from where the appliance sits in the ApplianceType
 * declaration, so that enum's order is part of its behaviour. The controller-type byte packs the
 * extension into its low nibble and the group into its high nibble.
 */
using System;

namespace VelraLia.DalveTro.Common
{
    /// <summary>
    /// Holds no instance state: every member is a nested type or a static conversion, so callers
    /// use it as ApplianceCommon.X without creating an instance.
    /// </summary>
    public class ApplianceCommon
    {
        /// <summary>
        /// Only GarmeVan and Belvivo have a byte code, 0x08 and 0xA1. None converts to 0, and any
        /// unknown byte converts back to None.
        /// </summary>
        public enum ApplianceCustomerType
        {
            None,
            GarmeVan,
            Belvivo
        }

        /// <summary>
        /// Ordered in step with the bytes 0x00 to 0x02 used by the two sub-function conversions
        /// below.
        /// </summary>
        public enum ApplianceSubFunctionType
        {
            SubFunction_F00,
            SubFunction_F01,
            SubFunction_F02
        };

        /// <summary>
        /// ApplianceFullType picks the customer with range comparisons on this enum (LorviNo
        /// through Mivolia300W400, and Mivolia300WH32SC325 through Mivolia300WH32SA600). Inserting
        /// or moving members inside or next to those ranges therefore changes which appliances
        /// count as Belvivo.
        /// </summary>
        public enum ApplianceType
        {
            None,
            Excellent180,
            Excellent300,
            Excellent400,
            CWLF250,
            CWLF350,
            Sky150,
            Sky300,
            ConstantRPM400,
            Elan10,
            Elan16,
            Elan25,
            Elan4,
            Allure,
            Valve,
            CO2Sensor,
            MultiRoomCtrl,
            CWLTower300,
            Excellent450,
            RenoventElan300,
            DecentralAir70,
            LorviNo,
            Mivolia300C,
            Mivolia300W300,
            Mivolia300W400,
            Nather300,
            Sky200,
            AirControl,
            Fwl100,
            Ease200,            
            Flair200,
            Flair225,
            Flair300,
            Flair325,
            Flair400,
            Flair450,
            Flair600,
            Mivolia300WH32SC325,   // shared DeviceID with Flair325
            Mivolia300WH32SC400,   // shared DeviceID with Flair400
            Mivolia300WH32SA225,   // shared DeviceID with Flair225
            Mivolia300WH32SA600    // shared DeviceID with Flair600
        }

        /// <summary>
        /// The controller-type conversions write each member other than None as a high-nibble code
        /// from 0x10 to 0x70, in declaration order. None contributes no bits.
        /// </summary>
        public enum ControllerGroupType
        {
            None,
            Heater,
            Ventilation,
            Actuator,
            Sensor,
            Controller,
            Cooling,
            VentilationCombi
        }

        /// <summary>
        /// Encoded in the low nibble of the controller-type byte as 0x00, 0x01 and 0x02.
        /// </summary>
        public enum ExtensionType
        {
            None,
            Basic,
            Plus
        }
        
        /// <summary>
        /// Encodes the customer for the bus. None and any undefined enum value fall through the
        /// switch and give 0, which ConvertByteToApplianceCustomer turns back into None.
        /// </summary>
        public static byte ConvertApplianceCustomerToByte(ApplianceCustomerType argCustomer)
        {
            byte CustomerByte = 0;
            switch (argCustomer)
            {
                case ApplianceCustomerType.GarmeVan:
                    CustomerByte = 0x08;
                    break;
                case ApplianceCustomerType.Belvivo:
                    CustomerByte = 0xA1;
                    break;
            }
            return CustomerByte;
        }

        /// <summary>
        /// Inverse of ConvertApplianceCustomerToByte: 0x08 and 0xA1 are recognised and every other
        /// byte yields None. The two-argument appliance decoder tests the same 0xA1 value to pick
        /// Belvivo variants.
        /// </summary>
        public static ApplianceCustomerType ConvertByteToApplianceCustomer(byte argCustomerByte)
        {
            ApplianceCustomerType eCustomer = ApplianceCustomerType.None;
            switch (argCustomerByte)
            {
                case 0x08:
                    eCustomer = ApplianceCustomerType.GarmeVan;
                    break;
                case 0xA1:
                    eCustomer = ApplianceCustomerType.Belvivo;
                    break;
            }
            return eCustomer;
        }

        /// <summary>
        /// Encodes an appliance as its one-byte code. The mapping is not one-to-one: Mivolia300C,
        /// Mivolia300W300 and Mivolia300W400 reuse the bytes of Sky150, Excellent300 and
        /// Excellent400 (0x14, 0x16, 0x11). The four Mivolia300WH32 members reuse the Flair bytes
        /// 0x50, 0x51, 0x55 and 0x53. The byte alone therefore cannot tell these apart, and the
        /// customer byte has to travel with it.
        /// </summary>
        public static byte ConvertApplianceTypeToApplianceByte(ApplianceType argAppliance)
        {
            // Stays 0 for None or for any value without a case.
            byte AppByte = 0;
            switch (argAppliance)
            {
                case ApplianceType.Allure:
                    AppByte = 0x02;
                    break;
                case ApplianceType.Excellent180:
                    AppByte = 0x15;
                    break;
                case ApplianceType.Excellent300:
                    AppByte = 0x16;
                    break;
                case ApplianceType.CWLF250:
                    AppByte = 0x2D;
                    break;
                case ApplianceType.CWLF350:
                    AppByte = 0x2E;
                    break;
                case ApplianceType.Excellent400:
                    AppByte = 0x11;
                    break;
                case ApplianceType.Sky150:
                    AppByte = 0x14;
                    break;
                case ApplianceType.Sky300:
                    AppByte = 0x12;
                    break;
                case ApplianceType.ConstantRPM400:
                    AppByte = 0x13;
                    break;
                case ApplianceType.Elan10:
                    AppByte = 0x20;
                    break;
                case ApplianceType.Elan16:
                    AppByte = 0x21;
                    break;
                case ApplianceType.Elan25:
                    AppByte = 0x22;
                    break;
                case ApplianceType.Elan4:
                    AppByte = 0x26;
                    break;
                case ApplianceType.MultiRoomCtrl:
                    AppByte = 0x80;
                    break;
                case ApplianceType.Valve:
                    AppByte = 0xC0;
                    break;
                case ApplianceType.CO2Sensor:
                    AppByte = 0xC1;
                    break;
                case ApplianceType.CWLTower300:
                    AppByte = 0x17;
                    break;
                case ApplianceType.Excellent450:
                    AppByte = 0x19;
                    break;
                case ApplianceType.RenoventElan300:
                    AppByte = 0x18;
                    break;
                case ApplianceType.DecentralAir70:
                    AppByte = 0x23;
                    break;
                case ApplianceType.Sky200:
                    AppByte = 0x1A;
                    break;
                case ApplianceType.Nather300:
                    AppByte = 0x25;
                    break;
                case ApplianceType.AirControl:
                    AppByte = 0x91;
                    break;
                case ApplianceType.LorviNo:
                    AppByte = 0x24;
                    break;
                // Same byte as Sky150; the decoder tells the two apart only through the customer
                // byte 0xA1.
                case ApplianceType.Mivolia300C:
                    AppByte = 0x14;
                    break;
                case ApplianceType.Mivolia300W300:
                    AppByte = 0x16;
                    break;
                case ApplianceType.Mivolia300W400:
                    AppByte = 0x11;
                    break;
                case ApplianceType.Flair200:
                    AppByte = 0x56;
                    break;
                case ApplianceType.Flair225:
                    AppByte = 0x51;
                    break;
                case ApplianceType.Flair300:
                    AppByte = 0x54;
                    break;
                case ApplianceType.Flair325:
                    AppByte = 0x50;
                    break;
                case ApplianceType.Flair400:
                    AppByte = 0x55;
                    break;
                case ApplianceType.Flair450:
                    AppByte = 0x52;
                    break;
                case ApplianceType.Flair600:
                    AppByte = 0x53;
                    break;
                case ApplianceType.Fwl100:
                    AppByte = 0x57;
                    break;
                case ApplianceType.Ease200:
                    AppByte = 0x58;
                    break;
                // Same byte as Flair325, in line with the shared DeviceID; this member is decoded
                // back only when the customer byte is 0xA1.
                case ApplianceType.Mivolia300WH32SC325:
                    AppByte = 0x50;
                    break;
                case ApplianceType.Mivolia300WH32SA225:
                    AppByte = 0x51;
                    break;
                case ApplianceType.Mivolia300WH32SC400:
                    AppByte = 0x55;
                    break;
                case ApplianceType.Mivolia300WH32SA600:
                    AppByte = 0x53;
                    break;
            }
            return AppByte;
        }
        
        /// <summary>
        /// Decodes an appliance byte and uses the customer byte to resolve codes shared between
        /// product lines. For 0x11, 0x14, 0x16, 0x24, 0x50, 0x51, 0x53 and 0x55, a customer byte of
        /// 0xA1 selects the Belvivo member and any other value selects the other one. For example,
        /// (0xA1, 0x50) gives Mivolia300WH32SC325 while (0x08, 0x50) gives Flair325. Bytes with no
        /// case give None, so a round trip of codes such as 0x02 (Allure) or 0x80 (MultiRoomCtrl)
        /// through this overload ends at None.
        /// </summary>
        public static ApplianceType ConvertApplianceByteToApplianceType(byte argCustomerByte, byte argApplianceByte)
        {
            ApplianceType eAppliance = ApplianceType.None;
            switch (argApplianceByte)
            {
                case 0x11:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300W400 : ApplianceType.Excellent400;
                    break;
                case 0x12:
                    eAppliance = ApplianceType.Sky300;
                    break;
                case 0x14:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300C : ApplianceType.Sky150;
                    break;
                case 0x15:
                    eAppliance = ApplianceType.Excellent180;
                    break;
                case 0x16:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300W300 : ApplianceType.Excellent300;
                    break;
                case 0x17:
                    eAppliance = ApplianceType.CWLTower300;
                    break;
                case 0x23:
                    eAppliance = ApplianceType.DecentralAir70;
                    break;
                case 0x24:
                    // 0x24 is decoded only for the 0xA1 customer; with any other customer byte it
                    // gives None rather than a second appliance.
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.LorviNo : ApplianceType.None;
                    break;
                case 0x2D:
                    eAppliance = ApplianceType.CWLF250;
                    break;
                case 0x2E:
                    eAppliance = ApplianceType.CWLF350;
                    break;
                case 0x57:
                    eAppliance = ApplianceType.Fwl100;
                    break;
                case 0x58:
                    eAppliance = ApplianceType.Ease200;
                    break;
                case 0x51:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300WH32SA225 : ApplianceType.Flair225;
                    break;
                case 0x50:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300WH32SC325 : ApplianceType.Flair325;
                    break;
                case 0x53:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300WH32SA600 : ApplianceType.Flair600;
                    break;
                case 0x55:
                    eAppliance = argCustomerByte == 0xA1 ? ApplianceType.Mivolia300WH32SC400 : ApplianceType.Flair400;
                    break;
                case 0x1A:
                    eAppliance = ApplianceType.Sky200;
                    break;
                case 0x52:
                    eAppliance = ApplianceType.Flair450;
                    break;
            }
            return eAppliance;
        }

        // This version of the function is needed for the Service Tool main window that is not EBus version aware.
        public static ApplianceType ConvertApplianceByteToApplianceType(byte argAppliance)
        {
            // Without a customer byte, each shared code resolves to the non-Belvivo member: 0x50
            // gives Flair325, 0x14 gives Sky150, and 0x24 gives None. Unlike the two-argument
            // overload, this one also decodes 0x80 to MultiRoomCtrl and 0xC0 to Valve.
            ApplianceType eAppliance = ApplianceType.None;
            switch (argAppliance)
            {
                case 0x11:
                    eAppliance = ApplianceType.Excellent400;
                    break;
                case 0x12:
                    eAppliance = ApplianceType.Sky300;
                    break;
                case 0x14:
                    eAppliance = ApplianceType.Sky150;
                    break;
                case 0x15:
                    eAppliance = ApplianceType.Excellent180;
                    break;
                case 0x16:
                    eAppliance = ApplianceType.Excellent300;
                    break;
                case 0x17:
                    eAppliance = ApplianceType.CWLTower300;
                    break;
                case 0x23:
                    eAppliance = ApplianceType.DecentralAir70;
                    break;
                case 0x1A:
                    eAppliance = ApplianceType.Sky200;
                    break;
                case 0x57:
                    eAppliance = ApplianceType.Fwl100;
                    break;
                case 0x58:
                    eAppliance = ApplianceType.Ease200;
                    break;
                case 0x51:
                    eAppliance = ApplianceType.Flair225;
                    break;
                case 0x50:
                    eAppliance = ApplianceType.Flair325;
                    break;
                case 0x55:
                    eAppliance = ApplianceType.Flair400;
                    break;
                case 0x52:
                    eAppliance = ApplianceType.Flair450;
                    break;
                case 0x53:
                    eAppliance = ApplianceType.Flair600;
                    break;
                // Lower-case hex here is the same value as 0x2D and 0x2E in the other overload.
                case 0x2d:
                    eAppliance = ApplianceType.CWLF250;
                    break;
                case 0x2e:
                    eAppliance = ApplianceType.CWLF350;
                    break;
                case 0x80:
                    eAppliance = ApplianceType.MultiRoomCtrl;
                    break;
                case 0xC0:
                    eAppliance = ApplianceType.Valve;
                    break;
            }
            return eAppliance;
        }

        /// <summary>
        /// Unknown bytes fall back to SubFunction_F00, the same result as 0x00, so a caller cannot
        /// tell an unrecognised byte from a real F00. For example, 0x05 returns SubFunction_F00.
        /// </summary>
        public static ApplianceSubFunctionType ConvertByteToApplianceSubFunctionType(byte argSubFunctionByte)
        {
            ApplianceSubFunctionType eSubFunctionType = ApplianceSubFunctionType.SubFunction_F00;
            switch (argSubFunctionByte)
            {
                case 0x00:
                    eSubFunctionType = ApplianceSubFunctionType.SubFunction_F00;
                    break;
                case 0x01:
                    eSubFunctionType = ApplianceSubFunctionType.SubFunction_F01;
                    break;
                case 0x02:
                    eSubFunctionType = ApplianceSubFunctionType.SubFunction_F02;
                    break;
            }
            return eSubFunctionType;
        }

        /// <summary>
        /// Inverse of the byte-to-sub-function conversion: each defined member maps to its position
        /// 0x00 to 0x02, and undefined values give 0.
        /// </summary>
        public static byte ConvertApplianceSubFunctionTypeToByte(ApplianceSubFunctionType argSubFunctionType)
        {
            byte SubFunctionByte = 0;
            switch (argSubFunctionType)
            {
                case ApplianceSubFunctionType.SubFunction_F00:
                    SubFunctionByte = 0x00;
                    break;
                case ApplianceSubFunctionType.SubFunction_F01:
                    SubFunctionByte = 0x01;
                    break;
                case ApplianceSubFunctionType.SubFunction_F02:
                    SubFunctionByte = 0x02;
                    break;
            }
            return SubFunctionByte;
        }

        /// <summary>
        /// Describes one detected appliance: type, group, extension, software version as a number
        /// and as text, bus slave address, device ID, and the customer derived from the type. All
        /// state is set in a constructor and is exposed only through getters.
        /// </summary>
        public class ApplianceFullType
        {
            private ApplianceType _appliance;
            private ControllerGroupType _applianceGroup;
            private ExtensionType _extension;
            /// <summary>
            /// Raw version number; when no version text is supplied, _softwareVersionString is
            /// built from it.
            /// </summary>
            private uint _softwareVersionNumber;
            private string _softwareVersionString;
            /// <summary>
            /// Set to 0 by the five-argument constructor.
            /// </summary>
            private byte _slaveAddress;
            /// <summary>
            /// Left at the default 0 unless the seven-argument constructor supplies it.
            /// </summary>
            private UInt16 _deviceID;
            /// <summary>
            /// Not a constructor argument; every constructor derives it from the appliance type.
            /// </summary>
            private ApplianceCustomerType _applianceCustomer;

            /// <summary>
            /// Five-argument form: the slave address is set to 0 and the device ID keeps its
            /// default 0. The three constructors repeat the same customer and version logic, so a
            /// change to one must be copied to the others.
            /// </summary>
            public ApplianceFullType(ApplianceType argAppliance, ControllerGroupType argApplianceGroup, ExtensionType argExtension, string argFullSoftwareVersion, uint argSoftwareVersionNumber)
            {
                _appliance = argAppliance;
                _applianceGroup = argApplianceGroup;
                _extension = argExtension;
                // Relies on the ApplianceType declaration order. The first range covers LorviNo,
                // Mivolia300C, Mivolia300W300 and Mivolia300W400, and the second covers the four
                // Mivolia300WH32 members. Every other type, including None, is GarmeVan.
                if (argAppliance >= ApplianceType.LorviNo && argAppliance <= ApplianceType.Mivolia300W400
                   || argAppliance >= ApplianceType.Mivolia300WH32SC325 && argAppliance <= ApplianceType.Mivolia300WH32SA600)   // Part of the Belvivo's obligation
                {
                    _applianceCustomer = ApplianceCustomerType.Belvivo;
                }
                else
                {
                    _applianceCustomer = ApplianceCustomerType.GarmeVan;
                }
                _softwareVersionString = argFullSoftwareVersion;
                _softwareVersionNumber = argSoftwareVersionNumber;
                _slaveAddress = 0;
                // Only an empty string triggers formatting from the number. A null version string
                // is stored as null, and SoftwareVersionString then returns null.
                if (_softwareVersionString == "")
                {
                    string SwString;
                    // Numbers above 99999 are shown as three two-digit groups; for example, 123456
                    // becomes S12.34.56.
                    if (_softwareVersionNumber > 99999)
                    {
                        SwString = _softwareVersionNumber.ToString("D6");
                        _softwareVersionString = "S" + SwString[0] + SwString[1] + "." + SwString[2] + SwString[3] + "." + SwString[4] + SwString[5];
                    }
                    else
                    {
                        // Smaller numbers are zero-padded to five digits and split 1-2-2; for
                        // example, 10203 gives S1.02.03 and 5 gives S0.00.05.
                        SwString = _softwareVersionNumber.ToString("D5");
                        _softwareVersionString = "S" + SwString[0] + "." + SwString[1] + SwString[2] + "." + SwString[3] + SwString[4];

                    }
                }
            }

            /// <summary>
            /// Same as the five-argument constructor but stores the given bus slave address; the
            /// device ID stays 0.
            /// </summary>
            public ApplianceFullType(ApplianceType argAppliance, ControllerGroupType argApplianceGroup, ExtensionType argExtension, string argFullSoftwareVersion, uint argSoftwareVersionNumber, byte argSlaveAddress)
            {
                _appliance = argAppliance;
                _applianceGroup = argApplianceGroup;
                _extension = argExtension;
                if (argAppliance >= ApplianceType.LorviNo && argAppliance <= ApplianceType.Mivolia300W400
                   || argAppliance >= ApplianceType.Mivolia300WH32SC325 && argAppliance <= ApplianceType.Mivolia300WH32SA600)   // Part of the Belvivo's obligation
                {
                    _applianceCustomer = ApplianceCustomerType.Belvivo;
                }
                else
                {
                    _applianceCustomer = ApplianceCustomerType.GarmeVan;
                }
                _softwareVersionString = argFullSoftwareVersion;
                _softwareVersionNumber = argSoftwareVersionNumber;
                _slaveAddress = argSlaveAddress;
                if (_softwareVersionString == "")
                {
                    string SwString;
                    if (_softwareVersionNumber > 99999)
                    {
                        SwString = _softwareVersionNumber.ToString("D6");
                        _softwareVersionString = "S" + SwString[0] + SwString[1] + "." + SwString[2] + SwString[3] + "." + SwString[4] + SwString[5];
                    }
                    else
                    {
                        SwString = _softwareVersionNumber.ToString("D5");
                        _softwareVersionString = "S" + SwString[0] + "." + SwString[1] + SwString[2] + "." + SwString[3] + SwString[4];

                    }
                }
            }

            /// <summary>
            /// Full form that also records the 16-bit device ID; otherwise identical to the other
            /// two constructors.
            /// </summary>
            public ApplianceFullType(ApplianceType argAppliance, ControllerGroupType argApplianceGroup, ExtensionType argExtension, string argFullSoftwareVersion, uint argSoftwareVersionNumber, byte argSlaveAddress, UInt16 argDeviceID)
            {
                _appliance = argAppliance;
                _applianceGroup = argApplianceGroup;
                _extension = argExtension;
                if (argAppliance >= ApplianceType.LorviNo && argAppliance <= ApplianceType.Mivolia300W400
                   || argAppliance >= ApplianceType.Mivolia300WH32SC325 && argAppliance <= ApplianceType.Mivolia300WH32SA600)   // Part of the Belvivo's obligation
                {
                    _applianceCustomer = ApplianceCustomerType.Belvivo;
                }
                else
                {
                    _applianceCustomer = ApplianceCustomerType.GarmeVan;
                }
                _softwareVersionString = argFullSoftwareVersion;
                _softwareVersionNumber = argSoftwareVersionNumber;
                _slaveAddress = argSlaveAddress;
                _deviceID = argDeviceID;
                if (_softwareVersionString == "")
                {
                    string SwString;
                    if (_softwareVersionNumber > 99999)
                    {
                        SwString = _softwareVersionNumber.ToString("D6");
                        _softwareVersionString = "S" + SwString[0] + SwString[1] + "." + SwString[2] + SwString[3] + "." + SwString[4] + SwString[5];
                    }
                    else
                    {
                        SwString = _softwareVersionNumber.ToString("D5");
                        _softwareVersionString = "S" + SwString[0] + "." + SwString[1] + SwString[2] + "." + SwString[3] + SwString[4];

                    }
                }
            }

            public ApplianceType Appliance
            {
                get
                {
                    return _appliance;
                }
            }
            public ControllerGroupType ApplianceGroup
            {
                get
                {
                    return _applianceGroup;
                }
            }
            public ExtensionType ApplianceExtension
            {
                get
                {
                    return _extension;
                }
            }
            public uint SoftwareVersionNumber
            {
                get
                {
                    return _softwareVersionNumber;
                }
            }
            /// <summary>
            /// Holds either the text passed in or the S-prefixed form built from
            /// SoftwareVersionNumber, or null if null was passed.
            /// </summary>
            public string SoftwareVersionString
            {
                get
                {
                    return _softwareVersionString;
                }
            }
            /// <summary>
            /// 0 for objects built with the five-argument constructor.
            /// </summary>
            public byte SlaveAddress
            {
                get
                {
                    return _slaveAddress;
                }
            }
            /// <summary>
            /// 0 unless the seven-argument constructor was used.
            /// </summary>
            public UInt16 DeviceID
            {
                get
                {
                    return _deviceID;
                }
            }
            /// <summary>
            /// Computed from the appliance type at construction, not read from the bus customer
            /// byte.
            /// </summary>
            public ApplianceCustomerType ApplianceCustomer
            {
                get
                {
                    return _applianceCustomer;
                }
            }
        }

        /// <summary>
        /// Packs extension and group into one byte: the extension goes in bits 0 to 3 and the group
        /// in bits 4 to 7. For example, Plus with Ventilation gives 0x02 | 0x20 = 0x22. None for
        /// either part contributes zero bits.
        /// </summary>
        public static byte ConvertExtensionGroupToControllerTypeByte(ExtensionType argExtension, ControllerGroupType argGroup)
        {
            // Get Appliance Extension bits
            byte ControllerTypeByte = 0;
            switch (argExtension)
            {
                case ExtensionType.None:
                    ControllerTypeByte = 0x00;
                    break;
                case ExtensionType.Basic:
                    ControllerTypeByte = 0x01;
                    break;
                case ExtensionType.Plus:
                    ControllerTypeByte = 0x02;
                    break;
            }
            // Get Appliance Group bits
            switch (argGroup)
            {
                case ControllerGroupType.Heater:
                    // OR rather than assignment keeps the extension bits set by the first switch.
                    ControllerTypeByte |= 0x10;
                    break;
                case ControllerGroupType.Ventilation:
                    ControllerTypeByte |= 0x20;
                    break;
                case ControllerGroupType.Actuator:
                    ControllerTypeByte |= 0x30;
                    break;
                case ControllerGroupType.Sensor:
                    ControllerTypeByte |= 0x40;
                    break;
                case ControllerGroupType.Controller:
                    ControllerTypeByte |= 0x50;
                    break;
                case ControllerGroupType.Cooling:
                    ControllerTypeByte |= 0x60;
                    break;
                case ControllerGroupType.VentilationCombi:
                    ControllerTypeByte |= 0x70;
                    break;
            }
            return ControllerTypeByte;
        }
        
        /// <summary>
        /// Reads only the low nibble; for example, 0x22 &amp; 0x0F = 0x02 gives Plus. Nibble values
        /// 0x03 to 0x0F give None.
        /// </summary>
        public static ExtensionType ConvertControllerTypeByteToExtension(byte argControllerType)
        {
            byte Extension = (byte)(argControllerType & 0x0F);
            ExtensionType eType = ExtensionType.None;
            switch (Extension)
            {
                case 0x00:
                    eType = ExtensionType.None;
                    break;
                case 0x01:
                    eType = ExtensionType.Basic;
                    break;
                case 0x02:
                    eType = ExtensionType.Plus;
                    break;
            }
            return eType;
        }

        /// <summary>
        /// Reads only the high nibble; for example, 0x22 &amp; 0xF0 = 0x20 gives Ventilation. 0x00
        /// and 0x80 to 0xF0 give None. Together with the extension reader, this inverts
        /// ConvertExtensionGroupToControllerTypeByte.
        /// </summary>
        public static ControllerGroupType ConvertControllerTypeByteToGroup(byte argControllerType)
        {
            byte Group = (byte)(argControllerType & 0xF0);
            ControllerGroupType eType = ControllerGroupType.None;
            switch (Group)
            {
                case 0x10:
                   eType = ControllerGroupType.Heater;
                    break;
                case 0x20:
                    eType = ControllerGroupType.Ventilation;
                    break;
                case 0x30:
                    eType = ControllerGroupType.Actuator;
                    break;
                case 0x40:
                    eType = ControllerGroupType.Sensor;
                    break;
                case 0x50:
                    eType = ControllerGroupType.Controller;
                    break;
                case 0x60:
                    eType = ControllerGroupType.Cooling;
                    break;
                case 0x70:
                    eType = ControllerGroupType.VentilationCombi;
                    break;
            }
            return eType;
        }
    }
}
