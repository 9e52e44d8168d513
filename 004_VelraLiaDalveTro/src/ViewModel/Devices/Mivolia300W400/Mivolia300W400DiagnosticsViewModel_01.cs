namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300W400
{
    /// <summary>
    /// View model of Mivolia300W400DiagnosticsView_01: the test dialogs and the diagnostics information of the Mivolia300W400
    /// </summary>
    public class Mivolia300W400DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
