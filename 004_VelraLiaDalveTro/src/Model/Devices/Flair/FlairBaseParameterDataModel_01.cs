/*
 * Holds the current readings and settings of a ventilation unit as one typed slot per parameter,
 * alongside shared constants for version bounds, update intervals and unit labels. Each slot is a
 * protected ParameterData field paired with a public property whose getter returns the field and
 * whose setter overwrites it, with no checks, conversion or events in between. The class itself
 * assigns no slot, so values appear only when assigned through a property or, in a subclass,
 * directly to a field. Two pairs of properties share one field each, so writing through either
 * name of a pair changes what both return.
 */
using System;
using VelraLia.AlvoRia;
using VelraLia.TorreZo;

namespace VelraLia.DalveTro.Model.Devices.Flair
{
    /// <summary>
    /// The class is public and not sealed, and its state lives in protected fields, so a derived
    /// model can set values without going through the properties. Nothing here orders the
    /// assignments: any property may be set or read at any time and in any order, and a slot that
    /// has never been set yields the default value of ParameterData.
    /// </summary>
    public class FlairBaseParameterDataModel_01
    {
        /// <summary>
        /// The two version bounds are uint compile-time constants, so other assemblies that use
        /// them copy the values into their own code at build time and only see a change here after
        /// they are rebuilt. Both bounds have five decimal digits, so any number between them, for
        /// example 10102, also has five digits.
        /// </summary>
        public const uint VALID_BASE_FIRST_VERSION = 10101; // ProductInfo version increases by one for every release
        public const uint VALID_BASE_LAST_VERSION = 99999;  //ProductInfo version increases by one for every release

        #region Update rates
        /// <summary>
        /// The update intervals run from slowest to fastest, a larger number meaning a longer wait
        /// between updates of that group. With these values a static parameter is refreshed once
        /// for every 60 very fast refreshes, 6 slow ones or 12 medium ones, and a fast parameter
        /// once every second very fast cycle. The unit of the interval is not stated here, so keep
        /// these ratios in mind when changing one value. UInt16 caps each interval at 65535.
        /// </summary>
        public const UInt16 UpdateRateStatic = 60;    // interval to update static network parameters
        public const UInt16 UpdateRateSlow = 10;      // interval to update slow network parameters
        public const UInt16 UpdateRateMedium = 5;     // interval to update medium fast network parameters
        public const UInt16 UpdateRateFast = 2;       // interval to update fast network parameters
        public const UInt16 UpdateRateVeryFast = 1;   // interval to update very fast network parameters
        #endregion

        #region Units
        /// <summary>
        /// The unit strings are text labels only and carry no conversion factor, and nothing in
        /// this class links a unit to a particular slot, so pairing a value with its unit is left
        /// to the code that reads the slot. Changing a label changes the text shown, not the
        /// scaling of any value.
        /// </summary>
        public const string UnitEmpty   = "";              // For empty units
        public const string UnitM3PH    = "m3/h";          //Unit used by flow sensors
        public const string UnitRPM     = "rpm";           //Unit used by fan speeds
        public const string UnitVolt    = "V";             //Unit used by extension module outputs
        /// <summary>
        /// The Celsius label contains a non-ASCII degree sign, so the source file must be saved in
        /// an encoding that keeps that character, and anything that outputs the label must carry it
        /// too. String equality in C# is case-sensitive, so PPM here does not compare equal to a
        /// lower-case ppm, just as rpm does not equal RPM.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";     //Unit used by temperature values   
        public const string UnitPercentage = "%";          // For humidity
        public const string UnitPascal  = "Pa";            // For pressures
        public const string UnitPPM     = "PPM";           // For PPM (CO2)
        public const string UnitPWM     = "PWM";           // For PWM
        #endregion

