/*
 * Builds the parameter list for one controller model, choosing a 13-entry or a 39-entry set from
 * the extension type passed in. The constructor fills the header fields inherited from
 * WTWParameterFileHeader and then creates one WTWParameterDefinition per parameter, appending each
 * to Parameters in a fixed order. The entries that belong only to the larger set are added in two
 * blocks, both guarded by the same extension check. Appliance data is attached to a definition
 * only when factory defaults are requested; otherwise the definitions are added exactly as their
 * constructor leaves them. ParameterCount is copied from a constant rather than counted, so it
 * matches the list only while the number of Add calls in each branch equals that constant.
 */
namespace VelraLia.DalveTro.Model.Devices.Excellent450
{
    using VelraLia.DalveTro.Common;
    using VelraLia.DalveTro.Model.ParameterSet;
    using System;
    using static VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition;

    /// <summary>
    /// Adds only constants and a constructor of its own. The constructor fills the inherited
    /// DateTimeStamp, ControllerCode, ControllerType, ParameterCount, DefaultDescription,
    /// Description and Parameters members.
    /// </summary>
    public class Excellent450ParameterSet_01 : WTWParameterFileHeader
    {
        // Konstanten speziell für das Excellent
        public const int PARAMETER_COUNT_BASIC = 13;
        /// <summary>
        /// The basic and plus counts both match the Add calls in the constructor. Basic gets 10
        /// entries (flow mode 0 through unbalance flow), 2 humidity-sensor entries and 1 backlight
        /// entry, giving 13. Plus also gets 17 entries with ids 10 to 26 and 9 with ids 52 to 60,
        /// giving 13 + 17 + 9 = 39. If an entry is added or removed without changing these
        /// constants, ParameterCount and Parameters disagree.
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 39;
        /// <summary>
        /// Written to ControllerCode for both extensions, so only ControllerType tells the two sets
        /// apart.
        /// </summary>
        public const Byte CONTROLLER_CODE = 25;
        /// <summary>
        /// Chosen when the extension is Basic; every other extension value gets
        /// CONTROLLER_TYPE_PLUS instead.
        /// </summary>
        public const Byte CONTROLLER_TYPE_BASIC = 33;
        public const Byte CONTROLLER_TYPE_PLUS = 34;
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 10605;

        // Akzeptable Parameternamen der Steuerungsart 33 und 34
        public const String P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        /// <summary>
        /// The number in each constant name matches the id passed first to WTWParameterDefinition
        /// with that constant: P33_FLOW_MODE_0 goes with 33, P01_FLOW_MODE_1 with 01, and so on.
        /// The string itself is the second constructor argument.
        /// </summary>
        public const String P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const String P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const String P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const String P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const String P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const String P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        public const String P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const String P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const String P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// P10 through P26 are used only inside the non-Basic block of the constructor.
        /// </summary>
        public const String P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const String P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        public const String P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const String P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const String P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        public const String P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const String P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const String P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        public const String P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const String P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const String P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        public const String P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const String P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const String P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        public const String P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const String P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const String P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// The humidity-sensor pair is added for every extension.
        /// </summary>
        public const String P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const String P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        public const String P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

        /// <summary>
        /// The CO2 limits and P60 are used only in the final non-Basic block, so they sit at the
        /// end of the Plus list.
        /// </summary>
        public const String P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const String P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const String P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const String P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const String P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const String P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const String P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const String P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const String P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        /// <summary>
        /// argExtension picks the set: Basic gives the 13-entry list, and any other ExtensionType
        /// value falls into the else branch and gets the 39-entry list. argFactoryDefaults only
        /// decides whether SetApplianceData is called on each definition. It has no effect on which
        /// definitions are added or on their order.
        /// </summary>
        public Excellent450ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) : base()
        {
            // DateTime.Now is local time at construction. Two sets built at different moments
            // therefore differ in this field even when their parameters are identical.
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = Excellent450ParameterSet_01.CONTROLLER_CODE;

            // The same extension test is repeated at the two later blocks. Changing the condition
            // here without changing those blocks would pair a type and count with the wrong list.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                this.ControllerType = Excellent450ParameterSet_01.CONTROLLER_TYPE_BASIC;
                this.ParameterCount = (uint)Excellent450ParameterSet_01.PARAMETER_COUNT_BASIC;

                // Both branches assign the same text, so Description does not show which extension
                // was chosen; ControllerType does.
                this.DefaultDescription = "CWL-450 Excellent";
            }
            else
            {
                this.ControllerType = Excellent450ParameterSet_01.CONTROLLER_TYPE_PLUS;
                this.ParameterCount = (uint)Excellent450ParameterSet_01.PARAMETER_COUNT_PLUS;

                this.DefaultDescription = "CWL-450 Excellent";
            }

