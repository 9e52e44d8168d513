/*
 * Builds the set of live status readings that the service screen binds to for one device model,
 * once per process. Callers reach it only through the static Instance property. Its first read
 * runs the private constructor, which fills every inherited reading field through
 * InitParameterData. Each reading is a ParameterData built from a label key, a unit string, a
 * refresh interval and the static Cmd of a bus read command class, so the code above can treat all
 * readings alike. After that first read nothing here changes the fields again, and every caller
 * shares the same objects.
 */
using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;


namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SA600
{
    /// <summary>
    /// Provides device Mivolia300WH32SA600 specific GUI parameter data 
    /// used for data binding of the GUI parameter buttons to the XAML.
    /// </summary>
    public class Mivolia300WH32SA600ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Holds the single shared model and stays null until the first read of Instance.
        /// </summary>
        private static Mivolia300WH32SA600ParameterDataModel_01 instance = null;
        /// <summary>
        /// Public constants giving the lower and upper bound of a version range for this model.
        /// Because they are const, their values are compiled into any caller that reads them, so
        /// changing them means rebuilding that caller too.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Private so that Instance is the only way to get an object, which keeps the readings set
        /// up exactly once.
        /// </summary>
        private Mivolia300WH32SA600ParameterDataModel_01()
        {
            // Must run here, before Instance hands the object out, because the inherited fields
            // stay unassigned until this call.
            InitParameterData();
        }

        public static Mivolia300WH32SA600ParameterDataModel_01 Instance
        {
            get
            {
                // The first get builds the model and stores it. Every later get skips this branch
                // and returns the stored object, so all views share the same ParameterData
                // objects.
                if (instance == null)
                {
                    instance = new Mivolia300WH32SA600ParameterDataModel_01();
                }

                return instance;
            }
        }


        /// <summary>
        /// Assigns each reading field declared in FlairBaseParameterDataModel_01. The arguments
        /// always come in one order: label key, unit text (empty when the value has no unit),
        /// refresh interval, then the read command's Cmd. The intervals used are UpdateRateFast (2),
        /// UpdateRateMedium (5), UpdateRateSlow (10) and UpdateRateStatic (60). Fan speeds and
        /// flows get 2, while counters and version values get 10.
        /// </summary>
        private void InitParameterData()
        {
            // Software version gets the largest interval in the list, UpdateRateStatic, which is 60
            // and thirty times the 2 used for fan speeds.
            _currentSoftwareVersion                    = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);
            _currentVentilationMode                    = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            // Both fan speeds use the same unit and the shortest interval, so inlet and exhaust
            // readings refresh at the same rate.
            _currentInletFanSpeed                      = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed                    = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);
            _currentDipswitchValue                     = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition                 = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // Temperatures refresh at 5, slower than the flows and fan speeds at 2.
            _currentInsideTemperature                  = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature                 = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            // Flow setpoints refresh at 10, while the matching measured flows two lines below
            // refresh at 2. Setting and actual value for each direction share UnitM3PH.
            _currentSettingInletFlow                   = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow                 = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow                          = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow                        = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel                   = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus                       = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            _currentPreheaterStatus                    = new ParameterData("parameterDescriptionPreheaterStatus", "", UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            // Percent is written as a literal "%" here and for the heater, humidity and
            // frost-reduction values, not through a named unit like UnitRPM.
            _currentPreheaterPower                     = new ParameterData("parameterDescriptionPreheaterPower", "%", UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType                     = new ParameterData("parameterDescriptionFanControlType", "", UpdateRateFast, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus                     = new ParameterData("parameterDescriptionInletFanStatus", "", UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus                   = new ParameterData("parameterDescriptionExhaustFanStatus", "", UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);
            _currentInletPressure                      = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure                    = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            // Frost and eBus power status refresh at 5, between the fast flow readings and the
            // slow counters.
            _currentFrostStatus                        = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus                    = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            _currentFilterStatus                       = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus                   = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            _currentExtTemperature                     = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position                = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position                = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd);
            _currentExtHeaterStatus                    = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower                     = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus                          = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);
            _currentRelativeHumidity                   = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState                 = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            // Only these two readings pass a fifth argument, false; all the others call
            // ParameterData with four arguments.
            _currentInletFanPWMValue                   = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue                 = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction                  = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // Each of the four CO2 sensors gets a status reading and a value reading. Sensor 1's
            // status refreshes at 10, while sensors 2 to 4 use 5 for both readings.
            _currentCO2Sensor1Status                   = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value                    = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status                   = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value                    = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status                   = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value                    = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status                   = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value                    = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);
            _currentLocalUIFSwitchPosition             = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);
            // Filter usage and total flow counters refresh at 10 and carry no unit text, so the
            // label key alone must say what is measured.
            _currentFiltersUsedInDays                  = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3                = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3                  = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            _currentFanFrostReduction                  = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            // The device type refreshes at 10 like the other identity values.
            _currentDeviceType                         = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);

            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            // Inlet and exhaust fan sensors share label keys, so the two temperature readings, and
            // likewise the two humidity readings, differ only by their field and read command.
            _currentInletFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);
            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);
            // The extension's two analogue inputs and two analogue outputs all carry "V" and
            // refresh at 2.
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);
            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // The sync error count refreshes at 5, slower than the 2 used for addressing but
            // faster than the 10 used for device ID and operating time.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);

            // Base, UIF and extension module versions reuse the same software and hardware label
            // keys. Which module a reading belongs to is set only by the field it lands in and its
            // command.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);
            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);
            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);
            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);
            // Language and image table versions are UIF-only readings with no base or extension
            // counterpart, and they refresh at 10 like the other version values.
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);
            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);
            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);
            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }
    }
}
