using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs.Diagnostic;

namespace VelraLia.DalveTro.ViewModel.Devices.ValveT01
{
    /// <summary>
    /// View model of ValveT01DiagnosticsView_01: the valve calibration (address and angle) and the operating time of the valve
    /// </summary>
    public class ValveT01DiagnosticsViewModel_01 : DiagnosticsBaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Reads the operating time for its box
        /// </summary>
        public ValveT01DiagnosticsViewModel_01()
        {
            AddInfoItem(WTWDataItem.DataItemType.ReadActualOperatingTime, "OperatingHours");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Calibrates the valve
        /// </summary>
        public void ExcecuteCalibrateValve()
        {
            new CalibrateMultiRoomSystemDialog("Calibratie", "diagnosticsCalibrateDescription", false).ShowDialog();
        }

        #endregion
    }
}