            //----------------------------------------------------------------------
            this.Description = this.DefaultDescription;
            // One variable is reused for every entry. Each step assigns a new instance before
            // adding it, so every element of Parameters is a separate object.
            WTWParameterDefinition wtwParameterDefinition;

            // Every definition follows one argument pattern: id, name constant, false, unit, a
            // factor of 1.0 or 0.1, and a final flag. The factor is 0.1 exactly for the
            // DegrCelcius and Voltage entries and 1.0 for all others.
            wtwParameterDefinition = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(50, 0, 50, 50, 50);           // Flow modus 0
            // The Add runs whether or not factory defaults were requested, so the length of the
            // list depends only on the extension.
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(01, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Flow modes 1 to 3 share the second, third and fourth arguments (50, 450, 5) and
            // differ only in the first and fifth: 100, 200 and 300. Each is 50 plus a multiple of
            // 5, for example 200 − 50 = 30 × 5.
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(100, 50, 450, 5, 100);       // Flow modus 1
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(02, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(200, 50, 450, 5, 200);       // Flow modus 2
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(03, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(300, 50, 450, 5, 300);       // Flow modus 3
            this.Parameters.Add(wtwParameterDefinition);

            // This is the first DegrCelcius entry with factor 0.1. Its appliance data places 240
            // inside 150..350, and 350 − 150 = 40 × 5.
            wtwParameterDefinition = new WTWParameterDefinition(04, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(240, 150, 350, 5, 240);       // Binnentemperatuur om de bypass te starten
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(20, 0, 50, 5, 20);            // Bypass verschil binnen- buitentemperatuur
            this.Parameters.Add(wtwParameterDefinition);

            // The values passed run from 0 to 2 in steps given by the fourth argument, 1, which
            // gives three selectable values.
            wtwParameterDefinition = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);               // Bypass werkt automatisch || altijd dicht || altijd open
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(07, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);           // CV or WP
            this.Parameters.Add(wtwParameterDefinition);

            wtwParameterDefinition = new WTWParameterDefinition(08, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);              // Disbalance mode
            this.Parameters.Add(wtwParameterDefinition);

            // This entry and id 51 are the only ones whose second argument is negative (−100 and
            // −2). Both pass true as the last constructor argument.
            wtwParameterDefinition = new WTWParameterDefinition(09, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(0, -100, 100, 1, 0);      // Disbalance flow
            this.Parameters.Add(wtwParameterDefinition);

            // Entries 10 to 26 are inserted between the unbalance flow and the humidity sensor.
            // The entries shared with the Basic set therefore keep the same relative order in both
            // lists.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // The heater type takes 0 to 2 with step 1 and starts at 0, like the bypass mode.
                wtwParameterDefinition = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);         // Heater type
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(210, 150, 300, 5, 210);      // Post heater temperature
                this.Parameters.Add(wtwParameterDefinition);

                // Input 1 is described by six consecutive entries, ids 12 to 17: mode, two voltage
                // entries, coupling, and inlet and exhaust levels.
                wtwParameterDefinition = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);              // Input 1 function
                this.Parameters.Add(wtwParameterDefinition);

                // The voltage entries use Voltage with factor 0.1 and range 0..100 with 5 as the
                // fourth argument. The minimum entry starts at 0 and the maximum at 100.
                wtwParameterDefinition = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 100, 5, 0);          // Input 1 minimum voltage
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(100, 0, 100, 5, 100);       // Input 1 maximum voltage
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);              // Input 1 coupling
                this.Parameters.Add(wtwParameterDefinition);

