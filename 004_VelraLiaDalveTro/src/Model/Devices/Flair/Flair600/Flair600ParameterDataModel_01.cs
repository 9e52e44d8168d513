/*
 * Builds, once per program run, the table of readable values for one ventilation unit model and
 * hands it out through one shared object. The first read of Instance calls the private
 * constructor, which runs InitParameterData. That method assigns a new ParameterData to each
 * inherited field, pairing a label string, a unit text, a length and the command bytes from the
 * matching FlairEBusCommands entry. Later reads of Instance return the same object, so every
 * caller sees the same ParameterData entries. Nothing here sends commands; the class only
 * describes them.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.BusinessLogic.Commands;
using FlairEBusCommands = VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair600
{
    /// <summary>
    /// class containing all available parameters for the flair 600
    /// Singleton ...
    /// </summary>
    public class Flair600ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Stays null until the first read of Instance. After that it holds the one object this
        /// class creates, because the constructor is private and only Instance calls it.
        /// </summary>
        private static Flair600ParameterDataModel_01 instance = null;     

        /// <summary>
        /// Lower and upper bounds of a version range, kept public so other code can read them;
        /// nothing in this class compares any value against them.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;


        /// <summary>
        /// Private so that Instance is the only way to get an object. It fills every parameter
        /// field before Instance returns, so callers do not receive an object whose entries are
        /// still unset.
        /// </summary>
        private Flair600ParameterDataModel_01()
        {
            // Runs once per object, and since only Instance constructs, once per program run.
            this.InitParameterData();
        }

        /// <summary>
        /// Creates the object on first access and caches it in instance; each later access returns
        /// that same object, so all callers share the same ParameterData entries.
        /// </summary>
        public static Flair600ParameterDataModel_01 Instance
        {
            get
            {
                // A null field means no object exists yet. The first caller to get here constructs
                // it, and every later caller finds it set and goes straight to the return.
                if (instance == null)
                {
                    instance = new Flair600ParameterDataModel_01();
                }
                return instance; 
            }
        }
        #region "Initialize parameters"
        /// <summary>
        /// Assigns one ParameterData per inherited field. Since only one instance exists, changing
        /// an assignment here changes that entry for the whole program. The arguments are, in
        /// order, the label string, the unit text, the length and the Cmd member of a
        /// FlairEBusCommands entry.
        /// </summary>
        private void InitParameterData()
        {
            #region "Tab Overview"

            // Given a length of 60, well above the 2 to 10 used by every other entry; the
            // per-module version entries further down use 10.
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion","", UpdateRateStatic, FlairEBusCommands.CmdReadActualSoftwareVersion.Cmd);

            // Each statement writes its own field and reads nothing set earlier in this method, so
            // entries can be reordered or added at any position without changing the others.
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, FlairEBusCommands.CmdReadActualVentilationMode.Cmd);
            // Inlet and exhaust values come in pairs that differ only in field, label and command;
            // for example, both fan speeds use UnitRPM with length 2.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanRPMSpeed.Cmd);
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActual4PosSwitchPosition.Cmd);
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, FlairEBusCommands.CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, FlairEBusCommands.CmdReadActualOutsideTemperature.Cmd);
            // The setpoint entries use length 10, while the measured flows just below use 2,
            // although both use UnitM3PH.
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
            // Pressure readings use UnitPascal with length 2, the same length as the fan speed
            // entries above.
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
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, FlairEBusCommands.CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHumidityControlStatus.Cmd);
            // These two pass a fifth argument, false, which every other entry in this method
            // leaves out.
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanPWMValue.Cmd,false);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, FlairEBusCommands.CmdReadActualWTWActiveFunction.Cmd);

            // Four external CO2 sensors each get a status entry and a value entry, with UnitPPM on
            // the value. Adding a sensor means adding both fields in the base class and both
            // assignments here.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, FlairEBusCommands.CmdReadActualExternalCO2Sensor4Value.Cmd);

            #endregion

            #region "Tab Service"
            // The service group begins here; its entries are built the same way as the overview
            // group, and only the region differs.
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActualLocalUIFSwitchPosition.Cmd);


            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualTotalFlowIn1000M3.Cmd);

            // Frost reduction is a percentage with length 2, like the preheater and external
            // heater power entries.
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualFanReductionByFrost.Cmd);

            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, FlairEBusCommands.CmdReadActualBypassStepPosition.Cmd);

            // Inlet and exhaust fan sensors share the label strings
            // parameterDescriptionTemperature and parameterDescriptionHumidity. A label alone
            // cannot tell these four entries apart; the field and the command do.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, FlairEBusCommands.CmdReadActualExhaustFanRHumidity.Cmd);

            // Signal, relay and analogue extension entries all use length 2; the analogue inputs
            // and outputs carry the unit text V.
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, FlairEBusCommands.CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionRelayOut2.Cmd);
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualExtensionAnaOutput2.Cmd);

            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, FlairEBusCommands.CmdReadActualSerialNumber.Cmd);
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, FlairEBusCommands.CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualTotalOperatingHours.Cmd);

            // Base, UIF and extension module versions reuse the generic software and hardware
            // version labels, so the field name is what identifies the module for each entry.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionUIF.Cmd);
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualVersionImageTable.Cmd);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, FlairEBusCommands.CmdReadActualHardwareVersionExtension.Cmd);
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, FlairEBusCommands.CmdReadParameterDeviceType.Cmd);
            #endregion
        }
        #endregion
    }
}
