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

namespace VelraLia.DalveTro.ViewModel.Devices
{
    public class DiagnosticsViewModel : BaseViewModel
    {
        private Model.ServToolModel _modelServTool;
        private UIElement _currentDiagnosticsView;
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

        public DiagnosticsViewModel()
        {
            _modelServTool = Model.ServToolModel.Instance;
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

            // Load view based on present hardware
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceCommon.ApplianceType.Excellent180:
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
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair225:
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
                case ApplianceCommon.ApplianceType.None:
                default:
                    CurrentDiagnosticsView = null;
                    break;
            }

            // Subscribe to appliance connect/disconnect events
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            ServicedAppliance.ApplianceDetachEvent += ServicedAppliance_ApplianceDetachEvent;
        }

        public void LoadView()
        {
        }

        public void UnloadView()
        {
        }

        void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            switch (ServicedAppliance.CurrentAppliance)
            {
                case ApplianceCommon.ApplianceType.Excellent180:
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
                case ApplianceCommon.ApplianceType.Fwl100:
                case ApplianceCommon.ApplianceType.Ease200:
                case ApplianceCommon.ApplianceType.Flair225:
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
                case ApplianceCommon.ApplianceType.None:
                default:
                    CurrentDiagnosticsView = null;
                    break;
            }
        }

        void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            CurrentDiagnosticsView = null;
        }

        public UIElement CurrentDiagnosticsView
        {
            get { return _currentDiagnosticsView; }
            set
            {
                _currentDiagnosticsView = value;
                OnPropertyChanged("CurrentDiagnosticsView");
            }
        }
    }
}