        #region Declaration of parameterdata / datamodel
        /// <summary>
        /// Every field below is exposed by at least one property in the region further down;
        /// declaration order has no effect on behaviour. Because the fields are protected, a
        /// subclass can replace them directly, which skips the property setters but still changes
        /// what those properties return.
        /// </summary>
        protected ParameterData _currentSoftwareVersion;                                              
        protected ParameterData _currentVentilationMode;
        protected ParameterData _currentInletFanSpeed;
        protected ParameterData _currentExhaustFanSpeed;
        protected ParameterData _currentDipswitchValue;                                 
        protected ParameterData _currentFlowSwitchPosition;
        protected ParameterData _currentInsideTemperature;
        protected ParameterData _currentOutsideTemperature;        
        protected ParameterData _currentSettingInletFlow;
        protected ParameterData _currentSettingExhaustFlow;
        protected ParameterData _currentInletFlow;
        protected ParameterData _currentExhaustFlow;

        /// <summary>
        /// The status group keeps state flags and measured amounts in separate slots, such as
        /// bypass status next to bypass sense level and preheater status next to preheater power,
        /// so setting one of a pair never changes the other.
        /// </summary>
        protected ParameterData _currentBypassSenseLevel;
        protected ParameterData _currentBypassStatus;
        protected ParameterData _currentPreheaterStatus;
        protected ParameterData _currentPreheaterPower;
        protected ParameterData _currentFanControlType;
        protected ParameterData _currentInletFanStatus;                  
        protected ParameterData _currentExhaustFanStatus;
        protected ParameterData _currentInletPressure;
        protected ParameterData _currentExhaustPressure;
        protected ParameterData _currentFrostStatus;
        /// <summary>
        /// The property for this field keeps the same spelling, CurrenteBusPowerStatus, which
        /// differs in case from CurrentEBusAddressing and CurrentEBusSyncGenErrorCount further
        /// down.
        /// </summary>
        protected ParameterData _currenteBusPowerStatus;
        protected ParameterData _currentFilterStatus;
        protected ParameterData _currentUIFButtonsStatus;

        protected ParameterData _currentExtTemperature;
        protected ParameterData _currentExtContact1Position;
        protected ParameterData _currentExtContact2Position;
        protected ParameterData _currentExtHeaterStatus;
        protected ParameterData _currentExtHeaterPower;
        protected ParameterData _currentEWTStatus;
        protected ParameterData _currentRelativeHumidity;        
        protected ParameterData _currentHumidityBoostState;
        /// <summary>
        /// The two PWM fields are the only ones exposed by two properties each: CurrentInletPwm and
        /// CurrentInletFanPWMValue both read and write the inlet field, and CurrentExhaustPwm and
        /// CurrentExhaustFanPWMValue both read and write the exhaust field. Renaming or splitting
        /// either field means updating both of its properties.
        /// </summary>
        protected ParameterData _currentInletFanPWMValue;        
        protected ParameterData _currentExhaustFanPWMValue;                                
        protected ParameterData _currentWTWActiveFunction;
        /// <summary>
        /// The CO2 sensors occupy four numbered status and value pairs with no array behind them,
        /// so any code that treats sensors by index has to map the numbers 1 to 4 onto these fields
        /// by name. Adding another sensor means adding two fields and two properties.
        /// </summary>
        protected ParameterData _currentCO2Sensor1Status;
        protected ParameterData _currentCO2Sensor1Value;
        protected ParameterData _currentCO2Sensor2Status;
        protected ParameterData _currentCO2Sensor2Value;
        protected ParameterData _currentCO2Sensor3Status;
        protected ParameterData _currentCO2Sensor3Value;
        protected ParameterData _currentCO2Sensor4Status;
        protected ParameterData _currentCO2Sensor4Value;
        protected ParameterData _currentLocalUIFSwitchPosition;
        protected ParameterData _currentFiltersUsedInDays;
        protected ParameterData _currentFiltersUsedIn1000M3;
        protected ParameterData _currentTotalFlowIn1000M3;

        /// <summary>
        /// Fan frost reduction is a slot of its own, independent of the frost status slot in the
        /// status group above; updating one leaves the other as it was.
        /// </summary>
        protected ParameterData _currentFanFrostReduction;
        protected ParameterData _currentDeviceType;

