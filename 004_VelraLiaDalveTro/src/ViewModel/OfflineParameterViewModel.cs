using System;
using System.Collections.ObjectModel;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <OfflineParameterViewModel> class
    /// <remarks>
    /// The <OfflineParameterViewModel> class shows the open parameter set (WTWParameterSet) and edits its values
    /// and description. The list is read again whenever the set changes.
    /// </remarks>
    /// </summary>
    public class OfflineParameterViewModel : BaseViewModel
    {
        #region FIELDS

        /// <summary>
        /// Parameter set instance.
        /// </summary>
        protected WTWParameterSet _parameterSet;

        /// <summary>
        /// Short name of the file of the set, empty when the set has no file (followed from the start on,
        /// since the set tells it only when it changes).
        /// </summary>
        private static string _fileName = "";

        /// <summary>
        /// Title key of the edit dialogs.
        /// </summary>
        private const string EDIT_DIALOG_TITLE = "onlineControlTabParameters";

        /// <summary>
        /// Text key of the set description.
        /// </summary>
        private const string DESCRIPTION_TEXT = "parameterViewDescription";
        #endregion

        #region EVENTS

        /// <summary>
        /// Custom event args for the <i>ParameterDataChanged</i> event.
        /// </summary>
        public class ParameterDataChangedEventArgs : EventArgs
        {
            /// <summary>
            /// True when another set is shown (its texts must be looked up again).
            /// </summary>
            public bool NewSetCreated;

            public ParameterDataChangedEventArgs(bool argNewSetCreated)
            {
                NewSetCreated = argNewSetCreated;
            }
        }

        public delegate void HandleParameterDataChangedEvent(object sender, ParameterDataChangedEventArgs e);

        /// <summary>
        /// Event raised (on the UI thread) when the parameter list or its values changed.
        /// </summary>
        public event HandleParameterDataChangedEvent ParameterDataChangedEvent;

        protected void CreateParameterDataChangedEvent(bool argNewSetCreated)
        {
            ParameterDataChangedEventArgs args = new ParameterDataChangedEventArgs(argNewSetCreated);
            if (ParameterDataChangedEvent != null)
            {
                ParameterDataChangedEvent(this, args);
            }
            OnPropertyChanged("SaveNeededIndicator");
        }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Class constructor: follows the file name of the set.
        /// </summary>
        static OfflineParameterViewModel()
        {
            WTWParameterSet.Instance.ParameterSetInfoChangedEvent += ParameterSet_ParameterSetInfoChangedEvent;
        }

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public OfflineParameterViewModel()
        {
            _parameterSet = WTWParameterSet.Instance;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// The parameters of the open set.
        /// </summary>
        public ObservableCollection<WTWParameterDefinition> OfflineParameterList
        {
            get
            {
                return _parameterSet.Parameters;
            }
        }

        /// <summary>
        /// Short name of the file of the set.
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// "*" while the set has changes to save.
        /// </summary>
        public string SaveNeededIndicator
        {
            get
            {
                return (_parameterSet.IsOpen && _parameterSet.SaveNeeded) ? "*" : "";
            }
        }

        /// <summary>
        /// Appliance and software version of the set.
        /// </summary>
        public string ApplianceTypeText
        {
            get
            {
                return _parameterSet.IsOpen ? _parameterSet.CurrentAppliance.Appliance.ToString() + " " + _parameterSet.CurrentAppliance.SoftwareVersionString : "";
            }
        }

        /// <summary>
        /// Description of the set.
        /// </summary>
        public string SetDescription
        {
            get
            {
                return _parameterSet.Description;
            }
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Follows the parameter set while the view is shown.
        /// </summary>
        public virtual void ViewLoaded()
        {
            _parameterSet.ParameterSetChangedEvent += ParameterSet_ParameterSetChangedEvent;
            _parameterSet.ParameterSetInfoChangedEvent += ParameterSet_InfoChangedEvent;
            UpdateSetInfo();
        }

        /// <summary>
        /// Stops following the parameter set.
        /// </summary>
        public virtual void ViewUnloaded()
        {
            _parameterSet.ParameterSetChangedEvent -= ParameterSet_ParameterSetChangedEvent;
            _parameterSet.ParameterSetInfoChangedEvent -= ParameterSet_InfoChangedEvent;
        }

        /// <summary>
        /// Edits the value of argItem (a WTWParameterDefinition) in the dialog of its unit.
        /// </summary>
        public void EditParameter(object argItem)
        {
            WTWParameterDefinition parameter = argItem as WTWParameterDefinition;
            Int16? newValue = null;

            if ((parameter == null) || parameter.IsReadOnly)
            {
                return;
            }
            switch (parameter.Unit)
            {
                case WTWParameterDefinition.UnitType.DegrCelcius:
                    newValue = FENRATRADialog.ShowEditTemperature(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize, parameter.CorrectionFactor);
                    break;

                case WTWParameterDefinition.UnitType.M3PerHour:
                    newValue = FENRATRADialog.ShowEditFlow(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize, parameter.CorrectionFactor);
                    break;

                case WTWParameterDefinition.UnitType.Percentage:
                    newValue = FENRATRADialog.ShowEditPercentage(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize, parameter.CorrectionFactor);
                    break;

                case WTWParameterDefinition.UnitType.Voltage:
                    newValue = FENRATRADialog.ShowEditVoltage(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize, parameter.CorrectionFactor);
                    break;

                case WTWParameterDefinition.UnitType.M3:
                    newValue = FENRATRADialog.ShowEditVolume(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize, parameter.CorrectionFactor);
                    break;

                default:
                    newValue = FENRATRADialog.ShowEditNumber(EDIT_DIALOG_TITLE, parameter.DescriptionKey, parameter.RawActualValue, parameter.RawMinValue, parameter.RawMaxValue, parameter.RawFactoryValue, parameter.RawStepSize);
                    break;
            }
            if (newValue.HasValue && (newValue.Value != parameter.RawActualValue))
            {
                parameter.RawActualValue = newValue.Value;
                parameter.IsModified = true;
                _parameterSet.Modified();
                CreateParameterDataChangedEvent(false);
            }
        }

        /// <summary>
        /// Edits the description of the set.
        /// </summary>
        public void EditDescription()
        {
            if (!_parameterSet.IsOpen)
            {
                return;
            }
            string newDescription = FENRATRADialog.ShowEditDescription("ErrorDialogTitleParameterSet", DESCRIPTION_TEXT, _parameterSet.Description);
            if (newDescription != _parameterSet.Description)
            {
                _parameterSet.Description = newDescription;
                _parameterSet.Modified();
                OnPropertyChanged("SetDescription");
                OnPropertyChanged("SaveNeededIndicator");
            }
        }
        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Another set is open (created, opened or closed): the list is read again.
        /// </summary>
        protected virtual void ParameterSet_ParameterSetChangedEvent(object sender, WTWParameterSet.ParameterSetChangedEventArgs e)
        {
            UpdateSetInfo();
            CreateParameterDataChangedEvent(e.NewSetCreated);
        }

        private static void ParameterSet_ParameterSetInfoChangedEvent(object sender, WTWParameterSet.ParameterSetInfoChangedEventArgs e)
        {
            _fileName = e.FileName;
        }

        private void ParameterSet_InfoChangedEvent(object sender, WTWParameterSet.ParameterSetInfoChangedEventArgs e)
        {
            OnPropertyChanged("FileName");
            OnPropertyChanged("SaveNeededIndicator");
        }
        #endregion

        #region PRIVATE METHODS

        private void UpdateSetInfo()
        {
            OnPropertyChanged("OfflineParameterList");
            OnPropertyChanged("FileName");
            OnPropertyChanged("SaveNeededIndicator");
            OnPropertyChanged("ApplianceTypeText");
            OnPropertyChanged("SetDescription");
        }
        #endregion
    }
}
