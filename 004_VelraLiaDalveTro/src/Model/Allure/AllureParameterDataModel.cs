/*
 * Holds one shared set of ParameterData objects for a single appliance type: temperatures,
 * setpoints, flame currents, fan speeds and flows, burner and error state, inputs and outputs,
 * plus five read-block entries. Each object is built from a text key, a unit string and an update
 * rate. The one instance is created lazily through Instance, and its private constructor fills
 * every field through InitParameterData, so every property returns a ready object from the first
 * access on. Because each property also has a setter that swaps the whole object, the instance is
 * shared state: a replacement is seen by every later caller.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Allure
{
    public class AllureParameterDataModel
    {
        /// <summary>
        /// Backing field for Instance. It stays null until the first get, then refers to the same
        /// object for the rest of the process.
        /// </summary>
        private static AllureParameterDataModel instance;

        /* DEFINE HEADERS WITH UPDATE RATES
         * UpdateRate = 0 IS USED FOR PASSIVE PARAMETERS */
        public const ushort UpdateRateStatic = 60;
        /// <summary>
        /// The rate values fall from UpdateRateStatic (60) through Slow (10), Medium (5) and Fast
        /// (2) to VeryFast (1). In this class only UpdateRateSlow, for the read blocks, and
        /// UpdateRatePassive, for every named reading, are passed to ParameterData.
        /// </summary>
        public const ushort UpdateRateSlow = 10;
        public const ushort UpdateRateMedium = 5;
        public const ushort UpdateRateFast = 2;
        public const ushort UpdateRateVeryFast = 1;
        /// <summary>
        /// Zero marks a parameter as passive, as the header comment says; every named reading built
        /// in InitParameterData gets this value.
        /// </summary>
        public const ushort UpdateRatePassive = 0;

        /// <summary>
        /// Passed for the read blocks and for states, codes, counters, switches, contacts, PWM
        /// values and versions, which carry no physical unit here.
        /// </summary>
        public const string UnitEmpty = "";
        /// <summary>
        /// Each unit string is passed unchanged as ParameterData's second argument.
        /// </summary>
        public const string UnitM3PH = "m3/h";
        public const string UnitRPM = "rpm";
        public const string UnitVolt = "V";
        /// <summary>
        /// The degree sign here and the micro sign in UnitMicroAmpere are literal non-ASCII
        /// characters, so the source file's encoding must keep them intact.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";
        public const string UnitPercentage = "%";
        public const string UnitPascal = "Pa";
        public const string UnitBar = "bar";
        public const string UnitMicroAmpere = "µA";
        
        #region parameterdata
        /*ALLURE TEMP HEADER READ BLOCK 1*/
        private ParameterData _tijdelijkReadDataBlock1;

        /*ALLURE TEMP HEADER READ BLOCK 2*/
        private ParameterData _tijdelijkReadDataBlock2;

        /*ALLURE TEMP HEADER READ BLOCK 3*/
        private ParameterData _tijdelijkReadDataBlock3;

        /*ALLURE TEMP HEADER READ BLOCK 4*/
        private ParameterData _tijdelijkReadDataBlock4;

        /*ALLURE TEMP HEADER READ BLOCK 5*/
        private ParameterData _tijdelijkReadDataBlock5;

        /*ALLURE PARAMETERS*/

        private ParameterData _currentFlameCurrent;
        /// <summary>
        /// Uses the same µA unit and passive rate as _currentFlameCurrent.
        /// </summary>
        private ParameterData _currentMaskedFlameCurrent;

        /// <summary>
        /// These five temperatures, together with the system and EBus setpoints, are the parameters
        /// built with UnitDegreesCelsius.
        /// </summary>
        private ParameterData _currentSafetyTemperature1;
        private ParameterData _currentSafetyTemperature2;
        private ParameterData _currentSystemTemperature;
        private ParameterData _currentOutsideTemperature;
        private ParameterData _currentOptionTemperature;

        /// <summary>
        /// Fan 2 speed is in rpm. Its PWM setpoint and PWM value are built with UnitEmpty.
        /// </summary>
        private ParameterData _currentSystemFan2RPM;
        private ParameterData _currentSystemTemperatureSetpoint;
        private ParameterData _currentSystemFan2PWMSetpoint;
        private ParameterData _currentSystemFan2PWM;

        /// <summary>
        /// Passive and unitless. The names are kept as they stand.
        /// </summary>
        private ParameterData _currentParameter4CA;
        private ParameterData _currentParameter4AM;

        /*ALLURE TIJDELIJKE HARD WARE SOFTWARE VERSION*/
        private ParameterData _currentSystemFanVersion;
        /// <summary>
        /// Together with _currentSystemFanVersion, these are passive and unitless.
        /// </summary>
        private ParameterData _currentSystemFanSoftwareVersion;
        private ParameterData _currentSystemFanHardwareVersion;

        /// <summary>
        /// Fan 1 flow and its setpoint are the only parameters built with UnitM3PH; the state and
        /// alarm state are unitless.
        /// </summary>
        private ParameterData _currentSystemFan1FlowSetpoint;
        private ParameterData _currentSystemFan1Flow;
        private ParameterData _currentSystemFan1State;
        private ParameterData _currentSystemFan1AlarmState;

        /// <summary>
        /// All the RPM-valued flue gas fan fields below use UnitRPM; only the fan state is
        /// unitless.
        /// </summary>
        private ParameterData _currentCVFlueGasFanRPMMaximum;

        private ParameterData _currentFlueGasFanRPMSetpoint;
        private ParameterData _currentFlueGasFanRPM;
        private ParameterData _currentFlueGasFanRPMMaximum;
        private ParameterData _currentFlueGasFanRPMMinimum;
        private ParameterData _currentFlueGasFanRPMCVMaximum;
        private ParameterData _currentFlueGasFanIgnitionRPM;
        private ParameterData _currentFlueGasFanState;

        private ParameterData _currentEBusTemperatureSetpoint;
        private ParameterData _currentCascadeTimeoutCounter;

        /// <summary>
        /// Blocking codes, heat demand, error code and burner state are unitless. The fan 1
        /// pressure is the only parameter in Pascal.
        /// </summary>
        private ParameterData _currentCurrentBlocking;
        private ParameterData _currentPreviousBlocking;
        private ParameterData _currentHeatDemand;
        private ParameterData _currentSystemFan1Pressure;
        private ParameterData _currentErrorCode;
        private ParameterData _currentBurnerState;

        /// <summary>
        /// The input and output fields are all passive and unitless.
        /// </summary>
        private ParameterData _currentInputFanMaximumSwitch;
        private ParameterData _currentInputFanOffSwitch;
        private ParameterData _currentInputCommonSwitch;
        private ParameterData _currentInputFlameCurrentState;
        private ParameterData _currentInputCoolSwitch;

        private ParameterData _currentOutputAlarmContact;
        private ParameterData _currentOutputGasValve;
        private ParameterData _currentOutputCoolContact;
        private ParameterData _currentOutputIgnition;

        #endregion

        #region constructor
        /// <summary>
        /// Being private, the constructor can only run through Instance. It fills every field
        /// before returning, so no property is null on the first get.
        /// </summary>
        private AllureParameterDataModel()
        {
            // Without this call every property would return null until a caller assigned it
            // through its setter.
            InitParameterData();
        }
        #endregion

        #region properties

        /// <summary>
        /// Lazily creates the single model and then always hands out that same object. For example,
        /// two views reading Instance.CurrentFlueGasFanRPM get the same ParameterData object, and a
        /// replacement set by one is what the other reads next.
        /// </summary>
        public static AllureParameterDataModel Instance
        {
            get
            {
                // The null test runs on every get; only the first get finds null and builds the
                // model.
                if (instance == null)
                {
                    instance = new AllureParameterDataModel();
                }
                return instance;
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// Builds a new ParameterData for every field. It is called only from the constructor, so
        /// it runs once per model. Calling it again would replace every object and leave callers
        /// holding the old ones.
        /// </summary>
        private void InitParameterData()
        {

            /*ALLURE TEMP HEADER READ BLOCK 1*/
            _tijdelijkReadDataBlock1 = new ParameterData("EmptyText", UnitEmpty, UpdateRateSlow, "402300");
            /*ALLURE TEMP HEADER READ BLOCK 2*/
            _tijdelijkReadDataBlock2 = new ParameterData("EmptyText", UnitEmpty, UpdateRateSlow, "402400");
            /*ALLURE TEMP HEADER READ BLOCK 3*/
            _tijdelijkReadDataBlock3 = new ParameterData("EmptyText", UnitEmpty, UpdateRateSlow, "402500");
            /*ALLURE TEMP HEADER READ BLOCK 4*/
            _tijdelijkReadDataBlock4 = new ParameterData("EmptyText", UnitEmpty, UpdateRateSlow, "402600");
            /*ALLURE TEMP HEADER READ BLOCK 5*/
            _tijdelijkReadDataBlock5 = new ParameterData("EmptyText", UnitEmpty, UpdateRateSlow, "402700");

            // From here on, every entry passes "parameterDescription" followed by its own name, a
            // unit and UpdateRatePassive. Unlike the read blocks, none passes a fourth argument.
            _currentSafetyTemperature1 = new ParameterData("parameterDescriptionSafetyTemperature1", UnitDegreesCelsius, UpdateRatePassive);
            _currentSafetyTemperature2 = new ParameterData("parameterDescriptionSafetyTemperature2", UnitDegreesCelsius, UpdateRatePassive);
            _currentSystemTemperature = new ParameterData("parameterDescriptionSystemTemperature", UnitDegreesCelsius, UpdateRatePassive);
            _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRatePassive);
            _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRatePassive);
            _currentSystemTemperatureSetpoint = new ParameterData("parameterDescriptionSystemTemperatureSetpoint", UnitDegreesCelsius, UpdateRatePassive);
            _currentEBusTemperatureSetpoint = new ParameterData("parameterDescriptionEBusTemperatureSetpoint", UnitDegreesCelsius, UpdateRatePassive);
            // Raw and masked flame current are the only entries in µA.
            _currentFlameCurrent = new ParameterData("parameterDescriptionFlameCurrent", UnitMicroAmpere, UpdateRatePassive);
            _currentMaskedFlameCurrent = new ParameterData("parameterDescriptionMaskedFlameCurrent", UnitMicroAmpere, UpdateRatePassive);
            // This line and the next seven lines are status values, counters and the 4AM/4CA
            // parameters, all built with UnitEmpty.
            _currentHeatDemand = new ParameterData("parameterDescriptionHeatDemand", UnitEmpty, UpdateRatePassive);
            _currentBurnerState = new ParameterData("parameterDescriptionBurnerState", UnitEmpty, UpdateRatePassive);
            _currentErrorCode = new ParameterData("parameterDescriptionErrorCode", UnitEmpty, UpdateRatePassive);
            _currentCurrentBlocking = new ParameterData("parameterDescriptionCurrentBlocking", UnitEmpty, UpdateRatePassive);
            _currentPreviousBlocking = new ParameterData("parameterDescriptionPreviousBlocking", UnitEmpty, UpdateRatePassive);
            _currentCascadeTimeoutCounter = new ParameterData("parameterDescriptionCascadeTimeoutCounter", UnitEmpty, UpdateRatePassive);
            _currentParameter4AM = new ParameterData("parameterDescriptionParameter4AM", UnitEmpty, UpdateRatePassive);
            _currentParameter4CA = new ParameterData("parameterDescriptionParameter4CA", UnitEmpty, UpdateRatePassive);

            // Fan 2 speed uses UnitRPM. The PWM values and the three version entries after it use
            // UnitEmpty.
            _currentSystemFan2RPM = new ParameterData("parameterDescriptionSystemFan2RPM", UnitRPM, UpdateRatePassive);
            _currentSystemFan2PWMSetpoint = new ParameterData("parameterDescriptionSystemFan2PWMSetpoint", UnitEmpty, UpdateRatePassive);
            _currentSystemFan2PWM = new ParameterData("parameterDescriptionSystemFan2PWM", UnitEmpty, UpdateRatePassive);
            _currentSystemFanVersion = new ParameterData("parameterDescriptionSystemFanVersion", UnitEmpty, UpdateRatePassive);
            _currentSystemFanSoftwareVersion = new ParameterData("parameterDescriptionSystemFanSoftwareVersion", UnitEmpty, UpdateRatePassive);
            _currentSystemFanHardwareVersion = new ParameterData("parameterDescriptionSystemFanHardwareVersion", UnitEmpty, UpdateRatePassive);

            // The flow setpoint and the measured flow share UnitM3PH. State and alarm state follow
            // as unitless values.
            _currentSystemFan1FlowSetpoint = new ParameterData("parameterDescriptionSystemFan1FlowSetpoint", UnitM3PH, UpdateRatePassive);
            _currentSystemFan1Flow = new ParameterData("parameterDescriptionSystemFan1Flow", UnitM3PH, UpdateRatePassive);
            _currentSystemFan1State = new ParameterData("parameterDescriptionSystemFan1State", UnitEmpty, UpdateRatePassive);
            _currentSystemFan1AlarmState = new ParameterData("parameterDescriptionSystemFan1AlarmState", UnitEmpty, UpdateRatePassive);

            // Seven flue gas fan entries follow: six speeds or limits in rpm and one unitless
            // state.
            _currentCVFlueGasFanRPMMaximum = new ParameterData("parameterDescriptionCVFlueGasFanRPMMaximum", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanRPMSetpoint = new ParameterData("parameterDescriptionFlueGasFanRPMSetpoint", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanRPM = new ParameterData("parameterDescriptionFlueGasFanRPM", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanRPMMaximum = new ParameterData("parameterDescriptionFlueGasFanRPMMaximum", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanRPMMinimum = new ParameterData("parameterDescriptionFlueGasFanRPMMinimum", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanRPMCVMaximum = new ParameterData("parameterDescriptionFlueGasFanRPMCVMaximum", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanIgnitionRPM = new ParameterData("parameterDescriptionFlueGasFanIgnitionRPM", UnitRPM, UpdateRatePassive);
            _currentFlueGasFanState = new ParameterData("parameterDescriptionFlueGasFanState", UnitEmpty, UpdateRatePassive);

            // The only entry built with UnitPascal.
            _currentSystemFan1Pressure = new ParameterData("parameterDescriptionSystemFan1Pressure", UnitPascal, UpdateRatePassive);

            // Five input entries, all unitless and passive.
            _currentInputFanMaximumSwitch = new ParameterData("parameterDescriptionInputFanMaximumSwitch", UnitEmpty, UpdateRatePassive);
            _currentInputFanOffSwitch = new ParameterData("parameterDescriptionInputFanOffSwitch", UnitEmpty, UpdateRatePassive);
            _currentInputCommonSwitch = new ParameterData("parameterDescriptionInputCommonSwitch", UnitEmpty, UpdateRatePassive);
            _currentInputFlameCurrentState = new ParameterData("parameterDescriptionInputFlameCurrentState", UnitEmpty, UpdateRatePassive);
            _currentInputCoolSwitch = new ParameterData("parameterDescriptionInputCoolSwitch", UnitEmpty, UpdateRatePassive);

            // Four output entries, all unitless and passive.
            _currentOutputAlarmContact = new ParameterData("parameterDescriptionOutputAlarmContact", UnitEmpty, UpdateRatePassive);
            _currentOutputGasValve = new ParameterData("parameterDescriptionOutputGasValve", UnitEmpty, UpdateRatePassive);
            _currentOutputCoolContact = new ParameterData("parameterDescriptionOutputCoolContact", UnitEmpty, UpdateRatePassive);
            _currentOutputIgnition = new ParameterData("parameterDescriptionOutputIgnition", UnitEmpty, UpdateRatePassive);
        }
        #endregion

        #region TijdelijkeProperties
        /// <summary>
        /// Returns the read-block object built with UpdateRateSlow and the extra string "402300".
        /// The setter replaces it for every caller of Instance.
        /// </summary>
        public ParameterData TijdelijkReadDataBlock1
        {
            get
            {
                return _tijdelijkReadDataBlock1;
            }
            set
            {
                _tijdelijkReadDataBlock1 = value;
            }
        }

        /// <summary>
        /// Same shape as block 1, built with the string "402400".
        /// </summary>
        public ParameterData TijdelijkReadDataBlock2
        {
            get
            {
                return _tijdelijkReadDataBlock2;
            }
            set
            {
                _tijdelijkReadDataBlock2 = value;
            }
        }
        /// <summary>
        /// Same shape as block 1, built with the string "402500".
        /// </summary>
        public ParameterData TijdelijkReadDataBlock3
        {
            get
            {
                return _tijdelijkReadDataBlock3;
            }
            set
            {
                _tijdelijkReadDataBlock3 = value;
            }
        }

        /// <summary>
        /// Same shape as block 1, built with the string "402600".
        /// </summary>
        public ParameterData TijdelijkReadDataBlock4
        {
            get
            {
                return _tijdelijkReadDataBlock4;
            }
            set
            {
                _tijdelijkReadDataBlock4 = value;
            }
        }

        /// <summary>
        /// Same shape as block 1, built with the string "402700".
        /// </summary>
        public ParameterData TijdelijkReadDataBlock5
        {
            get
            {
                return _tijdelijkReadDataBlock5;
            }
            set
            {
                _tijdelijkReadDataBlock5 = value;
            }
        }
        #endregion

        #region currentProperties
        /// <summary>
        /// Returns the °C, passive object from InitParameterData unless a caller has set another
        /// one. Setting null makes every later get return null, since nothing rebuilds it.
        /// </summary>
        public ParameterData CurrentSafetyTemperature1
        {
            get
            {
                return _currentSafetyTemperature1;
            }
            set
            {
                _currentSafetyTemperature1 = value;
            }
        }
        /// <summary>
        /// Like CurrentSafetyTemperature1: a °C, passive object that the setter can replace for all
        /// callers.
        /// </summary>
        public ParameterData CurrentSafetyTemperature2
        {
            get
            {
                return _currentSafetyTemperature2;
            }
            set
            {
                _currentSafetyTemperature2 = value;
            }
        }
        /// <summary>
        /// °C, passive. A replacement set here is what every later reader of Instance gets.
        /// </summary>
        public ParameterData CurrentSystemTemperature
        {
            get
            {
                return _currentSystemTemperature;
            }
            set
            {
                _currentSystemTemperature = value;
            }

        }
        /// <summary>
        /// °C, passive. It is swapped as a whole object, not updated in place, by this setter.
        /// </summary>
        public ParameterData CurrentOutsideTemperature
        {
            get
            {
                return _currentOutsideTemperature;
            }
            set
            {
                _currentOutsideTemperature = value;
            }
        }

        /// <summary>
        /// °C, passive. It has the same replace-on-set behaviour as the other temperatures.
        /// </summary>
        public ParameterData CurrentOptionTemperature
        {
            get
            {
                return _currentOptionTemperature;
            }
            set
            {
                _currentOptionTemperature = value;
            }
        }
        /// <summary>
        /// A setpoint in °C. It is built passive, like the measured temperatures.
        /// </summary>
        public ParameterData CurrentSystemTemperatureSetpoint
        {
            get
            {
                return _currentSystemTemperatureSetpoint;
            }
            set
            {
                _currentSystemTemperatureSetpoint = value;
            }

        }
        /// <summary>
        /// The EBus setpoint, also in °C and passive.
        /// </summary>
        public ParameterData CurrentEBusTemperatureSetpoint
        {
            get
            {
                return _currentEBusTemperatureSetpoint;
            }
            set
            {
                _currentEBusTemperatureSetpoint = value;
            }

        }
        /// <summary>
        /// µA, passive. Its masked counterpart below is a separate object, so replacing one leaves
        /// the other unchanged.
        /// </summary>
        public ParameterData CurrentFlameCurrent
        {
            get
            {
                return _currentFlameCurrent;
            }
            set
            {
                _currentFlameCurrent = value;
            }
        }
        /// <summary>
        /// µA, passive. It is independent of CurrentFlameCurrent.
        /// </summary>
        public ParameterData CurrentMaskedFlameCurrent
        {
            get
            {
                return _currentMaskedFlameCurrent;
            }
            set
            {
                _currentMaskedFlameCurrent = value;
            }
        }

        /// <summary>
        /// A unitless, passive status object.
        /// </summary>
        public ParameterData CurrentHeatDemand
        {
            get
            {
                return _currentHeatDemand;
            }
            set
            {
                _currentHeatDemand = value;
            }
        }

        /// <summary>
        /// A unitless, passive status object.
        /// </summary>
        public ParameterData CurrentBurnerState
        {
            get
            {
                return _currentBurnerState;
            }
            set
            {
                _currentBurnerState = value;
            }
        }

        /// <summary>
        /// Unitless and passive. Like every property here, a get returns whatever object was last
        /// set.
        /// </summary>
        public ParameterData CurrentErrorCode
        {
            get
            {
                return _currentErrorCode;
            }
            set
            {
                _currentErrorCode = value;
            }
        }

        /// <summary>
        /// The current blocking code, unitless and passive. It is separate from
        /// CurrentPreviousBlocking.
        /// </summary>
        public ParameterData CurrentCurrentBlocking
        {
            get
            {
                return _currentCurrentBlocking;
            }
            set
            {
                _currentCurrentBlocking = value;
            }
        }

        /// <summary>
        /// The previous blocking code, unitless and passive.
        /// </summary>
        public ParameterData CurrentPreviousBlocking
        {
            get
            {
                return _currentPreviousBlocking;
            }
            set
            {
                _currentPreviousBlocking = value;
            }
        }

        /// <summary>
        /// A unitless, passive counter object.
        /// </summary>
        public ParameterData CurrentCascadeTimeoutCounter
        {
            get
            {
                return _currentCascadeTimeoutCounter;
            }
            set
            {
                _currentCascadeTimeoutCounter = value;
            }
        }
        /// <summary>
        /// Unitless and passive.
        /// </summary>
        public ParameterData CurrentParameter4AM
        {
            get
            {
                return _currentParameter4AM;
            }
            set
            {
                _currentParameter4AM = value;
            }
        }

        /// <summary>
        /// Unitless and passive.
        /// </summary>
        public ParameterData CurrentParameter4CA
        {
            get
            {
                return _currentParameter4CA;
            }
            set
            {
                _currentParameter4CA = value;
            }
        }

        /// <summary>
        /// Fan 2 speed in rpm, passive.
        /// </summary>
        public ParameterData CurrentSystemFan2RPM
        {
            get
            {
                return _currentSystemFan2RPM;
            }
            set
            {
                _currentSystemFan2RPM = value;
            }
        }

        /// <summary>
        /// A unitless, passive setpoint for the PWM value.
        /// </summary>
        public ParameterData CurrentSystemFan2PWMSetpoint
        {
            get
            {
                return _currentSystemFan2PWMSetpoint;
            }
            set
            {
                _currentSystemFan2PWMSetpoint = value;
            }
        }

        /// <summary>
        /// The unitless, passive PWM value of fan 2.
        /// </summary>
        public ParameterData CurrentSystemFan2PWM
        {
            get
            {
                return _currentSystemFan2PWM;
            }
            set
            {
                _currentSystemFan2PWM = value;
            }
        }

        /// <summary>
        /// Unitless, passive version entry. It is separate from the software and hardware version
        /// entries below.
        /// </summary>
        public ParameterData CurrentSystemFanVersion
        {
            get
            {
                return _currentSystemFanVersion;
            }

            set
            {
                _currentSystemFanVersion = value;
            }
        }

        /// <summary>
        /// Unitless, passive.
        /// </summary>
        public ParameterData CurrentSystemFanSoftwareVersion
        {
            get
            {
                return _currentSystemFanSoftwareVersion;
            }

            set
            {
                _currentSystemFanSoftwareVersion = value;
            }
        }

        /// <summary>
        /// Unitless, passive.
        /// </summary>
        public ParameterData CurrentSystemFanHardwareVersion
        {
            get
            {
                return _currentSystemFanHardwareVersion;
            }

            set
            {
                _currentSystemFanHardwareVersion = value;
            }
        }

        /// <summary>
        /// A flow setpoint in m3/h, passive.
        /// </summary>
        public ParameterData CurrentSystemFan1FlowSetpoint
        {
            get
            {
                return _currentSystemFan1FlowSetpoint;
            }
            set
            {
                _currentSystemFan1FlowSetpoint = value;
            }
        }
        /// <summary>
        /// The measured flow in m3/h, passive.
        /// </summary>
        public ParameterData CurrentSystemFan1Flow
        {
            get
            {
                return _currentSystemFan1Flow;
            }
            set
            {
                _currentSystemFan1Flow = value;
            }
        }
        /// <summary>
        /// Unitless, passive state.
        /// </summary>
        public ParameterData CurrentSystemFan1State
        {
            get
            {
                return _currentSystemFan1State;
            }
            set
            {
                _currentSystemFan1State = value;
            }
        }
        /// <summary>
        /// Unitless, passive alarm state.
        /// </summary>
        public ParameterData CurrentSystemFan1AlarmState
        {
            get
            {
                return _currentSystemFan1AlarmState;
            }
            set
            {
                _currentSystemFan1AlarmState = value;
            }
        }
        /// <summary>
        /// In rpm, passive. It is a separate object from CurrentFlueGasFanRPMCVMaximum, even though
        /// both are built with the same unit and rate.
        /// </summary>
        public ParameterData CurrentCVFlueGasFanRPMMaximum
        {
            get
            {
                return _currentCVFlueGasFanRPMMaximum;
            }
            set
            {
                _currentCVFlueGasFanRPMMaximum = value;
            }
        }
        /// <summary>
        /// In rpm, passive.
        /// </summary>
        public ParameterData CurrentFlueGasFanRPMSetpoint
        {
            get
            {
                return _currentFlueGasFanRPMSetpoint;
            }
            set
            {
                _currentFlueGasFanRPMSetpoint = value;
            }
        }
        /// <summary>
        /// In rpm, passive.
        /// </summary>
        public ParameterData CurrentFlueGasFanRPM
        {
            get
            {
                return _currentFlueGasFanRPM;
            }
            set
            {
                _currentFlueGasFanRPM = value;
            }
        }
        /// <summary>
        /// In rpm, passive.
        /// </summary>
        public ParameterData CurrentFlueGasFanRPMMaximum
        {
            get
            {
                return _currentFlueGasFanRPMMaximum;
            }
            set
            {
                _currentFlueGasFanRPMMaximum = value;
            }
        }
        /// <summary>
        /// In rpm, passive.
        /// </summary>
        public ParameterData CurrentFlueGasFanRPMMinimum
        {
            get
            {
                return _currentFlueGasFanRPMMinimum;
            }
            set
            {
                _currentFlueGasFanRPMMinimum = value;
            }
        }
        /// <summary>
        /// In rpm, passive. See CurrentCVFlueGasFanRPMMaximum for the similarly named entry.
        /// </summary>
        public ParameterData CurrentFlueGasFanRPMCVMaximum
        {
            get
            {
                return _currentFlueGasFanRPMCVMaximum;
            }
            set
            {
                _currentFlueGasFanRPMCVMaximum = value;
            }
        }
        /// <summary>
        /// In rpm, passive.
        /// </summary>
        public ParameterData CurrentFlueGasFanIgnitionRPM
        {
            get
            {
                return _currentFlueGasFanIgnitionRPM;
            }
            set
            {
                _currentFlueGasFanIgnitionRPM = value;
            }
        }
        /// <summary>
        /// Unitless, passive state.
        /// </summary>
        public ParameterData CurrentFlueGasFanState
        {
            get
            {
                return _currentFlueGasFanState;
            }
            set
            {
                _currentFlueGasFanState = value;
            }
        }
        /// <summary>
        /// In Pa, passive.
        /// </summary>
        public ParameterData CurrentSystemFan1Pressure
        {
            get
            {
                return _currentSystemFan1Pressure;
            }
            set
            {
                _currentSystemFan1Pressure = value;
            }
        }
        /// <summary>
        /// Unitless, passive input.
        /// </summary>
        public ParameterData CurrentInputFanMaximumSwitch
        {
            get
            {
                return _currentInputFanMaximumSwitch;
            }
            set
            {
                _currentInputFanMaximumSwitch = value;
            }
        }
        /// <summary>
        /// Unitless, passive input.
        /// </summary>
        public ParameterData CurrentInputFanOffSwitch
        {
            get
            {
                return _currentInputFanOffSwitch;
            }
            set
            {
                _currentInputFanOffSwitch = value;
            }
        }
        /// <summary>
        /// Unitless, passive input.
        /// </summary>
        public ParameterData CurrentInputCommonSwitch
        {
            get
            {
                return _currentInputCommonSwitch;
            }
            set
            {
                _currentInputCommonSwitch = value;
            }
        }
        /// <summary>
        /// Unitless, passive input. It is separate from the µA flame current readings.
        /// </summary>
        public ParameterData CurrentInputFlameCurrentState
        {
            get
            {
                return _currentInputFlameCurrentState;
            }
            set
            {
                _currentInputFlameCurrentState = value;
            }
        }
        /// <summary>
        /// Unitless, passive input.
        /// </summary>
        public ParameterData CurrentInputCoolSwitch
        {
            get
            {
                return _currentInputCoolSwitch;
            }
            set
            {
                _currentInputCoolSwitch = value;
            }
        }
        /// <summary>
        /// Unitless, passive output.
        /// </summary>
        public ParameterData CurrentOutputAlarmContact
        {
            get
            {
                return _currentOutputAlarmContact;
            }
            set
            {
                _currentOutputAlarmContact = value;
            }
        }
        /// <summary>
        /// Unitless, passive output.
        /// </summary>
        public ParameterData CurrentOutputGasValve
        {
            get
            {
                return _currentOutputGasValve;
            }
            set
            {
                _currentOutputGasValve = value;
            }
        }
        /// <summary>
        /// Unitless, passive output.
        /// </summary>
        public ParameterData CurrentOutputCoolContact
        {
            get
            {
                return _currentOutputCoolContact;
            }
            set
            {
                _currentOutputCoolContact = value;
            }
        }
        /// <summary>
        /// Unitless, passive output. It is the last of the four outputs built in InitParameterData.
        /// </summary>
        public ParameterData CurrentOutputIgnition
        {
            get
            {
                return _currentOutputIgnition;
            }
            set
            {
                _currentOutputIgnition = value;
            }
        }

        #endregion
    }
}
