/*
 * Builds one shared set of twenty-two ParameterData readings for the Elan10 unit and hands each
 * one out through a get/set property. The first read of Instance runs the private constructor. The
 * constructor calls InitParameterData once, which fills every field with a label string, a unit
 * constant, an update-rate constant and a command's Cmd value. Nothing else calls
 * InitParameterData, so afterwards the properties only return or replace the stored entries.
 * Because there is a single instance, all callers share and replace the same entries. Fifteen
 * readings use the fast rate, three the medium rate and four the slow rate.
 */
using VelraLia.AlvoRia;
using VelraLia.DalveTro.BusinessLogic.Commands;
using static VelraLia.DalveTro.BusinessLogic.Commands.CommonEBusCommands;
using static VelraLia.DalveTro.BusinessLogic.Commands.ElanEBusCommands;

namespace VelraLia.DalveTro.Model.Devices.Elan10
{
    /// <summary>
    /// Represents the parameter data model for the Elan10 device.
    /// </summary>
    public class Elan10ParameterDataModel_01
    {
        /// <summary>
        /// Singleton instance of Elan10ParameterDataModel_01.
        /// </summary>
        private static Elan10ParameterDataModel_01 instance;

        /// <summary>
        /// Constant for valid first version.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10103U;

        /// <summary>
        /// Constant for valid last version.
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999U;

        /// <summary>
        /// Constant for update rate static.
        /// </summary>
        public const ushort UpdateRateStatic = 60;

        /// <summary>
        /// Constant for update rate slow.
        /// </summary>
        public const ushort UpdateRateSlow = 10;

        /// <summary>
        /// Constant for update rate medium.
        /// </summary>
        public const ushort UpdateRateMedium = 5;

        /// <summary>
        /// Constant for update rate fast.
        /// </summary>
        public const ushort UpdateRateFast = 2;

        /// <summary>
        /// Constant for update rate very fast.
        /// </summary>
        public const ushort UpdateRateVeryFast = 1;

        /// <summary>
        /// Constant for empty unit.
        /// </summary>
        public const string UnitEmpty = "";

        /// <summary>
        /// Constant for unit RPM.
        /// </summary>
        public const string UnitRPM = "rpm";

        /// <summary>
        /// Constant for unit degrees Celsius.
        /// </summary>
        public const string UnitDegreesCelsius = "°C";

        /// <summary>
        /// Constant for unit percentage.
        /// </summary>
        public const string UnitPercentage = "%";

        /// <summary>
        /// Constant for unit hours.
        /// </summary>
        public const string UnitHours = "hours";

        /// <summary>
        /// Backing field for current Elan status.
        /// </summary>
        private ParameterData _currentElanStatus;

        /// <summary>
        /// Backing field for current fan setpoint.
        /// </summary>
        private ParameterData _currentFanSetpoint;

        /// <summary>
        /// Backing field for current fan RPM speed.
        /// </summary>
        private ParameterData _currentFanRPMSpeed;

        /// <summary>
        /// Backing field for current fan status.
        /// </summary>
        private ParameterData _currentFanStatus;

        /// <summary>
        /// Backing field for current dirty filter state.
        /// </summary>
        private ParameterData _currentDirtyFilterState;

        /// <summary>
        /// Backing field for current filter days left.
        /// </summary>
        private ParameterData _currentFilterDaysLeft;

        /// <summary>
        /// Backing field for current exhaust temperature.
        /// </summary>
        private ParameterData _currentExhaustTemperature;

        /// <summary>
        /// Backing field for current coil temperature.
        /// </summary>
        private ParameterData _currentCoilTemperature;

        /// <summary>
        /// Backing field for current input cooling.
        /// </summary>
        private ParameterData _currentInputCooling;

        /// <summary>
        /// Backing field for current input error.
        /// </summary>
        private ParameterData _currentInputError;

        /// <summary>
        /// Backing field for current output cooling.
        /// </summary>
        private ParameterData _currentOutputCooling;

        /// <summary>
        /// Backing field for current output frost protection.
        /// </summary>
        private ParameterData _currentOutputFrostProtection;

        /// <summary>
        /// Backing field for current switch position.
        /// </summary>
        private ParameterData _currentSwitchPosition;

        /// <summary>
        /// Backing field for current EBus switch position.
        /// </summary>
        private ParameterData _currentEBusSwitchPosition;

        /// <summary>
        /// Backing field for current active switch position.
        /// </summary>
        private ParameterData _currentActiveSwitchPosition;

        /// <summary>
        /// Backing field for current frost state.
        /// </summary>
        private ParameterData _currentFrostState;