        /// <summary>
        /// The extension inputs and outputs use separate fields with the suffixes _01 and _02
        /// rather than a collection, and the analogue ones are spelled Analoque in both field and
        /// property names.
        /// </summary>
        protected ParameterData _currentBypassStepPosition;
        protected ParameterData _currentInletFanSensorTemperature;
        protected ParameterData _currentInletFanSensorHumidity;
        protected ParameterData _currentExhaustFanSensorTemperature;
        protected ParameterData _currentExhaustFanSensorHumidity;
        protected ParameterData _currentSignalOutput;
        protected ParameterData _currentExtRelayOutput_01;
        protected ParameterData _currentExtRelayOutput_02;
        protected ParameterData _currentExtAnaloqueInput_01;
        protected ParameterData _currentExtAnaloqueInput_02;
        protected ParameterData _currentExtAnaloqueOutput_01;
        protected ParameterData _currentExtAnaloqueOutput_02;
        protected ParameterData _currentEBusAddressing;
        protected ParameterData _currentSerialNumber;
        protected ParameterData _currentEBusSyncGenErrorCount;
        protected ParameterData _currentDeviceID;
        protected ParameterData _currentOperatingTime;
        /// <summary>
        /// Each module has its own software and hardware version slot, stored apart from the single
        /// software version slot at the top of the list, so updating a module version does not
        /// change that slot or any other.
        /// </summary>
        protected ParameterData _currentSoftwareVersionBaseModule;
        protected ParameterData _currentHardwareVersionBaseModule;
        protected ParameterData _currentSoftwareVersionUIFModule;
        protected ParameterData _currentHardwareVersionUIFModule;
        protected ParameterData _currentLanguageVersionUIFModule;
        protected ParameterData _currentImageVersionUIFModule;
        protected ParameterData _currentSoftwareVersionExtensionModule;
        protected ParameterData _currentHardwareVersionExtensionModule;
        /// <summary>
        /// The virtual dipswitch is a slot separate from the dipswitch value slot; writing one
        /// leaves the other untouched.
        /// </summary>
        protected ParameterData _currentVirtualDipswitch;


        void InitParameterData()
        {

        }


        #region ParameterDatamodel
        /// <summary>
        /// The properties are plain pass-throughs: a getter returns whatever was last stored,
        /// whether it was set through the property or directly in a subclass, and a setter stores
        /// any value it is given without validation or notification.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        public ParameterData CurrentVentilationMode
        {
            get { return _currentVentilationMode; }
            set { _currentVentilationMode = value; }
        }

        public ParameterData CurrentInletFanSpeed
        {
            get { return _currentInletFanSpeed; }
            set { _currentInletFanSpeed = value; }
        }

        public ParameterData CurrentExhaustFanSpeed
        {
            get { return _currentExhaustFanSpeed; }
            set { _currentExhaustFanSpeed = value; }
        }

        public ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

        public ParameterData CurrentFlowSwitchPosition
        {
            get { return _currentFlowSwitchPosition; }
            set { _currentFlowSwitchPosition = value; }
        }


        /// <summary>
        /// Inside, outside, extension and fan sensor temperatures are kept in separate slots, so
        /// each must be set on its own; none is derived from another.
        /// </summary>
        public ParameterData CurrentInsideTemperature
        {
            get { return _currentInsideTemperature; }
            set { _currentInsideTemperature = value; }
        }

        public ParameterData CurrentOutsideTemperature
        {
            get { return _currentOutsideTemperature; }
            set { _currentOutsideTemperature = value; }
        }

        public ParameterData CurrentSettingInletFlow
        {
            get { return _currentSettingInletFlow; }
            set { _currentSettingInletFlow = value; }
        }

        public ParameterData CurrentSettingExhaustFlow
        {
            get { return _currentSettingExhaustFlow; }
            set { _currentSettingExhaustFlow = value; }
        }

        public ParameterData CurrentInletFlow
        {
            get { return _currentInletFlow; }
            set { _currentInletFlow = value; }
        }

        public ParameterData CurrentExhaustFlow
        {
            get { return _currentExhaustFlow; }
            set { _currentExhaustFlow = value; }
        }

        /// <summary>
        /// Shares its backing field with CurrentInletFanPWMValue: after assigning a value here,
        /// reading CurrentInletFanPWMValue returns that same value, and the reverse also holds.
        /// </summary>
        public ParameterData CurrentInletPwm
        {
            get { return _currentInletFanPWMValue; }
            set { _currentInletFanPWMValue = value; }
        }

