namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300W300
{
    /// <summary>
    /// View model of Mivolia300W300DiagnosticsView_01: the test dialogs and the diagnostics information of the Mivolia300W300
    /// </summary>
    public class Mivolia300W300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
