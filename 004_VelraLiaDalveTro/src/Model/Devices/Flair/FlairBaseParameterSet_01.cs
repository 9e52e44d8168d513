/*
 * Holds compile-time constants for one parameter layout of a ventilation controller. It sets a
 * parameter count for the basic and plus variants, a controller code, two type bytes, a firmware
 * version window and one text key per setting. Each key is made by appending a fixed suffix to
 * PARAMETER_SET_DESCRIPTION_PREFIX, which is inherited from WTWParameterFileHeader, so all keys
 * share that prefix. The class declares no fields with state, no instances and no methods; other
 * code reads the values by name. FlairBaseParameterSet_02 carries the same controller code and
 * types for the version window that starts right after this one.
 */
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair
{
    /// <summary>
    /// The base class supplies PARAMETER_SET_DESCRIPTION_PREFIX for every key below. Because the
    /// keys are const, that prefix must itself be a compile-time constant, or none of these
    /// declarations would build.
    /// </summary>
    public class FlairBaseParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both variants expect 57 in this layout. FlairBaseParameterSet_02 uses 60 for both, so
        /// the counts differ between the two classes even though the code and type bytes do not.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 57;

        public const int PARAMETER_COUNT_PLUS = 57;

        /// <summary>
        /// Code 80 with types 33 and 34 is identical in FlairBaseParameterSet_02. Between the two
        /// classes, only the counts and the version window differ in these header values.
        /// </summary>
        public const byte CONTROLLER_CODE = 80;

        public const byte CONTROLLER_TYPE_BASIC = 33;

        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// This window ends at 10110, and FlairBaseParameterSet_02 begins at 10111, so the two
        /// windows meet with no shared bound and no number between them. Moving either bound means
        /// moving the matching bound in the other class to keep that property.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;

        public const uint VALID_LAST_VERSION = 10110;

        //-------------------------------------------------
        // Parameters
        //-------------------------------------------------
        public const string PB033_FLOW_PRESET_0 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode0";
        /// <summary>
        /// The three-digit part of each name does not follow the listing order. PB033 sits just
        /// above PB001, and later groups mix PB and PP numbers freely, so search by name rather
        /// than by position.
        /// </summary>
        public const string PB001_FLOW_PRESET_1 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode1";
        public const string PB002_FLOW_PRESET_2 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode2";
        public const string PB003_FLOW_PRESET_3 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode3";

        public const string PB008_UNBALANCE_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "UnbalanceMode";
        public const string PB009_UNBALANCE_FLOW = PARAMETER_SET_DESCRIPTION_PREFIX + "UnbalanceFlow";

        public const string PB074_FLOW_OFFSET_INLET = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowOffsetInlet";
        public const string PB075_FLOW_OFFSET_EXHAUST = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowOffsetExhaust";

        public const string PB064_SWITCH_DEFAULT_POSITION = PARAMETER_SET_DESCRIPTION_PREFIX + "SwitchDefaultPos";

        /// <summary>
        /// Being const, each key's string is copied at compile time into every assembly that uses
        /// it. After editing a suffix, rebuild those assemblies too, or they keep the old text.
        /// </summary>
        public const string PB027_BYPASS_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassMode";
        public const string PB004_BYPASS_TEMP_FROM_INSIDE = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassTempFromInside";
        public const string PB005_BYPASS_TEMP_FROM_OUTSIDE = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassTempFromOutside";
        public const string PB048_BYPASS_TEMP_HYST = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassTempHyst";

        public const string PB076_BYPASS_BOOST_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassBoostMode";
        public const string PB077_BYPASS_BOOST_FLOW_PRESET = PARAMETER_SET_DESCRIPTION_PREFIX + "BypassBoostFlowPreset";

        public const string PB078_FROST_START_TEMPERATURE = PARAMETER_SET_DESCRIPTION_PREFIX + "FrostStartTemperature";
        public const string PB098_FROST_MIN_INLET_TEMPERATURE = PARAMETER_SET_DESCRIPTION_PREFIX + "FrostMinInletTemperature";

        public const string PB079_FILTER_DAYS_BEFORE_WARNING = PARAMETER_SET_DESCRIPTION_PREFIX + "FilterDaysBeforeWarning";

        public const string PB010_EXTERNAL_PREHEATER_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "ExternalPreHeaterMode";
        public const string PB030_EXTERNAL_POSTHEATER_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "ExternalPostHeaterMode";
        public const string PB011_POSTHEATER_TEMP = PARAMETER_SET_DESCRIPTION_PREFIX + "PostheaterTemp";

        /// <summary>
        /// This group holds nine keys: one switch for the sensors, then a lower and upper limit for
        /// each of sensors 1 to 4. The suffixes are numbered the same way as the names.
        /// </summary>
        public const string PB060_CO2_SENSORS_ACTIVATED = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2SensorsActivated";
        public const string PB052_CO2_SENSOR_1_LOWER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor1LowerLimit";
        public const string PB053_CO2_SENSOR_1_UPPER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor1UpperLimit";
        public const string PB054_CO2_SENSOR_2_LOWER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor2LowerLimit";
        public const string PB055_CO2_SENSOR_2_UPPER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor2UpperLimit";
        public const string PB056_CO2_SENSOR_3_LOWER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor3LowerLimit";
        public const string PB057_CO2_SENSOR_3_UPPER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor3UpperLimit";
        public const string PB058_CO2_SENSOR_4_LOWER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor4LowerLimit";
        public const string PB059_CO2_SENSOR_4_UPPER_LIMIT = PARAMETER_SET_DESCRIPTION_PREFIX + "CO2Sensor4UpperLimit";

        public const string PB050_RHTSENSOR_PRESENT = PARAMETER_SET_DESCRIPTION_PREFIX + "RHTSensorPresent";
        public const string PB051_RHTSENSOR_SENSITIVITY = PARAMETER_SET_DESCRIPTION_PREFIX + "RHTSensorSensitivity";

        /// <summary>
        /// This cascade slave ID key exists only in this layout. FlairBaseParameterSet_02 has no
        /// member by this name, so code that names it through that class does not compile.
        /// </summary>
        public const string PB006_CASCADE_SLAVE_ID = PARAMETER_SET_DESCRIPTION_PREFIX + "CascadeSlaveID";
        public const string PB007_CV_WTW = PARAMETER_SET_DESCRIPTION_PREFIX + "CVWTWMode";

        public const string PB128_RS485_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "RS485Mode";
        public const string PB065_MODBUS_SLAVE_ADDRESS = PARAMETER_SET_DESCRIPTION_PREFIX + "ModbusSlaveAddress";
        public const string PB066_MODBUS_SPEED = PARAMETER_SET_DESCRIPTION_PREFIX + "ModbusSpeed";
        public const string PB067_MODBUS_PARITY = PARAMETER_SET_DESCRIPTION_PREFIX + "ModbusParity";

        public const string PB097_SIGNAL_OUTPUT_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "SignalOutputMode";

        public const string PB145_INTERNAL_RH_SENSOR_LOW_LEVEL = PARAMETER_SET_DESCRIPTION_PREFIX + "InternalRhSensorLowLevel";
        public const string PB146_INTERNAL_RH_SENSOR_HIGH_LEVEL = PARAMETER_SET_DESCRIPTION_PREFIX + "InternalRhSensorHighLevel";

        public const string PP012_SW_INPUT1_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "Input1Mode";
        /// <summary>
        /// The key suffix here is CN1Coupling, not a form of the constant's FUNCTION wording. Code
        /// that receives the key sees only the suffix text, so match on that.
        /// </summary>
        public const string PP015_SW_INPUT1_FUNCTION = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Coupling";
        public const string PP016_SW_INPUT1_INLET_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Inlet";
        public const string PP017_SW_INPUT1_EXHAUST_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Exhaust";

        public const string PP018_SW_INPUT2_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2Mode";
        public const string PP021_SW_INPUT2_FUNCTION = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Coupling";
        public const string PP022_SW_INPUT2_INLET_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Inlet";
        public const string PP023_SW_INPUT2_EXHAUST_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Exhaust";

        /// <summary>
        /// The two mode keys carry an AnaInput suffix, while the voltage limits below use
        /// Input1VMin and similar, without Ana. Naming is not uniform inside the group, so copy
        /// suffixes exactly.
        /// </summary>
        public const string PP112_ANA_INPUT1_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "AnaInput1Mode";
        public const string PP113_ANA_INPUT2_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "AnaInput2Mode";
        public const string PP013_ANA_INPUT1_VMIN = PARAMETER_SET_DESCRIPTION_PREFIX + "Input1VMin";
        public const string PP014_ANA_INPUT1_VMAX = PARAMETER_SET_DESCRIPTION_PREFIX + "Input1VMax";
        public const string PP019_ANA_INPUT2_VMIN = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2VMin";
        public const string PP020_ANA_INPUT2_VMAX = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2VMax";

        /// <summary>
        /// PP115 is listed before PP114. Order has no effect on any value, since each constant
        /// stands alone and nothing here enumerates them.
        /// </summary>
        public const string PP024_EWT_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTMode";
        public const string PP025_EWT_TEMP_MIN = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTTempMin";
        public const string PP026_EWT_TEMP_MAX = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTTempMax";
        public const string PP115_EWT_VALVE_DEFAULT_POS = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTValveDefaultPos";
        public const string PP114_EWT_VALVE_OUTPUT = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTValveOutput";

    }
}
