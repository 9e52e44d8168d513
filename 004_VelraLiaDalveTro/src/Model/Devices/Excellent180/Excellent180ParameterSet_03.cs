/*
 * Builds the parameter set for one controller model with either the Basic extension or an extended
 * one. The constructor first fills the inherited header fields: time stamp, controller code and
 * type, parameter count and description. It then appends one WTWParameterDefinition per parameter
 * to the inherited Parameters list. Each definition gets a number, a description key, a unit, a
 * scale factor and a signed flag, and also gets default, range, step and current value when
 * factory defaults are requested. The Basic extension gets only the common parameters, any other
 * extension also gets two extra blocks, and ParameterCount is set to the number of definitions the
 * constructor adds.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using System;

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    /// <summary>
    /// Parameterset 2 Excellent180
    /// </summary>
    public class Excellent180ParameterSet_03 : WTWParameterFileHeader 
    {
        #region Constants

        /// <summary>
        /// Number of definitions the constructor adds for the Basic extension: 11 before the first
        /// extension block (33, 1 to 4, 48, 27, 7, 8, 9, 49), 3 between the blocks (50, 51, 29) and
        /// the final one (63), so 11 + 3 + 1 = 15. Adding or removing an unconditional parameter
        /// changes this count.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 15;
        /// <summary>
        /// Count for any non-Basic extension: the 15 common definitions plus 17 in the first
        /// extension block (numbers 10 to 26) and 9 in the second (52 to 60), so 15 + 17 + 9 = 41.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 41;

        /// <summary>
        /// Same value as the literal 21 the constructor writes to ControllerCode.
        /// </summary>
        public const byte CONTROLLER_CODE = 21;
        /// <summary>
        /// Type for the Basic extension; the constructor writes the literal 33, which equals this
        /// constant.
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 33;
        /// <summary>
        /// Type for every non-Basic extension; the constructor writes the literal 34, which equals
        /// this constant.
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 34;

        public const uint VALID_FIRST_VERSION = 10606u;
        public const uint VALID_LAST_VERSION = 10607u;

        /// <summary>Marks the parameters whose raw value is signed.</summary>
        private const bool SIGNED_VALUE = true;

        #region Parameter Descriptions

        /// <summary>
        /// Description keys, one per parameter, passed as the second argument of each
        /// WTWParameterDefinition. The prefix before the first underscore is the parameter number
        /// used in the constructor, so P33 goes with number 33 and P63 with number 63.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE ="parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

        #endregion
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Excellent180ParameterSet_03"/> class.
        /// </summary>
        /// <param name="argExtension">The extension.</param>
        /// <param name="argFactoryDefaults">Set to <c>true</c> to factory defaults</param>
        public Excellent180ParameterSet_03(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local time at the moment the object is built.
            DateTimeStamp = DateTime.Now;
            ControllerCode = 21; // Excellent 180

            // Only the Basic extension takes this branch. Every other ExtensionType value is
            // treated as the extended variant, both here and in the two later extension blocks, so
            // the type and count chosen here agree with the parameters added below.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = 33; // Excellent 180
                // Must equal the number of Parameters.Add calls reached for this extension, 15 for
                // Basic.
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-180 Excellent";

            }
            else
            {
                ControllerType = 34; // Excellent 180 with "plus" extension
                // 41 for this branch, which matches the two extra blocks guarded by the same
                // extension check further down.
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-180 Excellent mit Zusatzfunktionen";
            }

            // The active description starts out equal to the default text chosen for this
            // extension.
            Description = DefaultDescription;

            // Every parameter follows the same three steps: build the definition, fill appliance
            // data only when factory defaults are requested, then add it. Without factory
            // defaults, a definition is added with only its number, key, unit, factor and signed
            // flag. Parameter 33 is added first, so the list order follows these calls and not the
            // parameter numbers.
            WTWParameterDefinition wtwPD = new WTWParameterDefinition(33, P33_FLOW_MODE_0,
                    false, WTWParameterDefinition.UnitType.M3PerHour, 1, SIGNED_VALUE);

            // SetApplianceData takes default, minimum, maximum, step size and current value, in
            // the order the inline comments list them. In every call in this constructor, the
            // current value equals the default.
            if (argFactoryDefaults)
            {
                //default: 50, min: 0, max: 50, stepsize:50, cur: 50
                wtwPD.SetApplianceData(50, 0, 50, 50, 50);
            }

            // wtwPD is reassigned to a newly constructed definition before each Add, so every list
            // entry is a distinct object.
            Parameters.Add(wtwPD);

            // Flow modes 1 to 3 share the 50 to 180 m³/h range in steps of 5 and differ only in
            // their defaults: 75, 100 and 150.
            wtwPD = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false,
                    WTWParameterDefinition.UnitType.M3PerHour, 1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 75, min: 50, max: 180, stepsize:5, cur: 75
                wtwPD.SetApplianceData(75, 50, 180, 5, 75);
            }

            Parameters.Add(wtwPD);

            wtwPD = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false,
                    WTWParameterDefinition.UnitType.M3PerHour, 1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 100, min: 50, max: 180, stepsize:5, cur: 100
                wtwPD.SetApplianceData(100, 50, 180, 5, 100);
            }

            Parameters.Add(wtwPD);

            wtwPD = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false,
                    WTWParameterDefinition.UnitType.M3PerHour, 1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 150, min: 50, max: 180, stepsize:5, cur: 150
                wtwPD.SetApplianceData(150, 50, 180, 5, 150);
            }

            Parameters.Add(wtwPD);

            // Factor 0.1 makes raw values tenths, as the input-voltage comments below show (raw
            // 100 listed as 10.0). So default 240 reads as 24.0 °C, the range is 15.0 to 35.0 °C,
            // and step 5 is 0.5 °C.
            wtwPD = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 240, min: 150, max: 350, stepsize:5, cur: 240
                wtwPD.SetApplianceData(240, 150, 350, 5, 240);
            }

            Parameters.Add(wtwPD);

            // Number 48 is added right after number 4 rather than in numeric order. Raw default 20
            // with factor 0.1 is 2.0 °C, within 0.0 to 5.0.
            wtwPD = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false,
                    WTWParameterDefinition.UnitType.DegrCelcius, 0.1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 20, min: 0, max: 50, stepsize:5, cur: 20
                wtwPD.SetApplianceData(20, 0, 50, 5, 20);
            }

            Parameters.Add(wtwPD);

            // Enumerated setting with no unit. Its raw values 0 to 2 are never negative, so it is
            // defined unsigned.
            wtwPD = new WTWParameterDefinition(27, P27_BYPASS_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: 0, max: 2, stepsize:1, cur: 0
                wtwPD.SetApplianceData(0, 0, 2, 1, 0);
            }

            Parameters.Add(wtwPD);

            wtwPD = new WTWParameterDefinition(7, P07_CV_WTW, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: 0, max: 1, stepsize:1, cur: 0
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(wtwPD);

            // Unbalance mode defaults to 1, unlike the neighbouring 0-or-1 switches 7 and 49,
            // which default to 0.
            wtwPD = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 1, min: 0, max: 1, stepsize:1, cur: 1
                wtwPD.SetApplianceData(1, 0, 1, 1, 1);
            }

            Parameters.Add(wtwPD);

            // The range -50 to 50 m³/h includes negative values, which is why this flow is defined
            // with SIGNED_VALUE while the switches around it use !SIGNED_VALUE.
            wtwPD = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false,
                    WTWParameterDefinition.UnitType.M3PerHour, 1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: -50, max: 50, stepsize:1, cur: 0
                wtwPD.SetApplianceData(0, -50, 50, 1, 0);
            }

            Parameters.Add(wtwPD);

            // Parameter 49 is the last entry before the first extension block. For Basic sets,
            // number 50 follows it directly.
            wtwPD = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: 0, max: 1, stepsize:1, cur: 0
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(wtwPD);

            // First extension block: numbers 10 to 26 in ascending order, 17 definitions that only
            // non-Basic sets receive.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                wtwPD = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 2, stepsize:1, cur: 0
                    wtwPD.SetApplianceData(0, 0, 2, 1, 0);
                }

                Parameters.Add(wtwPD);

                // Raw default 210 with factor 0.1 reads as 21.0 °C, within 15.0 to 30.0 °C in 0.5
                // °C steps.
                wtwPD = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false,
                        WTWParameterDefinition.UnitType.DegrCelcius, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 210, min: 150, max: 300, stepsize:5, cur: 210
                    wtwPD.SetApplianceData(210, 150, 300, 5, 210);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(12, P12_INPUT1_MODE, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 4, stepsize:1 cur: 0
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(wtwPD);


                // Voltage limits are stored in tenths of a volt: raw 0 to 100 with factor 0.1
                // covers 0.0 to 10.0 V, and step 5 is 0.5 V. Input 1 defaults to the full span,
                // minimum raw 0 and maximum raw 100.
                wtwPD = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false,
                        WTWParameterDefinition.UnitType.Voltage, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0.0, min: 0.0, max: 10.0, stepsize:5, cur: 0.0
                    wtwPD.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false,
                        WTWParameterDefinition.UnitType.Voltage, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 10.0, min: 0.0, max: 10.0, stepsize:5, cur: 10.0
                    wtwPD.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(wtwPD);

                // Coupling, inlet and exhaust are unsigned enumerations. Coupling runs from 0 to
                // 4, and inlet and exhaust both default to 5 within 0 to 7.
                wtwPD = new WTWParameterDefinition(15, P15_CN1_COUPLING, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 4, stepsize:1, cur: 0
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(16, P16_CN1_INLET, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 5, min: 0, max: 7, stepsize:1, cur: 5
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 5, min: 0, max: 7, stepsize:1, cur: 5
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(wtwPD);

                // Input 2 repeats the input 1 group with numbers 18 to 23 and the same ranges.
                // Only its mode default differs: 1 instead of 0.
                wtwPD = new WTWParameterDefinition(18, P18_INPUT2_MODE, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 1, min: 0, max: 4, stepsize:1
                    wtwPD.SetApplianceData(1, 0, 4, 1, 1);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false,
                        WTWParameterDefinition.UnitType.Voltage, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0.0, max: 10.0, stepsize:5, cur: 0.0
                    wtwPD.SetApplianceData(0, 0, 100, 5, 0);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false,
                        WTWParameterDefinition.UnitType.Voltage, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 10.0, min: 0.0, max: 10.0, stepsize:5, cur: 10
                    wtwPD.SetApplianceData(100, 0, 100, 5, 100);
                }

                Parameters.Add(wtwPD);

                // Same coupling, inlet and exhaust ranges and defaults as numbers 15 to 17.
                wtwPD = new WTWParameterDefinition(21, P21_CN2_COUPLING, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 4, stepsize:1
                    wtwPD.SetApplianceData(0, 0, 4, 1, 0);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(22, P22_CN2_INLET, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 5, min: 0, max: 7, stepsize:1
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 5, min: 0, max: 7, stepsize:1
                    wtwPD.SetApplianceData(5, 0, 7, 1, 5);
                }

                Parameters.Add(wtwPD);

                // Unsigned 0-or-1 switch with default 0. The two temperature limits after it
                // belong to the same numbered group, 24 to 26.
                wtwPD = new WTWParameterDefinition(24, P24_EWT_MODE, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 1, stepsize:1
                    wtwPD.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(wtwPD);

                // Tenths of a degree again. The minimum defaults to 5.0 °C within 0.0 to 10.0, and
                // the maximum defaults to 25.0 °C within 15.0 to 40.0, so the two ranges do not
                // overlap.
                wtwPD = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false,
                        WTWParameterDefinition.UnitType.DegrCelcius, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 50, min: 0, max: 100, stepsize:5, cur: 50
                    wtwPD.SetApplianceData(50, 0, 100, 5, 50);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false,
                        WTWParameterDefinition.UnitType.DegrCelcius, 0.1, SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 250, min: 150, max: 400, stepsize:5, cur: 250
                    wtwPD.SetApplianceData(250, 150, 400, 5, 250);
                }

                Parameters.Add(wtwPD);
            }

            // Common part again. For extended sets these three follow the first extension block;
            // for Basic sets they follow number 49 directly.
            wtwPD = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: 0, max: 1, stepsize:1
                wtwPD.SetApplianceData(0, 0, 1, 1, 0);
            }

            Parameters.Add(wtwPD);

            // Sensitivity runs from -2 to 2 around a default of 0. It is the only parameter
            // without a unit that is marked signed.
            wtwPD = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false,
                    WTWParameterDefinition.UnitType.NoUnit, 1, SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 0, min: -2, max: 2, stepsize:1
                wtwPD.SetApplianceData(0, -2, 2, 1, 0);
            }

            Parameters.Add(wtwPD);

            // Percentage with factor 1: raw 10 is 10 %, adjustable from 0 to 100 in steps of 5.
            wtwPD = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false,
                    WTWParameterDefinition.UnitType.Percentage, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 10, min: 0, max: 100, stepsize:5, cur: 10
                wtwPD.SetApplianceData(10, 0, 100, 5, 10);
            }

            Parameters.Add(wtwPD);

            // Second extension block, under the same condition as the first: four sensors, each
            // with a lower and an upper limit in ppm, then one activation switch, 9 definitions in
            // all.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // All eight limits share the range 400 to 2000 ppm in steps of 25 with factor 1.
                // Lower limits default to 400, the bottom of the range, and upper limits default
                // to 1200.
                wtwPD = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 400, min: 400, max: 2000, stepsize:25, cur: 400
                    wtwPD.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 1200, min: 400, max: 2000, stepsize:25, cur: 1200
                    wtwPD.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 400, min: 400, max: 2000, stepsize:25, cur: 400
                    wtwPD.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 1200, min: 400, max: 2000, stepsize:25, cur: 1200
                    wtwPD.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 400, min: 400, max: 2000, stepsize:25, cur: 400
                    wtwPD.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 1200, min: 400, max: 2000, stepsize:25, cur: 1200
                    wtwPD.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 400, min: 400, max: 2000, stepsize:25, cur: 400
                    wtwPD.SetApplianceData(400, 400, 2000, 25, 400);
                }

                Parameters.Add(wtwPD);

                wtwPD = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false,
                        WTWParameterDefinition.UnitType.PPM, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 1200, min: 400, max: 2000, stepsize:25, cur: 1200
                    wtwPD.SetApplianceData(1200, 400, 2000, 25, 1200);
                }

                Parameters.Add(wtwPD);


                // Unsigned switch taking 0 or 1, default 0, and the last definition of the second
                // extension block.
                wtwPD = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false,
                        WTWParameterDefinition.UnitType.NoUnit, 1, !SIGNED_VALUE);

                if (argFactoryDefaults)
                {
                    //default: 0, min: 0, max: 1, stepsize:1
                    wtwPD.SetApplianceData(0, 0, 1, 1, 0);
                }

                Parameters.Add(wtwPD);
            }

            // Added last for every extension, after the second block when present. It is a
            // percentage from 90 to 110 in steps of 1 with default 100, and it ends the list as
            // the 15th entry for Basic sets and the 41st for extended ones.
            wtwPD = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false,
                    WTWParameterDefinition.UnitType.Percentage, 1, !SIGNED_VALUE);

            if (argFactoryDefaults)
            {
                //default: 100, min: 90, max: 110, stepsize:1, cur: 100
                wtwPD.SetApplianceData(100, 90, 110, 1, 100);
            }

            // After this final Add, the number of entries in Parameters equals the ParameterCount
            // set at the start, provided the list was empty before the constructor began.
            Parameters.Add(wtwPD);
        }

        #endregion
    }
}
