/*
 * Holds compile-time constants for the later parameter layout of the same ventilation controller.
 * It sets equal basic and plus parameter counts, the controller code and type bytes, and a
 * firmware version window beginning just after the one in FlairBaseParameterSet_01. It also gives
 * one text key per setting, each formed from the inherited PARAMETER_SET_DESCRIPTION_PREFIX plus a
 * fixed suffix at compile time. Compared with the earlier layout, it drops the cascade slave ID
 * key and adds three external-fan keys at the end. Every shared key keeps the same suffix. The
 * class holds no state and runs nothing; callers read the constants by name.
 */
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair
{
    /// <summary>
    /// Stands alone rather than deriving from FlairBaseParameterSet_01, so each shared key is
    /// declared again here. A suffix edit in one class does not reach the other and must be
    /// repeated by hand.
    /// </summary>
    public class FlairBaseParameterSet_02 : WTWParameterFileHeader
    {
        /// <summary>
        /// Both variants use 60 here, against 57 in the earlier layout. The two counts match each
        /// other within each class.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 60;

        public const int PARAMETER_COUNT_PLUS = 60;

        /// <summary>
        /// These code and type bytes equal those of FlairBaseParameterSet_01. Between the two
        /// classes, only the counts and the version window differ in header values, not these three
        /// numbers.
        /// </summary>
        public const byte CONTROLLER_CODE = 80;

        public const byte CONTROLLER_TYPE_BASIC = 33;

        public const byte CONTROLLER_TYPE_PLUS = 34;

        /// <summary>
        /// 10111 follows the earlier last version 10110 directly, so the two windows neither
        /// overlap nor leave a gap. 99999 is the highest last version in either class.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10111;

        public const uint VALID_LAST_VERSION = 99999;

        //-------------------------------------------------
        // Parameters
        //-------------------------------------------------
        public const string PB033_FLOW_PRESET_0 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode0";
        /// <summary>
        /// The const strings are copied into calling assemblies when those assemblies build. A
        /// changed suffix only takes effect there after they are rebuilt.
        /// </summary>
        public const string PB001_FLOW_PRESET_1 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode1";
        public const string PB002_FLOW_PRESET_2 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode2";
        public const string PB003_FLOW_PRESET_3 = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowMode3";

        public const string PB008_UNBALANCE_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "UnbalanceMode";
        public const string PB009_UNBALANCE_FLOW = PARAMETER_SET_DESCRIPTION_PREFIX + "UnbalanceFlow";

        public const string PB074_FLOW_OFFSET_INLET = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowOffsetInlet";
        public const string PB075_FLOW_OFFSET_EXHAUST = PARAMETER_SET_DESCRIPTION_PREFIX + "FlowOffsetExhaust";

        public const string PB064_SWITCH_DEFAULT_POSITION = PARAMETER_SET_DESCRIPTION_PREFIX + "SwitchDefaultPos";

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
        /// Each of the four sensors has its own lower and upper limit key. These sit after the
        /// single activation key, exactly as in the earlier layout.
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
        /// Unlike FlairBaseParameterSet_01, no cascade slave ID key precedes this one. The rest of
        /// the bus group that follows is unchanged.
        /// </summary>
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
        /// The suffix CN1Coupling does not echo the constant's FUNCTION wording. Any lookup keyed
        /// on the text must use the suffix as written.
        /// </summary>
        public const string PP015_SW_INPUT1_FUNCTION = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Coupling";
        public const string PP016_SW_INPUT1_INLET_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Inlet";
        public const string PP017_SW_INPUT1_EXHAUST_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN1Exhaust";

        public const string PP018_SW_INPUT2_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2Mode";
        public const string PP021_SW_INPUT2_FUNCTION = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Coupling";
        public const string PP022_SW_INPUT2_INLET_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Inlet";
        public const string PP023_SW_INPUT2_EXHAUST_FAN = PARAMETER_SET_DESCRIPTION_PREFIX + "CN2Exhaust";

        public const string PP112_ANA_INPUT1_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "AnaInput1Mode";
        public const string PP113_ANA_INPUT2_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "AnaInput2Mode";
        /// <summary>
        /// Voltage limit suffixes read Input1VMin and similar, without the Ana found in the mode
        /// keys above. Keep that spelling when adding limits for another input.
        /// </summary>
        public const string PP013_ANA_INPUT1_VMIN = PARAMETER_SET_DESCRIPTION_PREFIX + "Input1VMin";
        public const string PP014_ANA_INPUT1_VMAX = PARAMETER_SET_DESCRIPTION_PREFIX + "Input1VMax";
        public const string PP019_ANA_INPUT2_VMIN = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2VMin";
        public const string PP020_ANA_INPUT2_VMAX = PARAMETER_SET_DESCRIPTION_PREFIX + "Input2VMax";

        public const string PP024_EWT_MODE = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTMode";
        public const string PP025_EWT_TEMP_MIN = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTTempMin";
        public const string PP026_EWT_TEMP_MAX = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTTempMax";
        /// <summary>
        /// Listed ahead of PP114. Reordering these lines changes no value, because each key is
        /// independent.
        /// </summary>
        public const string PP115_EWT_VALVE_DEFAULT_POS = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTValveDefaultPos";
        public const string PP114_EWT_VALVE_OUTPUT = PARAMETER_SET_DESCRIPTION_PREFIX + "EWTValveOutput";

        /// <summary>
        /// These three keys exist only in this layout; the earlier class has no external-fan
        /// members. The limit suffixes are spelled Vmin and Vmax with a lowercase m, unlike
        /// Input1VMin above, so copy them exactly.
        /// </summary>
        public const string PB165_EXTERNALFAN_ENABLE = PARAMETER_SET_DESCRIPTION_PREFIX + "ExternalFanEnable";
        public const string PB166_EXTERNALFAN_VMIN = PARAMETER_SET_DESCRIPTION_PREFIX + "ExternalFanVmin";
        public const string PB167_EXTERNALFAN_VMAX = PARAMETER_SET_DESCRIPTION_PREFIX + "ExternalFanVmax";
    }
}
