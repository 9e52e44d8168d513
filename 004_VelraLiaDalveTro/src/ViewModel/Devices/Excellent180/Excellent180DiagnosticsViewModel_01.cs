namespace VelraLia.DalveTro.ViewModel.Devices.Excellent180
{
    /// <summary>
    /// View model of Excellent180DiagnosticsView_01: the test dialogs and the diagnostics information of the Excellent180
    /// </summary>
    public class Excellent180DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
