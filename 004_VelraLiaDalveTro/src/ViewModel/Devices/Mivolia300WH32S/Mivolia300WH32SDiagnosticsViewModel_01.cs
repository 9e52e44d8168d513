namespace VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S
{
    /// <summary>
    /// View model of Mivolia300WH32SDiagnosticsView_01: the Mivolia300WH32S is built on the Flair and has its test,
    /// device type, serial number and factory reset dialogs
    /// </summary>
    public class Mivolia300WH32SDiagnosticsViewModel_01 : Flair.FlairDiagnosticsViewModel_01
    {
    }
}
