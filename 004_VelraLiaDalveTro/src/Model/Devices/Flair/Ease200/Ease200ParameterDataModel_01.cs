/*
 * Holds the single set of read definitions for one unit model and its range of firmware versions.
 * Each entry pairs a localisation key for the label with a display unit, a refresh interval and
 * the read command to send over the bus. The first use of Instance runs the private constructor,
 * which fills every entry once. After that, all callers share the same object and its entries. The
 * fields being filled are not declared here, so they come from FlairBaseParameterDataModel_01,
 * which this class only populates.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Flair.Ease200
{
    /// <summary>
    /// Singleton subclass that fills the base class's parameter fields with the commands and
    /// intervals for this model.
    /// </summary>
    public class Ease200ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Created lazily by Instance. It stays null until the first read and is never reset, so
        /// every later read sees the same object.
        /// </summary>
        private static Ease200ParameterDataModel_01 instance;

        /// <summary>
        /// Public bounds on a software version number for this model. The first bound is lower than
        /// the last. How they are compared is left to the callers, since no code here reads them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101u;
        public const uint VALID_LAST_VERSION = 99999u;

        #region Constructors
        /// <summary>
        /// Private, so Instance is the only way to create the object. Every field is filled during
        /// construction, so no caller ever sees a half-built instance.
        /// </summary>
        private Ease200ParameterDataModel_01()
        {
            // Runs once, because the constructor runs only once through Instance.
            InitParameterData();
        }
        #endregion Constructors

        /// <summary>
        /// Lazy getter. The first call builds the object, and every later call returns that same
        /// reference, so all parts of the tool share one set of ParameterData entries.
        /// </summary>
        public static Ease200ParameterDataModel_01 Instance
        {
            get
            {
                // The only place the instance is created. Once the field is set this branch is
                // skipped, and the object is never replaced.
                if (instance == null)
                {
                    instance = new Ease200ParameterDataModel_01();
                }

                return instance;
            }
        }

        /// <summary>
        /// Initialisiert die Parameter, welche zum Lesen bzw. Schreiben vom Gerät benutzt werden.
        /// </summary>
        private void InitParameterData()
        {
            // Every entry follows the same argument order: label key, unit, refresh interval, read
            // command. The interval is relative: the software version uses 60 and fan speeds use
            // 2, so the version is polled at a 30 times longer interval than the fan speeds.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            // Mode, fan speed and switch values use 2, the shortest interval in this list, so the
            // display keeps up with changes as the technician makes them.
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);

            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);
            // An empty unit string means the value is shown without a suffix. This entry and the
            // other status, count and version values use it.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);

            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // Temperatures and humidity are refreshed at interval 5, between the fast flow values
            // and the slow configuration values.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);

            // Setpoints use interval 10 because they change only on configuration, while the
            // measured flows below use 2.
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
            // These entries pass an explicit fifth argument of false. The other entries rely on
            // the shorter constructor form. Keep the argument when copying an entry, because it
            // separates the two groups.
            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd, false);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd, false);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);

            // The extension-module readings below mostly pass false. The two external heater
            // entries are the exception and use the shorter form.
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd, false);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd, false);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd, false);
            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd, false);

            // Humidity and CO2 values share interval 5. Only the first CO2 sensor status uses 10,
            // while sensors 2 to 4 use 5.
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // Four CO2 sensors each have a status and a value entry, and each entry has its own
            // command. Adding a fifth sensor needs both entries and matching fields in the base
            // class.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);

            // Filter usage, total flow and device type are counters or identifiers and poll at
            // interval 10. The frost reduction and bypass step entries poll at 2.
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // The inlet and exhaust fan sensors share the same temperature and humidity label
            // keys. Views that show them together must tell them apart by context, not by label.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd, false);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd, false);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd, false);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd, false);
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd, false);

            // Extension relay and analogue entries all pass false. The analogue inputs and outputs
            // are shown in volts.
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd, false);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd, false);
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd, false);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd, false);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd, false);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd, false);

            // The addressing and serial number entries use interval 2, while the following
            // diagnostic entries use 5 or 10.
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);
            // The base, UIF and extension modules reuse the same software and hardware version
            // label keys. Each module is told apart only by which field holds the entry.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            // The language, image and extension version entries pass false. The base and UIF
            // version entries do not.
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd, false);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd, false);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd, false);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd, false);
            // The only entry built from a ReadParameter command. All the others use ReadActual
            // commands.
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }
    }
}
