/*
 * Lets the user pick an appliance model, one of its software version ranges and whether extra
 * functions are on, and turns that choice into an ApplianceFullType that callers read through
 * NewAppliance after the dialog returns true. The constructor first merges a culture-specific
 * resource dictionary, because the appliance list takes its display names from those resources. It
 * then fills the appliance box, preselects the entry matching an optional default appliance and
 * builds the version box for that entry. Whenever the appliance selection changes, the version box
 * is cleared and rebuilt, and the controller-type and extra-functions controls are shown or
 * collapsed for that model. OK combines the selected appliance, the first version of the selected
 * range and the checkbox state into the result, while Cancel only sets DialogResult to false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using System.Threading;

using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Dialogs {
    /// <summary>
    /// Interaction logic for ParameterSetNewDialog.xaml
    /// </summary>
    public partial class ParameterSetNewDialog : Window {
        /// <summary>
        /// Result built by btnOk_Click; it stays null until OK is pressed, so callers should read
        /// NewAppliance only after a true DialogResult.
        /// </summary>
        private ApplianceFullType _newAppliance;
        /// <summary>
        /// Backing field for SelectedControllerType; the constructor sets it from the default
        /// appliance's extension, or to NoSelection when no default is given.
        /// </summary>
        private SelectedControllerTypeType _selectedControllerType;
        
        #region Constructor's
        /// <summary>
        /// argDefaultType may be null, which selects the first appliance and chooses no controller
        /// type. Otherwise its extension sets the controller type and the checkbox, and its
        /// appliance picks the matching combo entry. Example: a default of Flair325 with
        /// ExtensionType.Plus gives SelectedControllerType Plus, a checked extra-functions box and
        /// appliance index 11.
        /// </summary>
        public ParameterSetNewDialog(ApplianceFullType argDefaultType) {
            InitializeComponent();
            // Must run before FillComboBoxSelectAppliance, whose resource lookups need the
            // dictionary merged here.
            SetLanguageDictionary();

            // Bindings in the window's markup that name no source resolve against this window's
            // own properties.
            DataContext = this;

            // The appliance list must exist before the SelectedIndex assignments below, because
            // those indices refer to positions in this list.
            FillComboBoxSelectAppliance();

            // Without a default, index 0 selects the first listed appliance.
            // FillComboBoxSelectVersionRange at the end then finds a selected item, as it also
            // does after every branch of the else part.
            if (argDefaultType == null) {
                SelectedControllerType = SelectedControllerTypeType.NoSelection;
                comboBoxSelectAppliance.SelectedIndex = 0;
            } else {
                // Maps the default's extension onto the controller type and the checkbox: Basic
                // gives an unchecked box, Plus a checked one, and any other value gives
                // NoSelection with an unchecked box.
                switch (argDefaultType.ApplianceExtension)
                {
                    case ExtensionType.Basic:
                        SelectedControllerType = SelectedControllerTypeType.Basic;
                        chkBoxExtraFunctions.IsChecked = false;
                        break;
                    case ExtensionType.Plus:
                        SelectedControllerType = SelectedControllerTypeType.Plus;
                        chkBoxExtraFunctions.IsChecked = true;
                        break;
                    default:
                        SelectedControllerType = SelectedControllerTypeType.NoSelection;
                        chkBoxExtraFunctions.IsChecked = false;
                        break;
                }
                // Each case selects the combo index at which FillComboBoxSelectAppliance added
                // that appliance, so the two lists must stay in step. For example, Sky150 is the
                // fourth entry added, hence index 3, and CWLF250, added sixteenth, gets 15.
                switch (argDefaultType.Appliance)
                {
                    case ApplianceType.Excellent180:
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        chkBoxExtraFunctions.Visibility = Visibility.Collapsed;
                        comboBoxSelectAppliance.SelectedIndex = 0;
                        break;
                    case ApplianceType.Excellent300:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 1;
                        break;
                    case ApplianceType.Excellent400:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 2;
                        break;
                    // CWLF250 and CWLF350 sit at the end of the appliance list, at 15 and 16, even
                    // though they come earlier in this switch.
                    case ApplianceType.CWLF250:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypePlus.Visibility = Visibility.Collapsed;
                        comboBoxSelectAppliance.SelectedIndex = 15;
                        break;
                    case ApplianceType.CWLF350:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypePlus.Visibility = Visibility.Collapsed;
                        comboBoxSelectAppliance.SelectedIndex = 16;
                        break;
                    case ApplianceType.Sky150:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 3;
                        break;
                    case ApplianceType.Sky200:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 4;
                        break;
                    case ApplianceType.Sky300:
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        chkBoxExtraFunctions.Visibility = Visibility.Collapsed;
                        comboBoxSelectAppliance.SelectedIndex = 5;
                        break;
                    case ApplianceType.CWLTower300:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 6;
                        break;
                    case ApplianceType.DecentralAir70:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Collapsed;
                        rdbtnControllerTypePlus.Visibility = Visibility.Collapsed;
                        comboBoxSelectAppliance.SelectedIndex = 7;
                        break;
                    case ApplianceType.Fwl100:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 8;
                        break;
                    case ApplianceType.Ease200:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 9;
                        break;
                    case ApplianceType.Flair225:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 10;
                        break;
                    case ApplianceType.Flair325:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 11;
                        break;
                    case ApplianceType.Flair400:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 12;
                        break;
                    case ApplianceType.Flair450:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 13;
                        break;
                    case ApplianceType.Flair600:
                        chkBoxExtraFunctions.Visibility = Visibility.Visible;
                        lblSelectControllerType.Visibility = Visibility.Visible;
                        rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                        rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                        comboBoxSelectAppliance.SelectedIndex = 14;
                        break;
                    // An appliance not listed here falls back to the first entry, Excellent180,
                    // and leaves the visibility of the four controls untouched until the refill
                    // below sets it.
                    default:
                        comboBoxSelectAppliance.SelectedIndex = 0;
                        break;
                }
            }

            // Runs last and sets the same four visibilities again for the selected appliance, so
            // its settings are the ones the dialog shows. For CWLF250, for instance, it makes the
            // controller-type radio buttons visible again after the switch above collapsed them.
            FillComboBoxSelectVersionRange();
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Appliance box entry: holds the enum value for btnOk_Click and returns the localized name
        /// from ToString, which the combo box displays as the item text.
        /// </summary>
        private class ComboBoxApplianceItem {
            private ApplianceType _appliance;
            private string _name;

            public ComboBoxApplianceItem(ApplianceType argAppliance, string argName) {
                _appliance = argAppliance;
                _name = argName;
            }

            public override string ToString() {
                return _name;
            }

            #region Properties Getters and Setters
            public ApplianceType Appliance {
                get {
                    return _appliance;
                }
            }
            #endregion
        }

        /// <summary>
        /// Version box entry for one range of software versions, stored as numbers whose decimal
        /// digits group into pairs, plus a file version; the display text is built once, in the
        /// constructor.
        /// </summary>
        private class ComboBoxVersionRangeItem {
            private uint _firstSoftwareVersion;
            private uint _lastSoftwareVersion;
            /// <summary>
            /// Carried alongside the range; in the lists below it counts 1, 2, 3 and so on in the
            /// order the ranges are added for each appliance.
            /// </summary>
            private uint _fileVersion;
            private string _versionRangeString;

            /// <summary>
            /// Formats each bound as "S" followed by the digits split into three dot-separated
            /// groups, of which the last two always have two digits. Example: (10503, 10603, 1)
            /// gives "S1.05.03 - S1.06.03", and a bound of 99999 gives "S9.99.99".
            /// </summary>
            public ComboBoxVersionRangeItem(uint argFirstSoftwareVersion, uint argLastSoftwareVersion, uint argFileVersion) {
                _firstSoftwareVersion = argFirstSoftwareVersion;
                _lastSoftwareVersion = argLastSoftwareVersion;
                _fileVersion = argFileVersion;

                String tmp;
                // Six-digit values get a two-digit first group: 100203 formats as "100203" and
                // becomes "S10.02.03". Values of seven or more digits still use only their first
                // six characters, so 1234567 shows as "S12.34.56".
                if (_firstSoftwareVersion > 99999) {
                    tmp = _firstSoftwareVersion.ToString("D6");
                    _versionRangeString = "S" + tmp[0] + tmp[1] + "." + tmp[2] + tmp[3] + "." + tmp[4] + tmp[5];
                } else {
                    // Up to 99999, D5 left-pads with zeros, so 503 becomes "00503" and shows as
                    // "S0.05.03", and 0 shows as "S0.00.00".
                    tmp = _firstSoftwareVersion.ToString("D5");
                    _versionRangeString = "S" + tmp[0] + "." + tmp[1] + tmp[2] + "." + tmp[3] + tmp[4];
                }
                _versionRangeString += " - ";
                // The last bound follows the same two rules independently of the first, so one
                // range text may mix the five- and six-digit forms.
                if (_lastSoftwareVersion > 99999) {
                    tmp = _lastSoftwareVersion.ToString("D6");
                    _versionRangeString += "S" + tmp[0] + tmp[1] + "." + tmp[2] + tmp[3] + "." + tmp[4] + tmp[5];
                } else {
                    tmp = _lastSoftwareVersion.ToString("D5");
                    _versionRangeString += "S" + tmp[0] + "." + tmp[1] + tmp[2] + "." + tmp[3] + tmp[4];
                }
            }

            /// <summary>
            /// The combo box shows this text, for example "S1.08.06 - S9.99.99" for the open-ended
            /// ranges.
            /// </summary>
            public override string ToString() {
                return _versionRangeString;
            }

            #region Properties Getters and Setters
            public UInt32 FileVersion {
                get {
                    return _fileVersion;
                }
            }
            public UInt32 FirstSoftwareVersion {
                get {
                    return _firstSoftwareVersion;
                }
            }
            public UInt32 LastSoftwareVersion {
                get {
                    return _lastSoftwareVersion;
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Adds one entry per appliance in a fixed order whose positions, from 0 for Excellent180
        /// to 16 for CWLF350, are the indices the constructor selects; reordering or inserting here
        /// shifts those indices. Calling it again appends a second copy of every entry.
        /// </summary>
        public void FillComboBoxSelectAppliance() {
            // FindResource searches the window's resources, including the merged language
            // dictionary, and throws if a key is not found; ToString turns the found resource into
            // the entry text.
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Excellent180, this.FindResource("WolfApplianceTypeExcellent180").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Excellent300, this.FindResource("WolfApplianceTypeExcellent300").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Excellent400, this.FindResource("WolfApplianceTypeExcellent400").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Sky150, this.FindResource("WolfApplianceTypeSky150").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Sky200, this.FindResource("WolfApplianceTypeSky200").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Sky300, this.FindResource("WolfApplianceTypeSky300").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.CWLTower300, this.FindResource("WolfApplianceTypeCWLTower300").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.DecentralAir70, this.FindResource("WolfApplianceTypeDecentralAir70").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Fwl100, this.FindResource("ApplianceTypeFwl100").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Ease200, this.FindResource("ApplianceTypeEase200").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Flair225, this.FindResource("WolfApplianceTypeFlair225").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Flair325, this.FindResource("WolfApplianceTypeFlair325").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Flair400, this.FindResource("WolfApplianceTypeFlair400").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Flair450, this.FindResource("WolfApplianceTypeFlair450").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.Flair600, this.FindResource("WolfApplianceTypeFlair600").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.CWLF250, this.FindResource("WolfApplianceTypeCWLF250").ToString()));
            comboBoxSelectAppliance.Items.Add(new ComboBoxApplianceItem(ApplianceType.CWLF350, this.FindResource("WolfApplianceTypeCWLF350").ToString()));
        }

        /// <summary>
        /// Rebuilds the version box for the selected appliance and sets which controller-type and
        /// extra-functions controls are shown. An appliance must be selected, because the cast
        /// result is used without a null check. Each case preselects its last range, which is the
        /// one ending at 99999.
        /// </summary>
        public void FillComboBoxSelectVersionRange() {
            ComboBoxApplianceItem tmp = (ComboBoxApplianceItem)comboBoxSelectAppliance.SelectedItem;
            // Clearing first keeps the ranges of the previously selected appliance from piling up,
            // since this runs on every appliance change.
            comboBoxSelectVersionRange.Items.Clear();

            // Every entry that FillComboBoxSelectAppliance adds has a case here. An appliance
            // without one would leave the version box empty and its SelectedItem null, and
            // btnOk_Click reads that item.
            switch (tmp.Appliance) {
                case ApplianceType.Excellent180:
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    chkBoxExtraFunctions.Visibility = Visibility.Collapsed;
                    // Arguments are the first version, the last version and the file version, so
                    // this entry reads "S1.05.03 - S1.06.03". Ranges go upward in order and can
                    // leave gaps, such as 10707 to 10800 here, that no entry covers.
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10503, 10603, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 6));
                    // Index 5 is the sixth and last range, "S1.08.06 - S9.99.99".
                    comboBoxSelectVersionRange.SelectedIndex = 5;
                    break;
                case ApplianceType.Excellent300:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10502, 10603, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 6));
                    comboBoxSelectVersionRange.SelectedIndex = 5;
                    break;
                case ApplianceType.Excellent400:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10401, 10403, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10502, 10603, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 6));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 7));
                    comboBoxSelectVersionRange.SelectedIndex = 6;
                    break;
                case ApplianceType.Sky150:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10504, 10603, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 6));
                    comboBoxSelectVersionRange.SelectedIndex = 5;
                    break;
                // Unlike the constructor's Sky200 case, this collapses the extra-functions box,
                // and since this method runs after the constructor's switch, the box ends up
                // hidden. A hidden box keeps its IsChecked value, which btnOk_Click still reads.
                case ApplianceType.Sky200:
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    chkBoxExtraFunctions.Visibility = Visibility.Collapsed;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10702, 10706, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 3));
                    comboBoxSelectVersionRange.SelectedIndex = 2;
                    break;
                case ApplianceType.Sky300:
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    chkBoxExtraFunctions.Visibility = Visibility.Collapsed;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10401, 10403, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10502, 10603, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 6));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 7));
                    comboBoxSelectVersionRange.SelectedIndex = 6;
                    break;
                case ApplianceType.CWLTower300:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    // A one-version range: both bounds are 10603, so the entry reads "S1.06.03 -
                    // S1.06.03".
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10603, 10603, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10604, 10605, 2));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10606, 10607, 3));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10608, 10706, 4));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10801, 10805, 5));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 6));
                    comboBoxSelectVersionRange.SelectedIndex = 5;
                    break;
                // Only the extra-functions box stays visible for this model; the controller-type
                // label and both radio buttons collapse.
                case ApplianceType.DecentralAir70:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Collapsed;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Collapsed;
                    rdbtnControllerTypePlus.Visibility = Visibility.Collapsed;
                    // A single range from "S1.01.01" to "S9.99.99", so the only choice is
                    // preselected at index 0.
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.Fwl100:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.Ease200:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.Flair225:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.Flair325:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    // The range splits at 20105/20106: the entries read "S1.01.01 - S2.01.05" and
                    // "S2.01.06 - S9.99.99", and index 1 preselects the newer one.
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 20105, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(20106, 99999, 2));
                    comboBoxSelectVersionRange.SelectedIndex = 1;
                    break;
                case ApplianceType.Flair400:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 20105, 1));
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(20106, 99999, 2));
                    comboBoxSelectVersionRange.SelectedIndex = 1;
                    break;
                case ApplianceType.Flair450:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.Flair600:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10101, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                // Both CWLF models offer one range starting at "S1.08.06" and show all four
                // controls.
                case ApplianceType.CWLF250:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
                case ApplianceType.CWLF350:
                    chkBoxExtraFunctions.Visibility = Visibility.Visible;
                    lblSelectControllerType.Visibility = Visibility.Visible;
                    rdbtnControllerTypeBasic.Visibility = Visibility.Visible;
                    rdbtnControllerTypePlus.Visibility = Visibility.Visible;
                    comboBoxSelectVersionRange.Items.Add(new ComboBoxVersionRangeItem(10806, 99999, 1));
                    comboBoxSelectVersionRange.SelectedIndex = 0;
                    break;
            }
        }

        #region Properties Getters and Setters
        /// <summary>
        /// Assigned by the constructor; btnOk_Click takes the extension from the checkbox, not from
        /// this value.
        /// </summary>
        public SelectedControllerTypeType SelectedControllerType {
            get {
                return _selectedControllerType;
            }
            set {
                _selectedControllerType = value;
            }
        }        
        /// <summary>
        /// Read-only result, set only by btnOk_Click and null until then.
        /// </summary>
        public ApplianceFullType NewAppliance {
            get {
                return _newAppliance;
            }
        }
        #endregion
        
        #region Buttons
        /// <summary>
        /// Builds the result from the two selections and closes with true. Example: Flair325 with
        /// "S2.01.06 - S9.99.99" selected and the box unchecked gives ApplianceFullType(Flair325,
        /// Ventilation, Basic, "", 20106); only the first version of the range is passed on.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e) {
            ComboBoxApplianceItem appliance = (ComboBoxApplianceItem)comboBoxSelectAppliance.SelectedItem;
            ComboBoxVersionRangeItem versionRange = (ComboBoxVersionRangeItem)comboBoxSelectVersionRange.SelectedItem;

            // IsChecked is a nullable bool read through Value, which throws if the box is in its
            // indeterminate state; checked gives ExtensionType.Plus and unchecked gives Basic.
            if (chkBoxExtraFunctions.IsChecked.Value) {
                // The group type depends only on the appliance: Valve maps to Actuator,
                // MultiRoomCtrl to Controller, and every other appliance to Ventilation.
                if (appliance.Appliance == ApplianceType.Valve) {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Actuator, ExtensionType.Plus, "", versionRange.FirstSoftwareVersion);
                } else if (appliance.Appliance == ApplianceType.MultiRoomCtrl) {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Controller, ExtensionType.Plus, "", versionRange.FirstSoftwareVersion);
                } else {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Ventilation, ExtensionType.Plus, "", versionRange.FirstSoftwareVersion);
                }
            } else {
                if (appliance.Appliance == ApplianceType.Valve) {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Actuator, ExtensionType.Basic, "", versionRange.FirstSoftwareVersion);
                } else if (appliance.Appliance == ApplianceType.MultiRoomCtrl) {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Controller, ExtensionType.Basic, "", versionRange.FirstSoftwareVersion);
                } else {
                    _newAppliance = new ApplianceFullType(appliance.Appliance, ControllerGroupType.Ventilation, ExtensionType.Basic, "", versionRange.FirstSoftwareVersion);
                }
            }
            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return this value.
            DialogResult = true;
        }

        /// <summary>
        /// Closes with false without building a result.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Merges the dictionary for the current culture into the window's own resources, which
        /// FindResource searches first; each call adds one more merged dictionary.
        /// </summary>
        private void SetLanguageDictionary() {
            ResourceDictionary dictionaryLanguage = new ResourceDictionary();

            // The culture's name, such as "de-DE", selects which dictionary the Source points to.
            dictionaryLanguage.Source = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            Resources.MergedDictionaries.Add(dictionaryLanguage);
        }

        /// <summary>
        /// Rebuilds the version list whenever the appliance choice changes, so that the version box
        /// matches the newly chosen model.
        /// </summary>
        private void comboBoxSelectAppliance_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            FillComboBoxSelectVersionRange();
        }
        #endregion

        /// <summary>
        /// Controller type the dialog tracks. The constructor maps ExtensionType Basic and Plus to
        /// the matching values, and maps any other extension, or a missing default, to NoSelection.
        /// </summary>
        public enum SelectedControllerTypeType {
            NoSelection,
            Basic,
            Plus
        };
    }
}
