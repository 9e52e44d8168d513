using VelraLia.DalveTro.Dialogs.Diagnostic.Devices.MultiRoomCtrlT01;
using VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01;

namespace VelraLia.DalveTro.ViewModel.Devices.MultiRoomCtrlT01
{
    /// <summary>
    /// View model of MultiRoomCtrlT01DiagnosticsView_03: the calibration of the multi-room system of this firmware
    /// </summary>
    public class MultiRoomCtrlT01DiagnosticsViewModel_03 : DiagnosticsBaseViewModel
    {
        #region Public Methods

        /// <summary>
        /// Calibrates the units: independent units (device IDs 8 and 10) or units that depend on each other
        /// </summary>
        public void ExcecuteCalibrateMultiRoomSystem()
        {
            if (MultiRoomCtrlT01DataModel.Instance.AreUnitsIndependent)
            {
                new MultiRoomCtrlT01CalibrateIndepUnits_03("Calibratie", "diagnosticsCalibrateDescription").ShowDialog();
            }
            else
            {
                new MultiRoomCtrlT01CalibrateDependUnits_03("Calibratie", "diagnosticsCalibrateDescription").ShowDialog();
            }
        }

        #endregion
    }
}
