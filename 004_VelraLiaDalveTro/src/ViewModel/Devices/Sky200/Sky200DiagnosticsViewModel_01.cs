namespace VelraLia.DalveTro.ViewModel.Devices.Sky200
{
    /// <summary>
    /// View model of Sky200DiagnosticsView_01: the test dialogs and the diagnostics information of the Sky200
    /// </summary>
    public class Sky200DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
