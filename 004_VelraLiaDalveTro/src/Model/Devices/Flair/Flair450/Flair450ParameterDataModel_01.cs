/*
 * Builds, once, the table of live readings and version details the service tool can poll from a
 * Flair 450. Each inherited field gets a ParameterData that pairs a resource key for its label, a
 * display unit, a per-entry number and the bus command whose Cmd fetches the value. The object is
 * created lazily through Instance, whose private constructor runs InitParameterData, so every
 * entry is filled before the first caller gets the object. VALID_FIRST_VERSION and
 * VALID_LAST_VERSION bound the accepted software version for this model.
 */
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.BusinessLogic;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair450
{
    /// <summary>   
    /// Flair 450 Parameters Model.  
    /// </summary>     
    
    public class Flair450ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        #region Fields

        /// <summary>
        /// The one shared object. It stays null until Instance is first read, then holds the
        /// created object and is never reset in this class.
        /// </summary>
        private static Flair450ParameterDataModel_01 instance;        

        #endregion Fields
        
        #region Properties

        /// <summary>   
        /// Provided the valid first SW version.    
        /// </summary>    
        public const uint VALID_FIRST_VERSION = 10101;

        /// <summary>   
        /// Provided the valid last SW version.   
        /// </summary>    
        public const uint VALID_LAST_VERSION = 99999;

        #endregion Properties

        #region Constructors

        /// <summary>   
        /// The class constructor.   
        /// </summary>   
        private Flair450ParameterDataModel_01()
        {
            // All entries are assigned here, so a caller that reaches the object through Instance
            // never sees one of the parameter fields still unassigned.
            InitParameterData();
        }

        #endregion Constructors

        #region Public method

        /// <summary>   
        /// Get the singleton instance.   
        /// </summary>    
        public static Flair450ParameterDataModel_01 Instance
        {
            get
            {
                // The first read creates the object and stores it, and every later read skips
                // creation and returns that same object. Because the constructor is private, this
                // property is the only way to get one, so all callers share a single set of
                // ParameterData entries.
                if (instance == null)
                {
                    instance = new Flair450ParameterDataModel_01();
                }
                return instance;
            }
        }
        #endregion Public method

        #region Private methods

        /// <summary>   
        /// Get the current sensor and actuator value.    
        /// </summary>    
        private void InitParameterData()
        {
            // init parameter data    
            // read device SW version to check compatibility
            _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateStatic, CmdReadActualSoftwareVersion.Cmd);

            // actuator    
            _currentVentilationMode = new ParameterData("parameterDescriptionVentilationMode", "", UpdateRateFast, CmdReadActualVentilationMode.Cmd);
            // The third argument groups the entries. Fan speeds, flows, pressures and most on/off
            // states use 2; temperatures, humidity and frost use 5; setpoints, counters and
            // versions use 10. The software version entry used for compatibility is the only one
            // that uses 60.
            _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualInletFanRPMSpeed.Cmd);
            _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, CmdReadActualExhaustFanRPMSpeed.Cmd);
            // The dipswitch entry uses 10, like the other configuration values, and is paired
            // later with a separate virtual dipswitch entry.
            _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", "", UpdateRateSlow, CmdReadActualDipSwitchValue.Cmd);
            _currentFlowSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", "", UpdateRateFast, CmdReadActual4PosSwitchPosition.Cmd);
            // Indoor and outdoor temperature use 5, and so do the extension temperature and the
            // relative humidity entries further down.
            _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualInsideTemperature.Cmd);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualOutsideTemperature.Cmd);
            // The flow setpoints use 10, while the measured flows below them use 2, so setpoints
            // and actual flows are polled with different values even though both are in m3/h.
            _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualInletFlowSetpoint.Cmd);
            _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, CmdReadActualExhaustFlowSetpoint.Cmd);
            _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, CmdReadActualInletFlowCurrent.Cmd);
            _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, CmdReadActualExhaustFlowCurrent.Cmd);
            _currentBypassSenseLevel = new ParameterData("parameterDescriptionBypassSenseLevel", UnitM3PH, UpdateRateFast, CmdReadActualBypassSenseLevel.Cmd);
            _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitM3PH, UpdateRateFast, CmdReadActualBypassStatus.Cmd);
            // The preheater and the external heater each pair a status entry with a power entry in
            // percent, and both entries in each pair use 2.
            _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", "", UpdateRateFast, CmdReadActualPreheaterStatus.Cmd);
            _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", "%", UpdateRateFast, CmdReadActualPreheaterPower.Cmd);
            _currentFanControlType = new ParameterData("parameterDescriptionFanControlType", "", UpdateRateFast, CmdReadActualFanControlType.Cmd);
            _currentInletFanStatus = new ParameterData("parameterDescriptionInletFanStatus", "", UpdateRateFast, CmdReadActualInletFanStatus.Cmd);
            _currentExhaustFanStatus = new ParameterData("parameterDescriptionExhaustFanStatus", "", UpdateRateFast, CmdReadActualExhaustFanStatus.Cmd);
            // The inlet and exhaust pressures are the only readings shown in pascal that have
            // their own pressure commands.
            _currentInletPressure = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, CmdReadActualInletPressure.Cmd);
            _currentExhaustPressure = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, CmdReadActualExhaustPressure.Cmd);
            _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", "", UpdateRateMedium, CmdReadActualFrostStatus.Cmd);
            _currenteBusPowerStatus = new ParameterData("parameterDescriptioneBusPowerStatus", "", UpdateRateMedium, CmdReadActualEBusPowerStatus.Cmd);
            // Filter notification and button status use 10, while the frost and eBus power entries
            // above use 5.
            _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", "", UpdateRateSlow, CmdReadActualFilterStatus.Cmd);
            _currentUIFButtonsStatus = new ParameterData("parameterDescriptionUIFButtonsStatus", "", UpdateRateSlow, CmdReadActualUIFButtons.Cmd);
            // The extension module entries cover one temperature input, two contact positions and
            // the first external heater.
            _currentExtTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, CmdReadActualExtensionNTC1Temperature.Cmd);
            _currentExtContact1Position = new ParameterData("parameterDescriptionContact1Position", "", UpdateRateFast, CmdReadActualExtensionContact1.Cmd);
            _currentExtContact2Position = new ParameterData("parameterDescriptionContact2Position", "", UpdateRateFast, CmdReadActualExtensionContact2.Cmd);
            _currentExtHeaterStatus = new ParameterData("parameterDescriptionExternalHeaterStatus", "", UpdateRateFast, CmdReadActualExternalHeater1Status.Cmd);
            _currentExtHeaterPower = new ParameterData("parameterDescriptionExternalHeaterPower", "%", UpdateRateFast, CmdReadActualExternalHeater1Power.Cmd);
            _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", "", UpdateRateMedium, CmdReadActualEWTFunctionStatus.Cmd);
            _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", "%", UpdateRateMedium, CmdReadActualRHSensorValue.Cmd);
            _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", "", UpdateRateSlow, CmdReadActualHumidityControlStatus.Cmd);
            // These two PWM setpoint entries are the only ones that pass false as a fifth
            // argument. Every other entry uses the four-argument call, so any change to that flag
            // here affects only these two readings.
            _currentInletFanPWMValue = new ParameterData("parameterDescriptionInletFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualInletFanPWMValue.Cmd, false);
            _currentExhaustFanPWMValue = new ParameterData("parameterDescriptionExhaustFanPWMSetpoint", UnitPWM, UpdateRateFast, CmdReadActualExhaustFanPWMValue.Cmd, false);
            _currentWTWActiveFunction = new ParameterData("parameterDescriptionWTWActiveFunction", UnitPascal, UpdateRateMedium, CmdReadActualWTWActiveFunction.Cmd);
            // There are four CO2 sensor slots, each with a status entry and a value entry in PPM
            // read by separate commands. Sensor 1 status uses 10, while the other three status
            // entries use 5.
            _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", "", UpdateRateSlow, CmdReadActualExternalCO2Sensor1Status.Cmd);
            _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor1Value.Cmd);
            _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor2Status.Cmd);
            _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor2Value.Cmd);
            _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor3Status.Cmd);
            _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor3Value.Cmd);
            _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", "", UpdateRateMedium, CmdReadActualExternalCO2Sensor4Status.Cmd);
            _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, CmdReadActualExternalCO2Sensor4Value.Cmd);

            // The local UIF switch position uses 2, the same as the flow switch position entry
            // above.
            _currentLocalUIFSwitchPosition = new ParameterData("parameterDescriptionLocalUIFSwitchPosition", "", UpdateRateFast, CmdReadActualLocalUIFSwitchPosition.Cmd);

            // These counters carry no unit string, so the unit (days or thousands of cubic metres)
            // is conveyed only by the description key.
            _currentFiltersUsedInDays = new ParameterData("parameterDescriptionFiltersUsedInDays", "", UpdateRateSlow, CmdReadActualFiltersUsedInDays.Cmd);
            _currentFiltersUsedIn1000M3 = new ParameterData("parameterDescriptionFiltersUsedIn1000M3", "", UpdateRateSlow, CmdReadActualFiltersUsedIn1000M3.Cmd);
            _currentTotalFlowIn1000M3 = new ParameterData("parameterDescriptionTotalFlowIn1000M3", "", UpdateRateSlow, CmdReadActualTotalFlowIn1000M3.Cmd);
            // Frost fan reduction is shown in percent and uses 2, unlike the frost status entry,
            // which uses 5.
            _currentFanFrostReduction = new ParameterData("parameterDescriptionFanFrostReduction", "%", UpdateRateFast, CmdReadActualFanReductionByFrost.Cmd);
            _currentDeviceType = new ParameterData("parameterDescriptionDeviceType", "", UpdateRateSlow, CmdReadActualDeviceType.Cmd);
            _currentBypassStepPosition = new ParameterData("parameterDescriptionBypassStepPosition", "", UpdateRateFast, CmdReadActualBypassStepPosition.Cmd);
            
            // Both fan sensors reuse the generic Temperature and Humidity keys. Inlet and exhaust
            // therefore show identical labels, and only the field and the command tell them apart.
            _currentInletFanSensorTemperature= new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualInletFanTemperature.Cmd);
            _currentInletFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualInletFanRHumidity.Cmd);

            _currentExhaustFanSensorTemperature = new ParameterData("parameterDescriptionTemperature", UnitDegreesCelsius, UpdateRateFast, CmdReadActualExhaustFanTemperature.Cmd);
            _currentExhaustFanSensorHumidity = new ParameterData("parameterDescriptionHumidity", "%", UpdateRateFast, CmdReadActualExhaustFanRHumidity.Cmd);

            // The signal output and the extension relay outputs carry no unit. The analogue inputs
            // and outputs that follow are shown in volts.
            _currentSignalOutput = new ParameterData("parameterDescriptionSignalOutput", "", UpdateRateFast, CmdReadActualSignalOutput.Cmd);
            _currentExtRelayOutput_01 = new ParameterData("parameterDescriptionRelayOutput01", "", UpdateRateFast, CmdReadActualExtensionRelayOut1.Cmd);
            _currentExtRelayOutput_02 = new ParameterData("parameterDescriptionRelayOutput02", "", UpdateRateFast, CmdReadActualExtensionRelayOut2.Cmd);
            _currentExtAnaloqueInput_01 = new ParameterData("parameterDescriptionAnaloqueInput01", "V", UpdateRateFast, CmdReadActualExtensionAnaInput1.Cmd);
            _currentExtAnaloqueInput_02 = new ParameterData("parameterDescriptionAnaloqueInput02", "V", UpdateRateFast, CmdReadActualExtensionAnaInput2.Cmd);
            _currentExtAnaloqueOutput_01 = new ParameterData("parameterDescriptionAnaloqueOutput01", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput1.Cmd);
            _currentExtAnaloqueOutput_02 = new ParameterData("parameterDescriptionAnaloqueOutput02", "V", UpdateRateFast, CmdReadActualExtensionAnaOutput2.Cmd);

            _currentEBusAddressing = new ParameterData("parameterDescriptionEBusAddressing", "V", UpdateRateFast, CmdReadActualEBusAddressing.Cmd);
            _currentSerialNumber = new ParameterData("parameterDescriptionSerialNumber", "V", UpdateRateFast, CmdReadActualSerialNumber.Cmd);
            // The sync error count uses 5, while the device ID and the total operating hours use
            // 10.
            _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", "", UpdateRateMedium, CmdReadActualEBusSyncGenErrors.Cmd);
            _currentDeviceID = new ParameterData("parameterDescriptionDeviceID", "", UpdateRateSlow, CmdReadActualDeviceID.Cmd);
            _currentOperatingTime = new ParameterData("parameterDescriptionOperatingTime", "", UpdateRateSlow, CmdReadActualTotalOperatingHours.Cmd);

            // The base, UIF and extension modules each get their own software and hardware version
            // entries. They share the same description keys with each other and with the
            // compatibility entry, so the module is identified by the field that holds the entry,
            // not by its label.
            _currentSoftwareVersionBaseModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionBase.Cmd);

            _currentHardwareVersionBaseModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionBase.Cmd);

            _currentSoftwareVersionUIFModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionUIF.Cmd);

            _currentHardwareVersionUIFModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionUIF.Cmd);

            // The language and image table versions exist only for the UIF module and use 10, like
            // the other version entries.
            _currentLanguageVersionUIFModule = new ParameterData("parameterDescriptionLanguageVersion", "", UpdateRateSlow, CmdReadActualVersionLanguageTable.Cmd);

            _currentImageVersionUIFModule = new ParameterData("parameterDescriptionImageVersion", "", UpdateRateSlow, CmdReadActualVersionImageTable.Cmd);

            _currentSoftwareVersionExtensionModule = new ParameterData("parameterDescriptionSoftwareVersion", "", UpdateRateSlow, CmdReadActualSoftwareVersionExtension.Cmd);

            _currentHardwareVersionExtensionModule = new ParameterData("parameterDescriptionHardwareVersion", "", UpdateRateSlow, CmdReadActualHardwareVersionExtension.Cmd);

            // This is the last entry assigned. After it, the constructor returns and Instance
            // hands out the fully populated object.
            _currentVirtualDipswitch = new ParameterData("parameterDescriptionVirtualDipswitch", "", UpdateRateSlow, CmdReadParameterDeviceType.Cmd);
        }
        #endregion Private methods
    }
}
