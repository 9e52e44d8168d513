namespace VelraLia.DalveTro.ViewModel.Devices.Elan10
{
    /// <summary>
    /// View model of Elan10DiagnosticsView_01: the Elan10 has the tests and counters of the Elan4
    /// </summary>
    public class Elan10DiagnosticsViewModel_01 : Elan4.Elan4DiagnosticsViewModel_01
    {
    }
}
