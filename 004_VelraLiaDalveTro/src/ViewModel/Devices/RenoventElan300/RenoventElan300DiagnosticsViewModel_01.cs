namespace VelraLia.DalveTro.ViewModel.Devices.RenoventElan300
{
    /// <summary>
    /// View model of RenoventElan300DiagnosticsView_01: the test dialogs and the diagnostics information of the RenoventElan300
    /// </summary>
    public class RenoventElan300DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
