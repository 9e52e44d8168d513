namespace VelraLia.DalveTro.ViewModel.Devices.CWLF350
{
    /// <summary>
    /// View model of CWLF350DiagnosticsView_01: the test dialogs and the diagnostics information of the CWLF350
    /// </summary>
    public class CWLF350DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
