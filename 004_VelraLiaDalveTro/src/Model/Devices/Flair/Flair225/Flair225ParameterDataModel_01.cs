/*
 * Builds the full table of live readings the service tool can poll from one ventilation unit
 * model. Each reading becomes a ParameterData holding a localisation label key, a display unit, a
 * refresh value and the bus read command that fetches it. The table lives in fields inherited from
 * FlairBaseParameterDataModel_01, so code written against the base type can treat this model like
 * its siblings, while this class only decides what fills each slot. Callers reach it through
 * Instance, which builds the table on first access. Nothing in this file sends commands.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.BusinessLogic.Commands;
using System;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair225
{
    /// <summary>
    /// Subclass that fills the base model's parameter slots with concrete definitions; beyond the
    /// singleton reference and two version constants it declares no state of its own.
    /// </summary>
    public class Flair225ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// The single shared instance, which stays null until Instance is first read.
        /// </summary>
        private static Flair225ParameterDataModel_01 instance = null;

        /// <summary>
        /// Version bounds exposed as public constants, 10101 and 99999; nothing in this class reads
        /// them.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10101;
		public const UInt32 VALID_LAST_VERSION = 99999;
        /// <summary>
        /// Private, so Instance is the only way to obtain the model, and every slot is filled
        /// before the object is handed to any caller.
        /// </summary>
        private Flair225ParameterDataModel_01()
        {
            InitParameterData();
        }

		public static Flair225ParameterDataModel_01 Instance
		{
			get
			{
                // The first read creates the model and runs InitParameterData. Every later read
                // returns that same object, so all callers share one set of ParameterData
                // definitions.
                if (instance == null)
				{
					instance = new Flair225ParameterDataModel_01();
				}
				return instance;
			}
		}

        /// <summary>
        /// Assigns one new ParameterData to each inherited slot. No entry depends on another, so
        /// the order of these statements carries no meaning. Calling this again would replace every
        /// definition with a fresh object. The fifth constructor argument appears only on a few
        /// entries; the rest take whatever default the ParameterData constructor declares.
        /// </summary>
        private void InitParameterData()
		{
			// The general software version gets a refresh value of 60, far above the 2 used for
			// fan speeds and flows. The per-module version entries further down use 10 and
			// separate read commands.
			_currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, FlairEBusCommands.CmdReadActualSoftwareVersion.Cmd);
			_currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, FlairEBusCommands.CmdReadActualVentilationMode.Cmd);
			// Fan speeds use UnitRPM and share the smallest refresh value in the table, 2, with
			// ventilation mode and switch position.
			_currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanRPMSpeed.Cmd);
			_currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanRPMSpeed.Cmd);
			_currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDipSwitchValue.Cmd);
			_currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActual4PosSwitchPosition.Cmd);
			// Passes false as the fifth argument, while the outside temperature on the next line
			// omits it and so takes the constructor's default.
			_currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, FlairEBusCommands.CmdReadActualInsideTemperature.Cmd, false);
			_currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, FlairEBusCommands.CmdReadActualOutsideTemperature.Cmd);
			// Flow setpoints use refresh value 10, while the measured flows two lines below use 2
			// with the same UnitM3PH unit.
			_currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, FlairEBusCommands.CmdReadActualInletFlowSetpoint.Cmd);
			_currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, FlairEBusCommands.CmdReadActualExhaustFlowSetpoint.Cmd);
			_currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFlowCurrent.Cmd);
			_currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFlowCurrent.Cmd);
			_currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, FlairEBusCommands.CmdReadActualBypassSenseLevel.Cmd);
			_currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, FlairEBusCommands.CmdReadActualBypassStatus.Cmd);
			_currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", UpdateRateFast, FlairEBusCommands.CmdReadActualPreheaterStatus.Cmd);
			_currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualPreheaterPower.Cmd);
			_currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", UpdateRateFast, FlairEBusCommands.CmdReadActualFanControlType.Cmd);
			_currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanStatus.Cmd);
			_currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanStatus.Cmd);
			_currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, FlairEBusCommands.CmdReadActualInletPressure.Cmd);
			_currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustPressure.Cmd);
			_currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualFrostStatus.Cmd);
			_currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualEBusPowerStatus.Cmd);
			_currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualFilterStatus.Cmd);
			_currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualUIFButtons.Cmd);
			_currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, FlairEBusCommands.CmdReadActualExtensionNTC1Temperature.Cmd);
			_currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionContact1.Cmd);
			_currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionContact2.Cmd);
			_currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExternalHeater1Status.Cmd);
			_currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualExternalHeater1Power.Cmd);
			_currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualEWTFunctionStatus.Cmd);
			// Relative humidity uses the literal "%" rather than a unit constant, as do preheater
			// power, external heater power, fan frost reduction and the fan-sensor humidity
			// entries.
			_currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, FlairEBusCommands.CmdReadActualRHSensorValue.Cmd);
			_currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHumidityControlStatus.Cmd);
			// Both fan PWM setpoints pass false as the fifth argument. The only other entry that
			// does so is the inside temperature.
			_currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanPWMValue.Cmd,false);
			_currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanPWMValue.Cmd,false);
			_currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, FlairEBusCommands.CmdReadActualWTWActiveFunction.Cmd);
			// Four external CO2 sensors each get a status entry and a value entry in UnitPPM.
			// Sensor 1's status uses refresh value 10, while the other three statuses use 5.
			_currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Status.Cmd);
			_currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Value.Cmd);
			_currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Status.Cmd);
			_currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Value.Cmd);
			_currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Status.Cmd);
			_currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Value.Cmd);
			_currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Status.Cmd);
			_currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Value.Cmd);
			_currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActualLocalUIFSwitchPosition.Cmd);
			// The filter usage counters and the total flow counter have no unit string, even
			// though the 1000M3 in their keys names a quantity; any scaling is left to whoever
			// formats the value.
			_currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualFiltersUsedInDays.Cmd);
			_currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd);
			_currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd);
			_currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualFanReductionByFrost.Cmd);
			_currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDeviceType.Cmd);
			_currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActualBypassStepPosition.Cmd);
			// The inlet and exhaust fan sensors share the keys parameterDescriptionTemperature and
			// parameterDescriptionHumidity. As a result, the label alone cannot tell the two fans
			// apart, and only the field a reading is stored in says which fan it belongs to.
			_currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanTemperature.Cmd);
			_currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanRHumidity.Cmd);
			_currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanTemperature.Cmd);
			_currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanRHumidity.Cmd);
			_currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, FlairEBusCommands.CmdReadActualSignalOutput.Cmd);
			// Extension relay outputs come first, with no unit. The analogue inputs and outputs
			// that follow use the literal unit "V".
			_currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionRelayOut1.Cmd);
			_currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionRelayOut2.Cmd);
			_currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaInput1.Cmd);
			_currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaInput2.Cmd);
			_currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaOutput1.Cmd);
			_currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaOutput2.Cmd);
			_currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualEBusAddressing.Cmd);
			_currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualSerialNumber.Cmd);
			// The bus sync error count refreshes with 5, placing it between the fast status
			// readings at 2 and the identity readings such as device ID and operating time at 10.
			_currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualEBusSyncGenErrors.Cmd);
			_currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDeviceID.Cmd);
			_currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualTotalOperatingHours.Cmd);
			// The base, UIF and extension module versions reuse
			// parameterDescriptionSoftwareVersion and parameterDescriptionHardwareVersion. As with
			// the fan sensors, only the holding field tells which module a version belongs to.
			_currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionBase.Cmd);
			_currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionBase.Cmd);
			_currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionUIF.Cmd);
			_currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionUIF.Cmd);
			_currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualVersionLanguageTable.Cmd);
			_currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualVersionImageTable.Cmd);
			_currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionExtension.Cmd);
			_currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionExtension.Cmd);
			_currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, FlairEBusCommands.CmdReadParameterDeviceType.Cmd);
		}
    }
}
