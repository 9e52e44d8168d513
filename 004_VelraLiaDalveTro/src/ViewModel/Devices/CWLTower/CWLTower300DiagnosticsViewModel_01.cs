namespace VelraLia.DalveTro.ViewModel.Devices.CWLTower
{
    /// <summary>
    /// View model of CWLTower300DiagnosticsView_01: the test dialogs and the diagnostics information of the CWLTower300
    /// </summary>
    public class CWLTower300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
