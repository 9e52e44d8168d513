using System;
using System.Linq;
using System.Windows;

namespace VelraLia.DalveTro.Model.ParameterSet
{
    public class WTWParameterDefinition
    {
        #region enums
        public enum UnitType
	    {
	        NoUnit,
	        M3PerHour,
            M3,
	        PPM,
            DegrCelcius,
            Percentage,
            Day,
            Voltage,
            Hour,
            Minutes,
            Seconds,
            Degrees
	    }
        #endregion

        #region private members
        private byte _index;                // the index is used for connecting descriptions to parameters in the appliance file
        private bool _isModified;           // ha the value in the editbox been modified
        private bool _writeOk;              // the write action has succeeded.
        private string _descriptionKey;     // the description text key - will be replaced by the text of the description file
        private string _description;        // the description is a text that explains te funcion of the parameter.
        private UnitType _unit;             // are the units that will be reported with the values in the description file (Degr Cel, %, etc..)
        private double _correctionFactor;   // how the values in the appliance have to be multiplied to create values that can be read by the humans
        private bool _isSigned;             // is the actual value a sigend value
        private bool _isReadOnly;           // is the parameter read-only
        private bool _isDataFilled;         // is the parameter filled with data from the appliance

        private short _rawActualValue;      // the actual value of this parameter that is read from the appliance
        private short _rawMinValue;       // the minimum value that this parameter may have
        private short _rawMaxValue;       // the maximum value that the parameter may have
        private ushort _rawStepSize;         // the step size
        private short _rawFactoryValue;   //the factory default value of the parameter

        private string _actualValueString;  // the actual value converted to string
        private string _minValueString;   // the minumum value converted to string
        private string _maxValueString;   // the maximum value converted to string
        private string _factoryValueString; // the factory default value converted to string
        private string _stepSizeString;     // the step size converted to string
        private Visibility _editButtonVisibility;
 
        #endregion

        #region constructor
        public WTWParameterDefinition(byte argIndex, string argDescriptionKey, bool argIsReadOnly,
            UnitType argUnit = UnitType.NoUnit, double argCorrectionFactor = 1.0, bool argIsSigned = false)
        {
            _index = argIndex;
            _descriptionKey = argDescriptionKey;
            _description = argDescriptionKey;

            _isReadOnly = argIsReadOnly;
            if(argIsReadOnly == true)
            {
                _editButtonVisibility = Visibility.Collapsed;
            }
            else
            {
                _editButtonVisibility = Visibility.Visible;
            }

            IsDataFilled = false;
            IsModified = false;
            WriteOk = true;

            _unit = argUnit;
            _correctionFactor = argCorrectionFactor;
            _isSigned = argIsSigned;
        }
        #endregion

        #region public functions
        public void SetApplianceData(short argRawActualValue, short argRawMinValue,
            short argRawMaxValue, ushort argRawStepSize, short argRawFactoryValue)
        {
            RawActualValue = argRawActualValue;
            RawMinValue = argRawMinValue;
            RawMaxValue = argRawMaxValue;
            RawStepSize = argRawStepSize;
            RawFactoryValue = argRawFactoryValue;

            _isModified = !_isReadOnly;
        }
        #endregion

        #region public properties
        public byte Index
        {
            get { return _index; }
        }

        public bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        public bool WriteOk
        {
            get { return _writeOk; }
            set { _writeOk = value; }
        }

        public string DescriptionKey
        {
            get { return _descriptionKey; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public UnitType Unit
        {
            get { return _unit; }
        }

        public double CorrectionFactor
        {
            get { return _correctionFactor; }
        }

        public bool IsSigned
        {
            get { return _isSigned; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
        }

        public bool IsDataFilled
        {
            get { return _isDataFilled; }
            set { _isDataFilled = value; }
        }

        public short RawActualValue
        {
            get { return _rawActualValue; }
            set
            {
                _rawActualValue = value;
                // update the string value
                ActualValueString = (ConvertToStringValue(value));
            }
        }

        public short RawMinValue
        {
            get { return _rawMinValue; }
            set
            {
                _rawMinValue = value;
                // update the string value
                MinValueString = (ConvertToStringValue(value));
            }
        }

        public short RawMaxValue
        {
            get { return _rawMaxValue; }
            set
            {
                _rawMaxValue = value;
                // update the string value
                MaxValueString = (ConvertToStringValue(value));
            }
        }

        public ushort RawStepSize
        {
            get { return _rawStepSize; }
            set
            {
                _rawStepSize = value;
                // update the string value
                StepSizeString = (ConvertToStringValue(value));
            }
        }

        public short RawFactoryValue
        {
            get { return _rawFactoryValue; }
            set
            {
                _rawFactoryValue = value;
                // update the string value
                FactoryValueString = (ConvertToStringValue(value));
            }
        }

        public string ModifiedString
        {
            get { return (IsModified == true) ? "*" : ""; }
        }

        public string ActualValueString
        {
            get { return _actualValueString; }
            set { _actualValueString = value; }
        }

        public string MinValueString
        {
            get { return _minValueString; }
            set { _minValueString = value; }
        }

        public string MaxValueString
        {
            get { return _maxValueString; }
            set { _maxValueString = value; }
        }

        public string FactoryValueString
        {
            get { return _factoryValueString; }
            set { _factoryValueString = value; }
        }

        public string StepSizeString
        {
            get { return _stepSizeString; }
            set { _stepSizeString = value; }
        }

        public Visibility EditButtonVisibility
        {
            get { return _editButtonVisibility; }
        }
        #endregion

        #region public functions
        public string ConvertToStringValue(ushort argRawValue)
        {
            string returnValue = "";

            switch (_unit)
            {
                case UnitType.DegrCelcius:
                case UnitType.Voltage:
                    {
                        // take into account negative values
                        double doubleValue;
                        if (_isSigned == true)
                        {
                            doubleValue = (short)argRawValue;
                        }
                        else
                        {
                            doubleValue = (ushort)argRawValue;
                        }

                        // convert to a value with decimals
                        doubleValue = doubleValue * CorrectionFactor;

                        // create string value
                        returnValue = string.Format("{0,0:0.0}", doubleValue);
                    }
                    break;

                default:
                    {
                        // take into account negative values
                        argRawValue = (ushort)((argRawValue * CorrectionFactor) + 0.5);

                        if(_isSigned == true)
                        {
                            returnValue = ((short)argRawValue).ToString();
                        }
                        else
                        {
                            returnValue = ((ushort)argRawValue).ToString();
                        }
                    }
                    break;
            }
            return returnValue;
        }

        public string ConvertToStringValue(short argRawValue)
        {
            string returnValue = "";

            switch (_unit)
            {

                case UnitType.DegrCelcius:
                case UnitType.Voltage:
                    {
                        // convert to a value with decimals
                        double doubleValue = argRawValue;
                        doubleValue = doubleValue * CorrectionFactor;

                        // create string value
                        returnValue = string.Format("{0,0:0.0}", doubleValue);
                    }
                    break;

                default:
                    {
                        double newDoubleRawValue = argRawValue * CorrectionFactor;

                        if (newDoubleRawValue > 0)
                        {
                            argRawValue = (short)(newDoubleRawValue + 0.5);
                        }
                        else
                        {
                            argRawValue = (short)(newDoubleRawValue - 0.5);
                        }
                        returnValue = (argRawValue).ToString();
                    }
                    break;
            }
            return returnValue;
        }

        public ushort ConvertToRawValue(string argStringValue)
        {
            ushort newRawValue = 0;
            switch (_unit)
            {

                default:
                    break;
            }
            return newRawValue;
        }

        #endregion
    }
}
