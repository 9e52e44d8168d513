/*
 * Keeps one calibration parameter set for a multi-room controller, shared by every window, and
 * moves it between memory and an XML file. CreateNew builds a fresh set chosen by appliance,
 * sub-function and firmware version. Open reads a file, rebuilds the matching set and applies the
 * stored values to it. Save and SaveAs serialize the current values back out. A few flags record
 * whether the set is open, tied to a file and unsaved, and every public call checks and updates
 * them together. Each change is announced through two events: one tells screens to rebind the
 * parameter set, the other carries the short file name for display.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Dialogs;
using VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01;

namespace VelraLia.DalveTro.Model.CalibrateSet
{
    /// <summary>
    /// Calibrate Set
    /// </summary>
    public class MultiCalibrateSet
    {
        #region Constructors and instance
        // Defaults for current appliance when no controller
        private const ApplianceCommon.ApplianceType DEFAULT_APPLIANCE_TYPE = ApplianceCommon.ApplianceType.MultiRoomCtrl;
        private const ApplianceCommon.ControllerGroupType DEFAULT_GROUP_TYPE = ApplianceCommon.ControllerGroupType.Controller;
        private const ApplianceCommon.ExtensionType DEFAULT_EXTENSION_TYPE = ApplianceCommon.ExtensionType.None;
        private const string APPLIANCE_VERSION_MINIMUM = "S0.00.00";
        private const string APPLIANCE_VERSION_MAXIMUM = "S9.99.99";
        private const string APPLIANCE_VERSION_DEFAULT = "S0.00.00";
        private const int APPLIANCE_SOFTWAREVERSION_ZERO = 0;

        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process, so all
        /// windows share this object, its flags and its event subscribers.
        /// </summary>
        private static MultiCalibrateSet _instance = null;

        /// <summary>
        /// Set by a successful CreateNew and by Open from the file's sub-function; Close leaves it
        /// as it was.
        /// </summary>
        private ApplianceCommon.ApplianceSubFunctionType _mrcFunction;
        /// <summary>
        /// The in-memory set that the screens bind to. Every run of CreateNewCalibrateSet replaces
        /// it, and every branch there assigns it, so after construction it is never null.
        /// </summary>
        private CalibrateSetFileHeader _calibrateSetFileHeader;

        /// <summary>
        /// True after CreateNew or Open succeeds, and false again after Close.
        /// </summary>
        private bool _isOpen;
        /// <summary>
        /// True while _calibrateSetFile holds a file that Save can rewrite in place; when false,
        /// Save creates a new file.
        /// </summary>
        private bool _isFileCreated;
        /// <summary>
        /// Dirty bit; CreateNew sets it because a new set has never been written, and Open, Save,
        /// SaveAs and Close clear it.
        /// </summary>
        private bool _saveNeeded;
        /// <summary>
        /// True when the set was created with factory values or was read from or written to a file;
        /// while this and _isOpen are both true, CreateNew and Open refuse to replace the set.
        /// </summary>
        private bool _forFile = false;

        /// <summary>
        /// Null until the first Open, Save or SaveAs, and set back to null when reading a file
        /// fails; it is both the XML root object and the owner of the open DataFile.
        /// </summary>
        private MultiCalibrateSetFile _calibrateSetFile = null;

        // information about current appliance used for loading the right files.
        private ApplianceCommon.ApplianceFullType _currentAppliance = new ApplianceCommon.ApplianceFullType(ApplianceCommon.ApplianceType.None, ApplianceCommon.ControllerGroupType.None, ApplianceCommon.ExtensionType.None, "", 0);
        /// <summary>
        /// Starts from the MultiRoomCtrl defaults with version 0 and is overwritten only by
        /// CreateNew with an appliance other than None; Open does not update it.
        /// </summary>
        private ApplianceCommon.ApplianceFullType _lastAppliance = new ApplianceCommon.ApplianceFullType(DEFAULT_APPLIANCE_TYPE, DEFAULT_GROUP_TYPE, DEFAULT_EXTENSION_TYPE, "", 0);

        /// <summary>
        /// Builds the empty placeholder through the ApplianceType.None branch of
        /// CreateNewCalibrateSet, so Parameters and Description work before anything is opened.
        /// </summary>
        private MultiCalibrateSet()
        {
            CreateNewCalibrateSet(ApplianceCommon.ApplianceType.None, ApplianceCommon.ExtensionType.None, ApplianceCommon.ApplianceSubFunctionType.SubFunction_F00, 0, false);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Instance of current calibrate set. Only on calibrate set can exist and 
        /// can be used accros windows. 
        /// Uses singleton pattern!
        /// </summary>
        public static MultiCalibrateSet Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new MultiCalibrateSet();

                return _instance;
            }
        }

        public ApplianceCommon.ApplianceSubFunctionType MRCFunction
        {
            get { return _mrcFunction; }
        }

        /// <summary>
        /// Parameter collection
        /// </summary>
        /// 
        public ObservableCollection<CalibrateParameterDefinition> Parameters
        {
            // After each rebuild this returns the collection of the new header object, so a screen
            // holding an earlier reference must re-read it when CalibrateSetChangedEvent fires.
            get { return _calibrateSetFileHeader.Parameters; }
        }
        /// <summary>
        /// Short description 25 characters max - thtis can us used for GUI displays
        /// </summary>
        public string Description
        {
            get { return _calibrateSetFileHeader.Description; }
            // Writes the header directly and does not mark the set as needing a save; only
            // Modified or a rebuild does that.
            set { _calibrateSetFileHeader.Description= value; }
        }
        /// <summary>
        /// Indicator te show calibrate set is open (created or read from file)
        /// </summary>
        public bool IsOpen
        {
            get { return _isOpen; }
        }

        /// <summary>
        /// Indicator to show calibrate set file is read or created
        /// </summary>
        public bool IsFileCreated
        {
            get { return _isFileCreated; }
        }

        /// <summary>
        /// Indicator to show calibrate set can be saved to file
        /// </summary>
        public bool CreatedForFile
        {
            get { return _forFile; }
        }

        /// <summary>
        /// Indicator to show calibrate set save is needed
        /// </summary>
        public bool SaveNeeded
        {
            get { return _saveNeeded; }
        }

        /// <summary>
        /// Raises the info event only when the value really changes and only when a file object
        /// exists. Code that writes _saveNeeded directly skips this event and raises the info event
        /// itself.
        /// </summary>
        private bool SetSaveNeeded
        {
            get { return _saveNeeded; }
            set 
            { 
                if (value != _saveNeeded)
                {
                    _saveNeeded = value;
                    if (_calibrateSetFile != null)
                    {
                        // information has changed... event to others that can show on their gui
                        CreateCalibrateSetInfoChangedEvent(_calibrateSetFile.ShortFileName);
                    }
                }

                
            }
        }

        /// <summary>
        /// Used by parameter value converter when a parameter is changed.
        /// It forces a save needed status (sort of dirty bit)
        /// </summary>
        public void Modified()
        {
            // Cheap to call on every edit: once the bit is true, the setter ignores repeats and
            // raises no further events.
            SetSaveNeeded = true;
        }
        /// <summary>
        /// Informationa about current appliance using calibrate file
        /// </summary>
        public ApplianceCommon.ApplianceFullType CurrentAppliance
        {
            get { return _currentAppliance; }
        }

        /// <summary>
        /// remember the last appliance used, used to make sure we allways have a valid appliance for set creation if
        /// CurrentAppliance is not set
        /// </summary>
        public ApplianceCommon.ApplianceFullType LastAppliance
        {
            get { return _lastAppliance; }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Returns false without changing anything while a file-bound set is open; the caller must
        /// Close it first, normally with a save check. An open set that is not file-bound is closed
        /// here without any save check. If the appliance, function and version have no matching
        /// set, the header becomes the empty placeholder, the method returns false and no event
        /// fires. For example, MultiRoomCtrl with SubFunction_F02 and version 10000 gives this
        /// result.
        /// </summary>
        public bool CreateNew(ApplianceCommon.ApplianceFullType argAppliance, ApplianceCommon.ApplianceSubFunctionType argMRCFunction, bool argSetFactoryValues)
        {
            bool _return = false;

            if (IsOpen == false || _forFile == false)
            {
                if (IsOpen)
                    Close(false);

                if (CreateNewCalibrateSet(argAppliance.Appliance, argAppliance.ApplianceExtension, argMRCFunction, argAppliance.SoftwareVersionNumber, argSetFactoryValues))
                {
                    // Only a set built with factory values becomes file-bound; one built without
                    // them can be replaced by the next CreateNew or Open without closing.
                    _forFile = argSetFactoryValues;
                    _isOpen = true;
                    // Written directly instead of through SetSaveNeeded; the info event is raised
                    // explicitly a few lines below.
                    _saveNeeded = true;
                    _isFileCreated = false;
                    _currentAppliance = argAppliance;
                    _mrcFunction = argMRCFunction;

                    // remember last appliance used only when it is a valid appliance
                    if (_currentAppliance.Appliance != ApplianceCommon.ApplianceType.None)
                    {
                        _lastAppliance = _currentAppliance;
                    }
                    // in new condition we need to generate event resulting in default set being loaded if found in resources
                    // so we send the True for when a new file is created !!
                    CreateCalibrateSetChangedEvent(true);

                    // _calibrateSetFile may still refer to a file from before, so its short name
                    // is reported whenever the reference exists.
                    if (_calibrateSetFile == null)
                    { CreateCalibrateSetInfoChangedEvent(""); }
                    else
                    { CreateCalibrateSetInfoChangedEvent(_calibrateSetFile.ShortFileName); }
                    _return = true;
                }
            }
            return _return;
        }

        /// <summary>
        /// Uses the same guard as CreateNew. A successful read leaves the set open, file-bound and
        /// clean. ReadParametersFromFile already raises CalibrateSetChangedEvent before these flags
        /// are set, so a successful Open raises it twice: first with the old flags, then with the
        /// new ones. If the read fails after Close(false) has run, the set stays closed.
        /// </summary>
        public bool Open()
        {
            bool _return = false;

            if (IsOpen == false || _forFile == false)
            {
                if (IsOpen)
                    Close(false);

                if(ReadParametersFromFile())
                {
                    _isOpen = true;
                    _forFile = true;
                    _saveNeeded = false;
                    _isFileCreated = true;

                    CreateCalibrateSetChangedEvent(true);

                    if (_calibrateSetFile == null)
                    { CreateCalibrateSetInfoChangedEvent(""); }
                    else
                    { CreateCalibrateSetInfoChangedEvent(_calibrateSetFile.ShortFileName); }

                    _return = true;
                }
            }

            return _return;
        }

        /// <summary>
        /// Returns false when nothing is open. With argSaveCheck true, it also returns false for a
        /// file-bound set that still needs saving, so the caller can offer to save first. For
        /// example, _forFile true, argSaveCheck true and SaveNeeded true leaves the set open. Sets
        /// that are not file-bound always close.
        /// </summary>
        public bool Close(bool argSaveCheck)
        {
            bool _return = false;

            if (IsOpen)
            {
                if (_forFile == false || argSaveCheck == false || (argSaveCheck == true && SaveNeeded == false))
                {
                    // The file is closed only when IsFileCreated is true, because otherwise
                    // _calibrateSetFile may be null or already closed.
                    if (IsFileCreated)
                        _calibrateSetFile.Close();

                    // Replaces the header with the empty placeholder so bindings never see the
                    // closed set's parameters.
                    CreateNewCalibrateSet(ApplianceCommon.ApplianceType.None, ApplianceCommon.ExtensionType.None, ApplianceCommon.ApplianceSubFunctionType.SubFunction_F00, 0, false);

                    _saveNeeded = false;
                    _isOpen = false;
                    _isFileCreated = false;
                    _forFile = false;


                    // force gui update with dummy set
                    CreateCalibrateSetChangedEvent(true);

                    CreateCalibrateSetInfoChangedEvent("");

                    _return = true;
                }
            }
            return _return;
        }

        /// <summary>
        /// Uses the open file when one exists and otherwise creates a new file.
        /// UpdateParametersInFile reports its own failures by dialog; the in-place branch returns
        /// true and clears the dirty bit only when the file was written.
        /// </summary>
        public bool Save()
        {
            bool _return = false;

                if (IsOpen)
                {
                    if (IsFileCreated)
                    {
                        if (UpdateParametersInFile())
                        {
                            // Goes through SetSaveNeeded so the info event fires only if the set was
                            // actually dirty.
                            SetSaveNeeded = false;
                            _return = true;
                        }
                    }
                    else
                    {
                        // On this path WriteParametersToFile replaces _calibrateSetFile, so the
                        // short name reported below belongs to the newly created file.
                        if (WriteParametersToFile())
                        {
                            _isFileCreated = true;
                            _forFile = true;
                            _saveNeeded = false;
                            CreateCalibrateSetInfoChangedEvent(_calibrateSetFile.ShortFileName);

                            _return = true;
                        }
                    }
                }
                else
                {
                    // Both arguments are resource keys for the dialog title and message, not
                    // display text.
                    FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNotSetForSave");
                }

            return _return;
        }

        /// <summary>
        /// Always writes a new file. The current file is closed first and IsFileCreated is cleared,
        /// so if creation fails, the next Save tries to create a file again instead of rewriting
        /// the old one.
        /// </summary>
        public bool SaveAs()
        {
            bool _return = false;

            if (IsOpen)
            {
                if (IsFileCreated)
                {
                    _calibrateSetFile.Close();
                    _isFileCreated = false;
                }

                if (WriteParametersToFile())
                {
                    _isFileCreated = true;
                    _saveNeeded = false;
                    _forFile = true;
                    CreateCalibrateSetInfoChangedEvent(_calibrateSetFile.ShortFileName);
                    _return = true;
                }
            }
            else
            {
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNotSetForSave");
            }
            return _return;
        }

        #endregion


        #region local methods for calibrate set handling

        /// <summary>
        /// Picks the concrete set by appliance, sub-function and firmware version, and records in
        /// the header both the version and the version range that set covers, which are later
        /// written to the file. It returns true only for the three supported combinations. Every
        /// other input, including ApplianceType.None used as the reset value, installs
        /// MultiCalibrateSetEmpty and returns false.
        /// </summary>
        private bool CreateNewCalibrateSet(ApplianceCommon.ApplianceType argAppliance, ApplianceCommon.ExtensionType argExtension, ApplianceCommon.ApplianceSubFunctionType argMRCFunction, uint argApplianceSoftwareVersion, bool argSetFactoryValues)
        {
            bool _return = false;

            if (argAppliance != ApplianceCommon.ApplianceType.None && argAppliance == ApplianceCommon.ApplianceType.MultiRoomCtrl)
            {
                if (argMRCFunction == ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01)
                {
                    // Version 10102 selects F01_01 with range 0 to 10102, version 10103 selects
                    // F01_03 with range 10103 to 99999, and version 100000 falls through to the
                    // empty set.
                    if (argApplianceSoftwareVersion >= 0 && argApplianceSoftwareVersion <= 10102)
                    {
                        _calibrateSetFileHeader = new MultiRoomCtrlT01CalibrateSetF01_01(argExtension, argSetFactoryValues);
                        _calibrateSetFileHeader.ApplianceVersion = argApplianceSoftwareVersion;
                        _calibrateSetFileHeader.ApplianceVersionMinimum = 0;
                        _calibrateSetFileHeader.ApplianceVersionMaximum = 10102;

                        _return = true;
                    }
                    else if  (argApplianceSoftwareVersion >= 10103 && argApplianceSoftwareVersion <= 99999)
                    {
                        _calibrateSetFileHeader = new MultiRoomCtrlT01CalibrateSetF01_03(argExtension, argSetFactoryValues);
                        _calibrateSetFileHeader.ApplianceVersion = argApplianceSoftwareVersion;
                        _calibrateSetFileHeader.ApplianceVersionMinimum = 10103;
                        _calibrateSetFileHeader.ApplianceVersionMaximum = 99999;

                        _return = true;
                    }
                    else
                    {
                        _calibrateSetFileHeader = new MultiCalibrateSetEmpty();
                    }
                }
                else if (argMRCFunction == ApplianceCommon.ApplianceSubFunctionType.SubFunction_F02)
                {
                    // F02 has no set below 10103, so F02 with version 10102 gives the empty set
                    // and false.
                    if (argApplianceSoftwareVersion >= 10103 && argApplianceSoftwareVersion <= 99999)
                    {
                        _calibrateSetFileHeader = new MultiRoomCtrlT01CalibrateSetF02_03(argExtension, argSetFactoryValues);
                        _calibrateSetFileHeader.ApplianceVersion = argApplianceSoftwareVersion;
                        _calibrateSetFileHeader.ApplianceVersionMinimum = 10103;
                        _calibrateSetFileHeader.ApplianceVersionMaximum = 99999;

                        _return = true;
                    }
                    else
                    {
                        _calibrateSetFileHeader = new MultiCalibrateSetEmpty();
                    }
                }
                else
                {
                    // Every sub-function other than F01 and F02 ends here.
                    _calibrateSetFileHeader = new MultiCalibrateSetEmpty();
                }
            }
            else
            {
                _calibrateSetFileHeader = new MultiCalibrateSetEmpty();
            }

            return _return;
        }
        #endregion

        #region local methods for parameter file handling

        /// <summary>
        /// Deserializes into a second MultiCalibrateSetFile and copies its values into
        /// _calibrateSetFile. _calibrateSetFile stays the owner of the open DataFile, so later
        /// saves can rewrite it. Any exception during deserialization or copying discards the file
        /// object, installs the empty set and shows a dialog; the method then returns false.
        /// </summary>
        private bool ReadParametersFromFile()
        {
            bool _return = false;

            _calibrateSetFile = new MultiCalibrateSetFile();

            if (_calibrateSetFile.Open())
            {
                XmlSerializer _xs = new XmlSerializer(typeof(MultiCalibrateSetFile));

                MultiCalibrateSetFile _newSet;

                try
                {
                    _newSet = (MultiCalibrateSetFile)_xs.Deserialize(_calibrateSetFile.DataFile);

                    // Must run before the changed event, because it rebuilds the header that
                    // listeners will bind to.
                    CopyDataFromParameterSetFile(_newSet);
                    
                    // in new condition we need to generate event resulting in default set being loaded if found in resources
                    // so we send the True for when a new file is created !!
                    CreateCalibrateSetChangedEvent(true);

                    _return = true;
                }
                catch (Exception)
                {
                    // Setting the reference to null means a later UpdateParametersInFile finds no
                    // open file; Open also leaves IsFileCreated false after this failure.
                    _calibrateSetFile = null;
                    _calibrateSetFileHeader = new MultiCalibrateSetEmpty();
                    FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetInvalidFile");
                }
            }
            else
            {
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetOpenFileFailed");
            }

            return _return;
        }

        /// <summary>
        /// Copies the header into a new file object before Create, so the object is complete when
        /// serialization starts. The serializer writes that same object into its own DataFile.
        /// Flush pushes the buffered XML to the stream without closing it, which keeps the file
        /// available for a later in-place Save.
        /// </summary>
        private bool WriteParametersToFile()
        {
            bool _return = false;

            _calibrateSetFile = new MultiCalibrateSetFile();

            CopyDataToParameterSetFile(_calibrateSetFile);

            if (_calibrateSetFile.Create())
            {
                XmlSerializer _xs = new XmlSerializer(typeof(MultiCalibrateSetFile));
                _xs.Serialize(_calibrateSetFile.DataFile, _calibrateSetFile);
                _calibrateSetFile.DataFile.Flush();
                _return = true;
            }
            else
            {
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetCreateFileFailed");
            }

            return _return;
        }

        /// <summary>
        /// Refreshes the existing file object from the header and re-serializes the whole object,
        /// but only when _calibrateSetFile.Save() returns true. Errors are reported by dialog and
        /// the result is false.
        /// </summary>
        private bool UpdateParametersInFile()
        {
            bool _return = false;

            if (_calibrateSetFile != null)
            {
                UpdateDataToParameterSetFile(_calibrateSetFile);

                if (_calibrateSetFile.Save())
                {
                    XmlSerializer _xs = new XmlSerializer(typeof(MultiCalibrateSetFile));
                    _xs.Serialize(_calibrateSetFile.DataFile, _calibrateSetFile);
                    _calibrateSetFile.DataFile.Flush();
                    _return = true;
                }
                else
                {
                    FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetCreateFileFailed");
                }
            }
            else
            {
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNoOpenFileFound");
            }

            return _return;
        }

        /// <summary>
        /// Converts the header's byte codes back to enum values for the file and rebuilds the
        /// record list from scratch, one record per parameter with its device index, parameter
        /// index and actual value. ParameterCount controls the loop, so it must not exceed
        /// Parameters.Count; a count of 3, for example, writes records for Parameters[0] to
        /// Parameters[2].
        /// </summary>
        private void CopyDataToParameterSetFile(MultiCalibrateSetFile argDestination)
        {

            //get all parameters that can be found in boundle resource file and convert the value to export value
            argDestination.SetName = "CalibrateSet";
            argDestination.Description = _calibrateSetFileHeader.Description;
            argDestination.Appliance = ApplianceCommon.ConvertApplianceByteToApplianceType(_calibrateSetFileHeader.ControllerCode);
            argDestination.ApplianceExtension = ApplianceCommon.ConvertControllerTypeByteToExtension(_calibrateSetFileHeader.ControllerType);
            argDestination.SubFunction = ApplianceCommon.ConvertByteToApplianceSubFunctionType(_calibrateSetFileHeader.SubFunction);
            argDestination.ApplianceGroup = ApplianceCommon.ConvertControllerTypeByteToGroup(_calibrateSetFileHeader.ControllerType);
            argDestination .ApplianceVersion= _calibrateSetFileHeader.ApplianceVersion;
            argDestination.ApplianceVersionMinimum = _calibrateSetFileHeader.ApplianceVersionMinimum;
            argDestination.ApplianceVersionMaximum = _calibrateSetFileHeader.ApplianceVersionMaximum;

            argDestination.ParameterCount = _calibrateSetFileHeader.ParameterCount;
            argDestination.ParameterSet = new List<MultiCalibrateSetFile.ParameterRecord>();

            for (int i = 0; i < argDestination.ParameterCount; i++)
            {
                MultiCalibrateSetFile.ParameterRecord _tempParameter = new MultiCalibrateSetFile.ParameterRecord();
                _tempParameter.DeviceIndex = _calibrateSetFileHeader.Parameters[i].DeviceIndex;
                _tempParameter.ParameterIndex = _calibrateSetFileHeader.Parameters[i].ParameterIndex;
                _tempParameter.ActualValue = _calibrateSetFileHeader.Parameters[i].ActualValue;
                argDestination.ParameterSet.Add(_tempParameter);
            }
        }

        /// <summary>
        /// Fills the same fields as CopyDataToParameterSetFile, but on the existing file object.
        /// FENRATRAFileHeader is left as it was, so the header values read at Open are carried into
        /// the rewrite.
        /// </summary>
        private void UpdateDataToParameterSetFile(MultiCalibrateSetFile argDestination)
        {

            //get all parameters that can be found in boundle resource file and convert the value to export value
            argDestination.SetName = "CalibrateSet";
            argDestination.Description = _calibrateSetFileHeader.Description;
            argDestination.Appliance = ApplianceCommon.ConvertApplianceByteToApplianceType(_calibrateSetFileHeader.ControllerCode);
            argDestination.ApplianceExtension = ApplianceCommon.ConvertControllerTypeByteToExtension(_calibrateSetFileHeader.ControllerType);
            argDestination.SubFunction = ApplianceCommon.ConvertByteToApplianceSubFunctionType(_calibrateSetFileHeader.SubFunction);
            argDestination.ApplianceGroup = ApplianceCommon.ConvertControllerTypeByteToGroup(_calibrateSetFileHeader.ControllerType);
            argDestination.ApplianceVersion = _calibrateSetFileHeader.ApplianceVersion;
            argDestination.ApplianceVersionMinimum = _calibrateSetFileHeader.ApplianceVersionMinimum;
            argDestination.ApplianceVersionMaximum = _calibrateSetFileHeader.ApplianceVersionMaximum;

            argDestination.ParameterCount = _calibrateSetFileHeader.ParameterCount;
            argDestination.ParameterSet = new List<MultiCalibrateSetFile.ParameterRecord>();

            for (int i = 0; i < argDestination.ParameterCount; i++)
            {
                MultiCalibrateSetFile.ParameterRecord _tempParameter = new MultiCalibrateSetFile.ParameterRecord();
                _tempParameter.DeviceIndex = _calibrateSetFileHeader.Parameters[i].DeviceIndex;
                _tempParameter.ParameterIndex = _calibrateSetFileHeader.Parameters[i].ParameterIndex;
                _tempParameter.ActualValue = _calibrateSetFileHeader.Parameters[i].ActualValue;
                argDestination.ParameterSet.Add(_tempParameter);
            }
        }


        /// <summary>
        /// The order matters. File header fields are copied first, then CurrentAppliance is taken
        /// from the file, then a fresh set is built for the file's appliance, function and version,
        /// and only then are the stored values applied to it. Records are matched by device and
        /// parameter index. A record with no match in the new set is still kept in
        /// _calibrateSetFile.ParameterSet, so it is written back on save, but it is not applied to
        /// any parameter.
        /// </summary>
        private void CopyDataFromParameterSetFile(MultiCalibrateSetFile argSource)
        {
            _calibrateSetFile.FENRATRAFileHeader.FileType = argSource.FENRATRAFileHeader.FileType;
            _calibrateSetFile.FENRATRAFileHeader.FileCompVersion = argSource.FENRATRAFileHeader.FileCompVersion;
            _calibrateSetFile.FENRATRAFileHeader.FileNonCompVersion = argSource.FENRATRAFileHeader.FileNonCompVersion;
            _calibrateSetFile.FENRATRAFileHeader.CreationTimeStamp = argSource.FENRATRAFileHeader.CreationTimeStamp;
            _calibrateSetFile.FENRATRAFileHeader.ChangedTimeStamp = argSource.FENRATRAFileHeader.ChangedTimeStamp;

            _calibrateSetFile.SetName = argSource.SetName;
            _calibrateSetFile.Description = argSource.Description;
            _calibrateSetFile.Appliance = argSource.Appliance;
            _calibrateSetFile.ApplianceGroup = argSource.ApplianceGroup;
            _calibrateSetFile.ApplianceExtension = argSource.ApplianceExtension;
            _calibrateSetFile.SubFunction = argSource.SubFunction;
            _calibrateSetFile.ApplianceVersion = argSource.ApplianceVersion;
            _calibrateSetFile.ApplianceVersionMinimum = argSource.ApplianceVersionMinimum;
            _calibrateSetFile.ApplianceVersionMaximum = argSource.ApplianceVersionMaximum;

            // The version string is left empty, and LastAppliance is not updated here.
            _currentAppliance = new ApplianceCommon.ApplianceFullType(_calibrateSetFile.Appliance, _calibrateSetFile.ApplianceGroup, _calibrateSetFile.ApplianceExtension, "",_calibrateSetFile.ApplianceVersion);
            _mrcFunction = _calibrateSetFile.SubFunction;

            // Passes argSetFactoryValues as true, the same flag that CreateNew uses to mark a set
            // as file-bound. A file of an appliance, function or version without a set is refused:
            // the exception ends in the invalid-file dialog of ReadParametersFromFile.
            if (false == CreateNewCalibrateSet(argSource.Appliance, argSource.ApplianceExtension,argSource.SubFunction, argSource.ApplianceVersion, true))
            {
                throw new InvalidDataException("No calibration set for the appliance, function and version of this file.");
            }

            //move data to header file 
            _calibrateSetFileHeader.Description = argSource.Description;
            // The display stamp is the file's last-changed time, not its creation time.
            _calibrateSetFileHeader.DateTimeStamp = argSource.FENRATRAFileHeader.ChangedTimeStamp;
            // These conversions are the reverse of those in CopyDataToParameterSetFile, so a Save
            // after Open writes the same appliance, extension, group and sub-function.
            _calibrateSetFileHeader.ControllerCode = ApplianceCommon.ConvertApplianceTypeToApplianceByte(argSource.Appliance);
            _calibrateSetFileHeader.ControllerType = ApplianceCommon.ConvertExtensionGroupToControllerTypeByte(argSource.ApplianceExtension, argSource.ApplianceGroup);
            _calibrateSetFileHeader.SubFunction = ApplianceCommon.ConvertApplianceSubFunctionTypeToByte(argSource.SubFunction);

            _calibrateSetFile.ParameterSet = new List<MultiCalibrateSetFile.ParameterRecord>();
            _calibrateSetFile.ParameterCount = argSource.ParameterCount;

            for (int i = 0; i < argSource.ParameterCount; i++)
            {
                // get instance of actual parameter object with correct generic datatype
                CalibrateParameterDefinition _tempCalParm = _calibrateSetFileHeader.GetDataItemFromCollection((byte)argSource.ParameterSet[i].DeviceIndex, (byte)argSource.ParameterSet[i].ParameterIndex);
                MultiCalibrateSetFile.ParameterRecord _tempParameter = new MultiCalibrateSetFile.ParameterRecord();

                if (_tempCalParm != null)
                {
                    _tempCalParm.ActualValue = argSource.ParameterSet[i].ActualValue;
                    // Marks each value that came from the file, as opposed to values the newly
                    // built set supplied.
                    _tempCalParm.IsModified = true;
                }

                // Copies every stored record, matched or not, so _calibrateSetFile mirrors the
                // file contents.
                if (_tempParameter != null)
                {
                    _tempParameter.DeviceIndex = argSource.ParameterSet[i].DeviceIndex;
                    _tempParameter.ParameterIndex = argSource.ParameterSet[i].ParameterIndex;
                    _tempParameter.ActualValue = argSource.ParameterSet[i].ActualValue;

                    _calibrateSetFile.ParameterSet.Add(_tempParameter);
                }
            }
        }

        #endregion

        #region Handling classes and delegates for changed events

        /// <summary>
        /// NewSetCreated tells listeners whether the header object was replaced; every call in this
        /// class passes true.
        /// </summary>
        public class CalibrateSetChangedEventArgs : EventArgs
        {
            public bool NewSetCreated;
            public CalibrateSetChangedEventArgs(bool argNewSetCreated)
            {
                NewSetCreated = argNewSetCreated;
            }
        }

        /// <summary>
        /// FileName is the file object's short name, or an empty string when no file is associated.
        /// </summary>
        public class CalibrateSetInfoChangedEventArgs : EventArgs
        {
            public string FileName;
            public CalibrateSetInfoChangedEventArgs(string argFileName)
            {
                FileName = argFileName;
            }
        }

        /// <summary>
        /// Event for signaling that the paramter set object has been changed
        /// </summary>
        public event HandleCalibrateSetChangedEvent CalibrateSetChangedEvent;
        public delegate void HandleCalibrateSetChangedEvent(object sender, CalibrateSetChangedEventArgs e);
        /// <summary>
        /// Raised with a null sender, so handlers must use Instance to reach the set. Handlers run
        /// synchronously on the calling thread and see whatever flags have been set at that moment.
        /// </summary>
        public void CreateCalibrateSetChangedEvent(bool argNewSetCreated)
        {
            CalibrateSetChangedEventArgs _eventArgs = new CalibrateSetChangedEventArgs(argNewSetCreated);

            // Does nothing when no screen has subscribed.
            if (CalibrateSetChangedEvent != null)
            {
                //send the event
                CalibrateSetChangedEvent(null, _eventArgs);
            }
        }

        /// <summary>
        /// Event for signaling that info shown on form must be changed (for instance file name
        /// </summary>
        public event HandleCalibrateSetInfoChangedEvent CalibrateSetInfoChangedEvent;

        public delegate void HandleCalibrateSetInfoChangedEvent(object sender, CalibrateSetInfoChangedEventArgs e);
        /// <summary>
        /// Also uses a null sender and runs synchronously. Callers pass an empty string to clear
        /// the displayed name, for example on Close.
        /// </summary>
        public void CreateCalibrateSetInfoChangedEvent(string argFileName)
        {
            CalibrateSetInfoChangedEventArgs _eventArgs = new CalibrateSetInfoChangedEventArgs(argFileName);

            if (CalibrateSetInfoChangedEvent != null)
            {
                CalibrateSetInfoChangedEvent(null, _eventArgs);
            }
        }


        #endregion
    }

}
