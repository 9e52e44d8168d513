/*
 * Shows a window where the user picks which data items to log and sets the logging interval in
 * minutes and seconds. The constructor merges a language dictionary, sets the localized title, and
 * splits the shared logger's interval into minute and second fields. It then picks a sub-dialog
 * that matches the current appliance type and firmware version, and places it in the content host.
 * The select and deselect buttons forward to that sub-dialog when one exists. OK asks the
 * sub-dialog to store its settings, writes the recombined interval back to the logger and closes
 * the window. Cancel closes it without writing anything.
 */
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Dialogs.Devices.Excellent180;
using VelraLia.DalveTro.Dialogs.Devices.Excellent300;
using VelraLia.DalveTro.Dialogs.Devices.Excellent400;
using VelraLia.DalveTro.Dialogs.Devices.Excellent450;
using VelraLia.DalveTro.Dialogs.Devices.Flair;
using VelraLia.DalveTro.Dialogs.Devices.Sky200;
using VelraLia.DalveTro.Dialogs.Devices.Sky150;
using VelraLia.DalveTro.Dialogs.Devices.Sky300;
using VelraLia.DalveTro.Dialogs.Devices.ConstantRPM400;
using VelraLia.DalveTro.Dialogs.Devices.CWLF250;
using VelraLia.DalveTro.Dialogs.Devices.CWLF350;
using VelraLia.DalveTro.Dialogs.Devices.CWLTower300;
using VelraLia.DalveTro.Dialogs.Devices.Elan4;
using VelraLia.DalveTro.Dialogs.Devices.Elan10;
using VelraLia.DalveTro.Dialogs.Devices.DecentralAir70;
using VelraLia.DalveTro.Dialogs.Devices.Nather300;
using VelraLia.DalveTro.Dialogs.Devices.RenoventElan300;
using VelraLia.DalveTro.Dialogs.Devices.LorviNo;
using VelraLia.DalveTro.Dialogs.Devices.Mivolia300C;
using VelraLia.DalveTro.Dialogs.Devices.Mivolia300W300;
using VelraLia.DalveTro.Dialogs.Devices.Mivolia300W400;
using System;
using System.Windows;
using System.Windows.Markup;

