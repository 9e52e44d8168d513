/*
 * Chooses which appliance-specific diagnostics view to show for the serviced appliance and exposes
 * it as one bindable UIElement. The constructor creates one instance of every diagnostics view,
 * then picks among them by appliance type and software version number. It leaves null when the
 * type is None or the version falls outside the range a view accepts. Attach events rerun the same
 * choice and detach events clear it, so the exposed view follows the connected hardware. Types
 * missing from the main switches go to a helper that reads version ranges declared as constants on
 * each view class, and every change passes through a property setter that raises a change
 * notification.
 */
using System.Windows;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.View.Devices.CWLF250;
using VelraLia.DalveTro.View.Devices.CWLF350;
using VelraLia.DalveTro.View.Devices.CWLTower300;
using VelraLia.DalveTro.View.Devices.Decentral;
using VelraLia.DalveTro.View.Devices.Excellent180;
using VelraLia.DalveTro.View.Devices.Excellent300;
using VelraLia.DalveTro.View.Devices.Excellent400;
using VelraLia.DalveTro.View.Devices.Flair;
using VelraLia.DalveTro.View.Devices.Sky150;
using VelraLia.DalveTro.View.Devices.Sky200;
using VelraLia.DalveTro.View.Devices.Sky300;
using VelraLia.DalveTro.View.Devices.ValveT01;
using VelraLia.DalveTro.View.Devices.MultiRoomCtrlT01;
using VelraLia.DalveTro.View.Devices.Elan4;
using VelraLia.DalveTro.View.Devices.Elan10;
using VelraLia.DalveTro.View.Devices.LorviNo;
using VelraLia.DalveTro.View.Devices.Mivolia300C;
using VelraLia.DalveTro.View.Devices.Mivolia300W300;
using VelraLia.DalveTro.View.Devices.Mivolia300W400;
using VelraLia.DalveTro.View.Devices.Mivolia300WH32S;
using VelraLia.DalveTro.View.Devices.Nather;
using VelraLia.DalveTro.View.Devices.RenoventElan300;
using VelraLia.DalveTro.View.Devices.Excellent450;
using VelraLia.DalveTro.View.Devices.ConstantRPM400;

namespace VelraLia.DalveTro.ViewModel.Devices
{
    /// <summary>
    /// Owns one instance of each device diagnostics view for its whole lifetime and hands out a
    /// reference to whichever one matches the attached appliance; the UI reads the result through
    /// CurrentDiagnosticsView.
    /// </summary>
    public class DiagnosticsViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared model instance, taken from the singleton in the constructor.
        /// </summary>
        private Model.ServToolModel _modelServTool;
        /// <summary>
        /// Backing field of CurrentDiagnosticsView; null means no diagnostics view applies to the
        /// current appliance or firmware. Write it only through the property so the change
        /// notification fires.
        /// </summary>
        private UIElement _currentDiagnosticsView;
        /// <summary>
        /// Each per-device view field is assigned once in the constructor and never reassigned. A
        /// device that detaches and later reattaches therefore gets the same view object back,
        /// along with whatever state that object kept.
        /// </summary>
        private Excellent180DiagnosticsView_01 _excellent180DiagnosticsView_01;
        private Excellent300DiagnosticsView_01 _excellent300DiagnosticsView_01;
        private Excellent400DiagnosticsView_01 _excellent400DiagnosticsView_01;
        private CWLF250DiagnosticsView_01 _CWLF250DiagnosticsView_01;
        private CWLF350DiagnosticsView_01 _CWLF350DiagnosticsView_01;
        private Sky150DiagnosticsView_01 _sky150DiagnosticsView_01;
        private Sky200DiagnosticsView_01 _sky200DiagnosticsView_01;
        private Sky300DiagnosticsView_01 _sky300DiagnosticsView_01;       
        private CWLTower300DiagnosticsView_01 _cwlTower300DiagnosticsView_01;
        private DecentralAir70DiagnosticsView_01 _decentralAir70DiagnosticsView_01;
        private FlairDiagnosticsView_01 _flairDiagnosticsView_01;
        private ValveT01DiagnosticsView_01 _valveT01DiagnosticsView_01;
        private MultiRoomCtrlT01DiagnosticsView_01 _multiRoomCtrlT01DiagnosticsView_01;
        /// <summary>
        /// MultiRoomCtrl appliances have two candidate views, _01 and _03.
        /// SelectFurtherDiagnosticsView chooses between them by firmware version range.
        /// </summary>
        private MultiRoomCtrlT01DiagnosticsView_03 _multiRoomCtrlT01DiagnosticsView_03;
        private Elan4DiagnosticsView_01 _elan4DiagnosticsView_01;
        private Elan10DiagnosticsView_01 _elan10DiagnosticsView_01;
        private LorviNoDiagnosticsView_01 _lorviNoDiagnosticsView_01;
        private Mivolia300CDiagnosticsView_01 _mivolia300CDiagnosticsView_01;
        private Mivolia300W300DiagnosticsView_01 _mivolia300W300DiagnosticsView_01;
        private Mivolia300W400DiagnosticsView_01 _mivolia300W400DiagnosticsView_01;
        private Mivolia300WH32SDiagnosticsView_01 _mivolia300WH32SDiagnosticsView_01;
        private Nather300DiagnosticsView_01 _nather300DiagnosticsView_01;
        private RenoventElan300DiagnosticsView_01 _renoventElan300DiagnosticsView_01;
        private Excellent450DiagnosticsView_01 _excellent450DiagnosticsView_01;
        private ConstantRPM400DiagnosticsView_01 _constantRPM400DiagnosticsView_01;