        /// <summary>
        /// Backing field for current EBus power state.
        /// </summary>
        private ParameterData _currentEBusPowerState;

        /// <summary>
        /// Backing field for current software version.
        /// </summary>
        private ParameterData _currentSoftwareVersion;

        /// <summary>
        /// Backing field for current device ID.
        /// </summary>
        private ParameterData _currentDeviceID;

        /// <summary>
        /// Backing field for current dipswitch.
        /// </summary>
        private ParameterData _currentDipswitch;

        /// <summary>
        /// Backing field for current operating time.
        /// </summary>
        private ParameterData _currentOperatingTime;

        /// <summary>
        /// Backing field for current serial number.
        /// </summary>
        private ParameterData _currentSerialNumber;

        /// <summary>
        /// Private constructor to prevent instantiation.
        /// </summary>
        private Elan10ParameterDataModel_01()
        {
            // This call is the only place the fields receive configured readings before first use.
            // Without it, every Current… property would return the field's default value instead
            // of a ParameterData built from a label, unit, rate and command.
            InitParameterData();
        }

        /// <summary>
        /// Gets the singleton instance of Elan10ParameterDataModel_01.
        /// </summary>
        public static Elan10ParameterDataModel_01 Instance
        {
            // Creates the instance on the first read and returns that same object on every later
            // read. All readers therefore work on one set of entries, and a replacement made
            // through any setter is seen by every later reader.
            get
            {
                if (instance == null)
                {
                    // The instance field is private and assigned only here. Once created, the
                    // object and its entries are kept for the rest of the process and are never
                    // rebuilt.
                    instance = new Elan10ParameterDataModel_01();
                }
                return instance;
            }
        }

