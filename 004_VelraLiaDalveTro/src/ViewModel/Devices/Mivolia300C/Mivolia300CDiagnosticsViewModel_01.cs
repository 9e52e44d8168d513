namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300C
{
    /// <summary>
    /// View model of Mivolia300CDiagnosticsView_01: the test dialogs and the diagnostics information of the Mivolia300C
    /// </summary>
    public class Mivolia300CDiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
