namespace VelraLia.DalveTro.ViewModel.Devices.CWLF250
{
    /// <summary>
    /// View model of CWLF250DiagnosticsView_01: the test dialogs and the diagnostics information of the CWLF250
    /// </summary>
    public class CWLF250DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
