/*
 * Holds a calibration set: a header of descriptive and version fields plus an observable list of
 * entries, each keyed by a device index and a parameter index. Callers find an entry by that key
 * pair with GetDataItemFromCollection. They then record a new raw value with SetData, which marks
 * the entry as modified so ModifiedString shows an asterisk. The header's ParameterCount is its
 * own property and is not kept in step with the list.
 */
using System;
using System.Linq;
using VelraLia.DalveTro.Common;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace VelraLia.DalveTro.Model.CalibrateSet
{
    #region CalibrateSetFileHeader
    public class CalibrateParameterDefinition
    {
        byte _deviceIndex;
        byte _parameterIndex;

        public byte DeviceIndex
        {
            get { return _deviceIndex; }
        }
        public byte ParameterIndex
        {
            get { return _parameterIndex; }
        }

        bool _isModified;

        public bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        bool _writeOk;

        public bool WriteOk
        {
            get { return _writeOk; }
            set { _writeOk = value; }
        }


        bool _isDataFilled; //flag to indicate if data fileds are filled with current settings

        public bool IsDataFilled
        {
            get { return _isDataFilled; }
            set { _isDataFilled = value; }
        }

        ushort _actualValue;

        public ushort ActualValue
        {
            get { return _actualValue; }
            set { _actualValue = value; }
        }

        string _actualValueString;
        /// <summary>
        /// Yields "*" while IsModified is set and the empty string otherwise, so a view can flag
        /// changed entries.
        /// </summary>
        public string ModifiedString
        {
            get
            {
                if (IsModified)
                {
                    return "*";
                }
                return "";
            }
        }

        public string ActualValueString
        {
            get { return _actualValueString; }
            set { _actualValueString = value; }
        }

        /// <summary>
        /// A new entry starts unfilled and unmodified, but with WriteOk already true.
        /// </summary>
        public CalibrateParameterDefinition(byte argDeviceIndex, byte argParameterIndex)
        {
            this._deviceIndex = argDeviceIndex;
            this._parameterIndex = argParameterIndex;
            IsDataFilled = false;
            IsModified = false;
            WriteOk = true;
        }

        /// <summary>
        /// Only the value and IsModified change here. IsDataFilled and ActualValueString keep their
        /// old values, so the display text must be updated separately.
        /// </summary>
        public void SetData(ushort argActualValue)
        {
            ActualValue = argActualValue;
            IsModified = true;
        }

        /// <summary>
        /// Both overloads ignore the entry's own state and format the given raw value in decimal,
        /// e.g. a ushort 240 becomes "240" and a short -5 becomes "-5".
        /// </summary>
        public string ConvertToStringValue(ushort argRawValue)
        {
            return argRawValue.ToString();
        }

        public string ConvertToStringValue(short argRawValue)
        {
            return argRawValue.ToString();
        }
    }

    public class CalibrateSetFileHeader
    {

        private bool FindDataItemRecord(CalibrateParameterDefinition argDataRecord, byte argDeviceIndex, byte argParameterIndex)
        {
            return (argDataRecord.DeviceIndex == argDeviceIndex && argDataRecord.ParameterIndex == argParameterIndex);
        }

        /// <summary>
        /// Scans the list in order and returns the first entry whose device and parameter indexes
        /// both match, or null when none does. With duplicate keys, only the earliest entry is
        /// found. Because the scan reads _parameters at call time, it follows any collection
        /// swapped in through the Parameters setter.
        /// </summary>
        public CalibrateParameterDefinition GetDataItemFromCollection(byte argDeviceIndex, byte argParameterIndex)
        {
            return _parameters.Where(dataRec => FindDataItemRecord(dataRec, argDeviceIndex, argParameterIndex)).FirstOrDefault();
        }


        public string Description { get; set; }
        public DateTime DateTimeStamp { get; set; }
        public byte ControllerCode { get; set; }
        public byte ControllerType { get; set; }
        public byte SubFunction { get; set; }
        public UInt32 ApplianceVersion { get; set; }
        public UInt32 ApplianceVersionMinimum { get; set; }
        public UInt32 ApplianceVersionMaximum { get; set; }
        /// <summary>
        /// Set separately from Parameters; nothing in this class checks it against
        /// Parameters.Count.
        /// </summary>
        public UInt32 ParameterCount { get; set; }
        ObservableCollection<CalibrateParameterDefinition> _parameters = new ObservableCollection<CalibrateParameterDefinition>();

        public ObservableCollection<CalibrateParameterDefinition> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
    }
    #endregion
}
