/*
 * Builds the table of live readings that the service tool polls for one ventilation unit model,
 * and hands it out through one shared object created on first use. The first read of Instance runs
 * the private constructor, which calls the base constructor and then InitParameterData.
 * InitParameterData fills each inherited reading field with a ParameterData holding a label
 * resource key, a unit text, a refresh interval and the Cmd value of a bus read command. This
 * class stores the commands but never sends them. After construction this class never changes the
 * object again, so every caller sees the same entries.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.BusinessLogic.Commands;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;
using System.Windows;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair300
{
    /// <summary>
    /// Derives from FlairBaseParameterDataModel_01, which supplies the reading fields and unit
    /// constants used below. This class declares none of them and only chooses the values for this
    /// model.
    /// </summary>
    public class Flair300ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read, then holds that
        /// one object for the rest of the run.
        /// </summary>
        private static Flair300ParameterDataModel_01 instance;

        /// <summary>
        /// Lower bound of the firmware version range this table is meant for; the upper bound
        /// follows. Because both are public const, their values are copied into any calling
        /// assembly at compile time, so changing them here needs those callers rebuilt.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to get an object. base() runs before
        /// InitParameterData, so any value the base constructor gave these inherited fields is
        /// replaced here.
        /// </summary>
        private Flair300ParameterDataModel_01()
            : base()
        {
            InitParameterData();
        }

        #endregion

        #region public properties

        public static Flair300ParameterDataModel_01 Instance
        {
            get
            {
                // The object is built on the first read only. Later reads skip construction and
                // return the same reference, so changes made to its entries are seen by every
                // caller.
                if (instance == null)
                {
                    instance = new Flair300ParameterDataModel_01();
                }

                return instance;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Each call takes the same argument order: label resource key, unit text, refresh
        /// interval, and the Cmd value of the read command. The unit text is an empty string for
        /// readings without a unit. The interval is always 2, 5, 10 or 60 in this table.
        /// </summary>
        private void InitParameterData()
        {
            #region Isolated Relations

            // Firmware version changes rarely, so it has the longest interval here. At 60 it
            // refreshes thirty times less often than the 2-interval readings such as fan speed.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            // Unit texts come either from inherited constants such as UnitRPM, UnitM3PH and
            // UnitPascal, or from literals such as "%" and "V". Either way the value is passed as
            // the same string argument.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // This entry and the two fan PWM setpoints are the only ones that pass a fifth
            // argument, false. Every other entry uses the four-argument form.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd, false);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            // Flow setpoints refresh at 10, but the measured flows below refresh at 2.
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
            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd);
            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // Each of the four CO2 sensors gets a status entry and a value entry, and all four
            // value entries use UnitPPM at interval 5.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            // The filter-usage and total-flow counters have no unit text, so any day or
            // cubic-metre scaling is left to the label or to the code that shows them.
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // The inlet and exhaust fan sensors share the label keys
            // parameterDescriptionTemperature and parameterDescriptionHumidity. Both pairs show
            // the same label text, so only the field tells them apart.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);
            // Analogue inputs and outputs on the extension module all use the literal "V" and
            // refresh at 2, the same as the relay outputs above.
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // Bus sync error count refreshes at 5 and has no unit text.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);
            // parameterDescriptionSoftwareVersion is used for the base, UIF and extension modules
            // and also for the entry at the top of this method.
            // parameterDescriptionHardwareVersion is shared by three modules. Each entry's module
            // is known only from its field name, not from its label.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);

            // This is the only entry that reads through a CmdReadParameter command; every entry
            // above uses a CmdReadActual command.
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);

            #endregion
        }
        #endregion
    }
}