        /// <summary>
        /// Builds every view, chooses the initial one from the appliance state at construction
        /// time, and then subscribes to attach and detach events so the choice stays current.
        /// </summary>
        public DiagnosticsViewModel()
        {
            // Taken from the model's shared Instance rather than created here, so this view model
            // works on the same model object as other users of Instance.
            _modelServTool = Model.ServToolModel.Instance;
            // Every view is constructed here whether or not its appliance ever attaches, so the
            // selection code below only hands out existing references and never creates views.
            _excellent180DiagnosticsView_01 = new Excellent180DiagnosticsView_01();
            _excellent300DiagnosticsView_01 = new Excellent300DiagnosticsView_01();
            _excellent400DiagnosticsView_01 = new Excellent400DiagnosticsView_01();
            _CWLF250DiagnosticsView_01 = new CWLF250DiagnosticsView_01();
            _CWLF350DiagnosticsView_01 = new CWLF350DiagnosticsView_01();
            _sky150DiagnosticsView_01 = new Sky150DiagnosticsView_01();            
            _sky200DiagnosticsView_01 = new Sky200DiagnosticsView_01();
            _sky300DiagnosticsView_01 = new Sky300DiagnosticsView_01();          
            _cwlTower300DiagnosticsView_01 = new CWLTower300DiagnosticsView_01();
            _decentralAir70DiagnosticsView_01 = new DecentralAir70DiagnosticsView_01();
            _flairDiagnosticsView_01 = new FlairDiagnosticsView_01();
            _valveT01DiagnosticsView_01 = new ValveT01DiagnosticsView_01();
            _multiRoomCtrlT01DiagnosticsView_01 = new MultiRoomCtrlT01DiagnosticsView_01();
            _multiRoomCtrlT01DiagnosticsView_03 = new MultiRoomCtrlT01DiagnosticsView_03();
            _elan4DiagnosticsView_01 = new Elan4DiagnosticsView_01();
            _elan10DiagnosticsView_01 = new Elan10DiagnosticsView_01();
            _lorviNoDiagnosticsView_01 = new LorviNoDiagnosticsView_01();
            _mivolia300CDiagnosticsView_01 = new Mivolia300CDiagnosticsView_01();
            _mivolia300W300DiagnosticsView_01 = new Mivolia300W300DiagnosticsView_01();
            _mivolia300W400DiagnosticsView_01 = new Mivolia300W400DiagnosticsView_01();
            _mivolia300WH32SDiagnosticsView_01 = new Mivolia300WH32SDiagnosticsView_01();
            _nather300DiagnosticsView_01 = new Nather300DiagnosticsView_01();
            _renoventElan300DiagnosticsView_01 = new RenoventElan300DiagnosticsView_01();
            _excellent450DiagnosticsView_01 = new Excellent450DiagnosticsView_01();
            _constantRPM400DiagnosticsView_01 = new ConstantRPM400DiagnosticsView_01();

            // Load view based on present hardware
            switch (ServicedAppliance.CurrentAppliance)
            {
                // Each case admits its view only when the firmware version lies in an inclusive
                // range whose upper bound is 99999. For example, an Excellent180 at version 10502
                // gets null, while one at 10503 or 12000 gets its view. This switch matches the
                // one in ServicedAppliance_ApplianceAttachEvent case for case. A threshold changed
                // in one must be changed in the other, or the view chosen at startup will differ
                // from the one chosen after a reconnect.
                case ApplianceCommon.ApplianceType.Excellent180:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10503 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent180DiagnosticsView_01;
                    }
                    else
                    {
                        // An unsupported firmware yields no view at all rather than falling back
                        // to another device's view.
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Excellent300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10502 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // CWLF250 and CWLF350 share the lower bound 10809 but each gets its own view
                // object.
                case ApplianceCommon.ApplianceType.CWLF250:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10809 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _CWLF250DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.CWLF350:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10809 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _CWLF350DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // Excellent400 and Sky300 both start at 10401. Excellent300 starts at 10502, so an
                // Excellent300 at 10450 gets null.
                case ApplianceCommon.ApplianceType.Excellent400:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10401 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent400DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Sky150:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10504 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky150DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // Sky200 needs at least 10702. At 10701 the result is null even though a Sky150 at
                // that version would pass its 10504 bound.
                case ApplianceCommon.ApplianceType.Sky200:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10702 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky200DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Sky300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10401 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // CWLTower300 is accepted from 10603 up to 99999 inclusive.
                case ApplianceCommon.ApplianceType.CWLTower300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10603 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _cwlTower300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // DecentralAir70 uses the lowest bound in this switch, 10101, so nearly any
                // five-digit version from 10101 upward selects its view.
                case ApplianceCommon.ApplianceType.DecentralAir70:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10101 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _decentralAir70DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // These nine appliance types fall through to one shared check and one shared view
                // object. A type added to this list is routed to the Flair view under the same
                // 10101..99999 range.
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair200:
                case ApplianceCommon.ApplianceType.Flair225:
                case ApplianceCommon.ApplianceType.Flair300:
                case ApplianceCommon.ApplianceType.Flair325:
                case ApplianceCommon.ApplianceType.Flair400:
                case ApplianceCommon.ApplianceType.Flair450:
                case ApplianceCommon.ApplianceType.Flair600:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10101 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _flairDiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // None is mapped to null here without reaching the helper. The helper's default
                // branch would also return null for it, so the outcome is the same either way.
                case ApplianceCommon.ApplianceType.None:
                    CurrentDiagnosticsView = null;
                    break;
                // Any type not listed above goes to SelectFurtherDiagnosticsView, whose ranges
                // live on the view classes. A type known to neither switch ends up with a null
                // view.
                default:
                    CurrentDiagnosticsView = SelectFurtherDiagnosticsView();
                    break;
            }

            // Subscribe to appliance connect/disconnect events
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            // Both handlers are attached only after the initial choice. The constructor's result
            // therefore reflects the appliance state at construction, and later connections and
            // disconnections reach this instance only through these two events.
            ServicedAppliance.ApplianceDetachEvent += ServicedAppliance_ApplianceDetachEvent;
        }

