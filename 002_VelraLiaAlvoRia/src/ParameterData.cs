/*
 * Holds one live value of an appliance as the data models list it: the resource key of its
 * description, its unit text, its update rate (dataType), the eBus command that reads it and
 * whether the data log takes it. Value and Status are filled from the appliance's answers and
 * tell their changes, so a ParameterField can bind FieldValue and FieldStatus to them.
 */
using System.ComponentModel;
using System.Windows;

namespace VelraLia.AlvoRia
{
    /// <summary>
    /// One live value of an appliance, shown in a ParameterField
    /// </summary>
    public class ParameterData : INotifyPropertyChanged
    {
        #region Fields

        private string _description;
        private string _unit;
        private ushort _dataType;
        private string _command;
        private bool _isLogged;
        private Visibility _visibility = Visibility.Visible;
        private string _value = "----";
        private ParameterStatus.StatusType _status = ParameterStatus.StatusType.NotInitilized;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the entry with the resource key of its description, its unit, its update rate,
        /// its eBus read command (hex string) and whether it is logged
        /// </summary>
        public ParameterData(string parameterDescriptionKeyName, string units = "", ushort dataType = 0, string command = null, bool isLogged = true)
        {
            _description = parameterDescriptionKeyName;
            _unit = units;
            _dataType = dataType;
            _command = command;
            _isLogged = isLogged;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when Value, Status or Visibility changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property argPropertyName
        /// </summary>
        protected void OnPropertyChanged(string argPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(argPropertyName));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Resource key of the description text
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Unit text shown beside the value
        /// </summary>
        public string Unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// Update interval of the value (the data models' UpdateRate… constants)
        /// </summary>
        public ushort DataType
        {
            get { return _dataType; }
        }

        /// <summary>
        /// eBus command (hex string) that reads the value; null when there is none
        /// </summary>
        public string Command
        {
            get { return _command; }
        }

        /// <summary>
        /// True when the data log takes the value
        /// </summary>
        public bool IsLogged
        {
            get { return _isLogged; }
        }

        /// <summary>
        /// Visibility of the field that shows the value; Visible by default
        /// </summary>
        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }

        /// <summary>
        /// The value as shown; "----" until the first answer
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Status of the value
        /// </summary>
        public ParameterStatus.StatusType Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        #endregion
    }
}
