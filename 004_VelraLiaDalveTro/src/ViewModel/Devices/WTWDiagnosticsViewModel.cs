using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs.Diagnostic;

namespace VelraLia.DalveTro.ViewModel.Devices
{
    /// <summary>
    /// Diagnostics of the WTW appliances (Excellent, Sky, CWL, Mivolia, Nather, ...): operating hours, total flow and
    /// filter days/flow read as parameters, and the fan, preheater, bypass and display test dialogs
    /// </summary>
    public abstract class WTWDiagnosticsViewModel : DiagnosticsBaseViewModel
    {
        #region Constants

        /// <summary>
        /// PWM range of the fan test (the range DecentralAir70TestFanDialog drives its fan with)
        /// </summary>
        private const ushort FAN_PWM_MINIMUM = 0;
        private const ushort FAN_PWM_MAXIMUM = 15999;

        /// <summary>
        /// Range of the heater power and the backlight level in percent
        /// </summary>
        private const ushort PERCENTAGE_MINIMUM = 0;
        private const ushort PERCENTAGE_MAXIMUM = 100;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the four diagnostics parameters for the boxes
        /// </summary>
        protected WTWDiagnosticsViewModel()
        {
            AddInfoItem(WTWDataItem.DataItemType.ReadParameterOperatingHours, "OperatingHours");
            AddInfoItem(WTWDataItem.DataItemType.ReadParameterTotalFlow, "OperatingM3");
            AddInfoItem(WTWDataItem.DataItemType.ReadParameterActualFilterDays, "FilterDaysLeft");
            AddInfoItem(WTWDataItem.DataItemType.ReadParameterActualFilterFlow, "FilterM3Left");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Test of the inlet (supply) fan
        /// </summary>
        public void ExcecuteInletFanTest()
        {
            new TestFanDialog("InletFanInfoTitle", "diagnosticsTestDescription", TestFanDialog.FanType.Inlet, FAN_PWM_MINIMUM, FAN_PWM_MAXIMUM).ShowDialog();
        }

        /// <summary>
        /// Test of the exhaust fan
        /// </summary>
        public void ExcecuteExhaustFanTest()
        {
            new TestFanDialog("ExhaustFanInfoTitle", "diagnosticsTestDescription", TestFanDialog.FanType.Exhaust, FAN_PWM_MINIMUM, FAN_PWM_MAXIMUM).ShowDialog();
        }

        /// <summary>
        /// Test of the preheater
        /// </summary>
        public void ExcecutePreheaterTest()
        {
            new TestHeaterDialog("diagnosticsTestPreheaterTitle", "diagnosticsTestDescription", TestHeaterDialog.HeaterType.PreHeater, PERCENTAGE_MINIMUM, PERCENTAGE_MAXIMUM).ShowDialog();
        }

        /// <summary>
        /// Test of the bypass
        /// </summary>
        public void ExcecuteBypassTest()
        {
            new TestBypassDialog("diagnosticsTestBypassTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Test of the display, its backlight (level adjustable) and its buttons
        /// </summary>
        public void ExcecuteDisplayTest()
        {
            new TestDisplayDialog("diagnosticsTestDisplayTitle", "diagnosticsTestDescription", PERCENTAGE_MINIMUM, PERCENTAGE_MAXIMUM, true).ShowDialog();
        }

        #endregion
    }
}
