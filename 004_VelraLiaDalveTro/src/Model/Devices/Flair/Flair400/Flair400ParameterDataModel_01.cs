/*
 * Builds one shared table of live device values for a single ventilation unit model. Each
 * inherited field gets a ParameterData holding a localisation key, an optional unit string, a
 * ushort passed as dataType and a read command object taken from a bus command class. The private
 * constructor runs InitParameterData, and the static Instance property is the only code that calls
 * that constructor, so every field is filled before any caller can reach the object. The version
 * bounds are public constants, so a caller can check a device's firmware number against them
 * without creating the instance.
 */
using System;
using System.Linq.Expressions;

using VelraLia.AlvoRia;
using static VelraLia.DalveTro.BusinessLogic.Commands.FlairEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair400
{
    /// <summary>
    /// All the _current fields and unit names such as UnitRPM, UnitM3PH and UnitPascal come from
    /// FlairBaseParameterDataModel_01, because this class declares none of them. Its own members
    /// are only the singleton plumbing, the version bounds and the method that fills the inherited
    /// fields.
    /// </summary>
    public class Flair400ParameterDataModel_01 : FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// Holds the one shared object. It stays null until Instance is first read, and no code
        /// here sets it back to null, so construction through this class happens at most once.
        /// </summary>
        private static Flair400ParameterDataModel_01 instance;

        /// <summary>
        /// First and last firmware numbers accepted for this model, as plain unsigned integers.
        /// 10101 is below 99999, so the pair always forms a non-empty range.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION = 10101;
        /// <summary>
        /// Because both are const, their values are copied into any assembly that reads them at
        /// compile time, so changing them means rebuilding those callers as well.
        /// </summary>
        public const UInt32 VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Private so that no other code can create a second table, which leaves Instance as the
        /// only way to get one.
        /// </summary>
        private Flair400ParameterDataModel_01()
        {
            // Every field is assigned here before the constructor returns, so the object Instance
            // stores already has all its entries in place.
            InitParameterData();
        }

        /// <summary>
        /// Creates the object on first read and returns the same reference on every later read, so
        /// all callers share one set of ParameterData objects and any state those objects keep
        /// between polls.
        /// </summary>
        public static Flair400ParameterDataModel_01 Instance
        {
            get
            {
                // Only the first read finds null and builds the object. Every later read skips
                // construction and returns the stored reference.
                if (instance == null)
                {
                    // The field is assigned only after the constructor, and so InitParameterData,
                    // has finished, so a completed object is what gets stored.
                    instance = new Flair400ParameterDataModel_01();
                }
                return instance;
            }
        }

        #region methods for parameter data model init

        // This method initialize the parameter data objects.
        private void InitParameterData()
        {
            // Reads the unit's firmware version. This is the only entry that passes 60 as
            // dataType; every other entry uses 2, 5 or 10. Its description key is shared with the
            // base, UIF and extension module software version entries further down, so these
            // entries differ only in their field and command.
            _currentSoftwareVersion = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSoftwareVersion",
                                                        dataType: UpdateRateStatic,
                                                        command: CmdReadActualSoftwareVersion.Cmd);

            // No units argument is given here. The unit therefore takes the ParameterData
            // constructor's default, as it does in every entry below that leaves units out.
            _currentVentilationMode = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionVentilationMode",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualVentilationMode.Cmd);

            // The inlet and exhaust fan speeds share the inherited UnitRPM and dataType 2. The two
            // entries differ only in description key and read command, so a change to one usually
            // belongs in the other as well.
            _currentInletFanSpeed = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualInletfanSpeed",
                                                        units: UnitRPM,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFanRPMSpeed.Cmd);

            _currentExhaustFanSpeed = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualExhaustfanSpeed",
                                                        units: UnitRPM,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFanRPMSpeed.Cmd);

            // Raw dip switch value with no unit. It is read with dataType 10, the same as the flow
            // setpoints, filter counters and version entries.
            _currentDipswitchValue = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionDipswitchValue",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualDipSwitchValue.Cmd);

            // The field is named for a flow switch, but the command reads the four-position
            // switch, and the key is the generic switch-position key.
            _currentFlowSwitchPosition = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSwitchPosition",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActual4PosSwitchPosition.Cmd);

            // This is one of three entries that pass isLogged as false; the other two are the fan
            // PWM setpoints. All remaining entries leave the argument out and so take the
            // constructor's default.
            _currentInsideTemperature = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionInsideTemperature",
                                                        units: UnitDegreesCelsius,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualInsideTemperature.Cmd,
                                                        isLogged: false);

            // Has the same unit, dataType and key pattern as the inside temperature, but omits
            // isLogged. Of the two room temperatures, only the inside reading sets that flag.
            _currentOutsideTemperature = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionOutsideTemperature",
                                                        units: UnitDegreesCelsius,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualOutsideTemperature.Cmd);

            // The inlet and exhaust flow setpoints use dataType 10, while the measured flows below
            // use 2. All four carry UnitM3PH, so setpoint and measured value can be compared in
            // the same unit.
            _currentSettingInletFlow = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionInletFlowSetting",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualInletFlowSetpoint.Cmd);

            _currentSettingExhaustFlow = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionExhaustFlowSetting",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualExhaustFlowSetpoint.Cmd);

            // Measured inlet flow, read with its own command and paired with the inlet setpoint
            // above through the shared unit.
            _currentInletFlow = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualInletFlow",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFlowCurrent.Cmd);

            // Measured exhaust flow. It mirrors the inlet entry, with only the key and command
            // changed.
            _currentExhaustFlow = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualExhaustFlow",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFlowCurrent.Cmd);

            _currentBypassSenseLevel = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionBypassSenseLevel",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualBypassSenseLevel.Cmd);

            _currentBypassStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionBypassStatus",
                                                        units: UnitM3PH,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualBypassStatus.Cmd);

            // Preheater status and power form a pair. Only the power entry has a unit, written as
            // a literal percent sign rather than an inherited unit name.
            _currentPreheaterStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionPreheaterStatus",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualPreheaterStatus.Cmd);

            // Percent values throughout this method use the literal string rather than a named
            // field, so changing the percent label means editing every such entry.
            _currentPreheaterPower = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionPreheaterPower",
                                                        units: "%",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualPreheaterPower.Cmd);

            // The fan control type and the two fan status entries carry no unit. They are read as
            // bare values with dataType 2.
            _currentFanControlType = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFanControlType",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualFanControlType.Cmd);

            _currentInletFanStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionInletFanStatus",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFanStatus.Cmd);

            _currentExhaustFanStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionExhaustFanStatus",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFanStatus.Cmd);

            // Inlet and exhaust pressure use the inherited UnitPascal name and dataType 2, and
            // differ only in key and command.
            _currentInletPressure = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualInletPressure",
                                                        units: UnitPascal,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletPressure.Cmd);

            _currentExhaustPressure = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionActualExhaustPressure",
                                                        units: UnitPascal,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustPressure.Cmd);

            // Frost status and eBus power status are both unitless and use dataType 5.
            _currentFrostStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFrostStatus",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualFrostStatus.Cmd);

            // The field and key names keep the lowercase e of eBus exactly as written, so any
            // lookup of this key must match that spelling.
            _currenteBusPowerStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptioneBusPowerStatus",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualEBusPowerStatus.Cmd);

            // The key names a filter notification while the field and command name filter status.
            // The key string is what is passed on, so it is the one to match in the resource
            // strings.
            _currentFilterStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFilterNotification",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualFilterStatus.Cmd);

            // The state of the UIF buttons is read as one unitless value with dataType 10.
            _currentUIFButtonsStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionUIFButtonsStatus",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualUIFButtons.Cmd);

            // The Ext fields read values from the extension module. This one reads the NTC1
            // temperature, but it uses the generic option-temperature key rather than an
            // NTC-specific one.
            _currentExtTemperature = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionOptionTemperature",
                                                        units: UnitDegreesCelsius,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExtensionNTC1Temperature.Cmd);

            // Extension contacts 1 and 2 are separate entries with numbered keys and commands.
            // Both are unitless with dataType 2.
            _currentExtContact1Position = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionContact1Position",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionContact1.Cmd);

            _currentExtContact2Position = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionContact2Position",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionContact2.Cmd);

            // Only external heater 1 is read. The status entry has no unit, and the power entry
            // below uses a literal percent sign.
            _currentExtHeaterStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionExternalHeaterStatus",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExternalHeater1Status.Cmd);

            _currentExtHeaterPower = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionExternalHeaterPower",
                                                        units: "%",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExternalHeater1Power.Cmd);

            // EWT function status, unitless with dataType 5.
            _currentEWTStatus = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionEWTStatus",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualEWTFunctionStatus.Cmd);

            // Relative humidity from the RH sensor, in percent with dataType 5. The fan sensor
            // humidity entries further down use dataType 2 instead.
            _currentRelativeHumidity = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionRelativeHumidity",
                                                        units: "%",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualRHSensorValue.Cmd);

            // The humidity boost state is read through the humidity control status command, with
            // dataType 10.
            _currentHumidityBoostState = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHumidityBoostState",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualHumidityControlStatus.Cmd);

            // Both fan PWM setpoints use the inherited UnitPWM and pass isLogged as false, like
            // the inside temperature.
            _currentInletFanPWMValue = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionInletFanPWMSetpoint",
                                                        units: UnitPWM,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFanPWMValue.Cmd,
                                                        isLogged: false);

            _currentExhaustFanPWMValue = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionExhaustFanPWMSetpoint",
                                                        units: UnitPWM,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFanPWMValue.Cmd,
                                                        isLogged: false);

            _currentWTWActiveFunction = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionWTWActiveFunction",
                                                        units: UnitPascal,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualWTWActiveFunction.Cmd);

            // CO2 sensor 1 status uses dataType 10, while the status entries for sensors 2 to 4
            // use 5. All four value entries use 5 and the inherited UnitPPM.
            _currentCO2Sensor1Status = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor1Status",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualExternalCO2Sensor1Status.Cmd);

            // Each CO2 value entry follows its status entry and carries parts-per-million units.
            // The status entries carry no unit.
            _currentCO2Sensor1Value = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor1Value",
                                                        units: UnitPPM,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor1Value.Cmd);

            // Sensors 2, 3 and 4 repeat the same status and value pattern. Only the sensor number
            // in the key and command changes.
            _currentCO2Sensor2Status = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor2Status",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor2Status.Cmd);

            _currentCO2Sensor2Value = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor2Value",
                                                        units: UnitPPM,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor2Value.Cmd);

            _currentCO2Sensor3Status = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor3Status",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor3Status.Cmd);

            _currentCO2Sensor3Value = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor3Value",
                                                        units: UnitPPM,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor3Value.Cmd);

            _currentCO2Sensor4Status = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor4Status",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor4Status.Cmd);

            _currentCO2Sensor4Value = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionCO2Sensor4Value",
                                                        units: UnitPPM,
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualExternalCO2Sensor4Value.Cmd);

            // The local UIF switch position is kept apart from the four-position switch entry
            // above, each with its own key and command.
            _currentLocalUIFSwitchPosition = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionLocalUIFSwitchPosition",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualLocalUIFSwitchPosition.Cmd);

            // Filter use is read both in days and in thousands of cubic metres. Neither entry has
            // a unit string, so the scale appears only in the key name.
            _currentFiltersUsedInDays = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFiltersUsedInDays",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualFiltersUsedInDays.Cmd);

            _currentFiltersUsedIn1000M3 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFiltersUsedIn1000M3",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualFiltersUsedIn1000M3.Cmd);

            // Total flow is also counted in thousands of cubic metres without a unit string, with
            // dataType 10 like the filter counters.
            _currentTotalFlowIn1000M3 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionTotalFlowIn1000M3",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualTotalFlowIn1000M3.Cmd);

            // Fan reduction caused by frost, shown with a literal percent unit and dataType 2.
            _currentFanFrostReduction = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionFanFrostReduction",
                                                        units: "%",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualFanReductionByFrost.Cmd);

            // Device type is read as a unitless value with dataType 10.
            _currentDeviceType = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionDeviceType",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualDeviceType.Cmd);

            // Bypass step position, unitless with dataType 2.
            _currentBypassStepPosition = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionBypassStepPosition",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualBypassStepPosition.Cmd);

            // The fan sensor temperature and humidity entries reuse the generic Temperature and
            // Humidity keys for both fans. Inlet and exhaust readings can therefore be told apart
            // only by field and command, not by description.
            _currentInletFanSensorTemperature = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionTemperature",
                                                        units: UnitDegreesCelsius,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFanTemperature.Cmd);

            _currentInletFanSensorHumidity = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHumidity",
                                                        units: "%",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualInletFanRHumidity.Cmd);

            // Exhaust fan sensor temperature. It has the same key, unit and dataType as the inlet
            // entry above; only the command differs.
            _currentExhaustFanSensorTemperature = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionTemperature",
                                                        units: UnitDegreesCelsius,
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFanTemperature.Cmd);

            _currentExhaustFanSensorHumidity = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHumidity",
                                                        units: "%",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExhaustFanRHumidity.Cmd);

            // The signal output and the two extension relay outputs are unitless with dataType 2.
            _currentSignalOutput = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSignalOutput",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualSignalOutput.Cmd);

            // Relay outputs 1 and 2 each have a numbered key and command. A third relay would need
            // a new base field as well as an entry here.
            _currentExtRelayOutput_01 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionRelayOutput01",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionRelayOut1.Cmd);

            _currentExtRelayOutput_02 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionRelayOutput02",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionRelayOut2.Cmd);

            // Analogue inputs and outputs use a literal volt unit. The Analoque spelling in the
            // field and key names is kept as it stands, so lookups must match it exactly.
            _currentExtAnaloqueInput_01 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionAnaloqueInput01",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionAnaInput1.Cmd);

            _currentExtAnaloqueInput_02 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionAnaloqueInput02",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionAnaInput2.Cmd);

            // Outputs 1 and 2 mirror the inputs above, with the same unit and dataType and only
            // the key and command changed.
            _currentExtAnaloqueOutput_01 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionAnaloqueOutput01",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionAnaOutput1.Cmd);

            _currentExtAnaloqueOutput_02 = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionAnaloqueOutput02",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualExtensionAnaOutput2.Cmd);

            _currentEBusAddressing = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionEBusAddressing",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualEBusAddressing.Cmd);

            _currentSerialNumber = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSerialNumber",
                                                        units: "V",
                                                        dataType: UpdateRateFast,
                                                        command: CmdReadActualSerialNumber.Cmd);

            // The eBus sync generator error count is a unitless counter with dataType 5.
            _currentEBusSyncGenErrorCount = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionEBusSyncGenErrors",
                                                        dataType: UpdateRateMedium,
                                                        command: CmdReadActualEBusSyncGenErrors.Cmd);

            // Device ID and operating time are unitless with dataType 10. The operating time field
            // is read by the total operating hours command.
            _currentDeviceID = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionDeviceID",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualDeviceID.Cmd);

            _currentOperatingTime = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionOperatingTime",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualTotalOperatingHours.Cmd);

            // The base, UIF and extension module versions reuse the SoftwareVersion and
            // HardwareVersion keys. Which module a value belongs to is therefore known only from
            // its field and command.
            _currentSoftwareVersionBaseModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSoftwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualSoftwareVersionBase.Cmd);

            _currentHardwareVersionBaseModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHardwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualHardwareVersionBase.Cmd);

            _currentSoftwareVersionUIFModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSoftwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualSoftwareVersionUIF.Cmd);

            _currentHardwareVersionUIFModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHardwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualHardwareVersionUIF.Cmd);

            // The versions of the UIF language table and image table each have their own key and
            // command, both with dataType 10.
            _currentLanguageVersionUIFModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionLanguageVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualVersionLanguageTable.Cmd);

            _currentImageVersionUIFModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionImageVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualVersionImageTable.Cmd);

            // The extension module software and hardware versions complete the set of module
            // version entries, each read by its own extension command.
            _currentSoftwareVersionExtensionModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionSoftwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualSoftwareVersionExtension.Cmd);

            _currentHardwareVersionExtensionModule = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionHardwareVersion",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadActualHardwareVersionExtension.Cmd);

            _currentVirtualDipswitch = new ParameterData(parameterDescriptionKeyName: "parameterDescriptionVirtualDipswitch",
                                                        dataType: UpdateRateSlow,
                                                        command: CmdReadParameterDeviceType.Cmd);

        }
        #endregion
    }
}