        /// <summary>
        /// Initializes the parameter data.
        /// </summary>
        private void InitParameterData()
        {
            // Each entry is built on its own from constants and one command value, and none reads
            // another field, so reordering these assignments changes nothing. The overall status
            // carries UnitEmpty and the fast rate (2), the shortest interval used in this method.
            _currentElanStatus = new ParameterData(
                "parameterDescriptionElanStatus",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualElanStatus.Cmd);

            // The setpoint is labelled with UnitPercentage, while the measured speed below uses
            // UnitRPM. The two values carry different units and should not be compared as raw
            // numbers. Both use UpdateRateFast, so they are refreshed on the same interval.
            _currentFanSetpoint = new ParameterData(
                "parameterDescriptionFanSetpoint",
                UnitPercentage,
                UpdateRateFast,
                CmdReadActualFanSetpoint.Cmd);

            // The measured fan speed comes from the RPM read command and is shown with the "rpm"
            // unit at the fast rate.
            _currentFanRPMSpeed = new ParameterData(
                "parameterDescriptionFanRPMSpeed",
                UnitRPM,
                UpdateRateFast,
                CmdReadActualFanRPM.Cmd);

            // The fan status has no unit text, so only the raw value returned by its command is
            // displayed.
            _currentFanStatus = new ParameterData(
                "parameterDescriptionFanStatus",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualFanStatus.Cmd);

            // The dirty-filter flag uses UpdateRateSlow (10), while the days-left count below uses
            // UpdateRateFast (2). The flag is therefore read about once for every five reads of
            // the days count.
            _currentDirtyFilterState = new ParameterData(
                "parameterDescriptionDirtyFilterState",
                UnitEmpty,
                UpdateRateSlow,
                CmdReadActualFilterDirty.Cmd);

            // The value comes from the days-before-filter-dirty command but uses UnitEmpty, so no
            // unit text is shown next to this count. To display one, a unit constant would have to
            // be added and passed here.
            _currentFilterDaysLeft = new ParameterData(
                "parameterDescriptionFilterDaysLeft",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualDaysBeforeFilterDirty.Cmd);

            // The exhaust-temperature label is paired with the outlet-temperature read command. If
            // either the label or the command changes, keep the pair in step so the screen text
            // matches the value that is read.
            _currentExhaustTemperature = new ParameterData(
                "parameterDescriptionExhaustTemperature",
                UnitDegreesCelsius,
                UpdateRateFast,
                CmdReadActualTemperatureOutlet.Cmd);

            // The coil temperature uses the same unit (°C) and rate (2) as the exhaust
            // temperature, so the two temperatures refresh together.
            _currentCoilTemperature = new ParameterData(
                "parameterDescriptionCoilTemperature",
                UnitDegreesCelsius,
                UpdateRateFast,
                CmdReadActualTemperatureCoil.Cmd);

            // The cooling and error inputs and the cooling and frost-protection outputs below all
            // use UnitEmpty and the fast rate. Each one has its own read command, so changing one
            // does not affect the others.
            _currentInputCooling = new ParameterData(
                "parameterDescriptionInputCooling",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualInputCooling.Cmd);

            _currentInputError = new ParameterData(
                "parameterDescriptionInputError",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualInputError.Cmd);

            _currentOutputCooling = new ParameterData(
                "parameterDescriptionOutputCooling",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualOutputCooling.Cmd);

            // The frost-protection output is a separate reading from the frost state further down,
            // which uses its own command and the medium rate.
            _currentOutputFrostProtection = new ParameterData(
                "parameterDescriptionOutputFrostProtection",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualOutputFrostProtection.Cmd);

            // The plain, EBus and active switch positions are three distinct readings, each with
            // its own command. All three use the fast rate, so they are refreshed on the same
            // interval and can be viewed side by side.
            _currentSwitchPosition = new ParameterData(
                "parameterDescriptionSwitchPosition",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualSwitchPosition.Cmd);

            _currentEBusSwitchPosition = new ParameterData(
                "parameterDescriptionEBusSwitchPosition",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualEBusSwitchPosition.Cmd);

            _currentActiveSwitchPosition = new ParameterData(
                "parameterDescriptionActiveSwitchPosition",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualActiveSwitchPosition.Cmd);

            // Frost state and the EBus power state below use UpdateRateMedium (5), which is
            // between the fast (2) and slow (10) intervals.
            _currentFrostState = new ParameterData(
               "parameterDescriptionFrostState",
               UnitEmpty,
               UpdateRateMedium,
               CmdReadActualFrostStatus.Cmd);
            
            // The EBus power state uses the medium rate, not the fast rate used for the EBus
            // switch position.
            _currentEBusPowerState = new ParameterData(
               "parameterDescriptionEBusPowerState",
               UnitEmpty,
               UpdateRateMedium,
               CmdReadActualEBusPowerState.Cmd);

            // Software version, device ID and serial number use UpdateRateSlow (10) rather than
            // UpdateRateStatic (60). These identity values are therefore re-read six times as
            // often as the static interval would allow.
            _currentSoftwareVersion = new ParameterData(
                "parameterDescriptionSoftwareVersion",
                UnitEmpty,
                UpdateRateSlow,
                CmdReadActualSoftwareVersion.Cmd);

            _currentDeviceID = new ParameterData(
                "parameterDescriptionDeviceID",
                UnitEmpty,
                UpdateRateSlow,
                CmdReadActualDeviceID.Cmd);

            // The dipswitch value is read at the fast rate (2), even though the identity values
            // around it use the slow rate (10). A change of switches on the unit shows up within
            // one fast interval.
            _currentDipswitch = new ParameterData(
                "parameterDescriptionDipswitch",
                UnitEmpty,
                UpdateRateFast,
                CmdReadActualDipSwitchValue.Cmd);

            // Operating time is the only reading labelled with UnitHours, and it is refreshed at
            // the medium rate (5).
            _currentOperatingTime = new ParameterData(
                "parameterDescriptionOperatingTime",
                UnitHours,
                UpdateRateMedium,
                CmdReadActualOperatingTime.Cmd);

            // The serial number is the last field set. After this line every backing field holds a
            // ParameterData, so the constructor returns a fully filled model.
            _currentSerialNumber = new ParameterData(
                "parameterDescriptionSerialNumber",
                UnitEmpty,
                UpdateRateSlow,
                CmdReadActualSerialNumber.Cmd);
        }