        /// <summary>
        /// Shares its backing field with CurrentExhaustFanPWMValue, so an assignment through either
        /// property is seen by both.
        /// </summary>
        public ParameterData CurrentExhaustPwm
        {
            get { return _currentExhaustFanPWMValue; }
            set { _currentExhaustFanPWMValue = value; }
        }

        public ParameterData CurrentBypassSenseLevel
        {
            get { return _currentBypassSenseLevel; }
            set { _currentBypassSenseLevel = value; }
        }

        public ParameterData CurrentBypassStatus
        {
            get { return _currentBypassStatus; }
            set { _currentBypassStatus = value; }
        }

        public ParameterData CurrentPreheaterStatus
        {
            get { return _currentPreheaterStatus; }
            set { _currentPreheaterStatus = value; }
        }

        public ParameterData CurrentPreheaterPower
        {
            get { return _currentPreheaterPower; }
            set { _currentPreheaterPower = value; }
        }

        public ParameterData CurrentFanControlType
        {
            get { return _currentFanControlType; }
            set { _currentFanControlType = value; }
        }

        public ParameterData CurrentInletFanStatus
        {
            get { return _currentInletFanStatus; }
            set { _currentInletFanStatus = value; }
        }

        public ParameterData CurrentExhaustFanStatus
        {
            get { return _currentExhaustFanStatus; }
            set { _currentExhaustFanStatus = value; }
        }

        public ParameterData CurrentInletPressure
        {
            get { return _currentInletPressure; }
            set { _currentInletPressure = value; }
        }

        public ParameterData CurrentExhaustPressure
        {
            get { return _currentExhaustPressure; }
            set { _currentExhaustPressure = value; }
        }

        public ParameterData CurrentFrostStatus
        {
            get { return _currentFrostStatus; }
            set { _currentFrostStatus = value; }
        }

        /// <summary>
        /// The lower-case e after Current is part of the property name and must be matched exactly
        /// by callers.
        /// </summary>
        public ParameterData CurrenteBusPowerStatus
        {
            get { return _currenteBusPowerStatus; }
            set { _currenteBusPowerStatus = value; }
        }

        public ParameterData CurrentFilterStatus
        {
            get { return _currentFilterStatus; }
            set { _currentFilterStatus = value; }
        }

        public ParameterData CurrentUIFButtonsStatus
        {
            get { return _currentUIFButtonsStatus; }
            set { _currentUIFButtonsStatus = value; }
        }

        public ParameterData CurrentExtTemperature
        {
            get { return _currentExtTemperature; }
            set { _currentExtTemperature = value; }
        }

        public ParameterData CurrentExtContact1Position
        {
            get { return _currentExtContact1Position; }
            set { _currentExtContact1Position = value; }
        }

        public ParameterData CurrentExtContact2Position
        {
            get { return _currentExtContact2Position; }
            set { _currentExtContact2Position = value; }
        }

        public ParameterData CurrentExtHeaterStatus
        {
            get { return _currentExtHeaterStatus; }
            set { _currentExtHeaterStatus = value; }
        }

        public ParameterData CurrentExtHeaterPower
        {
            get { return _currentExtHeaterPower; }
            set { _currentExtHeaterPower = value; }
        }

        public ParameterData CurrentEWTStatus
        {
            get { return _currentEWTStatus; }
            set { _currentEWTStatus = value; }
        }

        public ParameterData CurrentRelativeHumidity
        {
            get { return _currentRelativeHumidity; }
            set { _currentRelativeHumidity = value; }
        }

        public ParameterData CurrentHumidityBoostState
        {
            get { return _currentHumidityBoostState; }
            set { _currentHumidityBoostState = value; }
        }

        /// <summary>
        /// Second name for the inlet PWM field also used by CurrentInletPwm; the two properties can
        /// never hold different values.
        /// </summary>
        public ParameterData CurrentInletFanPWMValue
        {
            get { return _currentInletFanPWMValue; }
            set { _currentInletFanPWMValue = value; }
        }

