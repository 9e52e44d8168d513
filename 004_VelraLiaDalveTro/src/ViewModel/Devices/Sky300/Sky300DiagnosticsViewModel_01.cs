namespace VelraLia.DalveTro.ViewModel.Devices.Sky300
{
    /// <summary>
    /// View model of Sky300DiagnosticsView_01: the test dialogs and the diagnostics information of the Sky300
    /// </summary>
    public class Sky300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