        /// <summary>
        /// Gets or sets the current Elan status.
        /// </summary>
        public ParameterData CurrentElanStatus
        {
            // The getter returns the stored entry directly, with no lazy creation. It relies on
            // the constructor having already filled the field.
            get
            {
                return _currentElanStatus;
            }
            // The setter stores any value, including null, without a check and without raising any
            // notification. Later reads return it as is. InitParameterData is not run again, so
            // callers then see the replacement's own label, unit, rate and command.
            set
            {
                _currentElanStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the current fan setpoint.
        /// </summary>
        public ParameterData CurrentFanSetpoint
        {
            get
            {
                return _currentFanSetpoint;
            }
            set
            {
                _currentFanSetpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the current fan RPM speed.
        /// </summary>
        public ParameterData CurrentFanRPMSpeed
        {
            get
            {
                return _currentFanRPMSpeed;
            }
            set
            {
                _currentFanRPMSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets the current fan status.
        /// </summary>
        public ParameterData CurrentFanStatus
        {
            get
            {
                return _currentFanStatus;
            }
            set
            {
                _currentFanStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the current dirty filter state.
        /// </summary>
        public ParameterData CurrentDirtyFilterState
        {
            get
            {
                return _currentDirtyFilterState;
            }
            set
            {
                _currentDirtyFilterState = value;
            }
        }

        /// <summary>
        /// Gets or sets the current filter days left.
        /// </summary>
        public ParameterData CurrentFilterDaysLeft
        {
            get
            {
                return _currentFilterDaysLeft;
            }
            set
            {
                _currentFilterDaysLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the current exhaust temperature.
        /// </summary>
        public ParameterData CurrentExhaustTemperature
        {
            get
            {
                return _currentExhaustTemperature;
            }
            set
            {
                _currentExhaustTemperature = value;
            }
        }

        /// <summary>
        /// Gets or sets the current coil temperature.
        /// </summary>
        public ParameterData CurrentCoilTemperature
        {
            get
            {
                return _currentCoilTemperature;
            }
            set
            {
                _currentCoilTemperature = value;
            }
        }

        /// <summary>
        /// Gets or sets the current input cooling.
        /// </summary>
        public ParameterData CurrentInputCooling
        {
            get
            {
                return _currentInputCooling;
            }
            set
            {
                _currentInputCooling = value;
            }
        }

        /// <summary>
        /// Gets or sets the current input error.
        /// </summary>
        public ParameterData CurrentInputError
        {
            get
            {
                return _currentInputError;
            }
            set
            {
                _currentInputError = value;
            }
        }

        /// <summary>
        /// Gets or sets the current output cooling.
        /// </summary>
        public ParameterData CurrentOutputCooling
        {
            get
            {
                return _currentOutputCooling;
            }
            set
            {
                _currentOutputCooling = value;
            }
        }

        /// <summary>
        /// Gets or sets the current output frost protection.
        /// </summary>
        public ParameterData CurrentOutputFrostProtection
        {
            get
            {
                return _currentOutputFrostProtection;
            }
            set
            {
                _currentOutputFrostProtection = value;
            }
        }

        /// <summary>
        /// Gets or sets the current switch position.
        /// </summary>
        public ParameterData CurrentSwitchPosition
        {
            get
            {
                return _currentSwitchPosition;
            }
            set
            {
                _currentSwitchPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the current EBus switch position.
        /// </summary>
        public ParameterData CurrentEBusSwitchPosition
        {
            get
            {
                return _currentEBusSwitchPosition;
            }
            set
            {
                _currentEBusSwitchPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the current active switch position.
        /// </summary>
        public ParameterData CurrentActiveSwitchPosition
        {
            get
            {
                return _currentActiveSwitchPosition;
            }
            set
            {
                _currentActiveSwitchPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the current frost state.
        /// </summary>
        public ParameterData CurrentFrostState
        {
            get
            {
                return _currentFrostState;
            }
            set
            {
                _currentFrostState = value;
            }
        }

        /// <summary>
        /// Gets or sets the current EBus power state.
        /// </summary>
        public ParameterData CurrentEBusPowerState
        {
            get
            {
                return _currentEBusPowerState;
            }
            set
            {
                _currentEBusPowerState = value;
            }
        }

        /// <summary>
        /// Gets or sets the current software version.
        /// </summary>
        public ParameterData CurrentSoftwareVersion
        {
            // The identity readings are exposed the same way as the live ones. A setter can swap
            // the software version entry just like any other, and the change reaches every user of
            // Instance.
            get
            {
                return _currentSoftwareVersion;
            }
            set
            {
                _currentSoftwareVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the current device ID.
        /// </summary>
        public ParameterData CurrentDeviceID
        {
            get
            {
                return _currentDeviceID;
            }
            set
            {
                _currentDeviceID = value;
            }
        }

        /// <summary>
        /// Gets or sets the current dipswitch.
        /// </summary>
        public ParameterData CurrentDipswitch
        {
            get
            {
                return _currentDipswitch;
            }
            set
            {
                _currentDipswitch = value;
            }
        }

        /// <summary>
        /// Gets or sets the current operating time.
        /// </summary>
        public ParameterData CurrentOperatingTime
        {
            get
            {
                return _currentOperatingTime;
            }
            set
            {
                _currentOperatingTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the current serial number.
        /// </summary>
        public ParameterData CurrentSerialNumber
        {
            get
            {
                return _currentSerialNumber;
            }
            // Replacing the serial-number entry affects only later reads of this property. Code
            // that read the old entry beforehand keeps whatever it already holds.
            set
            {
                _currentSerialNumber = value;
            }
        }
    }
}