        /// <summary>
        /// Second name for the exhaust PWM field also used by CurrentExhaustPwm; the two properties
        /// can never hold different values.
        /// </summary>
        public ParameterData CurrentExhaustFanPWMValue
        {
            get { return _currentExhaustFanPWMValue; }
            set { _currentExhaustFanPWMValue = value; }
        }

        public ParameterData CurrentWTWActiveFunction
        {
            get { return _currentWTWActiveFunction; }
            set { _currentWTWActiveFunction = value; }
        }

        public ParameterData CurrentCO2Sensor1Status
        {
            get { return _currentCO2Sensor1Status; }
            set { _currentCO2Sensor1Status = value; }
        }

        public ParameterData CurrentCO2Sensor1Value
        {
            get { return _currentCO2Sensor1Value; }
            set { _currentCO2Sensor1Value = value; }
        }

        public ParameterData CurrentCO2Sensor2Status
        {
            get { return _currentCO2Sensor2Status; }
            set { _currentCO2Sensor2Status = value; }
        }

        public ParameterData CurrentCO2Sensor2Value
        {
            get { return _currentCO2Sensor2Value; }
            set { _currentCO2Sensor2Value = value; }
        }

        public ParameterData CurrentCO2Sensor3Status
        {
            get { return _currentCO2Sensor3Status; }
            set { _currentCO2Sensor3Status = value; }
        }

        public ParameterData CurrentCO2Sensor3Value
        {
            get { return _currentCO2Sensor3Value; }
            set { _currentCO2Sensor3Value = value; }
        }

        public ParameterData CurrentCO2Sensor4Status
        {
            get { return _currentCO2Sensor4Status; }
            set { _currentCO2Sensor4Status = value; }
        }

        public ParameterData CurrentCO2Sensor4Value
        {
            get { return _currentCO2Sensor4Value; }
            set { _currentCO2Sensor4Value = value; }
        }

        public ParameterData CurrentLocalUIFSwitchPosition
        {
            get { return _currentLocalUIFSwitchPosition; }
            set { _currentLocalUIFSwitchPosition = value; }
        }

        public ParameterData CurrentFiltersUsedInDays
        {
            get { return _currentFiltersUsedInDays; }
            set { _currentFiltersUsedInDays = value; }
        }

        /// <summary>
        /// The filter usage and total flow slots are named in thousands of cubic metres, while the
        /// only flow unit label in this class, UnitM3PH, is a rate, so these totals have no
        /// matching unit constant here.
        /// </summary>
        public ParameterData CurrentFiltersUsedIn1000M3
        {
            get { return _currentFiltersUsedIn1000M3; }
            set { _currentFiltersUsedIn1000M3 = value; }
        }

        public ParameterData CurrentTotalFlowIn1000M3
        {
            get { return _currentTotalFlowIn1000M3; }
            set { _currentTotalFlowIn1000M3 = value; }
        }

        public ParameterData CurrentFanFrostReduction
        {
            get { return _currentFanFrostReduction; }
            set { _currentFanFrostReduction = value; }
        }

        public ParameterData CurrentDeviceType
        {
            get { return _currentDeviceType; }
            set { _currentDeviceType = value; }
        }

        public ParameterData CurrentBypassStepPosition
        {
            get { return _currentBypassStepPosition; }
            set { _currentBypassStepPosition = value; }
        }

        public ParameterData CurrentInletFanSensorTemperature
        {
            get { return _currentInletFanSensorTemperature; }
            set { _currentInletFanSensorTemperature = value; }
        }

        public ParameterData CurrentInletFanSensorHumidity
        {
            get { return _currentInletFanSensorHumidity; }
            set { _currentInletFanSensorHumidity = value; }
        }

        public ParameterData CurrentExhaustFanSensorTemperature
        {
            get { return _currentExhaustFanSensorTemperature; }
            set { _currentExhaustFanSensorTemperature = value; }
        }

        public ParameterData CurrentExhaustFanSensorHumidity
        {
            get { return _currentExhaustFanSensorHumidity; }
            set { _currentExhaustFanSensorHumidity = value; }
        }

