/*
 * Builds the complete parameter list for one controller model. The constructor stamps the current
 * local time and sets the controller code, a parameter count of 57 and a controller type chosen
 * from the extension kind. It then appends one WTWParameterDefinition per device address to the
 * inherited Parameters collection. Each definition gets an address, an identifier constant, a
 * unit, a factor and a flag. When factory defaults are requested, each one also gets five numbers
 * through SetApplianceData before it is added.
 */
using System;
using System.Linq;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using VelraLia.DalveTro.Model.Devices;
using VelraLia.DalveTro.Model.Devices.Flair;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair400
{
    /// <summary>
    /// The PB and PP identifier constants and the Parameters, ControllerCode, ParameterCount,
    /// ControllerType and description members are not declared in this class. They resolve through
    /// the FlairBaseParameterSet_01 chain, and this class only fills them for this model.
    /// </summary>
    public class Flair400ParameterSet_02 : FlairBaseParameterSet_01
    {
        #region Constants

        /// <summary>
        /// The constructor copies this into ControllerCode. Because it is a public const, its value
        /// is compiled into every caller that reads it, so changing it means rebuilding those
        /// callers as well.
        /// </summary>
        public const byte   CONTROLLER_CODE             = 85;

        /// <summary>
        /// Together with VALID_LAST_VERSION, this gives a UInt32 span from 20106 to 99999. Like
        /// CONTROLLER_CODE, both are compile-time constants that callers can read without creating
        /// an instance.
        /// </summary>
        public const UInt32 VALID_FIRST_VERSION         = 20106;
        public const UInt32 VALID_LAST_VERSION          = 99999;

        #endregion Constants

        /// <summary>
        /// argExtension only selects ControllerType, and argFactoryDefaults only decides whether
        /// each definition receives SetApplianceData values. Either way, the same 57 definitions
        /// are added in the same order, so the list's length and order never depend on the
        /// arguments.
        /// </summary>
        public Flair400ParameterSet_02(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // This is local clock time taken at construction. Two sets built at different moments
            // therefore differ in this stamp even when all their parameters match.
            DateTimeStamp = DateTime.Now;
            ControllerCode = CONTROLLER_CODE;
            // This matches the 57 Parameters.Add calls below. Adding or removing a definition
            // means changing this count by hand, because nothing here derives it from the list.
            ParameterCount = 57;

            // Only ExtensionType.Basic gives 33. Any other member, or any integer cast to the enum
            // without a named member, falls to the default branch and gives 34.
            switch (argExtension)
            {
                case ApplianceCommon.ExtensionType.Basic:
                    ControllerType = 33;
                    break;

                default:
                    ControllerType = 34;
                    break;
            }

            // Description starts with the same text as DefaultDescription. Assigning a new string
            // to Description later does not alter DefaultDescription.
            DefaultDescription = "CWL-2-400";
            Description = DefaultDescription;

            // address 0x21 - flow preset 0
            var parameterDefn = new WTWParameterDefinition(33, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);

            // The first constructor argument is the decimal form of the address in the comment
            // above, so 0x21 becomes 33. In every SetApplianceData call in this constructor, the
            // fifth number repeats the first and the first lies between the second and third; here
            // that is 50, inside 0 to 400.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(50, 0, 400, 5, 50);

            // The local variable is reused for every definition. Each Add runs before the next
            // reassignment, so every new instance reaches the list and no earlier one is lost.
            Parameters.Add(parameterDefn);

            // address 0x01 - flow preset 1
            parameterDefn = new WTWParameterDefinition(1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);

            // Presets 1 to 3 share the numbers 50 to 400 and differ only in 100, 200 and 300.
            // Preset 0 alone starts its range at 0.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(100, 50, 400, 5, 100);

            Parameters.Add(parameterDefn);

            // address 0x02 - flow preset 2
            parameterDefn = new WTWParameterDefinition(2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(200, 50, 400, 5, 200);

            Parameters.Add(parameterDefn);

            // address 0x03 - flow preset 3
            parameterDefn = new WTWParameterDefinition(3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(300, 50, 400, 5, 300);

            Parameters.Add(parameterDefn);

            // address 0x08 - PB008 unbalance mode
            parameterDefn = new WTWParameterDefinition(8, PB008_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // This is the first of many mode entries that use NoUnit with a factor of 1.0 and the
            // numbers 0 and 1 in second and third place. Only two whole values fit between those
            // bounds.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1, 0, 1, 1, 1);

            Parameters.Add(parameterDefn);

            // address 0x09 - PB009 flow offset balance
            parameterDefn = new WTWParameterDefinition(9, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);

            // Unlike the two offsets that follow, this percentage entry passes false as its last
            // constructor argument and spans 0 to 200.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 200, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x4A - flow offset supply
            parameterDefn = new WTWParameterDefinition(74, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);

            // The two flow offsets are the first entries with a negative second number, -150.
            // Every entry here with a negative second number passes true as its last constructor
            // argument, but non-negative entries such as the flow presets pass true as well.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, -150, 150, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x4B - flow offset exhaust
            parameterDefn = new WTWParameterDefinition(75, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, -150, 150, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x40 - switch default position
            parameterDefn = new WTWParameterDefinition(64, PB064_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1, 0, 1, 1, 1);

            Parameters.Add(parameterDefn);

            // address 0x1B - PB027 bypass mode
            parameterDefn = new WTWParameterDefinition(27, PB027_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Bypass mode spans 0 to 2, so three whole values fit, unlike the two-value mode
            // entries around it.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 2, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x04 - P004 bypass temperature influenced from inside
            parameterDefn = new WTWParameterDefinition(4, PB004_BYPASS_TEMP_FROM_INSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(240, 150, 350, 5, 240);

            Parameters.Add(parameterDefn);

            // address 0x05 - P005 bypass temperature influenced from outside
            parameterDefn = new WTWParameterDefinition(5, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(100, 70, 150, 5, 100);

            Parameters.Add(parameterDefn);

            // address 0x30 - P048 bypass temperature hysteresis
            parameterDefn = new WTWParameterDefinition(48, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(20, 0, 50, 5, 20);

            Parameters.Add(parameterDefn);

            // address 0x4C - PB076 bypass boost mode
            parameterDefn = new WTWParameterDefinition(76, PB076_BYPASS_BOOST_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Bypass boost mode is a two-value entry. The next entry, the boost flow preset
            // number, spans 0 to 3, matching the four flow preset entries defined at the top.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x4D - P077 bypass boost flow preset number
            parameterDefn = new WTWParameterDefinition(77, PB077_BYPASS_BOOST_FLOW_PRESET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(3, 0, 3, 1, 3);

            Parameters.Add(parameterDefn);

            // address 0x4E - frost start temperature
            parameterDefn = new WTWParameterDefinition(78, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            // Frost start is the only temperature entry with a negative second number, -15. It is
            // also the only one with 1 as its fourth number, where every other DegrCelcius entry
            // uses 5.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, -15, 15, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x62 - frost inlet minimum temperature
            parameterDefn = new WTWParameterDefinition(98, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            // The frost inlet minimum at address 0x62 (98) is added before the filter entry at
            // 0x4F (79). Throughout this constructor, list order follows the order of the Add
            // calls, not the address order.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(100, 70, 220, 5, 100);

            Parameters.Add(parameterDefn);

            // address 0x4F - filter warning and counter days
            parameterDefn = new WTWParameterDefinition(79, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1.0, false);

            // Filter days use UnitType.Day with 1 to 365 and 90 in first and fifth place. This is
            // the only entry here with a Day unit.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(90, 1, 365, 1, 90);

            Parameters.Add(parameterDefn);

            // address 0x0A - pp010 external preheater mode
            parameterDefn = new WTWParameterDefinition(10, PB010_EXTERNAL_PREHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x1E - pp030 external postheater mode
            parameterDefn = new WTWParameterDefinition(30, PB030_EXTERNAL_POSTHEATER_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x0B - PB011 posteheater temperature set point temperature
            parameterDefn = new WTWParameterDefinition(11, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(210, 150, 300, 5, 210);

            Parameters.Add(parameterDefn);

            // address 0x3C - co2 sensors activated
            parameterDefn = new WTWParameterDefinition(60, PB060_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // The CO2 activation switch is added before the eight CO2 limit entries that follow
            // it.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x34 - pp052 co2 sensor 1 air quality lower limit
            parameterDefn = new WTWParameterDefinition(52, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            // The eight CO2 limit entries, addresses 0x34 to 0x3B (52 to 59), alternate between
            // lower and upper limit for sensors 1 to 4. All of them use 400 to 2000 with 25 as the
            // fourth number; lower limits carry 400 and upper limits carry 1200.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(400, 400, 2000, 25, 400);

            Parameters.Add(parameterDefn);

            // address 0x35 - pp053 co2 sensor 1 air quality higher limit
            parameterDefn = new WTWParameterDefinition(53, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1200, 400, 2000, 25, 1200);

            Parameters.Add(parameterDefn);

            // address 0x36 - pp054 co2 sensor 2 air quality lower limit
            parameterDefn = new WTWParameterDefinition(54, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(400, 400, 2000, 25, 400);

            Parameters.Add(parameterDefn);

            // address 0x37 - pp055 co2 sensor 2 air quality higher limit
            parameterDefn = new WTWParameterDefinition(55, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1200, 400, 2000, 25, 1200);

            Parameters.Add(parameterDefn);

            // address 0x38 - pp056 co2 sensor 3 air quality lower limit
            parameterDefn = new WTWParameterDefinition(56, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(400, 400, 2000, 25, 400);

            Parameters.Add(parameterDefn);

            // address 0x39 - pp057 co2 sensor 3 air quality higher limit
            parameterDefn = new WTWParameterDefinition(57, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1200, 400, 2000, 25, 1200);

            Parameters.Add(parameterDefn);

            // address 0x3A - pp058 co2 sensor 4 air quality lower limit
            parameterDefn = new WTWParameterDefinition(58, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(400, 400, 2000, 25, 400);

            Parameters.Add(parameterDefn);

            // address 0x3B - pp059 co2 sensor 4 air quality higher limit
            parameterDefn = new WTWParameterDefinition(59, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1200, 400, 2000, 25, 1200);

            Parameters.Add(parameterDefn);

            // address 0x32 - pb050 rh sensor present
            parameterDefn = new WTWParameterDefinition(50, PB050_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x33 - pb051 rh sensor sensitivity
            parameterDefn = new WTWParameterDefinition(51, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);

            // The humidity sensitivity entry spans -2 to 2 with 0 in first place. It passes true
            // as its last constructor argument, while the presence entry before it passes false.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, -2, 2, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x07 - pp007 wtw conventions
            parameterDefn = new WTWParameterDefinition(7, PB007_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x80 - pp128 rs485 mode
            parameterDefn = new WTWParameterDefinition(128, PB128_RS485_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // RS485 mode and the Modbus parity entry below both span 0 to 2 with 1 in first place.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1, 0, 2, 1, 1);

            Parameters.Add(parameterDefn);

            // address 0x41 - pp065 modbus slave address
            parameterDefn = new WTWParameterDefinition(65, PB065_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // 1 to 247 is the range of individual device addresses in the Modbus protocol, and 20
            // fills the first and fifth places.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(20, 1, 247, 1, 20);

            Parameters.Add(parameterDefn);

            // address 0x42 - pp066 modbus speed
            parameterDefn = new WTWParameterDefinition(66, PB066_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Modbus speed spans 0 to 7, so eight whole values fit; 4 is in first place.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(4, 0, 7, 1, 4);

            Parameters.Add(parameterDefn);

            // address 0x43 - pp067 modbus parity
            parameterDefn = new WTWParameterDefinition(67, PB067_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(1, 0, 2, 1, 1);

            Parameters.Add(parameterDefn);

            // address 0x61 - pp097 signal output mode
            parameterDefn = new WTWParameterDefinition(97, PB097_SIGNAL_OUTPUT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Signal output mode spans 0 to 3, giving four whole values.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 3, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x0C - pin1 mode
            parameterDefn = new WTWParameterDefinition(12, PP012_SW_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Each switch input has four entries: mode 0 to 1, function 0 to 4, inlet fan 0 to 8
            // and exhaust fan 0 to 8. Input 1 uses addresses 12, 15, 16 and 17, and input 2 uses
            // 18, 21, 22 and 23. The gaps at 13, 14, 19 and 20 are the analogue voltage entries
            // added further down.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x0F - pp015 sw input1 function
            parameterDefn = new WTWParameterDefinition(15, PP015_SW_INPUT1_FUNCTION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 4, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x10 - pp016 sw input1 inlet fan
            parameterDefn = new WTWParameterDefinition(16, PP016_SW_INPUT1_INLET_FAN, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 8, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x11 - pp017 sw input1 exhaust fan
            parameterDefn = new WTWParameterDefinition(17, PP017_SW_INPUT1_EXHAUST_FAN, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 8, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x12 - pp018 sw input2 mode
            parameterDefn = new WTWParameterDefinition(18, PP018_SW_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Switch input 2 repeats the four numbers of input 1 at addresses six higher: 18, 21,
            // 22 and 23 against 12, 15, 16 and 17.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x15 - pp021 sw input2 function
            parameterDefn = new WTWParameterDefinition(21, PP021_SW_INPUT2_FUNCTION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 4, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x16 - pp022 sw input2 inlet fan
            parameterDefn = new WTWParameterDefinition(22, PP022_SW_INPUT2_INLET_FAN, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 8, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x17 - pp023 sw input2 exhaust fan
            parameterDefn = new WTWParameterDefinition(23, PP023_SW_INPUT2_EXHAUST_FAN, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 8, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x70 - PP112 analog input1 mode
            parameterDefn = new WTWParameterDefinition(112, PP112_ANA_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // Both analogue input mode entries, 0x70 and 0x71, are added before the four voltage
            // bound entries that belong to the same inputs.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x71 - PP113 analog input2 mode
            parameterDefn = new WTWParameterDefinition(113, PP113_ANA_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x0D - pp013 analogue input 1 minimum value
            parameterDefn = new WTWParameterDefinition(13, PP013_ANA_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            // The voltage entries use a 0.1 factor and 0 to 100 with 5 as the fourth number. Each
            // minimum entry carries 0 and each maximum entry carries 100, so every input starts at
            // the full span.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 100, 5, 0);

            Parameters.Add(parameterDefn);

            // address 0x0E - pp014 analogue input 1 maximum value
            parameterDefn = new WTWParameterDefinition(14, PP014_ANA_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(100, 0, 100, 5, 100);

            Parameters.Add(parameterDefn);

            // address 0x13 - pp019 analogue input 2 minimum value
            parameterDefn = new WTWParameterDefinition(19, PP019_ANA_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 100, 5, 0);

            Parameters.Add(parameterDefn);

            // address 0x14 - pp020 analogue input 2 maximum value
            parameterDefn = new WTWParameterDefinition(20, PP020_ANA_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(100, 0, 100, 5, 100);

            Parameters.Add(parameterDefn);

            // address 0x18 - pp024 EWT mode
            parameterDefn = new WTWParameterDefinition(24, PP024_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // The EWT group consists of a two-value mode, a minimum temperature spanning 0 to 100
            // and a maximum temperature spanning 150 to 400. Both temperatures use the same 0.1
            // factor and fourth number of 5 as the bypass temperatures.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x19 - pp025 EWT minimum temperature
            parameterDefn = new WTWParameterDefinition(25, PP025_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(50, 0, 100, 5, 50);

            Parameters.Add(parameterDefn);

            // address 0x1A - pp026 EWT maximum temperature
            parameterDefn = new WTWParameterDefinition(26, PP026_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);

            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(250, 150, 400, 5, 250);

            Parameters.Add(parameterDefn);

            // address 0x73 - PP115 EWT valve output default position
            parameterDefn = new WTWParameterDefinition(115, PP115_EWT_VALVE_DEFAULT_POS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // PP115 at address 0x73 is added before PP114 at 0x72. Code that walks Parameters
            // meets them in that order, not in address order.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 1, 1, 0);

            Parameters.Add(parameterDefn);

            // address 0x72 - PP114 EWT valve output mode
            parameterDefn = new WTWParameterDefinition(114, PP114_EWT_VALVE_OUTPUT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);

            // PP114 spans 0 to 3 with 0 in first place. It is the last of the 57 definitions, so a
            // new definition added after it also needs ParameterCount raised.
            if (argFactoryDefaults)
                parameterDefn.SetApplianceData(0, 0, 3, 1, 0);

            Parameters.Add(parameterDefn);
        }
    }
}