        public void LoadView()
        {
        }

        public void UnloadView()
        {
        }

        /// <summary>
        /// Ignores the event arguments and re-reads CurrentAppliance and
        /// CurrentSoftwareVersionNumber. The choice is therefore only correct if those values
        /// already describe the new appliance when the event is raised. The case list covers the
        /// same types with the same bounds as the constructor's switch. Only the order of some
        /// cases differs, which has no effect because every case label is distinct.
        /// </summary>
        void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceCommon.ApplianceType.Excellent180:
                    // Same bound as at construction. A firmware of 10503 or higher, up to 99999,
                    // shows the Excellent180 view, and anything lower clears the view.
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10503 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent180DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Excellent300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10502 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Excellent400:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10401 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _excellent400DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // CWLF models need 10809. A CWLF350 reporting 10808 after reconnecting gets null,
                // so a view shown for an earlier, newer-firmware unit is replaced.
                case ApplianceCommon.ApplianceType.CWLF250:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10809 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _CWLF250DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.CWLF350:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10809 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _CWLF350DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // Sky200 is listed before Sky150 here, unlike in the constructor. Each still uses
                // its own bound, 10702 and 10504.
                case ApplianceCommon.ApplianceType.Sky200:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10702 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky200DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Sky150:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10504 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky150DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.Sky300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10401 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _sky300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // CWLTower300 needs 10603 or higher, the same as at construction.
                case ApplianceCommon.ApplianceType.CWLTower300:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10603 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _cwlTower300DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                case ApplianceCommon.ApplianceType.DecentralAir70:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10101 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _decentralAir70DiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // All nine types share the Flair view under 10101..99999, exactly as in the
                // constructor's switch.
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair200:
                case ApplianceCommon.ApplianceType.Flair225:
                case ApplianceCommon.ApplianceType.Flair300:
                case ApplianceCommon.ApplianceType.Flair325:
                case ApplianceCommon.ApplianceType.Flair400:
                case ApplianceCommon.ApplianceType.Flair450:
                case ApplianceCommon.ApplianceType.Flair600:
                    if (ServicedAppliance.CurrentSoftwareVersionNumber >= 10101 && ServicedAppliance.CurrentSoftwareVersionNumber <= 99999)
                    {
                        CurrentDiagnosticsView = _flairDiagnosticsView_01;
                    }
                    else
                    {
                        CurrentDiagnosticsView = null;
                    }
                    break;
                // With no appliance reported, the view is cleared even though this is an attach
                // notification.
                case ApplianceCommon.ApplianceType.None:
                    CurrentDiagnosticsView = null;
                    break;
                // Newer appliance types are resolved through the range constants on their view
                // classes rather than through literals in this switch.
                default:
                    CurrentDiagnosticsView = SelectFurtherDiagnosticsView();
                    break;
            }
        }

        /// <summary>
        /// The diagnostics view of the appliances the switches above don't list, for the software versions its VALID_* constants give (null when none fits)
        /// </summary>
        private UIElement SelectFurtherDiagnosticsView()
        {
            // Called only from the default branches of the two main switches, so the types those
            // switches list never reach this method.
            switch (ServicedAppliance.CurrentAppliance)
            {
                // The supported range comes from VALID_FIRST_VERSION and VALID_LAST_VERSION on the
                // view class. To change which firmware a view accepts, edit those constants, not
                // this method.
                case ApplianceCommon.ApplianceType.Valve:
                    return IsCurrentVersionIn(ValveT01DiagnosticsView_01.VALID_FIRST_VERSION, ValveT01DiagnosticsView_01.VALID_LAST_VERSION) ? _valveT01DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.MultiRoomCtrl:
                    // The _01 range is checked first, so if the two ranges overlap, _01 wins. A
                    // version that fails _01 but lies in _03's range gets the _03 view, and a
                    // version in neither range gets null.
                    if (IsCurrentVersionIn(MultiRoomCtrlT01DiagnosticsView_01.VALID_FIRST_VERSION, MultiRoomCtrlT01DiagnosticsView_01.VALID_LAST_VERSION))
                    {
                        return _multiRoomCtrlT01DiagnosticsView_01;
                    }
                    return IsCurrentVersionIn(MultiRoomCtrlT01DiagnosticsView_03.VALID_FIRST_VERSION, MultiRoomCtrlT01DiagnosticsView_03.VALID_LAST_VERSION) ? _multiRoomCtrlT01DiagnosticsView_03 : null;
                case ApplianceCommon.ApplianceType.Elan4:
                    return IsCurrentVersionIn(Elan4DiagnosticsView_01.VALID_FIRST_VERSION, Elan4DiagnosticsView_01.VALID_LAST_VERSION) ? _elan4DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Elan10:
                    return IsCurrentVersionIn(Elan10DiagnosticsView_01.VALID_FIRST_VERSION, Elan10DiagnosticsView_01.VALID_LAST_VERSION) ? _elan10DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.LorviNo:
                    return IsCurrentVersionIn(LorviNoDiagnosticsView_01.VALID_FIRST_VERSION, LorviNoDiagnosticsView_01.VALID_LAST_VERSION) ? _lorviNoDiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Mivolia300C:
                    return IsCurrentVersionIn(Mivolia300CDiagnosticsView_01.VALID_FIRST_VERSION, Mivolia300CDiagnosticsView_01.VALID_LAST_VERSION) ? _mivolia300CDiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Mivolia300W300:
                    return IsCurrentVersionIn(Mivolia300W300DiagnosticsView_01.VALID_FIRST_VERSION, Mivolia300W300DiagnosticsView_01.VALID_LAST_VERSION) ? _mivolia300W300DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Mivolia300W400:
                    return IsCurrentVersionIn(Mivolia300W400DiagnosticsView_01.VALID_FIRST_VERSION, Mivolia300W400DiagnosticsView_01.VALID_LAST_VERSION) ? _mivolia300W400DiagnosticsView_01 : null;
                // Four WH32S variants share one view object and one version range.
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA225:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA600:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SC325:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SC400:
                    return IsCurrentVersionIn(Mivolia300WH32SDiagnosticsView_01.VALID_FIRST_VERSION, Mivolia300WH32SDiagnosticsView_01.VALID_LAST_VERSION) ? _mivolia300WH32SDiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Nather300:
                    return IsCurrentVersionIn(Nather300DiagnosticsView_01.VALID_FIRST_VERSION, Nather300DiagnosticsView_01.VALID_LAST_VERSION) ? _nather300DiagnosticsView_01 : null;
                // RenoventElan300, Excellent450 and ConstantRPM400 each follow the same pattern:
                // the view's own constants bound the version, and a miss gives null.
                case ApplianceCommon.ApplianceType.RenoventElan300:
                    return IsCurrentVersionIn(RenoventElan300DiagnosticsView_01.VALID_FIRST_VERSION, RenoventElan300DiagnosticsView_01.VALID_LAST_VERSION) ? _renoventElan300DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.Excellent450:
                    return IsCurrentVersionIn(Excellent450DiagnosticsView_01.VALID_FIRST_VERSION, Excellent450DiagnosticsView_01.VALID_LAST_VERSION) ? _excellent450DiagnosticsView_01 : null;
                case ApplianceCommon.ApplianceType.ConstantRPM400:
                    return IsCurrentVersionIn(ConstantRPM400DiagnosticsView_01.VALID_FIRST_VERSION, ConstantRPM400DiagnosticsView_01.VALID_LAST_VERSION) ? _constantRPM400DiagnosticsView_01 : null;
                // Types not named in this switch get no view.
                default:
                    return null;
            }
        }

        /// <summary>
        /// True when the software version of the attached appliance lies in argFirstVersion..argLastVersion
        /// </summary>
        private static bool IsCurrentVersionIn(uint argFirstVersion, uint argLastVersion)
        {
            // Reads the current version on each call instead of taking it as a parameter, so every
            // range check in SelectFurtherDiagnosticsView compares against whatever
            // ServicedAppliance reports at that moment.
            return (argFirstVersion <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= argLastVersion);
        }

        /// <summary>
        /// Clears the view whichever appliance left. The view objects stay in their fields and are
        /// handed out again on the next attach.
        /// </summary>
        void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            CurrentDiagnosticsView = null;
        }

        /// <summary>
        /// Bindable result of the selection logic. Null means there is nothing to show for the
        /// current appliance and firmware.
        /// </summary>
        public UIElement CurrentDiagnosticsView
        {
            get { return _currentDiagnosticsView; }
            // Notifies on every assignment, even when the new value equals the old one, so
            // reassigning the same view after a reattach still raises the notification.
            set
            {
                _currentDiagnosticsView = value;
                // The property name is passed as a string literal. Renaming the property without
                // changing this string would leave bindings to the new name without updates.
                OnPropertyChanged("CurrentDiagnosticsView");
            }
        }
    }
}