        public ParameterData CurrentSignalOutput
        {
            get { return _currentSignalOutput; }
            set { _currentSignalOutput = value; }
        }

        public ParameterData CurrentExtRelayOutput_01
        {
            get { return _currentExtRelayOutput_01; }
            set { _currentExtRelayOutput_01 = value; }
        }

        public ParameterData CurrentExtRelayOutput_02
        {
            get { return _currentExtRelayOutput_02; }
            set { _currentExtRelayOutput_02 = value; }
        }

        /// <summary>
        /// The analogue input and output properties keep the Analoque spelling of their fields, so
        /// callers must use that exact name.
        /// </summary>
        public ParameterData CurrentExtAnaloqueInput_01
        {
            get { return _currentExtAnaloqueInput_01; }
            set { _currentExtAnaloqueInput_01 = value; }
        }

        public ParameterData CurrentExtAnaloqueInput_02
        {
            get { return _currentExtAnaloqueInput_02; }
            set { _currentExtAnaloqueInput_02 = value; }
        }

        public ParameterData CurrentExtAnaloqueOutput_01
        {
            get { return _currentExtAnaloqueOutput_01; }
            set { _currentExtAnaloqueOutput_01 = value; }
        }

        public ParameterData CurrentExtAnaloqueOutput_02
        {
            get { return _currentExtAnaloqueOutput_02; }
            set { _currentExtAnaloqueOutput_02 = value; }
        }

        public ParameterData CurrentEBusAddressing
        {
            get { return _currentEBusAddressing; }
            set { _currentEBusAddressing = value; }
        }

        public ParameterData CurrentSerialNumber
        {
            get { return _currentSerialNumber; }
            set { _currentSerialNumber = value; }
        }

        public ParameterData CurrentEBusSyncGenErrorCount
        {
            get { return _currentEBusSyncGenErrorCount; }
            set { _currentEBusSyncGenErrorCount = value; }
        }

        public ParameterData CurrentDeviceID
        {
            get { return _currentDeviceID; }
            set { _currentDeviceID = value; }
        }

        public ParameterData CurrentOperatingTime
        {
            get { return _currentOperatingTime; }
            set { _currentOperatingTime = value; }
        }

        public ParameterData CurrentSoftwareVersionBaseModule
        {
            get { return _currentSoftwareVersionBaseModule; }
            set { _currentSoftwareVersionBaseModule = value; }
        }

        public ParameterData CurrentHardwareVersionBaseModule
        {
            get { return _currentHardwareVersionBaseModule; }
            set { _currentHardwareVersionBaseModule = value; }
        }

        public ParameterData CurrentSoftwareVersionUIFModule
        {
            get { return _currentSoftwareVersionUIFModule; }
            set { _currentSoftwareVersionUIFModule = value; }
        }

        public ParameterData CurrentHardwareVersionUIFModule
        {
            get { return _currentHardwareVersionUIFModule; }
            set { _currentHardwareVersionUIFModule = value; }
        }

        public ParameterData CurrentLanguageVersionUIFModule
        {
            get { return _currentLanguageVersionUIFModule; }
            set { _currentLanguageVersionUIFModule = value; }
        }

        public ParameterData CurrentImageVersionUIFModule
        {
            get { return _currentImageVersionUIFModule; }
            set { _currentImageVersionUIFModule = value; }
        }

        public ParameterData CurrentSoftwareVersionExtensionModule
        {
            get { return _currentSoftwareVersionExtensionModule; }
            set { _currentSoftwareVersionExtensionModule = value; }
        }

        public ParameterData CurrentHardwareVersionExtensionModule
        {
            get { return _currentHardwareVersionExtensionModule; }
            set { _currentHardwareVersionExtensionModule = value; }
        }

        /// <summary>
        /// Last slot of the model; like every other property it only stores and returns the field,
        /// and it has no link to CurrentDipswitchValue.
        /// </summary>
        public ParameterData CurrentVirtualDipswitch
        {
            get { return _currentVirtualDipswitch; }
            set { _currentVirtualDipswitch = value; }
        }
        #endregion

        #endregion
    }
}
