/*
 * Builds one shared set of live-reading definitions for a single ventilation unit model, and hands
 * out that set through a lazily created singleton. Each definition is a ParameterData holding a
 * text resource key for its label, a unit string, a refresh interval and the bus read command that
 * fetches the value. The private constructor runs the base constructor first and then
 * InitParameterData. InitParameterData fills inherited fields, so every reading exists before
 * Instance returns the object. Callers only read these prebuilt definitions through the base
 * type's members; this class adds no behaviour beyond choosing the values.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;
using System;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SA225
{
    /// <summary>
    /// Singleton for all EBus properties around device Mivolia300W H32_SA225
    /// </summary>
    public class Mivolia300WH32SA225ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Holds the only object of this class. It stays null until the first read of Instance and
        /// is then kept for the life of the process.
        /// </summary>
        private static Mivolia300WH32SA225ParameterDataModel_01 instance;

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// The constructor is private, so Instance is the only way to get an object. The base
        /// constructor runs before the body, so base-class setup is in place before
        /// InitParameterData fills the inherited fields.
        /// </summary>
        private Mivolia300WH32SA225ParameterDataModel_01() : base()
        {
            // This must run in the constructor. Every inherited reading field stays unset until it
            // does, and Instance hands the object out as soon as construction ends.
            InitParameterData();
        }

        /// <summary>
        /// The first access creates the object and runs InitParameterData once. Every later access
        /// returns that same object, so callers all share one set of definitions.
        /// </summary>
        public static Mivolia300WH32SA225ParameterDataModel_01 Instance
        {
            get
            {
                // This check is the only thing that stops a second construction. There is no lock,
                // so two first reads that run at the same moment could both pass it.
                if (instance == null)
                {
                    instance = new Mivolia300WH32SA225ParameterDataModel_01();
                }
                return instance;
            }
        } // Instance

        #region ParameterDataSets

        #region InitParameterData
        /// <summary>
        /// Initialize all parameter values
        /// </summary>
        private void InitParameterData()
        {
            // Every entry follows the same argument order: label key, unit text (String.Empty when
            // the value has no unit), interval as UInt16, then the Cmd of a read-command class.
            // The software version has the longest interval in the list. Its 60 is thirty times
            // the 2 used for fast-changing values such as fan speeds.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", String.Empty, UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            // The ventilation mode has no unit and uses interval 2, the value shared by all the
            // fast-changing readings below.
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", String.Empty, UpdateRateFast, CmdReadActualVentilationMode.Cmd);

            // The inlet and outlet fans are defined in pairs with the same unit and interval. Each
            // pair differs only in its label key and its read command.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);

            // The dip switch reading uses interval 10, the middle band between fast values (2) and
            // temperatures and statuses (5) on one side and the longest-lived values on the other.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", String.Empty, UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);

            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", String.Empty, UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);

            // Only this entry and the two PWM entries pass a fifth argument, false. All other
            // entries leave it out and get the constructor's own behaviour for that parameter.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd, false);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);

            // The flow setpoints use interval 10, while the measured flows on the next two lines
            // use 2. The measured values are therefore refreshed five times as often as the
            // setpoints.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);

            // The bypass sense level and bypass status both use the m³/h unit and interval 2.
            _currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, CmdReadActualBypassStatus.Cmd);

            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", String.Empty, UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            // Power values use a literal "%" rather than a named unit member, as do the humidity
            // and frost-reduction entries further down.
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", UpdateRateFast, CmdReadActualPreheaterPower.Cmd);

            _currentFanControlType = new ParameterData("parameterDescriptionFanControlType", String.Empty, UpdateRateFast, CmdReadActualFanControlType.Cmd);

            _currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", String.Empty, UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", String.Empty, UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);

            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            // The frost status and the bus power status share interval 5 with the temperatures.
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", String.Empty, UpdateRateMedium, CmdReadActualFrostStatus.Cmd);

            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", String.Empty, UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);

            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", String.Empty, UpdateRateSlow, CmdReadActualFilterStatus.Cmd);

            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", String.Empty, UpdateRateSlow, CmdReadActualUIFButtons.Cmd);

            // The extension module's temperature input and its two contact inputs each map to
            // their own extension read command.
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", String.Empty, UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", String.Empty, UpdateRateFast, CmdReadActualExtensionContact2.Cmd);

            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", String.Empty, UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);

            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", String.Empty, UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);

            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", String.Empty, UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);

            // Both fan PWM setpoints pass false as the fifth argument, like the inside
            // temperature.
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);

            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);

            // The four CO2 sensors each get a status entry and a value entry in ppm. Only sensor
            // 1's status uses interval 10; the other status and value entries use 5.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", String.Empty, UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", String.Empty, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", String.Empty, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", String.Empty, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);

            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", String.Empty, UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);

            // The filter usage counters and the total flow have no unit string, even though the
            // amount is carried in the label key, and they use interval 10.
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", String.Empty, UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", String.Empty, UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", String.Empty, UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);

            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);

            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", String.Empty, UpdateRateSlow, CmdReadActualDeviceType.Cmd);

            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", String.Empty, UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);

            // The inlet and outlet fan sensors reuse the same two label keys. Only the field and
            // the command tell the inlet reading from the outlet reading, so any shown label must
            // be placed in context by the caller.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);

            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", String.Empty, UpdateRateFast, CmdReadActualSignalOutput.Cmd);

            // The relay outputs are read per channel, one command each, with no unit.
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", String.Empty, UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", String.Empty, UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);

            // The analogue inputs and outputs of the extension module are shown in volts and
            // polled at interval 2.
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);

            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);

            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);

            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // The bus error count, device ID and operating time close the list of device readings
            // before the module version block.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", String.Empty, UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", String.Empty, UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", String.Empty, UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);

            //////////////////////////////////////////////////////////////
            // Software update
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", String.Empty, UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", String.Empty, UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);

            // The UIF module has two extra entries beyond software and hardware: its language
            // table version and its image table version.
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", String.Empty, UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", String.Empty, UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", String.Empty, UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", String.Empty, UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);

            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", String.Empty, UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", String.Empty, UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);

            // This is the last entry. Its command class is named as a parameter read
            // (CmdReadParameter…) rather than a current-value read (CmdReadActual…).
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", String.Empty, UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }
        #endregion

        #endregion ParameterDataSets
    }
}
