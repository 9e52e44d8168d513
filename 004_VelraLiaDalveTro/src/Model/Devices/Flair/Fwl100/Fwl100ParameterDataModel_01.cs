/*
 * Builds the fixed table of readings for one unit model as a single shared object. Its private
 * constructor fills inherited reading fields with a label key, a display unit, a refresh interval
 * and a read command, and sets the visibility flag to false for some of them. Callers reach the
 * object only through Instance. The first access runs the base constructor and then
 * InitParameterData, and every later access returns the same object with the same ParameterData
 * objects. Two public version constants sit beside it for callers to compare against.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Flair.Fwl100
{
    /// <summary>
    /// Adds nothing of its own beyond the singleton and the version constants. All reading fields
    /// and unit constants such as UnitRPM come from FlairBaseParameterDataModel_01, so a new
    /// reading needs a field there before it can be assigned here.
    /// </summary>
    public class Fwl100ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        #region Global Class Variables
        /// <summary>
        /// Stays null until Instance is first read, so no readings exist for this model before that
        /// access.
        /// </summary>
        private static Fwl100ParameterDataModel_01 instance;

        /// <summary>
        /// Both bounds are const, so their values are copied into calling code when it compiles;
        /// changing them means rebuilding the callers as well as this class.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        #endregion Global Class Variables

        #region Initializer(s)
        /// <summary>
        /// Private, so Instance is the only way to get an object. base() finishes before
        /// InitParameterData starts, so the readings are assigned only after the base constructor
        /// has returned.
        /// </summary>
        private Fwl100ParameterDataModel_01() : base()
        {
            InitParameterData();
        }
        #endregion Initializer(s)

        #region Singleton
        public static Fwl100ParameterDataModel_01 Instance
        {
            get
            {
                // The object is created only on the first read, because nothing in this class sets
                // instance back to null. Every later read returns the same object and the same
                // readings.
                if (instance == null)
                {
                    instance = new Fwl100ParameterDataModel_01();
                }
                return instance;
            }
        }
        #endregion Singleton

        #region Methods
        /// <summary>
        /// Assigns each reading once and replaces whatever the base left in the field. The third
        /// argument is a refresh interval on one scale for all entries. Fast-changing values such
        /// as fan speeds, flows and statuses use 2, temperatures and CO2 values mostly 5, and
        /// counters and module versions 10. The unit's software version uses 60, so it refreshes 30
        /// times less often than a fan speed.
        /// </summary>
        private void InitParameterData()
        {
            // An empty unit string shows the reading without a unit. Percent and volt units are
            // passed as literals, while the other units come from the base constants.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", UpdateRateFast, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);
            // Entries that pass false as the fifth argument, such as both pressures here, set the
            // visibility flag explicitly. Entries that omit it take the constructor's default. The
            // false entries are mostly optional extension inputs and outputs, per-fan sensors and
            // UIF table versions.
            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd, false);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd, false);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd, false);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd, false);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd, false);
            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd, false);
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // The first CO2 sensor status refreshes at 10, while the statuses of sensors two to
            // four use 5. Each entry carries its own interval, so changing one sensor does not
            // change the others.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);
            // The filter usage and total flow counters pass an empty unit, so any scale their keys
            // suggest is left to the label text.
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // Both fans reuse the generic keys parameterDescriptionTemperature and
            // parameterDescriptionHumidity, so two readings show the same label. Only the field
            // and the command tell inlet from exhaust.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd, false);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd, false);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd, false);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd, false);
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd, false);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd, false);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd, false);
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd, false);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd, false);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd, false);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd, false);

            // From here on, the readings describe the bus and the unit's modules rather than its
            // live state, and most use the slower intervals 5 and 10.
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);
            // The software and hardware version keys repeat for the base, UIF and extension
            // modules, so the field, not the label key, tells the modules apart. The extension
            // module entries pass false.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd, false);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd, false);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd, false);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd, false);
            // This is the last assignment. A reading added to the base must also be given a
            // ParameterData here, or its field keeps its value from the base class.
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }

        #endregion Methods
    }
}
