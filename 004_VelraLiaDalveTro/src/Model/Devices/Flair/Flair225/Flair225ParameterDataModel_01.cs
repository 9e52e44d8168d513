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
			_currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", 60, FlairEBusCommands.CmdReadActualSoftwareVersion.Cmd);
			_currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", 2, FlairEBusCommands.CmdReadActualVentilationMode.Cmd);
			// Fan speeds use UnitRPM and share the smallest refresh value in the table, 2, with
			// ventilation mode and switch position.
			_currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, 2, FlairEBusCommands.CmdReadActualInletFanRPMSpeed.Cmd);
			_currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, 2, FlairEBusCommands.CmdReadActualExhaustFanRPMSpeed.Cmd);
			_currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", 10, FlairEBusCommands.CmdReadActualDipSwitchValue.Cmd);
			_currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", 2, FlairEBusCommands.CmdReadActual4PosSwitchPosition.Cmd);
			// Passes false as the fifth argument, while the outside temperature on the next line
			// omits it and so takes the constructor's default.
			_currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, 5, FlairEBusCommands.CmdReadActualInsideTemperature.Cmd, false);
			_currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, 5, FlairEBusCommands.CmdReadActualOutsideTemperature.Cmd);
			// Flow setpoints use refresh value 10, while the measured flows two lines below use 2
			// with the same UnitM3PH unit.
			_currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, 10, FlairEBusCommands.CmdReadActualInletFlowSetpoint.Cmd);
			_currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, 10, FlairEBusCommands.CmdReadActualExhaustFlowSetpoint.Cmd);
			_currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, 2, FlairEBusCommands.CmdReadActualInletFlowCurrent.Cmd);
			_currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, 2, FlairEBusCommands.CmdReadActualExhaustFlowCurrent.Cmd);
			_currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, 2, FlairEBusCommands.CmdReadActualBypassSenseLevel.Cmd);
			_currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, 2, FlairEBusCommands.CmdReadActualBypassStatus.Cmd);
			_currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", 2, FlairEBusCommands.CmdReadActualPreheaterStatus.Cmd);
			_currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", 2, FlairEBusCommands.CmdReadActualPreheaterPower.Cmd);
			_currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", 2, FlairEBusCommands.CmdReadActualFanControlType.Cmd);
			_currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", 2, FlairEBusCommands.CmdReadActualInletFanStatus.Cmd);
			_currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", 2, FlairEBusCommands.CmdReadActualExhaustFanStatus.Cmd);
			_currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, 2, FlairEBusCommands.CmdReadActualInletPressure.Cmd);
			_currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, 2, FlairEBusCommands.CmdReadActualExhaustPressure.Cmd);
			_currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", 5, FlairEBusCommands.CmdReadActualFrostStatus.Cmd);
			_currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", 5, FlairEBusCommands.CmdReadActualEBusPowerStatus.Cmd);
			_currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", 10, FlairEBusCommands.CmdReadActualFilterStatus.Cmd);
			_currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", 10, FlairEBusCommands.CmdReadActualUIFButtons.Cmd);
			_currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, 5, FlairEBusCommands.CmdReadActualExtensionNTC1Temperature.Cmd);
			_currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", 2, FlairEBusCommands.CmdReadActualExtensionContact1.Cmd);
			_currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", 2, FlairEBusCommands.CmdReadActualExtensionContact2.Cmd);
			_currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", 2, FlairEBusCommands.CmdReadActualExternalHeater1Status.Cmd);
			_currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", 2, FlairEBusCommands.CmdReadActualExternalHeater1Power.Cmd);
			_currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", 5, FlairEBusCommands.CmdReadActualEWTFunctionStatus.Cmd);
			// Relative humidity uses the literal "%" rather than a unit constant, as do preheater
			// power, external heater power, fan frost reduction and the fan-sensor humidity
			// entries.
			_currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", 5, FlairEBusCommands.CmdReadActualRHSensorValue.Cmd);
			_currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", 10, FlairEBusCommands.CmdReadActualHumidityControlStatus.Cmd);
			// Both fan PWM setpoints pass false as the fifth argument. The only other entry that
			// does so is the inside temperature.
			_currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, 2, FlairEBusCommands.CmdReadActualInletFanPWMValue.Cmd,false);
			_currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, 2, FlairEBusCommands.CmdReadActualExhaustFanPWMValue.Cmd,false);
			_currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, 5, FlairEBusCommands.CmdReadActualWTWActiveFunction.Cmd);
			// Four external CO2 sensors each get a status entry and a value entry in UnitPPM.
			// Sensor 1's status uses refresh value 10, while the other three statuses use 5.
			_currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", 10, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Status.Cmd);
			_currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Value.Cmd);
			_currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Status.Cmd);
			_currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Value.Cmd);
			_currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Status.Cmd);
			_currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Value.Cmd);
			_currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Status.Cmd);
			_currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, 5, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Value.Cmd);
			_currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", 2, FlairEBusCommands.CmdReadActualLocalUIFSwitchPosition.Cmd);
			// The filter usage counters and the total flow counter have no unit string, even
			// though the 1000M3 in their keys names a quantity; any scaling is left to whoever
			// formats the value.
			_currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", 10, FlairEBusCommands.CmdReadActualFiltersUsedInDays.Cmd);
			_currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", 10, FlairEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd);
			_currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", 10, FlairEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd);
			_currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", 2, FlairEBusCommands.CmdReadActualFanReductionByFrost.Cmd);
			_currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", 10, FlairEBusCommands.CmdReadActualDeviceType.Cmd);
			_currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", 2, FlairEBusCommands.CmdReadActualBypassStepPosition.Cmd);
			// The inlet and exhaust fan sensors share the keys parameterDescriptionTemperature and
			// parameterDescriptionHumidity. As a result, the label alone cannot tell the two fans
			// apart, and only the field a reading is stored in says which fan it belongs to.
			_currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, 2, FlairEBusCommands.CmdReadActualInletFanTemperature.Cmd);
			_currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", 2, FlairEBusCommands.CmdReadActualInletFanRHumidity.Cmd);
			_currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, 2, FlairEBusCommands.CmdReadActualExhaustFanTemperature.Cmd);
			_currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", 2, FlairEBusCommands.CmdReadActualExhaustFanRHumidity.Cmd);
			_currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", 2, FlairEBusCommands.CmdReadActualSignalOutput.Cmd);
			// Extension relay outputs come first, with no unit. The analogue inputs and outputs
			// that follow use the literal unit "V".
			_currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", 2, FlairEBusCommands.CmdReadActualExtensionRelayOut1.Cmd);
			_currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", 2, FlairEBusCommands.CmdReadActualExtensionRelayOut2.Cmd);
			_currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", 2, FlairEBusCommands.CmdReadActualExtensionAnaInput1.Cmd);
			_currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", 2, FlairEBusCommands.CmdReadActualExtensionAnaInput2.Cmd);
			_currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", 2, FlairEBusCommands.CmdReadActualExtensionAnaOutput1.Cmd);
			_currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", 2, FlairEBusCommands.CmdReadActualExtensionAnaOutput2.Cmd);
			_currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", 2, FlairEBusCommands.CmdReadActualEBusAddressing.Cmd);
			_currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", 2, FlairEBusCommands.CmdReadActualSerialNumber.Cmd);
			// The bus sync error count refreshes with 5, placing it between the fast status
			// readings at 2 and the identity readings such as device ID and operating time at 10.
			_currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", 5, FlairEBusCommands.CmdReadActualEBusSyncGenErrors.Cmd);
			_currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", 10, FlairEBusCommands.CmdReadActualDeviceID.Cmd);
			_currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", 10, FlairEBusCommands.CmdReadActualTotalOperatingHours.Cmd);
			// The base, UIF and extension module versions reuse
			// parameterDescriptionSoftwareVersion and parameterDescriptionHardwareVersion. As with
			// the fan sensors, only the holding field tells which module a version belongs to.
			_currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, FlairEBusCommands.CmdReadActualSoftwareVersionBase.Cmd);
			_currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, FlairEBusCommands.CmdReadActualHardwareVersionBase.Cmd);
			_currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, FlairEBusCommands.CmdReadActualSoftwareVersionUIF.Cmd);
			_currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, FlairEBusCommands.CmdReadActualHardwareVersionUIF.Cmd);
			_currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", 10, FlairEBusCommands.CmdReadActualVersionLanguageTable.Cmd);
			_currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", 10, FlairEBusCommands.CmdReadActualVersionImageTable.Cmd);
			_currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", 10, FlairEBusCommands.CmdReadActualSoftwareVersionExtension.Cmd);
			_currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", 10, FlairEBusCommands.CmdReadActualHardwareVersionExtension.Cmd);
			_currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", 10, FlairEBusCommands.CmdReadParameterDeviceType.Cmd);
		}
    }
}
