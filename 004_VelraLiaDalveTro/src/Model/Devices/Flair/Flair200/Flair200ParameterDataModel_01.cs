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
                "parameterDescriptionSoftwareVersion", "", 60, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData(
                "parameterDescriptionVentilationMode", "", 2, CmdReadActualVentilationMode.Cmd);
            // UnitRPM, UnitM3PH, UnitDegreesCelsius, UnitPascal, UnitPWM and UnitPPM come from the
            // base class, whereas "%" and "V" are written as literals here.
            _currentInletFanSpeed = new ParameterData(
                "parameterDescriptionActualInletfanSpeed", UnitRPM, 2,
                CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData(
                "parameterDescriptionActualExhaustfanSpeed", UnitRPM, 2,
                CmdReadActualExhaustFanRPMSpeed.Cmd);
            // The dip-switch reading refreshes every 10, five times less often than the switch
            // position on the next entry, which refreshes every 2.
            _currentDipswitchValue = new ParameterData(
                "parameterDescriptionDipswitchValue", "", 10, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData(
                "parameterDescriptionSwitchPosition", "", 2, CmdReadActual4PosSwitchPosition.Cmd);
            // The trailing false is passed only here and on the two fan PWM set-point entries;
            // every other entry calls the four-argument form.
            _currentInsideTemperature = new ParameterData(
                "parameterDescriptionInsideTemperature", UnitDegreesCelsius, 5, CmdReadActualInsideTemperature.Cmd, false);
            _currentOutsideTemperature = new ParameterData(
                "parameterDescriptionOutsideTemperature", UnitDegreesCelsius, 5, CmdReadActualOutsideTemperature.Cmd);
            _currentSettingInletFlow = new ParameterData(
                "parameterDescriptionInletFlowSetting", UnitM3PH, 10, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData(
                "parameterDescriptionExhaustFlowSetting", UnitM3PH, 10, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData(
                "parameterDescriptionActualInletFlow", UnitM3PH, 2, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData(
                "parameterDescriptionActualExhaustFlow", UnitM3PH, 2, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel = new ParameterData(
                "parameterDescriptionBypassSenseLevel", UnitM3PH, 2, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData(
                "parameterDescriptionBypassStatus", UnitM3PH, 2, CmdReadActualBypassStatus.Cmd);
            // Status and power of the preheater are separate readings with separate commands, so
            // one can be shown without the other; power carries the "%" unit and status none.
            _currentPreheaterStatus = new ParameterData(
                "parameterDescriptionPreheaterStatus", "", 2, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData(
                "parameterDescriptionPreheaterPower", "%", 2, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType = new ParameterData(
                "parameterDescriptionFanControlType", "", 2, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus = new ParameterData(
                "parameterDescriptionInletFanStatus", "", 2, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData(
                "parameterDescriptionExhaustFanStatus", "", 2, CmdReadActualExhaustFanStatus.Cmd);
            _currentInletPressure = new ParameterData(
                "parameterDescriptionActualInletPressure", UnitPascal, 2, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure = new ParameterData(
                "parameterDescriptionActualExhaustPressure", UnitPascal, 2, CmdReadActualExhaustPressure.Cmd);
            _currentFrostStatus = new ParameterData(
                "parameterDescriptionFrostStatus", "", 5, CmdReadActualFrostStatus.Cmd);
            // The field name spells "currente" in lower case and its key spells "Descriptione", so
            // searches for the eBus power reading must use these exact spellings.
            _currenteBusPowerStatus = new ParameterData(
                "parameterDescriptioneBusPowerStatus", "", 5, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData(
                "parameterDescriptionFilterNotification", "", 10, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData(
                "parameterDescriptionUIFButtonsStatus", "", 10, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature = new ParameterData(
                "parameterDescriptionOptionTemperature", UnitDegreesCelsius, 5, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position = new ParameterData(
                "parameterDescriptionContact1Position", "", 2, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position = new ParameterData(
                "parameterDescriptionContact2Position", "", 2, CmdReadActualExtensionContact2.Cmd);
            _currentExtHeaterStatus = new ParameterData(
                "parameterDescriptionExternalHeaterStatus", "", 2, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData(
                "parameterDescriptionExternalHeaterPower", "%", 2, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData(
                "parameterDescriptionEWTStatus", "", 5, CmdReadActualEWTFunctionStatus.Cmd);
            _currentRelativeHumidity = new ParameterData(
                "parameterDescriptionRelativeHumidity", "%", 5, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData(
                "parameterDescriptionHumidityBoostState", "", 10, CmdReadActualHumidityControlStatus.Cmd);
            // Both fan PWM set points pass false as a fifth argument, like the inside temperature,
            // and share the UnitPWM unit and the 2 interval.
            _currentInletFanPWMValue = new ParameterData(
                "parameterDescriptionInletFanPWMSetpoint", UnitPWM, 2, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue = new ParameterData(
                "parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, 2, CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction = new ParameterData(
                "parameterDescriptionWTWActiveFunction", UnitPascal, 5, CmdReadActualWTWActiveFunction.Cmd);
            // The four CO2 sensors are each set up as a status and value pair, each with its own
            // command; sensor 1 status refreshes every 10 while the other statuses and all four
            // values use 5.
            _currentCO2Sensor1Status = new ParameterData(
                "parameterDescriptionCO2Sensor1Status", "", 10, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData(
                "parameterDescriptionCO2Sensor1Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData(
                "parameterDescriptionCO2Sensor2Status", "", 5, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData(
                "parameterDescriptionCO2Sensor2Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData(
                "parameterDescriptionCO2Sensor3Status", "", 5, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData(
                "parameterDescriptionCO2Sensor3Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData(
                "parameterDescriptionCO2Sensor4Status", "", 5, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData(
                "parameterDescriptionCO2Sensor4Value", UnitPPM, 5, CmdReadActualExternalCO2Sensor4Value.Cmd);
            _currentLocalUIFSwitchPosition = new ParameterData(
                "parameterDescriptionLocalUIFSwitchPosition", "", 2, CmdReadActualLocalUIFSwitchPosition.Cmd);
            // Filter days, filter volume and total flow are counters with no unit string; the
            // "1000M3" in their names and commands is the only sign of their scale.
            _currentFiltersUsedInDays = new ParameterData(
                "parameterDescriptionFiltersUsedInDays", "", 10, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData(
                "parameterDescriptionFiltersUsedIn1000M3", "", 10, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData(
                "parameterDescriptionTotalFlowIn1000M3", "", 10, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData(
                "parameterDescriptionFanFrostReduction", "%", 2, CmdReadActualFanReductionByFrost.Cmd);
            // Device type and device ID each use their own command and refresh every 10, like the
            // other identity and version readings further down.
            _currentDeviceType = new ParameterData(
                "parameterDescriptionDeviceType", "", 10, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData(
                "parameterDescriptionBypassStepPosition", "", 2, CmdReadActualBypassStepPosition.Cmd);
            // Inlet and exhaust fan sensors reuse the same "parameterDescriptionTemperature" and
            // "parameterDescriptionHumidity" keys, so the label text alone does not tell the inlet
            // sensor from the exhaust one.
            _currentInletFanSensorTemperature = new ParameterData(
                "parameterDescriptionTemperature", UnitDegreesCelsius, 2, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData(
                "parameterDescriptionHumidity", "%", 2, CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData(
                "parameterDescriptionTemperature", UnitDegreesCelsius, 2, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData(
                "parameterDescriptionHumidity", "%", 2, CmdReadActualExhaustFanRHumidity.Cmd);
            _currentSignalOutput = new ParameterData(
                "parameterDescriptionSignalOutput", "", 2, CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData(
                "parameterDescriptionRelayOutput01", "", 2, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData(
                "parameterDescriptionRelayOutput02", "", 2, CmdReadActualExtensionRelayOut2.Cmd);
            // The two analogue inputs and the two analogue outputs of the extension use the
            // literal "V" unit and refresh every 2, like the relay outputs above them.
            _currentExtAnaloqueInput_01 = new ParameterData(
                "parameterDescriptionAnaloqueInput01", "V", 2, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData(
                "parameterDescriptionAnaloqueInput02", "V", 2, CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData(
                "parameterDescriptionAnaloqueOutput01", "V", 2, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData(
                "parameterDescriptionAnaloqueOutput02", "V", 2, CmdReadActualExtensionAnaOutput2.Cmd);
            _currentEBusAddressing = new ParameterData(
                "parameterDescriptionEBusAddressing", "V", 2, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData(
                "parameterDescriptionSerialNumber", "V", 2, CmdReadActualSerialNumber.Cmd);
            // The sync generator error count has no unit and refreshes every 5.
            _currentEBusSyncGenErrorCount = new ParameterData(
                "parameterDescriptionEBusSyncGenErrors", "", 5, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData(
                "parameterDescriptionDeviceID", "", 10, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData(
                "parameterDescriptionOperatingTime", "", 10, CmdReadActualTotalOperatingHours.Cmd);
            // The base, UIF and extension modules share the software and hardware version keys
            // with each other, and the software key with the first entry in the list, so each
            // label reads the same whatever module it belongs to.
            _currentSoftwareVersionBaseModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionUIF.Cmd);
            // Language table and image table versions are UIF-only readings, each read with its
            // own version command at interval 10.
            _currentLanguageVersionUIFModule = new ParameterData(
                "parameterDescriptionLanguageVersion", "", 10, CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData(
                "parameterDescriptionImageVersion", "", 10, CmdReadActualVersionImageTable.Cmd);
            _currentSoftwareVersionExtensionModule = new ParameterData(
                "parameterDescriptionSoftwareVersion", "", 10, CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData(
                "parameterDescriptionHardwareVersion", "", 10, CmdReadActualHardwareVersionExtension.Cmd);
            // The only entry that reads through a CmdReadParameter command; every other entry uses
            // a CmdReadActual command.
            _currentVirtualDipswitch = new ParameterData(
                "parameterDescriptionVirtualDipswitch", "", 10, CmdReadParameterDeviceType.Cmd);

            #endregion Parameter data
        }

    }
}