namespace VelraLia.DalveTro.Dialogs.Devices
{
    /// <summary>
    /// Interaction logic for LogItemSelectDialog.xaml
    /// </summary>
    public partial class LogItemSelectDialog : Window, IComponentConnector
    {
        /// <summary>
        /// creates fresh instance of LogItemSelectDialog
        /// </summary>
        public LogItemSelectDialog()
        {
            // InitializeComponent must run first, because later steps write to the named elements
            // txtbMinutesValue, txtbSecondsValue and contentLogItemSelectDialog, which exist only
            // after the XAML is loaded.
            this.InitializeComponent();
            // The language dictionary is merged before the title lookup below, so FindResource can
            // resolve the key in the language chosen from the thread's current culture.
            this.SetLanguageDictionary();
            try
            {
                // FindResource throws ResourceReferenceKeyNotFoundException when no merged or
                // inherited dictionary holds the key, which leads to the fallback below.
                this.Title = FindResource("DialogTitleSelectDataItemsForLogging").ToString();
            }
            catch (System.Windows.ResourceReferenceKeyNotFoundException)
            {
                // If the key is missing, the raw key text becomes the title, so the window still
                // opens with a readable caption.
                this.Title = "DialogTitleSelectDataItemsForLogging";
            }
            catch (System.Exception exc)
            {
                // Any other failure is shown to the user and construction carries on, so the title
                // keeps whatever the XAML gave it.
                System.Windows.MessageBox.Show(exc.Message);
            }
            // The same logger reference is used later by btnOk_Click to write the new interval, so
            // reading and writing go to one object.
            _loggerWTWDataItems = WTWDataItemLogger.Instance;

            // initialize time managing
            _actualSecondsValue = _loggerWTWDataItems.LogIntervalTime % MAXIMUM_SECONDS;
            // The stored interval is in seconds and is split by integer arithmetic. For example,
            // 125 becomes 2 minutes and 5 seconds. Minutes are not clamped here: 4000 gives 66
            // minutes and 40 seconds, and the increment button then cannot raise the minutes
            // further, while decrement still works.
            _actualMinutesValue = _loggerWTWDataItems.LogIntervalTime / MAXIMUM_SECONDS;
            // The format "{0,2:00}" pads to at least two digits, so 5 shows as "05" and 12 as
            // "12".
            txtbMinutesValue.Text = String.Format("{0,2:00}", _actualMinutesValue);
            txtbSecondsValue.Text = String.Format("{0,2:00}", _actualSecondsValue);

            // Each appliance case tests CurrentSoftwareVersionNumber against inclusive ranges and
            // creates the numbered sub-dialog variant for the first range that matches. A version
            // outside every range for its type leaves the field null. The host then shows nothing,
            // and only the timing controls have any effect.
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceType.Excellent180:
                    // Worked example: version 10600 falls in 10503–10603 and gets _01, version
                    // 10604 gets _02, and version 10400 matches neither range and gets null.
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10503) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new Excellent180LogItemSelectDialog_01();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Excellent180LogItemSelectDialog_02();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Excellent300:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10502) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new Excellent300LogItemSelectDialog_01();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Excellent300LogItemSelectDialog_02();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Excellent400:
                    // Excellent400 has three variants with a gap between them. Versions 10404
                    // through 10501 match none of the ranges and get null.
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10401) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        _currentLogItemSelectDialog = new Excellent400LogItemSelectDialog_01();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10502) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new Excellent400LogItemSelectDialog_02();

                    }
                        else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Excellent400LogItemSelectDialog_03();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Excellent450:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Excellent450LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Sky150:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10504) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new Sky150LogItemSelectDialog_01();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Sky150LogItemSelectDialog_02();

                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Sky200:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10702) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Sky200LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Sky300:
                    // Sky300 uses the same three ranges as Excellent400, so versions 10404 through
                    // 10501 also get null here.
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10401) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        _currentLogItemSelectDialog = new Sky300LogItemSelectDialog_01();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10502) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new Sky300LogItemSelectDialog_02();

                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Sky300LogItemSelectDialog_03();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.ConstantRPM400:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10505) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new ConstantRPM400LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.CWLF250:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10809) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new CWLF250LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.CWLF350:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10809) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new CWLF350LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.CWLTower300:
                    // The first range starts and ends at 10603, so only that exact version gets
                    // variant _01. Anything below it gets null.
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10603) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        _currentLogItemSelectDialog = new CWLTower300LogItemSelectDialog_01();
                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new CWLTower300LogItemSelectDialog_02();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                    case ApplianceType.Elan4:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10104) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Elan4LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                // Elan10, Elan16 and Elan25 share one case, so all three use the Elan10 sub-dialog
                // with the same version threshold.
                case ApplianceType.Elan10:
                case ApplianceType.Elan16:
                case ApplianceType.Elan25:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10103) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Elan10LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.DecentralAir70:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10101) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new DecentralAir70LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Nather300:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10703) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Nather300LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.RenoventElan300:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10604) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new RenoventElan300LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.LorviNo:
                    // Only the exact version 10104 gets _01. From 10105 upward the appliance gets
                    // _02.
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10104) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10104))
                    {
                        _currentLogItemSelectDialog = new LorviNoLogItemSelectDialog_01();
                    }
                    else if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10105) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new LorviNoLogItemSelectDialog_02();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Mivolia300C:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10101) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Mivolia300CLogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Mivolia300W300:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10101) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Mivolia300W300LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                case ApplianceType.Mivolia300W400:
                    if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10101) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        _currentLogItemSelectDialog = new Mivolia300W400LogItemSelectDialog_01();
                    }
                    else
                    {
                        _currentLogItemSelectDialog = null;
                    }
                    break;
                    // This group of appliance types all share the Flair sub-dialog and the larger
                    // window size set below.
                    case ApplianceType.Fwl100:
                    case ApplianceType.Ease200:
                    case ApplianceType.Flair225:
                case ApplianceType.Flair325:
                case ApplianceType.Flair400:
                case ApplianceType.Flair450:
                case ApplianceType.Flair600:
                case ApplianceType.Mivolia300WH32SC325:
                case ApplianceType.Mivolia300WH32SC400:
                case ApplianceType.Mivolia300WH32SA225:
                case ApplianceType.Mivolia300WH32SA600:
                    {
                        // The window is resized to 800 by 800 before the version check, so the
                        // enlarged size applies even when the version matches nothing and no
                        // sub-dialog is shown.
                        this.Height = 800.0;
                        this.Width = 800.0;
                        if ((ServicedAppliance.CurrentSoftwareVersionNumber >= 10101) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                        {
                            _currentLogItemSelectDialog = new FlairLogItemSelectDialog_01();
                        }
                        else
                        {
                            _currentLogItemSelectDialog = null;
                        }

                        break;
                    }
                default:
                    // For appliance types without a case, _currentLogItemSelectDialog keeps its
                    // field initializer value of null. The assignment after the switch then sets
                    // the content to null again.
                    contentLogItemSelectDialog.Content = null;
                    break;
            }
            // This single assignment places the chosen sub-dialog in the content host. A null
            // value leaves the host empty.
            contentLogItemSelectDialog.Content = _currentLogItemSelectDialog;
        }

        // event handler definitions
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The field is null when no variant matched. In that case storing the item selection
            // is skipped, but the interval below is still written.
            if (null != _currentLogItemSelectDialog)
            {
                // The hosted sub-dialog is asked to store its item selection before the window
                // closes. This is the only place where the selection is kept.
                _currentLogItemSelectDialog.StoreNewSettings();
            }

            // do the timing
            _loggerWTWDataItems.LogIntervalTime = _actualSecondsValue + MAXIMUM_SECONDS * _actualMinutesValue;

            // Before this line the interval is recombined into seconds, for example 2 minutes and
            // 5 seconds gives 5 + 60 * 2 = 125. Setting DialogResult closes a window opened with
            // ShowDialog and makes that call return true.
            DialogResult = true;
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns false. StoreNewSettings is not called and the logger's interval
            // is not written, so the minute and second edits are dropped.
            DialogResult = false;
        }
        private void btnSelectMainGroup_Click(object sender, RoutedEventArgs e)
        {
            if (null != _currentLogItemSelectDialog)
            {
                // The value true is passed on unchanged, and what counts as the main group is
                // decided by the hosted sub-dialog. The button does nothing when no sub-dialog was
                // chosen.
                _currentLogItemSelectDialog.CheckItemsMainGroup(true);
            }
        }
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (null != _currentLogItemSelectDialog)
            {
                // This forwards true to CheckItemsAll on the hosted sub-dialog. The null check
                // makes the button a no-op for unmatched appliances or versions.
                _currentLogItemSelectDialog.CheckItemsAll(true);
            }
        }
        private void btnDeselectAll_Click(object sender, RoutedEventArgs e)
        {
            if (null != _currentLogItemSelectDialog)
            {
                // This is the same call as Select All but with false, and it is also skipped when
                // no sub-dialog exists.
                _currentLogItemSelectDialog.CheckItemsAll(false);
            }
        }

        private void btnMinutesDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // The minutes are unsigned, so decrementing at 0 would wrap to uint.MaxValue. The
            // guard keeps 0 as the lower bound.
            if (_actualMinutesValue > 0)
            {
                --_actualMinutesValue;
                txtbMinutesValue.Text = String.Format("{0,2:00}", _actualMinutesValue);
            }
        }

        private void btnMinutesIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // The guard lets minutes reach MAXIMUM_MINUTES itself, so the upper bound is 60
            // inclusive.
            if (_actualMinutesValue < MAXIMUM_MINUTES)
            {
                ++_actualMinutesValue;
                txtbMinutesValue.Text = String.Format("{0,2:00}", _actualMinutesValue);
            }
        }

        private void btnSecondsDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if (_actualSecondsValue > 0)
            {
                --_actualSecondsValue;
                txtbSecondsValue.Text = String.Format("{0,2:00}", _actualSecondsValue);
            }
        }

        private void btnSecondsIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Testing value + 1 < 60 keeps the seconds in the range 0 to 59, so at 59 the button
            // does nothing. Together with the minute limit, the longest interval that can be set
            // here is 60 * 60 + 59 = 3659 seconds.
            if (_actualSecondsValue + 1 < MAXIMUM_SECONDS)
            {
                ++_actualSecondsValue;
                txtbSecondsValue.Text = String.Format("{0,2:00}", _actualSecondsValue);
            }
        }

        /// <summary>
        /// Sets Language Dictionary
        /// </summary>
        private void SetLanguageDictionary()
        {
            // Create new dictionary object
            ResourceDictionary dict = new ResourceDictionary();
            // Set source using language from user settings
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Add to resource collection, overwriting values with same keys
            this.Resources.MergedDictionaries.Add(dict);

        }
        /// <summary>
        /// This is the appliance- and version-specific sub-dialog chosen in the constructor. It may
        /// stay null, and every handler checks for that before calling it.
        /// </summary>
        private InterfaceLogItemSelectDialog _currentLogItemSelectDialog = null;
        /// <summary>
        /// Set in the constructor from WTWDataItemLogger.Instance, and used both to read the
        /// starting interval and to write the new one on OK.
        /// </summary>
        private WTWDataItemLogger _loggerWTWDataItems = null;
        /// <summary>
        /// Ranges from 0 to MAXIMUM_MINUTES through the buttons. It can start higher when the
        /// stored interval exceeds 3659 seconds.
        /// </summary>
        private uint _actualMinutesValue = 0;
        /// <summary>
        /// Always lies between 0 and 59, both when it is taken from the modulo in the constructor
        /// and after the button changes.
        /// </summary>
        private uint _actualSecondsValue = 0;
        /// <summary>
        /// This value serves two purposes: it is the seconds-per-minute factor for splitting and
        /// recombining the interval, and it is the exclusive upper bound for the seconds field.
        /// </summary>
        private const uint MAXIMUM_SECONDS = 60;
        /// <summary>
        /// An inclusive upper bound, checked only by the minute increment handler.
        /// </summary>
        private const uint MAXIMUM_MINUTES = 60;
    }
}
