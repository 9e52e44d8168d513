using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Dialogs.Diagnostic;

namespace VelraLia.DalveTro.ViewModel.Devices.Elan4
{
    /// <summary>
    /// View model of Elan4DiagnosticsView_01: the Elan test commands (each button switches its test on, the next click off;
    /// Stop all ends them), the test mode dialog and the operating time and filter days of the Elan
    /// </summary>
    public class Elan4DiagnosticsViewModel_01 : DiagnosticsBaseViewModel
    {
        #region Constants

        /// <summary>
        /// Test on / off (the high byte of a word test command, the byte of a byte test command)
        /// </summary>
        private const ushort TEST_ON = 1;
        private const ushort TEST_OFF = 0;

        /// <summary>
        /// Fan speed and backlight level of the tests (percent, the low byte of the word)
        /// </summary>
        private const ushort TEST_LEVEL = 100;

        #endregion

        #region Fields

        private bool _fanTestOn;
        private bool _displayTestOn;
        private bool _backlightTestOn;
        private bool _outputFrostProtectionTestOn;
        private bool _outputCoolingUnitTestOn;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the Elan counters for the boxes; registers the test commands while the view is shown
        /// </summary>
        public Elan4DiagnosticsViewModel_01()
        {
            AddInfoItem(WTWDataItem.DataItemType.ElanReadActualOperatingTime, "OperatingHours");
            AddInfoItem(WTWDataItem.DataItemType.ElanReadActualFilterDaysLeft, "FilterDaysLeft");
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandFanTest);
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits);
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight);
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection);
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit);
            AddCommandItem(WTWDataItem.DataItemType.ElanTestCommandStopAllTests);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fan test on (full speed) / off
        /// </summary>
        public void ExcecuteFanTest()
        {
            _fanTestOn = ToggleWordTest(WTWDataItem.DataItemType.ElanTestCommandFanTest, _fanTestOn);
        }

        /// <summary>
        /// Display digits test on / off
        /// </summary>
        public void ExcecuteDisplayTest()
        {
            _displayTestOn = ToggleByteTest(WTWDataItem.DataItemType.ElanTestCommandDisplayDigits, _displayTestOn);
        }

        /// <summary>
        /// Display backlight test on (full level) / off
        /// </summary>
        public void ExcecuteBacklightTest()
        {
            _backlightTestOn = ToggleWordTest(WTWDataItem.DataItemType.ElanTestCommandDisplayBacklight, _backlightTestOn);
        }

        /// <summary>
        /// Frost protection output test on / off
        /// </summary>
        public void ExcecuteOutputFrostProtectionTest()
        {
            _outputFrostProtectionTestOn = ToggleByteTest(WTWDataItem.DataItemType.ElanTestCommandOutputFrostProtection, _outputFrostProtectionTestOn);
        }

        /// <summary>
        /// Cooling unit output test on / off
        /// </summary>
        public void ExcecuteOutputCoolingUnitTest()
        {
            _outputCoolingUnitTestOn = ToggleByteTest(WTWDataItem.DataItemType.ElanTestCommandOutputCoolingUnit, _outputCoolingUnitTestOn);
        }

        /// <summary>
        /// Ends every test
        /// </summary>
        public void ExcecuteStopAllTests()
        {
            if (SendCommand(WTWDataItem.DataItemType.ElanTestCommandStopAllTests))
            {
                _fanTestOn = false;
                _displayTestOn = false;
                _backlightTestOn = false;
                _outputFrostProtectionTestOn = false;
                _outputCoolingUnitTestOn = false;
            }
        }

        /// <summary>
        /// The test mode dialog (test mode, the tests with their levels, reset, factory reset, buttons)
        /// </summary>
        public void ExcecuteSetTestMode()
        {
            new ElanTestSetModeDialog("SystemStatus_TestMode", "diagnosticsTestDescription").ShowDialog();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sends the word test command switching the test to the other state; the new state (unchanged when not sent)
        /// </summary>
        private bool ToggleWordTest(WTWDataItem.DataItemType argDataItem, bool argTestOn)
        {
            ushort data = (ushort)(((argTestOn ? TEST_OFF : TEST_ON) << 8) | TEST_LEVEL);
            return SendCommand(argDataItem, data, false) ? !argTestOn : argTestOn;
        }

        /// <summary>
        /// Sends the byte test command switching the test to the other state; the new state (unchanged when not sent)
        /// </summary>
        private bool ToggleByteTest(WTWDataItem.DataItemType argDataItem, bool argTestOn)
        {
            return SendCommand(argDataItem, argTestOn ? TEST_OFF : TEST_ON, true) ? !argTestOn : argTestOn;
        }

        #endregion
    }
}
