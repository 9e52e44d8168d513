namespace VelraLia.DalveTro.ViewModel.Devices.Excellent300
{
    /// <summary>
    /// View model of Excellent300DiagnosticsView_01: the test dialogs and the diagnostics information of the Excellent300
    /// </summary>
    public class Excellent300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
