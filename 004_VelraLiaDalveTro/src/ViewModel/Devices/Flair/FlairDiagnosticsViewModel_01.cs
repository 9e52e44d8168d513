using VelraLia.DalveTro.Dialogs.Diagnostic.Devices.Flair;

namespace VelraLia.DalveTro.ViewModel.Devices.Flair
{
    /// <summary>
    /// View model of FlairDiagnosticsView_01: the Flair test dialogs (fans, bypass, preheater) and the device type,
    /// serial number and factory reset dialogs
    /// </summary>
    public class FlairDiagnosticsViewModel_01 : DiagnosticsBaseViewModel
    {
        #region Constants

        /// <summary>
        /// Range of the preheater power in percent
        /// </summary>
        private const ushort PREHEATER_MINIMUM = 0;
        private const ushort PREHEATER_MAXIMUM = 100;

        #endregion

        #region Public Methods

        /// <summary>
        /// Test of the inlet (supply) fan
        /// </summary>
        public void ExcecuteInletFanTest()
        {
            new FlairTestFanDialog("InletFanInfoTitle", "diagnosticsTestDescription", FlairTestFanDialog.FanType.Inlet).ShowDialog();
        }

        /// <summary>
        /// Test of the exhaust fan
        /// </summary>
        public void ExcecuteExhaustFanTest()
        {
            new FlairTestFanDialog("ExhaustFanInfoTitle", "diagnosticsTestDescription", FlairTestFanDialog.FanType.Exhaust).ShowDialog();
        }

        /// <summary>
        /// Test of the preheater
        /// </summary>
        public void ExcecutePreheaterTest()
        {
            new FlairTestPreheaterDialog("diagnosticsTestPreheaterTitle", "diagnosticsTestDescription", PREHEATER_MINIMUM, PREHEATER_MAXIMUM).ShowDialog();
        }

        /// <summary>
        /// Test of the bypass
        /// </summary>
        public void ExcecuteBypassTest()
        {
            new FlairTestBypassDialog("diagnosticsTestBypassTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Writes the device type of the appliance
        /// </summary>
        public void ExcecuteSetDeviceType()
        {
            new FlairSetDevicetypeDialog("ErrorDialogTitleSetDeviceID", "diagnosticsSetDeviceTypeDescription").ShowDialog();
        }

        /// <summary>
        /// Writes the serial number of the appliance
        /// </summary>
        public void ExcecuteSetSerialNumber()
        {
            new FlairSetSerialnumberDialog("ErrorDialogTitleSetSerialNr", "diagnosticsSetSerialNumberDescription").ShowDialog();
        }

        /// <summary>
        /// Restores the factory settings of the appliance
        /// </summary>
        public void ExcecuteFactoryReset()
        {
            new FlairFactoryResetDialog("ErrorDialogTitleFactoryReset", "diagnosticsFactoryResetDescription").ShowDialog();
        }

        #endregion
    }
}
