namespace VelraLia.DalveTro.ViewModel.Devices.Sky150
{
    /// <summary>
    /// View model of Sky150DiagnosticsView_01: the test dialogs and the diagnostics information of the Sky150
    /// </summary>
    public class Sky150DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
