/*
 * Picks the one actual-state screen that fits the attached appliance's type and software version
 * number, and exposes it through a bindable property. The constructor first builds one instance of
 * every screen. It then runs a switch on ServicedAppliance.CurrentAppliance whose cases test
 * inclusive version ranges; types not listed there fall through to SelectFurtherActualStateView,
 * which reads its ranges from constants on the view classes through IsCurrentVersionIn. The same
 * selection runs again on every appliance attach event, and a detach clears the screen. Whenever
 * no type or range matches, the property is null and nothing is shown. Separately, the class
 * clears the model's OnlineEventPending flag at construction and on each online tab change event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.ViewModel.Devices
{
    /// <summary>
    /// View model for the ActualState display.
    /// Responsible for displaying the correct version of the ActualState depending on the current appliance and it's software-version.
    /// </summary>
    class ActualStateViewModel : BaseViewModel
    {
        #region Properties

        #region Private
        /// <summary>
        /// Shared model instance, taken from ServToolModel.Instance in the constructor. It is used
        /// only to clear its OnlineEventPending flag.
        /// </summary>
        private VelraLia.DalveTro.Model.ServToolModel _modelServTool; 

        /// <summary>
        /// Backing field for CurrentActualStateView. It holds either one of the view fields below
        /// or null, and null means no actual-state screen is shown.
        /// </summary>
        private System.Windows.UIElement _currentActualStateView;

        /// <summary>
        /// One field per screen variant. The constructor fills all of them, and the selection logic
        /// only ever hands out these same instances, so switching back to a variant reuses the
        /// object it showed before.
        /// </summary>
        private View.Devices.Excellent300.Excellent300ActualStateView_01 _excellent300ActualStateView_01;
        private View.Devices.Excellent300.Excellent300ActualStateView_02 _excellent300ActualStateView_02;
        private View.Devices.Excellent400.Excellent400ActualStateView_01 _excellent400ActualStateView_01;
        private View.Devices.Excellent400.Excellent400ActualStateView_02 _excellent400ActualStateView_02;
        private View.Devices.Excellent400.Excellent400ActualStateView_03 _excellent400ActualStateView_03;
        private View.Devices.CWLF250.CWLF250ActualStateView_01 _CWLF250ActualStateView_01;
        private View.Devices.CWLF350.CWLF350ActualStateView_01 _CWLF350ActualStateView_01;
        private View.Devices.Sky150.Sky150ActualStateView_01 _sky150ActualStateView_01;
        private View.Devices.Sky150.Sky150ActualStateView_02 _sky150ActualStateView_02;
        private View.Devices.Excellent180.Excellent180ActualStateView_01 _excellent180ActualStateView_01;
        private View.Devices.Excellent180.Excellent180ActualStateView_02 _excellent180ActualStateView_02;
        private View.Devices.Sky200.Sky200ActualStateView_01 _sky200ActualStateView_01;
        private View.Devices.Sky300.Sky300ActualStateView_01 _sky300ActualStateView_01;
        private View.Devices.Sky300.Sky300ActualStateView_02 _sky300ActualStateView_02;
        private View.Devices.Sky300.Sky300ActualStateView_03 _sky300ActualStateView_03;
        private View.Devices.CWLTower300.CWLTower300ActualStateView_01 _cwlTower300ActualStateView_01;
        private View.Devices.CWLTower300.CWLTower300ActualStateView_02 _cwlTower300ActualStateView_02;
        private View.Devices.Decentral.DecentralAir70ActualStateView_01 _decentralAir70ActualStateView_01;
        private View.Devices.DecentralAir70.DecentralAir70ActualStateView_02 _decentralAir70ActualStateView_02;
        private View.Devices.Flair.FlairActualStateView_01 _flairActualStateView_01;
        /// <summary>
        /// The Allure screen is the only one chosen without any software version check (see
        /// SelectFurtherActualStateView). Its class sits in View.Allure, not View.Devices.
        /// </summary>
        private View.Allure.AllureActualStateView _allureActualStateView;
        private View.Devices.ValveT01.ValveT01ActualStateView_01 _valveT01ActualStateView_01;
        private View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_01 _multiRoomCtrlT01ActualStateView_01;
        private View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_02 _multiRoomCtrlT01ActualStateView_02;
        private View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_03 _multiRoomCtrlT01ActualStateView_03;
        private View.Devices.Elan4.Elan4ActualStateView_01 _elan4ActualStateView_01;
        private View.Devices.Elan10.Elan10ActualStateView_01 _elan10ActualStateView_01;
        private View.Devices.LorviNo.LorviNoActualStateView_01 _lorviNoActualStateView_01;
        private View.Devices.LorviNo.LorviNoActualStateView_02 _lorviNoActualStateView_02;
        private View.Devices.Mivolia300C.Mivolia300CActualStateView_01 _mivolia300CActualStateView_01;
        private View.Devices.Mivolia300W300.Mivolia300W300ActualStateView_01 _mivolia300W300ActualStateView_01;
        private View.Devices.Mivolia300W400.Mivolia300W400ActualStateView_01 _mivolia300W400ActualStateView_01;
        private View.Devices.Mivolia300WH32S.Mivolia300WH32SActualStateView_01 _mivolia300WH32SActualStateView_01;
        private View.Devices.Nather.Nather300ActualStateView_01 _nather300ActualStateView_01;
        private View.Devices.RenoventElan300.RenoventElan300ActualStateView_01 _renoventElan300ActualStateView_01;
        private View.Devices.Excellent450.Excellent450ActualStateView_01 _excellent450ActualStateView_01;
        private View.Devices.ConstantRPM400.ConstantRPM400ActualStateView_01 _constantRPM400ActualStateView_01;
        #endregion

        #region Public
        // These Properties/Statements are used for Binding!

        /// <summary>
        /// Gets or sets the Current ActualState view
        /// </summary>
        public System.Windows.UIElement CurrentActualStateView
        {
            // Plain read of the backing field. The view binds to this property, so it returns
            // whichever instance the last selection assigned, or null.
            get
            {
                return _currentActualStateView;
            }
            set
            {
                // Stores the new view without comparing it to the old one, so every assignment,
                // including null or the same instance, raises a change notification.
                _currentActualStateView = value;
                // The string must match the property name exactly. If it does not, the binding
                // never learns that the screen changed and keeps showing the old one.
                OnPropertyChanged("CurrentActualStateView");
            }
        }


        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Order matters here: every view field must be created before the switch below runs. If
        /// the switch ran first, it would assign fields that are still null and show nothing.
        /// </summary>
        public ActualStateViewModel()
        {
            /* Get reference to the Model */
            _modelServTool = VelraLia.DalveTro.Model.ServToolModel.Instance;

            /* Initialize the Actual-State-Views for the different appliances */
            _excellent180ActualStateView_01 = new View.Devices.Excellent180.Excellent180ActualStateView_01();
            // Each screen variant is constructed once, up front, whether or not the attached
            // appliance will ever use it.
            _excellent180ActualStateView_02 = new View.Devices.Excellent180.Excellent180ActualStateView_02();

            _excellent300ActualStateView_01 = new View.Devices.Excellent300.Excellent300ActualStateView_01();
            _excellent300ActualStateView_02 = new View.Devices.Excellent300.Excellent300ActualStateView_02();

            _excellent400ActualStateView_01 = new View.Devices.Excellent400.Excellent400ActualStateView_01();
            _excellent400ActualStateView_02 = new View.Devices.Excellent400.Excellent400ActualStateView_02();
            _excellent400ActualStateView_03 = new View.Devices.Excellent400.Excellent400ActualStateView_03();

            _sky150ActualStateView_01 = new View.Devices.Sky150.Sky150ActualStateView_01();
            _sky150ActualStateView_02 = new View.Devices.Sky150.Sky150ActualStateView_02();

            _CWLF250ActualStateView_01 = new View.Devices.CWLF250.CWLF250ActualStateView_01();
            _CWLF350ActualStateView_01 = new View.Devices.CWLF350.CWLF350ActualStateView_01();

            _sky200ActualStateView_01 = new View.Devices.Sky200.Sky200ActualStateView_01();
            _sky300ActualStateView_01 = new View.Devices.Sky300.Sky300ActualStateView_01();
            _sky300ActualStateView_02 = new View.Devices.Sky300.Sky300ActualStateView_02();
            _sky300ActualStateView_03 = new View.Devices.Sky300.Sky300ActualStateView_03();

            _cwlTower300ActualStateView_01 = new View.Devices.CWLTower300.CWLTower300ActualStateView_01();
            _cwlTower300ActualStateView_02 = new View.Devices.CWLTower300.CWLTower300ActualStateView_02();

            _decentralAir70ActualStateView_01 = new View.Devices.Decentral.DecentralAir70ActualStateView_01();
            _decentralAir70ActualStateView_02 = new View.Devices.DecentralAir70.DecentralAir70ActualStateView_02();

            _flairActualStateView_01 = new View.Devices.Flair.FlairActualStateView_01();

            // Allure is created here like the others even though its selection ignores the version
            // number.
            _allureActualStateView = new View.Allure.AllureActualStateView();
            _valveT01ActualStateView_01 = new View.Devices.ValveT01.ValveT01ActualStateView_01();
            _multiRoomCtrlT01ActualStateView_01 = new View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_01();
            _multiRoomCtrlT01ActualStateView_02 = new View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_02();
            _multiRoomCtrlT01ActualStateView_03 = new View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_03();
            _elan4ActualStateView_01 = new View.Devices.Elan4.Elan4ActualStateView_01();
            _elan10ActualStateView_01 = new View.Devices.Elan10.Elan10ActualStateView_01();
            _lorviNoActualStateView_01 = new View.Devices.LorviNo.LorviNoActualStateView_01();
            _lorviNoActualStateView_02 = new View.Devices.LorviNo.LorviNoActualStateView_02();
            _mivolia300CActualStateView_01 = new View.Devices.Mivolia300C.Mivolia300CActualStateView_01();
            _mivolia300W300ActualStateView_01 = new View.Devices.Mivolia300W300.Mivolia300W300ActualStateView_01();
            _mivolia300W400ActualStateView_01 = new View.Devices.Mivolia300W400.Mivolia300W400ActualStateView_01();
            _mivolia300WH32SActualStateView_01 = new View.Devices.Mivolia300WH32S.Mivolia300WH32SActualStateView_01();
            _nather300ActualStateView_01 = new View.Devices.Nather.Nather300ActualStateView_01();
            _renoventElan300ActualStateView_01 = new View.Devices.RenoventElan300.RenoventElan300ActualStateView_01();
            _excellent450ActualStateView_01 = new View.Devices.Excellent450.Excellent450ActualStateView_01();
            _constantRPM400ActualStateView_01 = new View.Devices.ConstantRPM400.ConstantRPM400ActualStateView_01();


            // Automatically show the version of the ActualState Screen which is compatible to the SW of the attached (and online) appliance.
            // If the software version was not read, is unknown or does not match any of the existing Actual-State-View, show nothing!
            switch (ServicedAppliance.CurrentAppliance)
            {
                #region Excellent300
                // Excellent300 has two screen versions. Versions below 10502 or above 99999 match
                // neither range.
                case ApplianceCommon.ApplianceType.Excellent300:
                {
                    // Both bounds are inclusive. For example, 10603 gives view 01 and 10604 gives
                    // view 02; 10501 fails both tests and falls to the else branch.
                    if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Excellent300 Actual-State view
                        CurrentActualStateView = _excellent300ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Excellent300 Actual-State view
                        CurrentActualStateView = _excellent300ActualStateView_02;
                    }
                    else
                    {
                        // The type or version is unknown or not covered, so the screen is cleared
                        // rather than left on a view meant for another appliance.
                        CurrentActualStateView = null;
                    }

                    // Each case block ends with a break, so no block falls into the next one.
                    break;
                }
                #endregion

                #region Excellent400
                // Excellent400 has three screen versions, with a gap between them. Versions 10404
                // to 10501 match no range and give null.
                case ApplianceCommon.ApplianceType.Excellent400:
                {
                     // Worked example: 10402 lies in 10401..10403 and gives view 01, 10550 gives
                     // view 02, and 10700 gives view 03. The tests run in order, but the ranges do
                     // not overlap, so at most one can match.
                     if ((10401 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        // Display version 1 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_01;
                    }
                    else if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 2 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_02;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 3 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_03;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky150
                // Sky150 starts at 10504. Versions 10504 to 10603 use view 01, and versions from
                // 10604 up to 99999 use view 02.
                case ApplianceCommon.ApplianceType.Sky150:
                {
                    // For example, 10503 fails both tests and leaves the screen empty.
                    if ((10504 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Sky150 Actual-State view
                        CurrentActualStateView = _sky150ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Sky150 Actual-State view
                        CurrentActualStateView = _sky150ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Excellent180
                // Excellent180 uses the same split at 10604 as Excellent300, but its first range
                // starts at 10503 instead of 10502.
                case ApplianceCommon.ApplianceType.Excellent180:
                {
                    // For example, 10503 gives view 01 and 10700 gives view 02; anything below
                    // 10503 gives null.
                    if ((10503 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Excellent180 Actual-State view
                        CurrentActualStateView = _excellent180ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Excellent180 Actual-State view
                        CurrentActualStateView = _excellent180ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region CWLF250
                // CWLF250 has a single screen, valid from 10809 up to 99999.
                case ApplianceCommon.ApplianceType.CWLF250:
                {
                    // Worked example: 10808 is one below the lower bound, so it fails the test and
                    // the screen becomes null.
                    if ((10809 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the CWLF250 Actual-State view (There is only SW-version 1.0 = 00108 so far)
                        CurrentActualStateView = _CWLF250ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion
                #region CWLF350
                // CWLF350 uses exactly the same range as CWLF250 but its own view instance.
                case ApplianceCommon.ApplianceType.CWLF350:
                {
                    if ((10809 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the CWLF350 Actual-State view (There is only SW-version 1.0 = 00108 so far)
                        CurrentActualStateView = _CWLF350ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky200
                // Sky200 has a single screen for every version from 10702 up to 99999.
                case ApplianceCommon.ApplianceType.Sky200:
                {
                    // Any version below 10702 leaves the screen empty.
                    if ((10702 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the Sky200 Actual-State view
                        CurrentActualStateView = _sky200ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky300
                // Sky300 uses the same three ranges as Excellent400, so the same gap from 10404 to
                // 10501 leaves the screen empty.
                case ApplianceCommon.ApplianceType.Sky300:
                {
                    // For example, 10403 gives view 01, 10502 gives view 02, and 10604 gives view
                    // 03.
                    if ((10401 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        // Display version 1 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_01;
                    }
                    else if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 2 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_02;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 3 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_03;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region CWLTower300
                // CWLTower300 starts at 10603. View 01 covers that single version, and view 02
                // covers 10604 and above.
                case ApplianceCommon.ApplianceType.CWLTower300:
                {
                    // The lower and upper bounds are equal, so this branch matches only when the
                    // version is exactly 10603. A version of 10602 matches neither branch and
                    // gives null.
                    if ((10603 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the CWLTower300 Actual-State view
                        CurrentActualStateView = _cwlTower300ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the CWLTower300 Actual-State view
                        CurrentActualStateView = _cwlTower300ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion
                #region DecentralAir70
                // DecentralAir70's two ranges meet with no gap: 10101 to 10700 uses view 01, and
                // 10701 to 99999 uses view 02.
                case ApplianceCommon.ApplianceType.DecentralAir70:
                {
                    // For example, 10700 gives view 01 and 10701 gives view 02; only values below
                    // 10101 or above 99999 give null.
                    if ((10101 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10700))
                    {
                        // Display version 1 of the DecentralAir70 Actual-State view
                        CurrentActualStateView = _decentralAir70ActualStateView_01;
                    }
                    else if ((10701 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the DecentralAir70 Actual-State view
                        CurrentActualStateView = _decentralAir70ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Fwl100/Ease200/Flair200/225/300/325/400/450/600
                // These nine appliance types share one case body, so they all get the same Flair
                // screen instance.
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair200:
                case ApplianceCommon.ApplianceType.Flair225:
                case ApplianceCommon.ApplianceType.Flair300:
                case ApplianceCommon.ApplianceType.Flair325:
                case ApplianceCommon.ApplianceType.Flair400:
                case ApplianceCommon.ApplianceType.Flair450:
                case ApplianceCommon.ApplianceType.Flair600:
                {
                    // The range 10101 to 99999 is the widest in this switch. Only versions outside
                    // it clear the screen.
                    if ((10101 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display the SysVar-Display for Flair Variant Appliances
                        CurrentActualStateView = _flairActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                // Any appliance type without a case above is handed to
                // SelectFurtherActualStateView, which returns either a view or null.
                default:
                {
                    // Nothing else runs in this branch, so the whole decision for those types,
                    // including version checks, lives in that method.
                    CurrentActualStateView = SelectFurtherActualStateView();
                    break;
                }
            }

            // Register to Online-Tab-Changed Event (IN ORDER TO CHANGE THE VIEW ONLY AFTER THE CONFIGURATIONS "LEAVE-ONLINE" PROCEDURE WAS DONE!)
            Model.ServToolModel.OnlineTabControlChangedEvent += new Model.ServToolModel.HandleOnlineTabControlChanged(ServToolModel_OnlineTabControlChangedEvent);

            // Reset/Unlock UI-Sync event pending flag to make sure the UI is not locked after a lock-state-loss.
            if (_modelServTool.OnlineEventPending == true)
            {
                // The guard means the flag is written only when it was set. After this line the
                // flag is always false once construction finishes.
                _modelServTool.OnlineEventPending = false;
            }

            // Register to Appliance-Attach and Appliance-Detach Events
            VelraLia.DalveTro.Common.ServicedAppliance.ApplianceAttachEvent += new VelraLia.DalveTro.Common.ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);
            // Both handlers are attached to static events of ServicedAppliance. Each constructed
            // instance adds its own pair, and this instance then receives every later attach and
            // detach.
            VelraLia.DalveTro.Common.ServicedAppliance.ApplianceDetachEvent += new VelraLia.DalveTro.Common.ServicedAppliance.HandleApplianceDetach(ServicedAppliance_ApplianceDetachEvent);
        }
        #endregion

        #region Event-Methods

        /// <summary>
        /// Detach devices event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            // A detach always clears the screen, whatever was shown. A new screen appears only
            // when the next attach event runs the selection again.
            CurrentActualStateView = null;
        }

        /// <summary>
        /// Device attach event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            // The attach event is only used to check on the proper version of the Actual State screen, 
            // but now selecting another screen because the tab selection is still active

            // Automatically show the version of the ActualState Screen which is compatible to the SW of the attached (and online) appliance.
            switch (ServicedAppliance.CurrentAppliance)
            {
                #region Excellent300
                // This switch holds the same type-to-range table as the constructor's switch, only
                // with the cases in a different order. A change to a range or a new appliance type
                // has to be made in both places, or the first screen and the screen after a
                // re-attach will disagree.
                case ApplianceCommon.ApplianceType.Excellent300:
                {
                    // Same Excellent300 ranges as at construction: 10502 to 10603 gives view 01,
                    // 10604 to 99999 gives view 02, and anything else gives null.
                    if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Excellent300 Actual-State view
                        CurrentActualStateView = _excellent300ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Excellent300 Actual-State view
                        CurrentActualStateView = _excellent300ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Excellent400
                // Same three Excellent400 ranges, including the gap from 10404 to 10501 that gives
                // null.
                case ApplianceCommon.ApplianceType.Excellent400:
                {
                     // The order of the tests does not change the result, because the three ranges
                     // do not overlap.
                     if ((10401 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        // Display version 1 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_01;
                    }
                    else if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 2 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_02;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 3 of the Excellent400 Actual-State view
                        CurrentActualStateView = _excellent400ActualStateView_03;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region CWLF250
                // CWLF250 and CWLF350 each accept 10809 to 99999 and otherwise clear the screen.
                case ApplianceCommon.ApplianceType.CWLF250:
                {
                    if ((10809 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the CWLF250 Actual-State view (There is only SW-version 1.0 = 00108 so far)
                        CurrentActualStateView = _CWLF250ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region CWLF350
                // Identical range to the CWLF250 case directly above, but with a different view
                // instance.
                case ApplianceCommon.ApplianceType.CWLF350:
                {
                    if ((10809 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the CWLF350 Actual-State view (There is only SW-version 1.0 = 00108 so far)
                        CurrentActualStateView = _CWLF350ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky150
                // Sky150 again starts at 10504 and splits at 10604.
                case ApplianceCommon.ApplianceType.Sky150:
                {
                    if ((10504 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Sky150 Actual-State view
                        CurrentActualStateView = _sky150ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Sky150 Actual-State view
                        CurrentActualStateView = _sky150ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Excellent180
                // Excellent180 again starts at 10503 and splits at 10604.
                case ApplianceCommon.ApplianceType.Excellent180:
                {
                    if ((10503 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the Excellent180 Actual-State view
                        CurrentActualStateView = _excellent180ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the Excellent180 Actual-State view
                        CurrentActualStateView = _excellent180ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky200
                // Sky200 again accepts 10702 to 99999 only.
                case ApplianceCommon.ApplianceType.Sky200:
                {
                    if ((10702 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 1 of the Sky200 Actual-State view
                        CurrentActualStateView = _sky200ActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Sky300
                // Sky300 again mirrors Excellent400's three ranges.
                case ApplianceCommon.ApplianceType.Sky300:
                {
                    if ((10401 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10403))
                    {
                        // Display version 1 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_01;
                    }
                    else if ((10502 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 2 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_02;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 3 of the Sky300 Actual-State view
                        CurrentActualStateView = _sky300ActualStateView_03;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region CWLTower300
                // CWLTower300 view 01 again matches only version 10603 exactly.
                case ApplianceCommon.ApplianceType.CWLTower300:
                {
                    if ((10603 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10603))
                    {
                        // Display version 1 of the CWLTower300 Actual-State view
                        CurrentActualStateView = _cwlTower300ActualStateView_01;
                    }
                    else if ((10604 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the CWLTower300 Actual-State view
                        CurrentActualStateView = _cwlTower300ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region DecentralAir70
                // DecentralAir70 again switches views between 10700 and 10701.
                case ApplianceCommon.ApplianceType.DecentralAir70:
                {
                    if ((10101 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 10700))
                    {
                        // Display version 1 of the DecentralAir70 Actual-State view
                        CurrentActualStateView = _decentralAir70ActualStateView_01;
                    }
                    else if ((10701 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display version 2 of the DecentralAir70 Actual-State view
                        CurrentActualStateView = _decentralAir70ActualStateView_02;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                #region Fwl100/Ease200/Flair200/225/300/325/400/450/600
                // The same nine types share the Flair screen here as in the constructor.
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair200:
                case ApplianceCommon.ApplianceType.Flair225:
                case ApplianceCommon.ApplianceType.Flair300:
                case ApplianceCommon.ApplianceType.Flair325:
                case ApplianceCommon.ApplianceType.Flair400:
                case ApplianceCommon.ApplianceType.Flair450:
                case ApplianceCommon.ApplianceType.Flair600:
                {
                    // The range must stay the same as in the constructor's Flair case, 10101 to
                    // 99999.
                    if ((10101 <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= 99999))
                    {
                        // Display the SysVar-Display for Flair Variant Appliances
                        CurrentActualStateView = _flairActualStateView_01;
                    }
                    else
                    {
                        CurrentActualStateView = null;
                    }

                    break;
                }
                #endregion

                // Types not listed go through the same fallback method as in the constructor, so
                // that part of the table is kept in one place.
                default:
                {
                    // A null result from the fallback clears any screen left over from a previous
                    // appliance.
                    CurrentActualStateView = SelectFurtherActualStateView();
                    break;
                }
            }

        }
        #endregion

        #region Further appliances

        /// <summary>
        /// The Actual-State view of the appliances and software versions the switches above don't list (null when none fits)
        /// </summary>
        private System.Windows.UIElement SelectFurtherActualStateView()
        {
            // Covers the appliance types the two switches above do not list. It returns the
            // matching view instance or null, and it reads the current type and version only,
            // without touching CurrentActualStateView.
            switch (ServicedAppliance.CurrentAppliance)
            {
                // Allure returns its view with no version test at all.
                case ApplianceCommon.ApplianceType.Allure:
                    return _allureActualStateView;
                // For single-screen types, each case is one range test with a conditional: the
                // view if the version fits, otherwise null.
                case ApplianceCommon.ApplianceType.Valve:
                    // The bounds come from constants on the view class itself, so the supported
                    // versions for this screen are changed there, not here.
                    return IsCurrentVersionIn(View.Devices.ValveT01.ValveT01ActualStateView_01.VALID_FIRST_VERSION, View.Devices.ValveT01.ValveT01ActualStateView_01.VALID_LAST_VERSION) ? _valveT01ActualStateView_01 : null;
                // MultiRoomCtrl has three screens, tested in order 01, 02, 03. The first range
                // that contains the version wins.
                case ApplianceCommon.ApplianceType.MultiRoomCtrl:
                    // If the ranges defined on the three view classes overlapped, the earlier view
                    // would take the shared versions.
                    if (IsCurrentVersionIn(View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_01.VALID_FIRST_VERSION, View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_01.VALID_LAST_VERSION))
                    {
                        return _multiRoomCtrlT01ActualStateView_01;
                    }
                    // Reached only when the version is outside view 01's range.
                    if (IsCurrentVersionIn(View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_02.VALID_FIRST_VERSION, View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_02.VALID_LAST_VERSION))
                    {
                        return _multiRoomCtrlT01ActualStateView_02;
                    }
                    // The last candidate. If the version is outside all three ranges, the result
                    // is null.
                    return IsCurrentVersionIn(View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_03.VALID_FIRST_VERSION, View.Devices.MultiRoomCtrlT01.MultiRoomCtrlT01ActualStateView_03.VALID_LAST_VERSION) ? _multiRoomCtrlT01ActualStateView_03 : null;
                // Elan4 and Elan10 each have one screen with its own range.
                case ApplianceCommon.ApplianceType.Elan4:
                    return IsCurrentVersionIn(View.Devices.Elan4.Elan4ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Elan4.Elan4ActualStateView_01.VALID_LAST_VERSION) ? _elan4ActualStateView_01 : null;
                case ApplianceCommon.ApplianceType.Elan10:
                    return IsCurrentVersionIn(View.Devices.Elan10.Elan10ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Elan10.Elan10ActualStateView_01.VALID_LAST_VERSION) ? _elan10ActualStateView_01 : null;
                // LorviNo has two screens. View 01 is tried first, then view 02.
                case ApplianceCommon.ApplianceType.LorviNo:
                    if (IsCurrentVersionIn(View.Devices.LorviNo.LorviNoActualStateView_01.VALID_FIRST_VERSION, View.Devices.LorviNo.LorviNoActualStateView_01.VALID_LAST_VERSION))
                    {
                        return _lorviNoActualStateView_01;
                    }
                    // If the version is outside both ranges, the result is null.
                    return IsCurrentVersionIn(View.Devices.LorviNo.LorviNoActualStateView_02.VALID_FIRST_VERSION, View.Devices.LorviNo.LorviNoActualStateView_02.VALID_LAST_VERSION) ? _lorviNoActualStateView_02 : null;
                // The three Mivolia300 single-type cases each check their own view's range.
                case ApplianceCommon.ApplianceType.Mivolia300C:
                    return IsCurrentVersionIn(View.Devices.Mivolia300C.Mivolia300CActualStateView_01.VALID_FIRST_VERSION, View.Devices.Mivolia300C.Mivolia300CActualStateView_01.VALID_LAST_VERSION) ? _mivolia300CActualStateView_01 : null;
                case ApplianceCommon.ApplianceType.Mivolia300W300:
                    return IsCurrentVersionIn(View.Devices.Mivolia300W300.Mivolia300W300ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Mivolia300W300.Mivolia300W300ActualStateView_01.VALID_LAST_VERSION) ? _mivolia300W300ActualStateView_01 : null;
                case ApplianceCommon.ApplianceType.Mivolia300W400:
                    return IsCurrentVersionIn(View.Devices.Mivolia300W400.Mivolia300W400ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Mivolia300W400.Mivolia300W400ActualStateView_01.VALID_LAST_VERSION) ? _mivolia300W400ActualStateView_01 : null;
                // These four types share one case and one screen, and the range test uses that
                // screen's constants.
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA225:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SA600:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SC325:
                case ApplianceCommon.ApplianceType.Mivolia300WH32SC400:
                    return IsCurrentVersionIn(View.Devices.Mivolia300WH32S.Mivolia300WH32SActualStateView_01.VALID_FIRST_VERSION, View.Devices.Mivolia300WH32S.Mivolia300WH32SActualStateView_01.VALID_LAST_VERSION) ? _mivolia300WH32SActualStateView_01 : null;
                // Nather300, RenoventElan300, Excellent450 and ConstantRPM400 follow the same
                // one-screen pattern.
                case ApplianceCommon.ApplianceType.Nather300:
                    return IsCurrentVersionIn(View.Devices.Nather.Nather300ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Nather.Nather300ActualStateView_01.VALID_LAST_VERSION) ? _nather300ActualStateView_01 : null;
                case ApplianceCommon.ApplianceType.RenoventElan300:
                    return IsCurrentVersionIn(View.Devices.RenoventElan300.RenoventElan300ActualStateView_01.VALID_FIRST_VERSION, View.Devices.RenoventElan300.RenoventElan300ActualStateView_01.VALID_LAST_VERSION) ? _renoventElan300ActualStateView_01 : null;
                case ApplianceCommon.ApplianceType.Excellent450:
                    return IsCurrentVersionIn(View.Devices.Excellent450.Excellent450ActualStateView_01.VALID_FIRST_VERSION, View.Devices.Excellent450.Excellent450ActualStateView_01.VALID_LAST_VERSION) ? _excellent450ActualStateView_01 : null;
                // The last listed type. Any type after this point gets null from the default.
                case ApplianceCommon.ApplianceType.ConstantRPM400:
                    return IsCurrentVersionIn(View.Devices.ConstantRPM400.ConstantRPM400ActualStateView_01.VALID_FIRST_VERSION, View.Devices.ConstantRPM400.ConstantRPM400ActualStateView_01.VALID_LAST_VERSION) ? _constantRPM400ActualStateView_01 : null;
                // Unknown types, and types the callers already handled, give null, which shows no
                // screen.
                default:
                    return null;
            }
        }

        /// <summary>
        /// True when the software version of the attached appliance lies in argFirstVersion..argLastVersion
        /// </summary>
        private static bool IsCurrentVersionIn(uint argFirstVersion, uint argLastVersion)
        {
            // Both bounds are inclusive. For example, with the range 100 to 200, a version of 100
            // or 200 gives true and 201 gives false. If the first bound is greater than the last,
            // the result is always false.
            return (argFirstVersion <= ServicedAppliance.CurrentSoftwareVersionNumber) && (ServicedAppliance.CurrentSoftwareVersionNumber <= argLastVersion);
        }

        #endregion

        #region ServToolModel_OnlineTabControlChangedEvent

        /// <summary>
        /// THE FOLLOWING EVENT (HANDLER) WAS INTEGRATED IN ORDER TO BLOCK USER RESTRICTIONS WHILE 
        /// THE APPLIANCE LEAVES ITS ONLINE MODE (and therefore triggers the setting of a restriction flag,
        /// which was not previously reset due to the lagging "online-leave-command"-communication!). This 
        /// error results in every not set restriction flag and most severe in unconfirmed changes, according to
        /// user setting, but NOT applied to configuration!!!
        /// </summary>
        void ServToolModel_OnlineTabControlChangedEvent(object sender, Model.ServToolModel.OnlineTabControlChangedEventArgs e)
        {
            // Clears the flag on every tab change event, whatever its previous value and whatever
            // the event arguments contain.
            _modelServTool.OnlineEventPending = false;
        }
        #endregion


    }
}
