/*
 * Builds, once per process, the table of live readings the tool shows for this unit model. Each
 * reading is one ParameterData stored in a field the class inherits from
 * FlairBaseParameterDataModel_01. Callers reach it only through Instance: the first call runs the
 * private constructor, which fills every field in InitParameterData, and every later call gets
 * that same object. Each entry ties a text key and a unit string to a refresh value and the static
 * Cmd of one eBus read command class. Nothing in this file sends a command.
 */
namespace VelraLia.DalveTro.Model.Devices.Flair.Flair325
{
    using System;
    using System.ComponentModel;
    using VelraLia.AlvoRia;
    using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

    /// <summary>
    /// Class is based on new generation of ebus version.
    /// </summary>
    public class Flair325ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Property to get singleton instance.
        /// </summary>
        public static Flair325ParameterDataModel_01 Instance
        {
            // The getter builds the model lazily: nothing is created until the first read of
            // Instance, and the whole parameter table is built at that moment.
            get
            {
                // The static field starts out null, and this test alone decides whether a new
                // model is made. The constructor therefore runs on the first call only, and later
                // calls go straight to the return.
                if (instance == null)
                {
                    // The private constructor runs InitParameterData before this assignment
                    // completes, so instance never holds a half-filled table.
                    instance = new Flair325ParameterDataModel_01();
                }

                // Every caller receives the same object, so all of them read the same
                // ParameterData objects rather than each holding its own set.
                return instance;
            }
        }

        /// <summary>
        /// valid first version
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10101;

        /// <summary>
        /// valid last version
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// instance
        /// </summary>
        private static Flair325ParameterDataModel_01 instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="Flair325ParameterDataModel_01"/> class.
        /// </summary>
        private Flair325ParameterDataModel_01()
        {
            // The table is filled inside the constructor, so by the time Instance hands out the
            // object, every field assigned in InitParameterData holds a ParameterData. The
            // constructor is private, so Instance is the only way to obtain one.
            this.InitParameterData();
        }

        #region Init Methods

        /// <summary>
        /// Initialize Parameter Container.
        /// </summary>
        private void InitParameterData()
        {
            // Each line writes one inherited field, and none reads another, so entries can be
            // reordered or added without affecting the rest. The software version entry uses 60,
            // the largest refresh value in the table, while the ventilation mode entry beside it
            // uses 2, the smallest. An empty unit string marks readings shown as a bare value or
            // state.
            this._currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", Flair325ParameterDataModel_01.UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            this._currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualVentilationMode.Cmd);

            // UnitRPM is not declared in this class, so it is inherited from the base class and
            // merely reached through this class name. The same applies to UnitDegreesCelsius,
            // UnitM3PH, UnitPascal, UnitPWM and UnitPPM below.
            this._currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", Flair325ParameterDataModel_01.UnitRPM, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            this._currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", Flair325ParameterDataModel_01.UnitRPM, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);

            // The dip switch value uses refresh value 10, the same as the virtual dip switch entry
            // at the end of the method.
            this._currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            this._currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // The inside temperature entry passes a fifth argument of false, as do the two fan PWM
            // setpoint entries further down. Every other entry omits that argument and gets
            // whatever the constructor uses when it is left out.
            this._currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", Flair325ParameterDataModel_01.UnitDegreesCelsius, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualInsideTemperature.Cmd, false);
            this._currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", Flair325ParameterDataModel_01.UnitDegreesCelsius, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            // The two flow setpoints use refresh value 10, while the measured inlet and exhaust
            // flows that follow use 2. The same unit therefore appears with different refresh
            // values depending on whether the reading is a setting or a measurement.
            this._currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            this._currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            this._currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            this._currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);
            this._currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            this._currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", Flair325ParameterDataModel_01.UnitM3PH, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            // Preheater status and power come as a pair: the status is a bare state with no unit,
            // and the power is in percent. The external heater entries below follow the same
            // pattern.
            this._currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            this._currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            this._currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualFanControlType.Cmd);
            this._currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            this._currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);
            // Inlet and exhaust pressure are the only entries besides the function-status line
            // further down that use the Pascal unit.
            this._currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", Flair325ParameterDataModel_01.UnitPascal, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletPressure.Cmd);
            this._currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", Flair325ParameterDataModel_01.UnitPascal, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            // Frost status and eBus power status both use refresh value 5, the middle value
            // between the 2 used for live fan data and the 10 used for counters and versions.
            this._currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            this._currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            this._currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            this._currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            // These entries cover the extension module's inputs and outputs: an NTC temperature,
            // two contacts, and the first external heater's status and power, each read by its own
            // extension command.
            this._currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", Flair325ParameterDataModel_01.UnitDegreesCelsius, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            this._currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            this._currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionContact2.Cmd);
            this._currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            this._currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            this._currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);
            // Relative humidity uses a literal "%" string as its unit instead of a base-class unit
            // constant, like the preheater, heater and frost reduction percentages.
            this._currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            this._currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            // Both PWM setpoints pass false as the fifth argument, matching the inside temperature
            // entry.
            this._currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", Flair325ParameterDataModel_01.UnitPWM, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            this._currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", Flair325ParameterDataModel_01.UnitPWM, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);
            this._currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", Flair325ParameterDataModel_01.UnitPascal, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // Each of the four CO2 sensors has a status entry and a value entry in ppm. Sensor 1's
            // status uses refresh value 10, while the status entries for sensors 2 to 4 use 5.
            this._currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            this._currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", Flair325ParameterDataModel_01.UnitPPM, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            this._currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            this._currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", Flair325ParameterDataModel_01.UnitPPM, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            this._currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            this._currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", Flair325ParameterDataModel_01.UnitPPM, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            this._currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            this._currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", Flair325ParameterDataModel_01.UnitPPM, Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);
            this._currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            // The filter usage and total flow counters have no unit string and use refresh value
            // 10, so they are polled at the same setting as the version and identity entries.
            this._currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            this._currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            this._currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            this._currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            this._currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            this._currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // The inlet and exhaust fan sensors reuse the same two text keys, one for temperature
            // and one for humidity. A key alone therefore does not tell these entries apart; only
            // the field and the command do.
            this._currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", Flair325ParameterDataModel_01.UnitDegreesCelsius, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            this._currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);
            this._currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", Flair325ParameterDataModel_01.UnitDegreesCelsius, Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            this._currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);
            this._currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualSignalOutput.Cmd);
            // The two relay outputs carry no unit, while the four analogue inputs and outputs of
            // the extension module are all labelled "V". Each entry reads its own channel command.
            this._currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            this._currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);
            this._currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            this._currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);
            this._currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            this._currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);
            this._currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            this._currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", Flair325ParameterDataModel_01.UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // The sync error counter uses refresh value 5, unlike the device ID and operating time
            // entries after it, which use 10.
            this._currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", Flair325ParameterDataModel_01.UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            this._currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            this._currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);
            // The software version key is shared by four entries: the one at the top of the method
            // and the base, UIF and extension module entries here. Each of these four uses a
            // different read command, which is what separates them.
            this._currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            this._currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            this._currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            this._currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            // The UIF language table and image table versions each have their own key and read
            // command, with refresh value 10 like the other version entries.
            this._currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);
            this._currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);
            this._currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);
            this._currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);
            // The virtual dip switch is the last assignment. It gets refresh value 10 and an empty
            // unit, the same settings as the physical dip switch entry near the top of the method.
            this._currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", Flair325ParameterDataModel_01.UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }
        #endregion
    }
}
