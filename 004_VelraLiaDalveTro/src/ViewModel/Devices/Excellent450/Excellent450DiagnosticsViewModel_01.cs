namespace VelraLia.DalveTro.ViewModel.Devices.Excellent450
{
    /// <summary>
    /// View model of Excellent450DiagnosticsView_01: the test dialogs and the diagnostics information of the Excellent450
    /// </summary>
    public class Excellent450DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
