/*
 * Keeps one shared, in-memory parameter set for the whole tool and moves it between three states:
 * closed with an empty placeholder, open for a connected appliance, and open for a file. CreateNew
 * builds a set that fits the model and firmware version through CreateNewParameterSet. Open
 * deserializes an XML file and rebuilds the matching typed set from the appliance and version
 * stored in it. Save and SaveAs copy the in-memory parameters into a WTWParameterSetFile and
 * serialize it. The flags _isOpen, _forFile, _isFileCreated and _saveNeeded together decide which
 * call may proceed, so each public operation updates them as a group. ParameterSetChangedEvent
 * reports that the parameter object was replaced, and ParameterSetInfoChangedEvent carries the
 * short file name, or an empty name when no file is tied to the set.
 */
namespace VelraLia.DalveTro.Model.ParameterSet
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Xml.Serialization;
    using VelraLia.DalveTro.Common;
    using VelraLia.DalveTro.Dialogs;
    using VelraLia.DalveTro.Model.Devices.CWLF250;
    using VelraLia.DalveTro.Model.Devices.CWLF350;
    using VelraLia.DalveTro.Model.Devices.CWLTower300;
    using VelraLia.DalveTro.Model.Devices.DecentralAir70;
    using VelraLia.DalveTro.Model.Devices.Excellent180;
    using VelraLia.DalveTro.Model.Devices.Excellent300;
    using VelraLia.DalveTro.Model.Devices.Excellent400;
    using VelraLia.DalveTro.Model.Devices.Flair.Ease200;
    using VelraLia.DalveTro.Model.Devices.Flair.Flair225;
    using VelraLia.DalveTro.Model.Devices.Flair.Flair325;
    using VelraLia.DalveTro.Model.Devices.Flair.Flair400;
    using VelraLia.DalveTro.Model.Devices.Flair.Flair450;
    using VelraLia.DalveTro.Model.Devices.Flair.Flair600;
    using VelraLia.DalveTro.Model.Devices.Flair.Fwl100;
    using VelraLia.DalveTro.Model.Devices.Sky150;
    using VelraLia.DalveTro.Model.Devices.Sky200;
    using VelraLia.DalveTro.Model.Devices.Sky300;
    using VelraLia.DalveTro.Model.Devices.ValveT01;
    using VelraLia.DalveTro.Model.FileTemplates;

    /// <summary>
    /// Parameter set class.
    /// </summary>
    public class WTWParameterSet
    {
        #region Constants

        /// <summary>Default appliance for create new and while appliance not connected: Excellent400. </summary>
        private const ApplianceCommon.ApplianceType DEFAULT_APPLIANCE_TYPE = ApplianceCommon.ApplianceType.Excellent400;

        /// <summary>Default controller group while appliance not connected: Ventilation. </summary>
        private const ApplianceCommon.ControllerGroupType DEFAULT_GROUP_TYPE = ApplianceCommon.ControllerGroupType.Ventilation;

        /// <summary>Default controller extension while appliance not connected: Basic. </summary>
        private const ApplianceCommon.ExtensionType DEFAULT_EXTENSION_TYPE = ApplianceCommon.ExtensionType.Basic;

        /// <summary>Default controller customer while appliance not connected: GarmeVan. </summary>
        private const ApplianceCommon.ApplianceCustomerType DEFAULT_CUSTOMER_TYPE = ApplianceCommon.ApplianceCustomerType.GarmeVan;

        /// <summary>Minimum application version parameter min set: S1.04.01. </summary>
        private const string APPLIANCE_VERSION_MINIMUM = "S1.04.01";
        /// <summary>Maximum application version parameter min set: S9.99.99. </summary>
        private const string APPLIANCE_VERSION_MAXIMUM = "S9.99.99";

        /// <summary>Default application version while appliance not connected: S0.00.00. </summary>
        private const string APPLIANCE_VERSION_DEFAULT = "S0.00.00";

        /// <summary>Default application software version while appliance is not connected. </summary>
        private const int APPLIANCE_SOFTWAREVERSION_ZERO = 0;
        #endregion

        #region Class variables
        /// <summary>Hangs on to singleton instance. </summary>
        private static WTWParameterSet _instance;

        /// <summary>Contains a complete set of parameters. </summary>
        private WTWParameterFileHeader _parameterFile;

        /// <summary>Flag for set contents in memory. </summary>
        private bool _isOpen;

        /// <summary>Flag indicating that changes in set are made. </summary>
        private bool _saveNeeded;

        /// <summary>Flag indicating that a file was created. </summary>
        private bool _isFileCreated;

        /// <summary>Flag indicating if the set should be applied to an connected appliance or to an file. </summary>
        private bool _forFile;

        /// <summary>Contains the EasyConfig parameter set file. This is always typecasted to this from the WTWParameterFileHeader. </summary>
        private WTWParameterSetFile _parameterSetFile;

        /// <summary>Contains the appliance type in active set. </summary>
        /// <remarks>
        /// This is to replace a fixed appliance type definition for the FENRATRASection and the FENRATRATab because of the introduction of a appliance variant type.
        /// The current design uses this information. The old definitions will be replaced.
        /// </remarks>
        private ApplianceCommon.ApplianceFullType _currentAppliance = new ApplianceCommon.ApplianceFullType(
            ApplianceCommon.ApplianceType.None,
            ApplianceCommon.ControllerGroupType.None,
            ApplianceCommon.ExtensionType.None,
            "",
            APPLIANCE_SOFTWAREVERSION_ZERO
            );

        /// <summary>Contains the last used appliance type. </summary>
        /// <remarks>
        /// This is to replace a fixed appliance type definition for the FENRATRASection and the FENRATRATab because of the introduction of a appliance variant type.
        /// The current design uses this information. The old definitions will be replaced.
        /// </remarks>
        private ApplianceCommon.ApplianceFullType _lastAppliance = new ApplianceCommon.ApplianceFullType(
            DEFAULT_APPLIANCE_TYPE,
            DEFAULT_GROUP_TYPE,
            DEFAULT_EXTENSION_TYPE,
            "",
            APPLIANCE_SOFTWAREVERSION_ZERO
        );
        #endregion

        /// <summary>
        /// Prevents a default instance of the ParameterSet class from being created.
        /// </summary>
        private WTWParameterSet()
        {
            // Default to no appliance found
            this.CreateNewParameterSet(ApplianceCommon.ApplianceType.None, ApplianceCommon.ExtensionType.None, APPLIANCE_SOFTWAREVERSION_ZERO, false);
        }

        #region Properties

        /// <summary>Gets the singleton parameter instance. </summary>
        public static WTWParameterSet Instance
        {
            // Creates the instance on first access. The private constructor runs
            // CreateNewParameterSet with ApplianceType.None, so even the first caller sees a
            // closed set backed by WTWParameterSetEmpty rather than a null parameter object.
            get
            {
                if (null == _instance)
                {
                    // All later calls return this same object, so every part of the tool shares
                    // one set, one group of state flags and one pair of events.
                    _instance = new WTWParameterSet();
                }

                return _instance;
            }
        }

        #region Wrappings for object

        /// <summary>Gets the parameter collection. </summary>
        public ObservableCollection<WTWParameterDefinition> Parameters
        {
            // Each call reads through the parameter object that is current at that moment.
            // CreateNew, Open and Close install a new object, so a caller should fetch this
            // collection again after ParameterSetChangedEvent instead of holding on to an old
            // reference.
            get
            {
                return this._parameterFile.Parameters;
            }
        }

        /// <summary>Gets the default parameter set description. </summary>
        public string DefaultDescription
        {
            // Read from the current parameter object, so the text follows whichever typed set or
            // empty placeholder CreateNewParameterSet last installed.
            get
            {
                return this._parameterFile.DefaultDescription;
            }
        }

        /// <summary>
        /// Gets or sets the set description.
        /// </summary>
        /// <value>
        /// The set user description.
        /// </value>
        public string Description
        {
            get
            {
                return this._parameterFile.Description;
            }

            // Writes straight into the current parameter object and does not call Modified, so the
            // caller decides whether a description edit marks the set as needing a save. Save and
            // SaveAs copy this value into the file record, and Close discards it along with the
            // replaced object.
            set
            {
                this._parameterFile.Description = value;
            }
        }
        #endregion

        #region Wrappings for GUI control
        /// <summary>Gets a value indicating whether the parameter set is opened. </summary>
        public bool IsOpen
        {
            // True after a successful CreateNew or Open and false after Close. CreateNew, Open and
            // Close all branch on it, and Save and SaveAs refuse with an error dialog while it is
            // false.
            get { return this._isOpen; }
        }

        /// <summary>Gets a value indicating whether the parameter set has been save to file. </summary>
        public bool IsFileCreated
        {
            // True once the set is tied to a file on disk, either by Open or by a successful Save
            // or SaveAs. Save uses it to choose between updating the existing file and creating a
            // new one, and Close and SaveAs use it to decide whether the file object must be
            // closed first.
            get { return this._isFileCreated; }
        }

        /// <summary>Gets a value indicating whether the parameter set is opened for appliance or file. </summary>
        public bool CreatedForFile
        {
            // Takes the argSetFactoryValues given to CreateNew and becomes true after Open, Save
            // and SaveAs. While it is true, CreateNew and Open refuse to replace an open set, and
            // Close honours its save check.
            get { return this._forFile; }
        }

        /// <summary>Gets a value indicating whether the parameter set has been modified and should be saved. </summary>
        public bool SaveNeeded
        {
            get
            {
                return this._saveNeeded;
            }
        }

        /// <summary>Sets the flag and generates a event notification on change. </summary>
        private bool SetSaveNeeded
        {
            get { return this._saveNeeded; }
            // Only a real change of the flag does anything, so setting true on a set that is
            // already dirty raises no event. The info event also needs a file object: before the
            // first open or save, a change is stored silently, and the user interface hears only
            // the event raised by the calling operation.
            set
            {
                if (value != this._saveNeeded)
                {
                    this._saveNeeded = value;
                    // _parameterSetFile is null until a file has been opened or saved, and again
                    // after a failed read.
                    if (null != this._parameterSetFile)
                    {
                        this.CreateParameterSetInfoChangedEvent(this._parameterSetFile.ShortFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Marks parameter set as modified.
        /// </summary>
        public void Modified()
        {
            // User edits end here. Once the set belongs to a file, the first edit after a save
            // raises ParameterSetInfoChangedEvent with the unchanged short file name, and later
            // edits raise nothing until Save clears the flag again.
            this.SetSaveNeeded = true;
        }

        /// <summary>
        /// Get Indication of current appliance state (connected).
        /// </summary>
        public ApplianceCommon.ApplianceFullType CurrentAppliance
        {
            get
            {
                // Replaced by CreateNew with its argument and by Open with the appliance, group,
                // extension and version read from the file. Close leaves it unchanged, so after a
                // close it still names the previous appliance.
                return this._currentAppliance;
            }
        }

        /// <summary>
        /// Gets the last used appliance.
        /// </summary>
        public ApplianceCommon.ApplianceFullType LastAppliance
        {
            get
            {
                // Starts as the Excellent400 ventilation basic default with software version 0.
                // Only CreateNew overwrites it, and only when the new appliance is not
                // ApplianceType.None; opening a file leaves it alone.
                return this._lastAppliance;
            }
        }
        #endregion

        /// <summary>
        /// Builds a fresh set for argAppliance and marks it open and unsaved. A set that is open
        /// for a file blocks the call, which then returns false with nothing changed. A set open
        /// for an appliance is closed first without a save check. If CreateNewParameterSet finds no
        /// band for the appliance and version, the method returns false and the object stays closed
        /// with the empty placeholder. Example: Sky200 at version 10803 falls in the 10801 to 10805
        /// band, so Sky200ParameterSet_02 is built and the method returns true.
        /// </summary>
        public bool CreateNew(ApplianceCommon.ApplianceFullType argAppliance, bool argSetFactoryValues)
        {
            bool retVal = false;

            // Goes ahead when nothing is open or when the open set belongs to an appliance; only a
            // file-bound set is protected from being replaced here.
            if (false == this.IsOpen || false == this._forFile)
            {
                if (this.IsOpen)
                {
                    // Close(false) skips the save check, so the appliance set is dropped even if
                    // it was modified. Close also raises both events with an empty file name
                    // before the new set announces itself below.
                    this.Close(false);
                }

                // argSetFactoryValues is passed to the typed set's constructor and also decides
                // below whether the new set counts as created for a file.
                if (this.CreateNewParameterSet(argAppliance.Appliance, argAppliance.ApplianceExtension, argAppliance.SoftwareVersionNumber, argSetFactoryValues))
                {
                    // A set created with factory values counts as file-bound from the start, so a
                    // later CreateNew or Open refuses to replace it until it is closed.
                    this._forFile = argSetFactoryValues;
                    this._isOpen = true;
                    // A new set is always marked as needing a save, even though nothing was
                    // edited. The field is written directly, so SetSaveNeeded raises nothing, and
                    // the explicit info event below takes its place.
                    this._saveNeeded = true;
                    this._isFileCreated = false;
                    this._currentAppliance = argAppliance;
                    // ApplianceType.None stands for no connected appliance, and a call with it
                    // keeps the previous LastAppliance.
                    if (ApplianceCommon.ApplianceType.None != this._currentAppliance.Appliance)
                    {
                        this._lastAppliance = this._currentAppliance;
                    }

                    this.CreateParameterSetChangedEvent(true);
                    // Neither CreateNew nor Close resets _parameterSetFile, so this reports the
                    // short name of the last file object used, if one exists. It is null only
                    // before any file was opened or saved, or after a failed read.
                    if (null == this._parameterSetFile)
                    {
                        this.CreateParameterSetInfoChangedEvent("");
                    }
                    else
                    {
                        this.CreateParameterSetInfoChangedEvent(this._parameterSetFile.ShortFileName);
                    }

                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Opens a parameter file and assigns all info variables.
        /// </summary>
        /// <returns>True on success.</returns>
        /// <remarks>Information when the parameter set creation failed is shown to the user. </remarks>
        public bool Open()
        {
            bool retVal = false;

            // Uses the same guard as CreateNew: an open file-bound set blocks the call, which
            // returns false without any dialog, while an appliance set is closed first without a
            // save check.
            if (false == this.IsOpen || false == this._forFile)
            {
                if (this.IsOpen)
                {
                    this.Close(false);
                }

                // ReadParametersFromFile shows its own error dialogs. On failure the object stays
                // closed, because any previous set was already dropped above.
                if (this.ReadParametersFromFile())
                {
                    // A loaded set matches its file, so it starts clean, file-bound and already
                    // created on disk, and Save will update this file rather than create a new
                    // one.
                    this._isOpen = true;
                    this._forFile = true;
                    this._saveNeeded = false;
                    this._isFileCreated = true;
                    // ReadParametersFromFile has already raised this event once, so a successful
                    // Open notifies ParameterSetChangedEvent subscribers twice; only this second
                    // time are the flags already set.
                    this.CreateParameterSetChangedEvent(true);
                    if (null == this._parameterSetFile)
                    {
                        this.CreateParameterSetInfoChangedEvent("");
                    }
                    else
                    {
                        this.CreateParameterSetInfoChangedEvent(this._parameterSetFile.ShortFileName);
                    }

                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Closes the Parameter set.
        /// </summary>
        /// <param name="argSaveCheck">if true the save needed flag is checked. </param>
        /// <returns> True if successful, otherwise case false.</returns>
        public bool Close(bool argSaveCheck)
        {
            bool retVal = false;

            // Closing a set that is not open does nothing and returns false. CreateNew and Open
            // avoid that case by checking IsOpen first.
            if (this.IsOpen)
            {
                // The close is refused only when all three hold: the set is file-bound,
                // argSaveCheck is true and unsaved changes exist. Example: an edited appliance set
                // closes even with argSaveCheck true, while an edited file set returns false and
                // stays open with all flags unchanged.
                if (false == this._forFile || false == argSaveCheck || (true == argSaveCheck && false == this.SaveNeeded))
                {
                    if (this.IsFileCreated)
                    {
                        // Only a set tied to disk has a file object to close; a set that was never
                        // saved has no created file.
                        this._parameterSetFile.Close();
                    }

                    // The typed set is replaced by the empty placeholder so that Parameters,
                    // Description and DefaultDescription keep working on a closed set.
                    this.CreateNewParameterSet(ApplianceCommon.ApplianceType.None, ApplianceCommon.ExtensionType.None, APPLIANCE_SOFTWAREVERSION_ZERO, false);
                    this._saveNeeded = false;
                    this._isOpen = false;
                    this._isFileCreated = false;
                    this._forFile = false;
                    // Both events fire after all flags are reset, so handlers that read IsOpen or
                    // SaveNeeded see the closed state. The empty file name tells listeners that no
                    // file is in use.
                    this.CreateParameterSetChangedEvent(true);
                    this.CreateParameterSetInfoChangedEvent("");

                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Saves a parameter file. This writes the content table and all parameters in the parameter collection to the specified file. 
        /// </summary>
        /// <returns>True on success</returns>
        public bool Save()
        {
            bool retVal = false;

            if (this.IsOpen)
            {
                // An existing file is rewritten in place from the current parameters. Otherwise a
                // new file is created, which also makes the set file-bound.
                if (this.IsFileCreated)
                {
                    // UpdateParametersInFile reports problems through its own dialogs; only when
                    // the file was written does this branch clear the flag and return true.
                    if (this.UpdateParametersInFile())
                    {
                        // Going through SetSaveNeeded raises ParameterSetInfoChangedEvent only if the
                        // set was dirty before this call.
                        this.SetSaveNeeded = false;
                        retVal = true;
                    }
                }
                else
                {
                    // On failure WriteParametersToFile has already shown a dialog, and the flags
                    // keep their old values, so the set stays open, unsaved and not tied to a
                    // file.
                    if (this.WriteParametersToFile())
                    {
                        this._isFileCreated = true;
                        this._forFile = true;
                        // Written directly rather than through SetSaveNeeded, so the info event
                        // below is the only notification from this path.
                        this._saveNeeded = false;
                        this.CreateParameterSetInfoChangedEvent(this._parameterSetFile.ShortFileName);
                        retVal = true;
                    }
                }
            }
            else
            {
                // info to user
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNotSetForSave");
            }

            return retVal;
        }

        /// <summary>
        /// Saves a parameter file. This writes the content table and all parameters in the parameter collection to the specified file. 
        /// </summary>
        /// <returns>True on success</returns>
        public bool SaveAs()
        {
            bool retVal = false;

            if (this.IsOpen)
            {
                // The current file object is closed before a new one is made. Even if writing then
                // fails, the set is no longer tied to the old file, and a later Save will create a
                // file again.
                if (this.IsFileCreated)
                {
                    this._parameterSetFile.Close();
                    this._isFileCreated = false;
                }

                // Unlike Save, this always goes through WriteParametersToFile and so always
                // through a new WTWParameterSetFile and its Create call.
                if (this.WriteParametersToFile())
                {
                    this._isFileCreated = true;
                    this._saveNeeded = false;
                    this._forFile = true;
                    this.CreateParameterSetInfoChangedEvent(this._parameterSetFile.ShortFileName);
                    retVal = true;
                }
            }
            else
            {
                // info to user
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNotSetForSave");
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Try to create a new parameter set based on appliance type and application version
        /// </summary>
        /// <param name="argAppliance">Appliance controller type.</param>
        /// <param name="argExtension">Appliance controller extension.</param>
        /// <param name="argApplianceSoftwareVersion">Appliance application version format Sxx.xx.xx. </param>
        /// <param name="argSetFactoryValues">If true while setting the initial values the factory values are set. </param>
        /// <returns>Flag indicating that argument was successfully applied. </returns>
        private bool CreateNewParameterSet(ApplianceCommon.ApplianceType argAppliance, ApplianceCommon.ExtensionType argExtension, uint argApplianceSoftwareVersion, bool argSetFactoryValues)
        {
            bool retVal = false;

            // Each appliance case tests the version against fixed inclusive bands, from oldest to
            // newest. The first match builds the typed set for that band and records on it the
            // version and the band's own lower and upper limits. A version outside every band, or
            // an appliance type that is not listed, leaves WTWParameterSetEmpty installed and
            // returns false. The previous parameter object is always replaced, even when the call
            // fails.
            switch (argAppliance)
            {
                #region CWL
                case ApplianceCommon.ApplianceType.CWLF250:
                    {
                        // Example: CWLF250 at version 10900 lies within 10806 to 99999, so the set
                        // is built with limits 10806 and 99999. Version 10805 is below the band
                        // and gets the empty set.
                        if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLF250ParameterSet_01(argExtension, argSetFactoryValues);
                            // These three values travel with the set into the file, because
                            // CopyDataToParameterSetFile copies the version, minimum and maximum
                            // into the XML record.
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // The empty set is installed even though the call fails, so CreateNew
                            // finds no typed set left behind from an earlier appliance.
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.CWLF350:
                    {
                        if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLF350ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Valve:
                    {
                        // The lower bound is 0, so for this unsigned version every value up to
                        // 99999 selects the Valve set, including the zero used when no appliance
                        // is connected.
                        if (0 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new ValveT01ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 0;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.CWLTower300:
                    {
                        // The first CWLTower300 band holds a single version. Only 10603 matches
                        // here, so 10602 and below find no band at all.
                        if (10603 == argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLTower300ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10603;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLTower300ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLTower300ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            // Example: version 10700 fails the three earlier tests and lands in
                            // the 10608 to 10706 band, so CWLTower300ParameterSet_04 is built with
                            // limits 10608 and 10706.
                            this._parameterFile = new CWLTower300ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLTower300ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new CWLTower300ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }
                #endregion

                #region Excellent
                case ApplianceCommon.ApplianceType.Excellent180:
                    {
                        // Excellent180 starts at 10503 and above 10603 uses the same band limits
                        // as the other Excellent and Sky models, including the gap from 10707 to
                        // 10800.
                        if (10503 <= argApplianceSoftwareVersion && 10603 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10503;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent180ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Excellent300:
                    {
                        // Excellent300 starts one version lower, at 10502; its later bands match
                        // those of Excellent180.
                        if (10502 <= argApplianceSoftwareVersion && 10603 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10502;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent300ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999; 
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Excellent400:
                    {
                        // Excellent400 has an extra oldest band, 10401 to 10403. Versions 10404 to
                        // 10501 lie between bands and get the empty set, so this model has seven
                        // typed sets in all.
                        if (10401 <= argApplianceSoftwareVersion && 10403 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10401;
                            this._parameterFile.ApplianceVersionMaximum = 10403;
                            retVal = true;
                        }
                        else if (10502 <= argApplianceSoftwareVersion && 10603 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10502;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Excellent400ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            // Example: version 12000 passes every lower-bound test but fails each
                            // earlier upper bound, so it reaches this last band, whose maximum of
                            // 99999 accepts it, and Excellent400ParameterSet_07 is built with
                            // limits 10806 and 99999.
                            this._parameterFile = new Excellent400ParameterSet_07(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                #endregion 
                
                #region Sky
                case ApplianceCommon.ApplianceType.Sky150:
                    {
                        // Sky150 begins at 10504, and its later bands match the Excellent models;
                        // a set chosen at 10606 is therefore Sky150ParameterSet_03 with limits
                        // 10606 and 10607.
                        if (10504 <= argApplianceSoftwareVersion && 10603 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10504;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky150ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Sky200:
                    {
                        // Sky200 has no set below 10702, so CreateNew for version 10701 returns
                        // false and leaves the set closed.
                        if (10702 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky200ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10702;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky200ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky200ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Sky300:
                    {
                        // Sky300 uses the same seven bands as Excellent400, starting at 10401,
                        // with the same gaps from 10404 to 10501 and from 10707 to 10800.
                        if (10401 <= argApplianceSoftwareVersion && 10403 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10401;
                            this._parameterFile.ApplianceVersionMaximum = 10403;
                            retVal = true;
                        }
                        else if (10502 <= argApplianceSoftwareVersion && 10603 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10502;
                            this._parameterFile.ApplianceVersionMaximum = 10603;
                            retVal = true;
                        }
                        else if (10604 <= argApplianceSoftwareVersion && 10605 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_03(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10604;
                            this._parameterFile.ApplianceVersionMaximum = 10605;
                            retVal = true;
                        }
                        else if (10606 <= argApplianceSoftwareVersion && 10607 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_04(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10606;
                            this._parameterFile.ApplianceVersionMaximum = 10607;
                            retVal = true;
                        }
                        else if (10608 <= argApplianceSoftwareVersion && 10706 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_05(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10608;
                            this._parameterFile.ApplianceVersionMaximum = 10706;
                            retVal = true;
                        }
                        else if (10801 <= argApplianceSoftwareVersion && 10805 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_06(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10801;
                            this._parameterFile.ApplianceVersionMaximum = 10805;
                            retVal = true;
                        }
                        else if (10806 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Sky300ParameterSet_07(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10806;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }
                #endregion

                #region DecentralAir70
                case ApplianceCommon.ApplianceType.DecentralAir70:
                    {
                        // DecentralAir70 and most Flair models that follow use one band from 10101
                        // to 99999. Only Flair325 and Flair400 split it in two.
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new DecentralAir70ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }
                #endregion
                #region Flair
                case ApplianceCommon.ApplianceType.Fwl100:
                    {
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Fwl100ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Ease200:
                    {
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Ease200ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Flair225:
                    {
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair225ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Flair325:
                    {
                        // Example: version 20105 still selects Flair325ParameterSet_01 with limits
                        // 10101 and 20105, while 20106 moves to Flair325ParameterSet_02 with
                        // limits 20106 and 99999.
                        if (10101 <= argApplianceSoftwareVersion && 20105 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair325ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 20105;
                            retVal = true;
                        }
                        else if (20106 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair325ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 20106;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Flair400:
                    {
                        // Flair400 splits at the same limit as Flair325, between 20105 and 20106.
                        if (10101 <= argApplianceSoftwareVersion && 20105 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair400ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 20105;
                            retVal = true;
                        }
                        else if (20106 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair400ParameterSet_02(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 20106;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Flair450:
                    {
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair450ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }

                case ApplianceCommon.ApplianceType.Flair600:
                    {
                        if (10101 <= argApplianceSoftwareVersion && 99999 >= argApplianceSoftwareVersion)
                        {
                            this._parameterFile = new Flair600ParameterSet_01(argExtension, argSetFactoryValues);
                            this._parameterFile.ApplianceVersion = argApplianceSoftwareVersion;
                            this._parameterFile.ApplianceVersionMinimum = 10101;
                            this._parameterFile.ApplianceVersionMaximum = 99999;
                            retVal = true;
                        }
                        else
                        {
                            // No supported set, set empty
                            this._parameterFile = new WTWParameterSetEmpty();
                        }

                        break;
                    }
                #endregion

                // The constructor and Close arrive here with ApplianceType.None. retVal stays
                // false, so CreateNew never opens a set for None.
                case ApplianceCommon.ApplianceType.None:
                default:
                    {
                        // No device connected
                        this._parameterFile = new WTWParameterSetEmpty();
                        break;
                    }
            }

            // Callers that ignore this result, such as Close, still have the empty set installed
            // when no band matched.
            return retVal; 
        }

        /// <summary>
        /// Sets the state of the parameter set.
        /// </summary>
        /// <returns>True on success</returns>
        private bool ReadParametersFromFile()
        {
            bool retVal = false;
            // A new file object replaces any earlier one, so from here on _parameterSetFile no
            // longer refers to the previous set's file.
            this._parameterSetFile = new WTWParameterSetFile();

            // The file object's Open call decides whether a file is available. When it returns
            // false, nothing is read, a dialog is shown and the parameter object is left as it
            // was.
            if (this._parameterSetFile.Open())
            {
                WTWParameterSetFile fileRead;
                // The serializer reads a WTWParameterSetFile from the DataFile stream. The result
                // is a separate instance from _parameterSetFile, and only its values are copied
                // across.
                XmlSerializer reader = new XmlSerializer(typeof(WTWParameterSetFile));
                // Everything that can fail while loading throws inside this block and ends in the
                // same invalid-file dialog. That includes malformed XML, a missing record list, or
                // a ParameterCount larger than the number of stored records.
                try
                {
                    // read file
                    fileRead = (WTWParameterSetFile)reader.Deserialize(this._parameterSetFile.DataFile);

                    // restore settings
                    this.CopyDataFromParameterSetFile(fileRead);
                    // Raised here so listeners see the rebuilt set as soon as it is filled. Open
                    // raises the same event again after setting its flags.
                    this.CreateParameterSetChangedEvent(true);
                    retVal = true;
                }
                catch (Exception)
                {
                    // Reset variables and give notification about default creation
                    this._parameterSetFile = null;
                    // By this point CopyDataFromParameterSetFile may already have installed a
                    // typed set and filled part of it, so the placeholder is put back and no
                    // half-loaded set remains.
                    this._parameterFile = new WTWParameterSetEmpty();

                    // info to user
                    FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetInvalidFile");
                }
            }
            else
            {
                // info to user
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetOpenFileFailed");
            }

            return retVal;
        }

        /// <summary>
        /// Gets the state of the parameter set.
        /// </summary>
        /// <returns>True on success</returns>
        private bool WriteParametersToFile()
        {
            bool retVal = false;

            // get a new file aaccess
            this._parameterSetFile = new WTWParameterSetFile();

            // Copy current parameters to file
            retVal = this.CopyDataToParameterSetFile(this._parameterSetFile);

            // CopyDataToParameterSetFile always returns true, so the outcome depends on Create
            // alone. When Create fails, the dialog is shown and _parameterSetFile still holds the
            // filled but unwritten file object.
            if (retVal && this._parameterSetFile.Create())
            {
                // write file
                XmlSerializer reader = new XmlSerializer(typeof(WTWParameterSetFile));
                // The file object is both the holder of the output stream and the object being
                // serialized, so the metadata and records copied above are what end up in the XML.
                reader.Serialize(this._parameterSetFile.DataFile, this._parameterSetFile);
                // Flush pushes the buffered XML to the stream. The stream stays open and is closed
                // later through the file object's Close call, from Close or SaveAs.
                this._parameterSetFile.DataFile.Flush();
                retVal = true;
            }
            else
            {
                // info to user
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetCreateFileFailed");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Updates the set of parameters.
        /// </summary>
        /// <returns>True when the file was written.</returns>
        private bool UpdateParametersInFile()
        {
            bool retVal = false;

            // A null file object means no file was read or written, or the last read failed; the
            // user then gets a dialog and nothing is written.
            if (null != this._parameterSetFile)
            {
                // Update current parameters in file
                this.UpdateDataToParameterSetFile(this._parameterSetFile);

                // save settings
                if (this._parameterSetFile.Save())
                {
                    // write file
                    XmlSerializer reader = new XmlSerializer(typeof(WTWParameterSetFile));
                    // The whole record set is serialized again only after the file object's Save
                    // call succeeds. If Save returns false, the in-memory file copy has still been
                    // updated but nothing reaches the stream.
                    reader.Serialize(this._parameterSetFile.DataFile, this._parameterSetFile);
                    this._parameterSetFile.DataFile.Flush();
                    retVal = true;
                }
                else
                {
                    // info to user
                    FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetCreateFileFailed");
                }
            }
            else
            {
                // info to user
                FENRATRADialog.ShowError("ErrorDialogTitleParameterSet", "ErrorDialogMessageParameterSetNoOpenFileFound");
            }

            return retVal;
        }

        /// <summary>
        /// Copies all parameters to the base structure.
        /// this does not set the ControllerNumber and DefaultSourceId.
        /// </summary>
        /// <param name="argDestination">Parameter set to use to write to file. </param>
        /// <returns>True on success. </returns>
        private bool CopyDataToParameterSetFile(WTWParameterSetFile argDestination)
        {
            // SetName is always this same literal, whatever the appliance.
            argDestination.SetName = "ParameterSet";
            argDestination.Description = this._parameterFile.Description;
            // Appliance, extension and group are derived through ApplianceCommon from the
            // ControllerCode and ControllerType values held by the parameter object.
            // CopyDataFromParameterSetFile performs the reverse conversion when a file is loaded.
            argDestination.Appliance = ApplianceCommon.ConvertApplianceByteToApplianceType(this._parameterFile.ControllerCode);
            argDestination.ApplianceExtension = ApplianceCommon.ConvertControllerTypeByteToExtension(this._parameterFile.ControllerType);
            argDestination.ApplianceGroup = ApplianceCommon.ConvertControllerTypeByteToGroup(this._parameterFile.ControllerType);
            argDestination.ApplianceVersion = this._parameterFile.ApplianceVersion;
            argDestination.ApplianceVersionMinimum = this._parameterFile.ApplianceVersionMinimum;
            argDestination.ApplianceVersionMaximum = this._parameterFile.ApplianceVersionMaximum;
            // ParameterCount is the number of records written below, one per entry in the
            // Parameters collection. On loading, the loop trusts ParameterCount, so the two must
            // agree for the file to load again.
            argDestination.ParameterCount = (uint)this._parameterFile.Parameters.Count;
            // The record list is built from scratch, one record per entry in Parameters and in
            // collection order, holding each parameter's raw actual value, limits, step size and
            // factory value.
            argDestination.ParameterSet = new List<WTWParameterSetFile.ParameterRecord>();
            
            // All items
            for (int i = 0; i < this._parameterFile.Parameters.Count; i = i + 1)
            {
                WTWParameterSetFile.ParameterRecord item = new WTWParameterSetFile.ParameterRecord();
                item.Index = this._parameterFile.Parameters[i].Index;
                item.ActualValue = this._parameterFile.Parameters[i].RawActualValue;
                item.MinimumValue = this._parameterFile.Parameters[i].RawMinValue;
                item.MaximumValue = this._parameterFile.Parameters[i].RawMaxValue;
                item.StepSize = this._parameterFile.Parameters[i].RawStepSize;
                item.FactoryValue = this._parameterFile.Parameters[i].RawFactoryValue;
                argDestination.ParameterSet.Add(item);
            }

            // No path here can fail, so the first check in WriteParametersToFile always passes.
            return true;
        }

        /// <summary>
        /// Updates all parameters.
        /// This expects a argDestination with equal parameters present to store the writable items.  
        /// </summary>
        /// <param name="argDestination">Parameter set to use to update some of the parameters. </param>
        private void UpdateDataToParameterSetFile(WTWParameterSetFile argDestination)
        {
            // Rewrites the same fields as CopyDataToParameterSetFile, including the appliance
            // identity and version limits, so a file saved in place reflects the current set
            // completely.
            argDestination.SetName = "ParameterSet";
            argDestination.Description = this._parameterFile.Description;
            argDestination.Appliance = ApplianceCommon.ConvertApplianceByteToApplianceType(this._parameterFile.ControllerCode);
            argDestination.ApplianceExtension = ApplianceCommon.ConvertControllerTypeByteToExtension(this._parameterFile.ControllerType);
            argDestination.ApplianceGroup = ApplianceCommon.ConvertControllerTypeByteToGroup(this._parameterFile.ControllerType);
            argDestination.ApplianceVersion = this._parameterFile.ApplianceVersion;
            argDestination.ApplianceVersionMinimum = this._parameterFile.ApplianceVersionMinimum;
            argDestination.ApplianceVersionMaximum = this._parameterFile.ApplianceVersionMaximum;
            argDestination.ParameterCount = (uint)this._parameterFile.Parameters.Count;
            // Any records the file object already held, including those loaded by
            // CopyDataFromParameterSetFile, are replaced with a fresh list built from Parameters.
            argDestination.ParameterSet = new List<WTWParameterSetFile.ParameterRecord>();
            for (int i = 0; i < this._parameterFile.Parameters.Count; i = i + 1)
            {
                WTWParameterSetFile.ParameterRecord item = new WTWParameterSetFile.ParameterRecord();
                item.Index = this._parameterFile.Parameters[i].Index;
                item.ActualValue = this._parameterFile.Parameters[i].RawActualValue;
                item.MinimumValue = this._parameterFile.Parameters[i].RawMinValue;
                item.MaximumValue = this._parameterFile.Parameters[i].RawMaxValue;
                item.StepSize = this._parameterFile.Parameters[i].RawStepSize;
                item.FactoryValue = this._parameterFile.Parameters[i].RawFactoryValue;
                argDestination.ParameterSet.Add(item);
            }
        }

        /// <summary>
        /// Copies all parameters to the base structure.
        /// </summary>
        /// <param name="argSource">Parameter set read from file. </param>
        private void CopyDataFromParameterSetFile(WTWParameterSetFile argSource)
        {
            // Restore read in settings in parameter set
            this._parameterSetFile.FENRATRAFileHeader.FileType = argSource.FENRATRAFileHeader.FileType;
            // The header values from the loaded file are kept on the file object that remains in
            // use, so its file type, version numbers and timestamps stay with it for later saves.
            this._parameterSetFile.FENRATRAFileHeader.FileCompVersion = argSource.FENRATRAFileHeader.FileCompVersion;
            this._parameterSetFile.FENRATRAFileHeader.FileNonCompVersion = argSource.FENRATRAFileHeader.FileNonCompVersion;
            this._parameterSetFile.FENRATRAFileHeader.CreationTimeStamp = argSource.FENRATRAFileHeader.CreationTimeStamp;
            this._parameterSetFile.FENRATRAFileHeader.ChangedTimeStamp = argSource.FENRATRAFileHeader.ChangedTimeStamp;
            // Set name, description, appliance identity and version limits are taken as stored in
            // the file, without checking them against the bands in CreateNewParameterSet.
            this._parameterSetFile.SetName = argSource.SetName;
            this._parameterSetFile.Description = argSource.Description;
            this._parameterSetFile.Appliance = argSource.Appliance;
            this._parameterSetFile.ApplianceGroup = argSource.ApplianceGroup;
            this._parameterSetFile.ApplianceExtension = argSource.ApplianceExtension;
            this._parameterSetFile.ApplianceVersion = argSource.ApplianceVersion;
            this._parameterSetFile.ApplianceVersionMinimum = argSource.ApplianceVersionMinimum;
            this._parameterSetFile.ApplianceVersionMaximum = argSource.ApplianceVersionMaximum;

            // Restore read in settings in current appliance
            this._currentAppliance = new ApplianceCommon.ApplianceFullType(
                this._parameterSetFile.Appliance, 
                this._parameterSetFile.ApplianceGroup, 
                this._parameterSetFile.ApplianceExtension,
                "", 
                this._parameterSetFile.ApplianceVersion);

            // Restore to proper parameter set
            // The CreateNewParameterSet call rebuilds the typed set for the file's appliance and
            // version with factory values. A file of an appliance or version that has no set here
            // is refused: the exception ends in the invalid-file dialog of ReadParametersFromFile.
            if (false == this.CreateNewParameterSet(argSource.Appliance, argSource.ApplianceExtension, argSource.ApplianceVersion, true))
            {
                throw new InvalidDataException("No parameter set for the appliance and version of this file.");
            }

            // The description, change timestamp and controller values from the file are written
            // onto the rebuilt set.
            this._parameterFile.Description = argSource.Description;
            this._parameterFile.DateTimeStamp = argSource.FENRATRAFileHeader.ChangedTimeStamp;
            // ControllerCode and ControllerType are rebuilt from the file's appliance, extension
            // and group, the inverse of the conversion used when writing.
            this._parameterFile.ControllerCode = ApplianceCommon.ConvertApplianceTypeToApplianceByte(argSource.Appliance);
            this._parameterFile.ControllerType = ApplianceCommon.ConvertExtensionGroupToControllerTypeByte(argSource.ApplianceExtension, argSource.ApplianceGroup);
            // The file object's record list starts empty and is refilled in the loop, so it ends
            // up holding exactly the records read, including any whose index the new set does not
            // know.
            this._parameterSetFile.ParameterSet = new List<WTWParameterSetFile.ParameterRecord>();
            // The loop below runs this many times and indexes the stored records directly, so a
            // count larger than the list throws and Open reports an invalid file.
            this._parameterSetFile.ParameterCount = argSource.ParameterCount;

            // Add entries to list based on read in parameters
            for (int i = 0; i < argSource.ParameterCount; i = i + 1)
            {
                // Find item in list
                WTWParameterDefinition paramItem = this._parameterFile.GetDataItemFromCollection((byte)argSource.ParameterSet[i].Index);

                // Prepare item in file copy
                WTWParameterSetFile.ParameterRecord fileItem = new WTWParameterSetFile.ParameterRecord();

                // Update param item
                if (null != paramItem)
                {
                    // paramItem is null when the typed set has no parameter with that index, and
                    // such a record changes nothing in memory. Otherwise the file's raw values
                    // override everything the constructor set, including the limits, step size and
                    // factory value, not just the actual value.
                    paramItem.RawActualValue = argSource.ParameterSet[i].ActualValue;
                    paramItem.RawMinValue = argSource.ParameterSet[i].MinimumValue;
                    paramItem.RawMaxValue = argSource.ParameterSet[i].MaximumValue;
                    paramItem.RawStepSize = argSource.ParameterSet[i].StepSize;
                    paramItem.RawFactoryValue = argSource.ParameterSet[i].FactoryValue;
                    // Only writable items are flagged as modified; read-only items take the file's
                    // values but keep their modified flag unchanged.
                    if (false == paramItem.IsReadOnly)
                    {
                        paramItem.IsModified = true;
                    }
                }

                // Update copy for file
                if (null != fileItem)
                {
                    // fileItem was created just above, so this branch runs for every record and
                    // copies it field by field, whether or not a matching parameter was found.
                    fileItem.Index = argSource.ParameterSet[i].Index;
                    fileItem.ActualValue = argSource.ParameterSet[i].ActualValue;
                    fileItem.MinimumValue = argSource.ParameterSet[i].MinimumValue;
                    fileItem.MaximumValue = argSource.ParameterSet[i].MaximumValue;
                    fileItem.StepSize = argSource.ParameterSet[i].StepSize;
                    fileItem.FactoryValue = argSource.ParameterSet[i].FactoryValue;

                    this._parameterSetFile.ParameterSet.Add(fileItem);
                }
            }
        }

        #region Event handling
        /// <summary>
        /// Defines a delegate for handling the action to be performed at
        /// time the change function is triggered
        /// </summary> 
        /// <param name="sender">Source of event. </param>
        /// <param name="e">Spare event parameters. </param>
        public delegate void HandleParameterSetChangedEvent(object sender, ParameterSetChangedEventArgs e);

        /// <summary>
        /// Carries one flag to ParameterSetChangedEvent handlers. Every call in this class passes
        /// true, whether the set was created, loaded or closed.
        /// </summary>
        public class ParameterSetChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Contains a flag indicating that the event was triggered 
            /// because a new set (from file or appliance) is available. 
            /// </summary>
            public bool NewSetCreated;

            public ParameterSetChangedEventArgs(bool argNewSetCreated)
            {
                this.NewSetCreated = argNewSetCreated;
            }
        }

        /// <summary>
        /// Defines a delegate for handling the action to be performed at
        /// time the change function is triggered
        /// </summary> 
        /// <param name="sender">Source of event. </param>
        /// <param name="e">Spare event parameters. </param>
        public delegate void HandleParameterSetInfoChangedEvent(object sender, ParameterSetInfoChangedEventArgs e);

        /// <summary>
        /// Carries the short file name to ParameterSetInfoChangedEvent handlers. Close always
        /// passes an empty name, and CreateNew and Open pass one only when no file object exists.
        /// </summary>
        public class ParameterSetInfoChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Contains the shortname of a file.
            /// If empty no file is used
            /// </summary>
            public string FileName;
            public ParameterSetInfoChangedEventArgs(string argFileName)
            {
                this.FileName = argFileName;
            }
        }

        /// <summary>Holds the event that gets fired when the parameter set is changed.</summary>
        public event HandleParameterSetChangedEvent ParameterSetChangedEvent;

        /// <summary>Fires the parameter set changed event. </summary>
        public void CreateParameterSetChangedEvent(bool argNewSetCreated)
        {
            ParameterSetChangedEventArgs args = new ParameterSetChangedEventArgs(argNewSetCreated);

            // With no subscriber, nothing happens. Handlers receive a null sender, so they must
            // reach the set through Instance rather than through the sender argument.
            if (null != this.ParameterSetChangedEvent)
            {
                this.ParameterSetChangedEvent(null, args);
            }
        }

        /// <summary>Holds the event that gets fired when the parameter set info is changed.</summary>
        public event HandleParameterSetInfoChangedEvent ParameterSetInfoChangedEvent;

        /// <summary>
        /// Raised by CreateNew, Open, Close, Save and SaveAs, and by SetSaveNeeded when the dirty
        /// flag changes. Like the other event, it passes a null sender and is skipped when nobody
        /// has subscribed.
        /// </summary>
        public void CreateParameterSetInfoChangedEvent(string argFileName)
        {
            ParameterSetInfoChangedEventArgs args = new ParameterSetInfoChangedEventArgs(argFileName);

            if (null != this.ParameterSetInfoChangedEvent)
            {
                this.ParameterSetInfoChangedEvent(null, args);
            }
        }

        #endregion
    }
}
