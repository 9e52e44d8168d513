namespace VelraLia.DalveTro.ViewModel.Devices.Excellent400
{
    /// <summary>
    /// View model of Excellent400DiagnosticsView_01: the test dialogs and the diagnostics information of the Excellent400
    /// </summary>
    public class Excellent400DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