                // The inlet and exhaust entries for both inputs use the range 0..7 with step 1 and
                // start at 5.
                wtwParameterDefinition = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);              // Input 1 inlet fan level
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);              // Input 1 exhaust fan level
                this.Parameters.Add(wtwParameterDefinition);

                // The input 2 entries, ids 18 to 23, repeat input 1's arguments except for this
                // mode entry, which starts at 1 instead of 0.
                wtwParameterDefinition = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(1, 0, 4, 1, 1);              // Input 2 function
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 100, 5, 0);          // Input 2 minimum voltage
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(100, 0, 100, 5, 100);      // Input 2 maximum voltage
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);              // Input 2 coupling
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);              // Input 2 inlet fan level
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);              // Input 2 exhaust fan level
                this.Parameters.Add(wtwParameterDefinition);

                //----------------------------------------------------------------------
                wtwParameterDefinition = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);              // EWT on || off
                this.Parameters.Add(wtwParameterDefinition);
                // Starts at 50 within 0..100. The next entry starts at 250 within 150..400, and
                // both spans are whole multiples of 5 (20 and 50 of them).
                wtwParameterDefinition = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(50, 0, 100, 5, 50);           // Preheater activate temperature
                this.Parameters.Add(wtwParameterDefinition);
                wtwParameterDefinition = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(250, 150, 400, 5, 250);      // Preheater max temperature
                this.Parameters.Add(wtwParameterDefinition);
            }

            //----------------------------------------------------------------------
            wtwParameterDefinition = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);              //Relative humidity sensor present
            this.Parameters.Add(wtwParameterDefinition);

            // This is the only NoUnit entry that passes true as the final flag, and its range
            // −2..2 with step 1 gives five values centred on 0.
            wtwParameterDefinition = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(0, -2, 2, 1, 0);             // Sensitivity of the humidity sensor
            this.Parameters.Add(wtwParameterDefinition);

            //----------------------------------------------------------------------

            wtwParameterDefinition = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults)
                wtwParameterDefinition.SetApplianceData(10, 0, 100, 5, 10);          // Backlight level
            this.Parameters.Add(wtwParameterDefinition);

            //----------------------------------------------------------------------

            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // All four sensors get identical argument pairs. The lower limit starts at 400 and
                // the upper at 1200, both within 400..2000 with 25 as the fourth argument: 2000 −
                // 400 = 64 × 25 and 1200 − 400 = 32 × 25.
                wtwParameterDefinition = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);    // CO2 sensor 1 lower limit
                this.Parameters.Add(wtwParameterDefinition);
                wtwParameterDefinition = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);  // CO2 sensor 1 upper limit
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);    // CO2 sensor 2 lower limit
                this.Parameters.Add(wtwParameterDefinition);
                wtwParameterDefinition = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);  // CO2 sensor 2 upper limit
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);    // CO2 sensor 3 lower limit
                this.Parameters.Add(wtwParameterDefinition);
                wtwParameterDefinition = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);  // CO2 sensor 3 upper limit
                this.Parameters.Add(wtwParameterDefinition);

                wtwParameterDefinition = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);    // CO2 sensor 4 lower limit
                this.Parameters.Add(wtwParameterDefinition);
                wtwParameterDefinition = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);  // CO2 sensor 4 upper limit
                this.Parameters.Add(wtwParameterDefinition);
                // This is the last entry added. After it, a Plus list holds the 39 definitions
                // that PARAMETER_COUNT_PLUS declares.
                wtwParameterDefinition = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                    wtwParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);              // CO2 sensors activated
                this.Parameters.Add(wtwParameterDefinition);

            }

        }

    }
}
