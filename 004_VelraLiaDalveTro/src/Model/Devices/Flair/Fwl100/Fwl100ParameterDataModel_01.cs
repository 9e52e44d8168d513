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
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", 60, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", 2, CmdReadActualVentilationMode.Cmd);
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, 2, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, 2, CmdReadActualExhaustFanRPMSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", 10, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", 2, CmdReadActual4PosSwitchPosition.Cmd);
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, 5, CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, 5, CmdReadActualOutsideTemperature.Cmd);
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, 10, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, 10, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, 2, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, 2, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, 2, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, 2, CmdReadActualBypassStatus.Cmd);
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", 2, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", 2, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", 2, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", 2, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", 2, CmdReadActualExhaustFanStatus.Cmd);
            // Entries that pass false as the fifth argument, such as both pressures here, set the
            // visibility flag explicitly. Entries that omit it take the constructor's default. The
            // false entries are mostly optional extension inputs and outputs, per-fan sensors and
            // UIF table versions.
            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, 2, CmdReadActualInletPressure.Cmd, false);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, 2, CmdReadActualExhaustPressure.Cmd, false);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", 5, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", 5, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", 10, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", 10, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, 5, CmdReadActualExtensionNTC1Temperature.Cmd, false);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", 2, CmdReadActualExtensionContact1.Cmd, false);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", 2, CmdReadActualExtensionContact2.Cmd, false);
            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", 2, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", 2, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", 5, CmdReadActualEWTFunctionStatus.Cmd, false);
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", 5, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", 10, CmdReadActualHumidityControlStatus.Cmd);
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, 2, CmdReadActualInletFanPWMValue.Cmd);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, 2, CmdReadActualExhaustFanPWMValue.Cmd);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, 5, CmdReadActualWTWActiveFunction.Cmd);
            // The first CO2 sensor status refreshes at 10, while the statuses of sensors two to
            // four use 5. Each entry carries its own interval, so changing one sensor does not
            // change the others.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", 10, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", 5, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", 5, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", 5, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor4Value.Cmd);
            // The filter usage and total flow counters pass an empty unit, so any scale their keys
            // suggest is left to the label text.
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", 2, CmdReadActualLocalUIFSwitchPosition.Cmd);
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", 10, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", 10, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", 10, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", 2, CmdReadActualFanReductionByFrost.Cmd);
            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", 10, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", 2, CmdReadActualBypassStepPosition.Cmd);
            // Both fans reuse the generic keys parameterDescriptionTemperature and
            // parameterDescriptionHumidity, so two readings show the same label. Only the field
            // and the command tell inlet from exhaust.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, 2, CmdReadActualInletFanTemperature.Cmd, false);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", 2, CmdReadActualInletFanRHumidity.Cmd, false);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, 2, CmdReadActualExhaustFanTemperature.Cmd, false);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", 2, CmdReadActualExhaustFanRHumidity.Cmd, false);
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", 2, CmdReadActualSignalOutput.Cmd, false);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", 2, CmdReadActualExtensionRelayOut1.Cmd, false);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", 2, CmdReadActualExtensionRelayOut2.Cmd, false);
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", 2, CmdReadActualExtensionAnaInput1.Cmd, false);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", 2, CmdReadActualExtensionAnaInput2.Cmd, false);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", 2, CmdReadActualExtensionAnaOutput1.Cmd, false);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", 2, CmdReadActualExtensionAnaOutput2.Cmd, false);

            // From here on, the readings describe the bus and the unit's modules rather than its
            // live state, and most use the slower intervals 5 and 10.
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", 2, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", 2, CmdReadActualSerialNumber.Cmd);
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", 5, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", 10, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", 10, CmdReadActualTotalOperatingHours.Cmd);
            // The software and hardware version keys repeat for the base, UIF and extension
            // modules, so the field, not the label key, tells the modules apart. The extension
            // module entries pass false.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionUIF.Cmd);
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", 10, CmdReadActualVersionLanguageTable.Cmd, false);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", 10, CmdReadActualVersionImageTable.Cmd, false);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionExtension.Cmd, false);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionExtension.Cmd, false);
            // This is the last assignment. A reading added to the base must also be given a
            // ParameterData here, or its field keeps its value from the base class.
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", 10, CmdReadParameterDeviceType.Cmd);
        }

        #endregion Methods
    }
}
