namespace VelraLia.DalveTro.ViewModel.Devices.Nather
{
    /// <summary>
    /// View model of Nather300DiagnosticsView_01: the test dialogs and the diagnostics information of the Nather300
    /// </summary>
    public class Nather300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
