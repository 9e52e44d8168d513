/*
 * Builds, once per process, the list of live readings a technician screen can poll for this unit,
 * and stores each reading in a ParameterData field inherited from FlairBaseParameterDataModel_01.
 * Callers reach the list only through Instance: the first read constructs the object, the
 * constructor runs InitParameterData, and that method fills every inherited field. Each
 * ParameterData gets a localisation key for its label, a unit string, a refresh interval and the
 * static Cmd of a bus read command. Later reads of Instance return the same object, so every
 * caller shares one set of ParameterData objects.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair200
{
    /// <summary>
    /// Adds no fields of its own apart from the cached instance, and changes no base-class
    /// behaviour; its only job is to fill the inherited reading fields with this unit's keys,
    /// units, intervals and commands.
    /// </summary>
    public class Flair200ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Holds the single instance after the first call to Instance; it stays null until then and
        /// is never reset, so the readings are built only once.
        /// </summary>
        private static Flair200ParameterDataModel_01 instance;

        /// <summary>
        /// Declared const, so the value is copied into any code that reads it at compile time;
        /// changing either bound means rebuilding the code that uses it.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Private, so Instance is the only way to get an object, and every object it returns has
        /// its readings already filled in.
        /// </summary>
        private Flair200ParameterDataModel_01()
        {
            InitParameterData();
        }

        /// <summary>
        /// Lazily creates the shared object: the first get finds instance null and builds it, and
        /// every later get returns that same reference, so there is one set of readings per
        /// process.
        /// </summary>
        public static Flair200ParameterDataModel_01 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Flair200ParameterDataModel_01();
                }

                return instance;
            }
        }

        /// <summary>
        /// Assigns the inherited fields one by one; the order of the assignments has no effect,
        /// because each field is set exactly once here and no assignment reads another field.
        /// </summary>
        private void InitParameterData()
        {
            #region Parameter data

            // The interval of 60 is the longest in the list, while fast-changing values such as
            // fan speeds and flows use 2; the empty unit string marks a reading shown without a
            // unit.
            _currentSoftwareVersion = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData(
                "parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            // UnitRPM, UnitM3PH, UnitDegreesCelsius, UnitPascal, UnitPWM and UnitPPM come from the
            // base class, whereas "%" and "V" are written as literals here.
            _currentInletFanSpeed = new ParameterData(
                "parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast,
                CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData(
                "parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast,
                CmdReadActualExhaustFanRPMSpeed.Cmd);
            // The dip-switch reading refreshes every 10, five times less often than the switch
            // position on the next entry, which refreshes every 2.
            _currentDipswitchValue = new ParameterData(
                "parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData(
                "parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // The trailing false is passed only here and on the two fan PWM set-point entries;
            // every other entry calls the four-argument form.
            _currentInsideTemperature = new ParameterData(
                "parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd, false);
            _currentOutsideTemperature = new ParameterData(
                "parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            _currentSettingInletFlow = new ParameterData(
                "parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData(
                "parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData(
                "parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData(
                "parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel = new ParameterData(
                "parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData(
                "parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            // Status and power of the preheater are separate readings with separate commands, so
            // one can be shown without the other; power carries the "%" unit and status none.
            _currentPreheaterStatus = new ParameterData(
                "parameterDescriptionPreheaterStatus", "", UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData(
                "parameterDescriptionPreheaterPower", "%", UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType = new ParameterData(
                "parameterDescriptionFanControlType", "", UpdateRateFast, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus = new ParameterData(
                "parameterDescriptionInletFanStatus", "", UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData(
                "parameterDescriptionExhaustFanStatus", "", UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);
            _currentInletPressure = new ParameterData(
                "parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure = new ParameterData(
                "parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            _currentFrostStatus = new ParameterData(
                "parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            // The field name spells "currente" in lower case and its key spells "Descriptione", so
            // searches for the eBus power reading must use these exact spellings.
            _currenteBusPowerStatus = new ParameterData(
                "parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData(
                "parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData(
                "parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature = new ParameterData(
                "parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position = new ParameterData(
                "parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position = new ParameterData(
                "parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd);
            _currentExtHeaterStatus = new ParameterData(
                "parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData(
                "parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData(
                "parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);
            _currentRelativeHumidity = new ParameterData(
                "parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData(
                "parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            // Both fan PWM set points pass false as a fifth argument, like the inside temperature,
            // and share the UnitPWM unit and the 2 interval.
            _currentInletFanPWMValue = new ParameterData(
                "parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue = new ParameterData(
                "parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction = new ParameterData(
                "parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // The four CO2 sensors are each set up as a status and value pair, each with its own
            // command; sensor 1 status refreshes every 10 while the other statuses and all four
            // values use 5.
            _currentCO2Sensor1Status = new ParameterData(
                "parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData(
                "parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData(
                "parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData(
                "parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData(
                "parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData(
                "parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData(
                "parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData(
                "parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);
            _currentLocalUIFSwitchPosition = new ParameterData(
                "parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            // Filter days, filter volume and total flow are counters with no unit string; the
            // "1000M3" in their names and commands is the only sign of their scale.
            _currentFiltersUsedInDays = new ParameterData(
                "parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData(
                "parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData(
                "parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData(
                "parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            // Device type and device ID each use their own command and refresh every 10, like the
            // other identity and version readings further down.
            _currentDeviceType = new ParameterData(
                "parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData(
                "parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // Inlet and exhaust fan sensors reuse the same "parameterDescriptionTemperature" and
            // "parameterDescriptionHumidity" keys, so the label text alone does not tell the inlet
            // sensor from the exhaust one.
            _currentInletFanSensorTemperature = new ParameterData(
                "parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData(
                "parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData(
                "parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData(
                "parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);
            _currentSignalOutput = new ParameterData(
                "parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData(
                "parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData(
                "parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);
            // The two analogue inputs and the two analogue outputs of the extension use the
            // literal "V" unit and refresh every 2, like the relay outputs above them.
            _currentExtAnaloqueInput_01 = new ParameterData(
                "parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData(
                "parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData(
                "parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData(
                "parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);
            _currentEBusAddressing = new ParameterData(
                "parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData(
                "parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // The sync generator error count has no unit and refreshes every 5.
            _currentEBusSyncGenErrorCount = new ParameterData(
                "parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData(
                "parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData(
                "parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);
            // The base, UIF and extension modules share the software and hardware version keys
            // with each other, and the software key with the first entry in the list, so each
            // label reads the same whatever module it belongs to.
            _currentSoftwareVersionBaseModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            // Language table and image table versions are UIF-only readings, each read with its
            // own version command at interval 10.
            _currentLanguageVersionUIFModule = new ParameterData(
                "parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData(
                "parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);
            _currentSoftwareVersionExtensionModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);
            // The only entry that reads through a CmdReadParameter command; every other entry uses
            // a CmdReadActual command.
            _currentVirtualDipswitch = new ParameterData(
                "parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);

            #endregion Parameter data
        }

    }
}
