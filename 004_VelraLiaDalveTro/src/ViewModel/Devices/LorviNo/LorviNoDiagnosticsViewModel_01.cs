namespace VelraLia.DalveTro.ViewModel.Devices.LorviNo
{
    /// <summary>
    /// View model of LorviNoDiagnosticsView_01: the test dialogs and the diagnostics information of the LorviNo
    /// </summary>
    public class LorviNoDiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
