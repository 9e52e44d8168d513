using System.Globalization;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Converters;
using VelraLia.DalveTro.Dialogs.Diagnostic.Devices.DecentralAir70;

namespace VelraLia.DalveTro.ViewModel.Devices.DecentralAir70
{
    /// <summary>
    /// View model of DecentralAir70DiagnosticsView_01: the fan, bypass, preheater and UIF test dialogs, the soft reset and
    /// the operating and filter counters and the system status of the DecentralAir70
    /// </summary>
    public class DecentralAir70DiagnosticsViewModel_01 : DiagnosticsBaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Reads the Decentral counters and the system status for the boxes
        /// </summary>
        public DecentralAir70DiagnosticsViewModel_01()
        {
            AddInfoItem(WTWDataItem.DataItemType.DecentralReadActualTotalOperatingHours, "OperatingHours");
            AddInfoItem(WTWDataItem.DataItemType.DecentralReadActualTotalFlowInM3, "OperatingM3");
            AddInfoItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInHours, "FilterUsageHours");
            AddInfoItem(WTWDataItem.DataItemType.DecentralReadActualFiltersUsedInM3, "FilterUsageM3");
            AddInfoItem(WTWDataItem.DataItemType.DecentralReadActualSystemStatus, "SystemStatus");
            AddCommandItem(WTWDataItem.DataItemType.DecentralCommandSoftReset);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hours the filters are in use
        /// </summary>
        public string FilterUsageHours
        {
            get { return InfoValue("FilterUsageHours"); }
        }

        /// <summary>
        /// Flow through the filters (m³)
        /// </summary>
        public string FilterUsageM3
        {
            get { return InfoValue("FilterUsageM3"); }
        }

        /// <summary>
        /// System status as text
        /// </summary>
        public string SystemStatus
        {
            get { return InfoValue("SystemStatus"); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Test of the fan
        /// </summary>
        public void ExcecuteFanTest()
        {
            new DecentralAir70TestFanDialog("diagnosticsTestFanTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Test of the bypass
        /// </summary>
        public void ExcecuteBypassTest()
        {
            new DecentralAir70TestBypassDialog("diagnosticsTestBypassTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Test of the preheater
        /// </summary>
        public void ExcecutePreheaterTest()
        {
            new DecentralAir70TestPreheaterDialog("diagnosticsTestPreheaterTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Test of the user interface (buttons and LEDs)
        /// </summary>
        public void ExcecuteUIFTest()
        {
            new DecentralAir70TestUIFDialog("diagnosticsTestUIFTitle", "diagnosticsTestDescription").ShowDialog();
        }

        /// <summary>
        /// Soft reset of the appliance
        /// </summary>
        public void ResetAir70()
        {
            SendCommand(WTWDataItem.DataItemType.DecentralCommandSoftReset);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The system status word as its text; the counters as numbers
        /// </summary>
        protected override string DecodeInfo(WTWDataItem.DataItemType argDataItem, byte[] argResponse)
        {
            string value = base.DecodeInfo(argDataItem, argResponse);
            if ((argDataItem == WTWDataItem.DataItemType.DecentralReadActualSystemStatus) && (value != NO_VALUE))
            {
                value = new ConverterUInt16ToAir70SystemStatus_02().Convert(ushort.Parse(value), typeof(string), null, CultureInfo.CurrentCulture).ToString();
            }
            return value;
        }

        #endregion
    }
}
