namespace VelraLia.DalveTro.ViewModel.Devices.ConstantRPM400
{
    /// <summary>
    /// View model of ConstantRPM400DiagnosticsView_01: the test dialogs and the diagnostics information of the ConstantRPM400
    /// </summary>
    public class ConstantRPM400DiagnosticsViewModel_01 : WTWDiagnosticsViewModel
    {
    }
}
