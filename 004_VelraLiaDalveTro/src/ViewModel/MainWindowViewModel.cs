using System;
using System.Collections.ObjectModel;
using System.Windows;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Model;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// <MainWindowViewModel> class
    /// <remarks>
    /// The <MainWindowViewModel> class holds the work behind the main window's menus: online and offline
    /// mode, the serviced appliance, raw and data logging, the parameter set and the exit.
    /// </remarks>
    /// </summary>
    public class MainWindowViewModel : BaseViewModel
    {
        #region FIELDS

        /// <summary>
        /// Service Tool model instance.
        /// </summary>
        private ServToolModel _modelServTool;

        /// <summary>
        /// Parameter set instance.
        /// </summary>
        private WTWParameterSet _parameterSet;

        /// <summary>
        /// Set when the exit was agreed: Shutdown raises the window's Closing again, which must not ask twice.
        /// </summary>
        private bool _exitConfirmed = false;

        /// <summary>
        /// Visibility of the Data log menu, as the model sets it.
        /// </summary>
        private Visibility _mainMenuDataLogVisible;
        #endregion

        #region ENUMS

        /// <summary>
        /// The views the main window can show.
        /// </summary>
        public enum MainViewType
        {
            OnlineOperation,
            OfflineOperation
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Custom event args for the <i>MainViewChange</i> event.
        /// </summary>
        public class MainViewChangeEventArgs : EventArgs
        {
            public MainViewType MainView;

            public MainViewChangeEventArgs(MainViewType argMainView)
            {
                MainView = argMainView;
            }
        }

        public delegate void HandleMainViewChange(object sender, MainViewChangeEventArgs e);

        /// <summary>
        /// Event raised when the main window must show another view.
        /// </summary>
        public event HandleMainViewChange MainViewChangeEvent;

        private void CreateMainViewChangeEvent(MainViewType argMainView)
        {
            MainViewChangeEventArgs args = new MainViewChangeEventArgs(argMainView);
            if (MainViewChangeEvent != null)
            {
                MainViewChangeEvent(this, args);
            }
        }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public MainWindowViewModel()
        {
            _modelServTool = ServToolModel.Instance;
            _parameterSet = WTWParameterSet.Instance;
            _mainMenuDataLogVisible = _modelServTool.MainMenuDataLogVisible;
            ServToolModel.MainMenuDataLogVisibleChangedEvent += ServToolModel_MainMenuDataLogVisibleChangedEvent;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Blocks the automatic selection of a found appliance (an appliance was chosen by hand).
        /// </summary>
        public bool BlockAutoSelect { get; set; }

        /// <summary>
        /// Set by the main window once it has loaded.
        /// </summary>
        public bool MainWindowLoaded { get; set; }

        /// <summary>
        /// Online or offline; setting it starts or stops the data item workers.
        /// </summary>
        public ServToolModel.ToolingModeType ToolingMode
        {
            get
            {
                return _modelServTool.ToolingMode;
            }
            set
            {
                _modelServTool.ToolingMode = value;
                OnPropertyChanged("ToolingMode");
            }
        }

        /// <summary>
        /// The info messages shown under the main window.
        /// </summary>
        public ObservableCollection<InfoMessage> InfoMessageList
        {
            get
            {
                return _modelServTool.InfoMessages;
            }
        }

        /// <summary>
        /// Visibility of the Data log menu.
        /// </summary>
        public Visibility MainMenuDataLogVisible
        {
            get
            {
                return _mainMenuDataLogVisible;
            }
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Makes argAppliance the serviced appliance.
        /// </summary>
        public bool SelectDevice(ApplianceCommon.ApplianceFullType argAppliance)
        {
            ServicedAppliance.SetAppliance(argAppliance);
            return true;
        }

        /// <summary>
        /// Makes the appliance the online scan found the serviced appliance, unless an appliance was
        /// chosen by hand or this one is attached already.
        /// </summary>
        /// <returns>True when the serviced appliance changed.</returns>
        public bool AutoSelectDevice(ApplianceCommon.ApplianceFullType argAppliance)
        {
            ApplianceCommon.ApplianceFullType current = ServicedAppliance.FullCurrent;
            if (BlockAutoSelect || argAppliance == null)
            {
                return false;
            }
            if ((current.Appliance == argAppliance.Appliance) && (current.ApplianceExtension == argAppliance.ApplianceExtension) &&
                (current.SoftwareVersionNumber == argAppliance.SoftwareVersionNumber) && (current.SlaveAddress == argAppliance.SlaveAddress))
            {
                return false;
            }
            return SelectDevice(argAppliance);
        }

        /// <summary>
        /// Asks the main window to show the view of the current tooling mode.
        /// </summary>
        public void RefreshMainView()
        {
            if (_modelServTool.ToolingMode == ServToolModel.ToolingModeType.Online)
            {
                CreateMainViewChangeEvent(MainViewType.OnlineOperation);
            }
            else
            {
                CreateMainViewChangeEvent(MainViewType.OfflineOperation);
            }
        }

        /// <summary>
        /// Goes online: opens the eBus adapter and starts reading, the message decoder and the heartbeat check,
        /// then shows the online view.
        /// </summary>
        /// <returns>False when no adapter opens.</returns>
        public bool SelectOnlineMode()
        {
            // The workers follow the tooling mode: they must exist before it changes.
            WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            EBusDeviceManager manager = EBusDeviceManager.Instance;
            if (!_modelServTool.OpenEBus())
            {
                _modelServTool.InfoMessages.Add(new InfoMessage("No eBus adapter could be opened."));
                return false;
            }
            CreateMainViewChangeEvent(MainViewType.OnlineOperation);
            return true;
        }

        /// <summary>
        /// Goes offline: shows the offline view (which stops the workers) and stops the eBus.
        /// </summary>
        public bool SelectOfflineMode()
        {
            CreateMainViewChangeEvent(MainViewType.OfflineOperation);
            _modelServTool.CloseEBus();
            return true;
        }

        /// <summary>
        /// Prepares the end of the program: offers to save a modified parameter set, closes the data and raw
        /// logs and goes offline. Returns true at once when the exit was agreed before.
        /// </summary>
        /// <returns>False when the user aborts.</returns>
        public bool ExitApplicationOk()
        {
            if (_exitConfirmed)
            {
                return true;
            }
            if (_parameterSet.IsOpen && _parameterSet.SaveNeeded && _parameterSet.CreatedForFile)
            {
                switch (FENRATRADialog.ShowSaveAbortContinue("ErrorDialogTitleParameterSet", "QuestionParameterSetSaveChanges"))
                {
                    case FENRATRADialog.Answer.Save:
                        if (!_parameterSet.Save())
                        {
                            return false;
                        }
                        break;

                    case FENRATRADialog.Answer.ContinueNoSave:
                        break;

                    default:
                        return false;
                }
            }
            WTWDataItemLogger logger = WTWDataItemLogger.Instance;
            if (logger.LogFileOpen)
            {
                logger.CloseLogFile();
            }
            if (_modelServTool.RawLogFile.IsFileOpen)
            {
                _modelServTool.RawLogFile.Close();
            }
            if (_modelServTool.ToolingMode == ServToolModel.ToolingModeType.Online)
            {
                _modelServTool.ToolingMode = ServToolModel.ToolingModeType.Offline;
            }
            _modelServTool.CloseEBus();
            _exitConfirmed = true;
            return true;
        }

        /// <summary>
        /// Data log: creates a new log file.
        /// </summary>
        public bool CreateNewLogFile()
        {
            return WTWDataItemLogger.Instance.CreateLogFile();
        }

        /// <summary>
        /// Data log: closes the log file.
        /// </summary>
        public bool CloseLogFile()
        {
            return WTWDataItemLogger.Instance.CloseLogFile();
        }

        /// <summary>
        /// Data log: lets the user select the items to log.
        /// </summary>
        public void SelectLogItems()
        {
            FENRATRADialog.ShowSelectLogItems();
        }

        /// <summary>
        /// Data log: starts logging into the log file.
        /// </summary>
        public bool StartLogging()
        {
            return WTWDataItemLogger.Instance.StartLogging();
        }

        /// <summary>
        /// Data log: stops logging.
        /// </summary>
        public bool StopLogging()
        {
            return WTWDataItemLogger.Instance.StopLogging();
        }

        /// <summary>
        /// Raw log: bare bytes (true) or time stamped, spaced bytes (false).
        /// </summary>
        public void ToggleRawLogOnly(bool argRawLogOnly)
        {
            _modelServTool.RawLogFile.RawLogOnly = argRawLogOnly;
        }

        /// <summary>
        /// Raw log: creates a raw log file that gets the bus traffic.
        /// </summary>
        public void CreateRawLogFile()
        {
            _modelServTool.RawLogFile.Create();
        }

        /// <summary>
        /// Raw log: closes the raw log file.
        /// </summary>
        public void CloseRawLogFile()
        {
            _modelServTool.RawLogFile.Close();
        }

        /// <summary>
        /// Switches the debug messages in the info list on or off.
        /// </summary>
        public void DebugLogging()
        {
            _modelServTool.DebugMessagesOn = !_modelServTool.DebugMessagesOn;
            _modelServTool.InfoMessages.Add(new InfoMessage(_modelServTool.DebugMessagesOn ? "eBus debug messages on." : "eBus debug messages off."));
        }

        /// <summary>
        /// Shows the program's version information.
        /// </summary>
        public void ShowAssemblyInfo()
        {
            FENRATRADialog.ShowAssemblyInfo();
        }

        /// <summary>
        /// Parameters ▸ New: asks the appliance and version and creates a set with factory values for a file.
        /// </summary>
        public void MakeNewParameterSet()
        {
            ApplianceCommon.ApplianceFullType newAppliance = FENRATRADialog.ShowParameterSetNew(_parameterSet.LastAppliance);
            if ((newAppliance != null) && CloseParameterSet())
            {
                _parameterSet.CreateNew(newAppliance, true);
            }
        }

        /// <summary>
        /// Parameters ▸ Open: opens a parameter set file.
        /// </summary>
        public void OpenParameterSet()
        {
            if (CloseParameterSet())
            {
                _parameterSet.Open();
            }
        }

        /// <summary>
        /// Parameters ▸ Save.
        /// </summary>
        public void SaveParameterSet()
        {
            _parameterSet.Save();
        }

        /// <summary>
        /// Parameters ▸ Save as.
        /// </summary>
        public void SaveAsParameterSet()
        {
            _parameterSet.SaveAs();
        }

        /// <summary>
        /// Parameters ▸ Close. A file set with unsaved changes is refused by the set: the user chooses Save,
        /// Continue (close without saving) or Abort.
        /// </summary>
        /// <returns>True when no set is open any more.</returns>
        public bool CloseParameterSet()
        {
            if (!_parameterSet.IsOpen || _parameterSet.Close(true))
            {
                return true;
            }
            switch (FENRATRADialog.ShowSaveAbortContinue("ErrorDialogTitleParameterSet", "QuestionParameterSetSaveChanges"))
            {
                case FENRATRADialog.Answer.Save:
                    return _parameterSet.Save() && _parameterSet.Close(false);

                case FENRATRADialog.Answer.ContinueNoSave:
                    return _parameterSet.Close(false);

                default:
                    return false;
            }
        }
        #endregion

        #region EVENT HANDLERS

        private void ServToolModel_MainMenuDataLogVisibleChangedEvent(object sender, ServToolModel.MainMenuDataLogVisibleChangedEventArgs e)
        {
            _mainMenuDataLogVisible = e.Visible;
            OnPropertyChanged("MainMenuDataLogVisible");
        }
        #endregion
    }
}
