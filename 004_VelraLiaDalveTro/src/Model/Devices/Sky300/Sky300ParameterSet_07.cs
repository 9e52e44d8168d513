/*
 * Builds the description of one controller's parameter file: the header fields plus an ordered set
 * of parameter definitions. Each definition has a number, a lookup key, a unit and a factor, and
 * can optionally carry five appliance values. All the work happens in the constructor. It first
 * fills the inherited header (time stamp, controller code, controller type, parameter count,
 * description), then creates one WTWParameterDefinition per setting and appends it to the
 * inherited Parameters collection. The extension argument chooses the basic layout or the extended
 * one, which adds two blocks of definitions. The factory-defaults flag decides whether each
 * definition gets its SetApplianceData values before it is added.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Sky300
{
    /// <summary>
    /// Parameter set derived from the file header type; its only behaviour is the constructor, and
    /// the constants are shared with code that looks parameters up by key or compares header
    /// values.
    /// </summary>
    public class Sky300ParameterSet_07 : WTWParameterFileHeader
    {
        #region Declarations
		// ------------------
		// ------------------
		//  P U B L I C   I D E N T I F I C A T O R S 
		// ------------------
		// ------------------
		// Not all appliances support all parameters.  Sky-300 basic has 26 parameters
        public const int PARAMETER_COUNT_BASIC = 20;

		// Sky-300 plus has 46 parameters.
        public const int PARAMETER_COUNT_PLUS = 46;

        /// <summary>
        /// Written to ControllerCode for both variants; only ControllerType, ParameterCount and the
        /// description differ between basic and extended sets.
        /// </summary>
        public const byte CONTROLLER_CODE = 18;

		// Controller type of the basic appliance.
        public const byte CONTROLLER_TYPE_BASIC = 33;

		// Controller type of the appliance with additional parameters.
        public const byte CONTROLLER_TYPE_PLUS = 34;

		// Range of valid versions.
        public const uint VALID_FIRST_VERSION = 10806u;

		/// <summary>
		/// Together with VALID_FIRST_VERSION this spans 10806 to 99999; the constructor itself
		/// performs no version check.
		/// </summary>
		public const uint VALID_LAST_VERSION = 99999u;

		// ------------------
		// ------------------
		//  P A R A M E T E R   K E Y S 
		// ------------------
		// ------------------

		#region Parameter name constants
		//Parameter keys that page can look for parameters
		public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
		/// <summary>
		/// Each key's Pnn prefix equals the number it is paired with in the constructor (P01 with
		/// 1, P33 with 33). The keys are listed in the same sequence the constructor adds them, so
		/// this list reads as the extended layout from first to last.
		/// </summary>
		public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
		public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
		public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
		/// <summary>
		/// Hysteresis 48 is listed straight after bypass temperature 4 because the constructor adds
		/// it there, not in numeric position.
		/// </summary>
		public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
		public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
		public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
		public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
		public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
		public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
		public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";
		/// <summary>
		/// Keys P10 through P26 are used only inside the first extension block, so a basic set
		/// never registers them.
		/// </summary>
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
		/// <summary>
		/// P50 and P51 are added for both variants, between the two extension blocks.
		/// </summary>
		public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
		public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
		/// <summary>
		/// Keys P52 through P60 belong to the second extension block and appear only in extended
		/// sets.
		/// </summary>
		public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
		public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
		public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
		public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
		public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
		public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
		public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
		public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
		public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
		/// <summary>
		/// From P63 to the end the keys are shared by both variants.
		/// </summary>
		public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
		public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
		/// <summary>
		/// P69 sits between P64 and P65 to match the order of the Add calls.
		/// </summary>
		public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";
		public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";
		public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress";
		public const string P67_MODBUS_SPEED = "parameterSetDescriptionModbusSpeed";
		public const string P68_MODBUS_PARITY = "parameterSetDescriptionModbusParity";
		#endregion
        #endregion


        #region Constructors
        /// <summary>
        /// Appends definitions to Parameters in a fixed sequence. Any argExtension other than Basic
        /// yields the extended layout. When argFactoryDefaults is false, every definition is still
        /// created and added, only without its SetApplianceData call, so the count of entries
        /// depends on the extension alone.
        /// </summary>
        public Sky300ParameterSet_07(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local time at construction; two sets built at different moments differ here even
            // with identical arguments.
            DateTimeStamp = DateTime.Now;

            //Parameter File Header
            ControllerCode = CONTROLLER_CODE;

            //Header knows whether this is a basic 26-parameter file or a 46-parameter file
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                // Basic gives ControllerType 33 and ParameterCount 20. That is exactly how many
                // Add calls run when both extension blocks are skipped: 11 before the first block,
                // 2 between the blocks and 7 after.
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                // Description is copied from this value right after the branch, so both start
                // equal.
                DefaultDescription = "CWL-F-300 Excellent";
            }
            else
            {
                // Extended gives ControllerType 34 and ParameterCount 46, which is 20 shared
                // entries plus 17 in the first extension block plus 9 in the second. Adding or
                // removing a definition in any block changes how far the list and this count
                // agree.
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-F-300 Excellent mit Zusatzfunktionen";
            }

            // Set defaults
            Description = DefaultDescription;

            // ------------------
            // --- Basic params ---
            // ------------------
            // Flow mode 0
            WTWParameterDefinition tWTWParameter = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // In every SetApplianceData call in this constructor, the second argument is at most
            // the first and the first is at most the third. The first and fifth arguments are
            // always equal. Here the values are 0 <= 50 <= 50.
            if (argFactoryDefaults)
            {
                // Set defaults values.
                tWTWParameter.SetApplianceData(50, 0, 50, 50, 50);
            }
            // The first entry is number 33, not 1; Parameters receives definitions in the order of
            // these Add calls, not sorted by number.
            Parameters.Add(tWTWParameter);

            // Flow mode 1
            tWTWParameter = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            // Flow modes 1 to 3 share bounds 50 and 300 and the fourth argument 5. Only the first
            // and last values differ, rising 100, 150, 225 with the mode number.
            if (argFactoryDefaults)
            {
                // Set defaults or boundaries from the doc.
                tWTWParameter.SetApplianceData(100, 50, 300, 5, 100);
            }
            Parameters.Add(tWTWParameter);
    
            // Reassigning tWTWParameter creates a fresh definition, so the instance already added
            // for mode 1 is not touched.
            tWTWParameter = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // Set defaults or boundaries from the doc.
                tWTWParameter.SetApplianceData(150, 50, 300, 5, 150);
            }
            Parameters.Add(tWTWParameter);
    
            // Same pattern as modes 1 and 2: M3PerHour, factor 1, last flag true.
            tWTWParameter = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // Set defaults or boundaries from the doc.
                tWTWParameter.SetApplianceData(225, 50, 300, 5, 225);
            }
            Parameters.Add(tWTWParameter);
    
    
            // ---------------------
            // Bypass temperature parameters
            // ---------------------
            // bypass temperature
            tWTWParameter = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, .1, true);
            if (argFactoryDefaults)
            {
                // The values are integers (240 within 150..350) while the definition carries
                // DegrCelcius and factor .1. The same pairing of .1 with integer bounds and a
                // fourth argument of 5 recurs in every temperature and voltage entry below.
                tWTWParameter.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(tWTWParameter);
    
            // bypass temperature hysteresis
            tWTWParameter = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, .1, true);
            if (argFactoryDefaults)
            {
                // Hysteresis 20 within 0..50; shares the .1 factor of the bypass temperature it
                // accompanies.
                tWTWParameter.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(tWTWParameter);

    
            // ---------------------
            // Bypass parameters
            // ---------------------
            // bypass mode
            tWTWParameter = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Enumerated setting with NoUnit, factor 1 and last flag false; range 0..2 gives
                // three distinct values, starting at 0.
                tWTWParameter.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(tWTWParameter);
    
    
            // ---------------------
            // CV or WTW parameters
            // ---------------------
            tWTWParameter = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Two-valued setting, 0..1, starting at 0.
                tWTWParameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(tWTWParameter);
    
    
            // ---------------------
            // Unbalance Mode
            // ---------------------
            tWTWParameter = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Unlike the neighbouring switches, this one starts at 1, its upper bound, not at
                // 0.
                tWTWParameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(tWTWParameter);

    
            // ---------------------
            // Unbalance Flow Mode
            // ---------------------
            tWTWParameter = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
            if (argFactoryDefaults)
            {
                // The only basic-block entry with a negative lower bound, -100..100 centred on 0.
                // Like the other M3PerHour entries, it passes true as the last constructor
                // argument.
                tWTWParameter.SetApplianceData(0, -100, 100, 1, 0);
            }
            Parameters.Add(tWTWParameter);

    
            // ---------------------
            // Preheater parameters
            // ---------------------
            // preheater present
            tWTWParameter = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Two-valued presence flag, 0..1, starting at 0.
                tWTWParameter.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(tWTWParameter);


            // ------------------
            // --- Extra params ---
            // ------------------
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // Extra heater type
                tWTWParameter = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                // Start of the first extension block, 17 definitions numbered 10 through 26 in
                // order, entered whenever argExtension is not Basic.
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // Post heater temp
                tWTWParameter = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, .1, true);
                if (argFactoryDefaults)
                {
                    // Post heater value 210 within 150..300, the same .1 temperature convention as
                    // the bypass entries.
                    tWTWParameter.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 1 mode
                tWTWParameter = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Input 1 mode ranges 0..4 and starts at 0.
                    tWTWParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 1 vmin
                tWTWParameter = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, .1, true);
                if (argFactoryDefaults)
                {
                    // Voltage bounds 0..100 with factor .1. The minimum entry starts at its lower
                    // bound 0, and the maximum entry below starts at its upper bound 100, so the
                    // defaults span the whole range.
                    tWTWParameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 1 vmax
                tWTWParameter = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, .1, true);
                if (argFactoryDefaults)
                {
                    // Starts at 100, the upper bound, mirroring the vmin entry starting at 0.
                    tWTWParameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(tWTWParameter);
    
                // CN1 coupling
                tWTWParameter = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Coupling for CN1 ranges 0..4 and starts at 0, like the CN2 coupling below.
                    tWTWParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // CN1 inlet
                tWTWParameter = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Inlet and exhaust for CN1 both start at 5 within 0..7; the CN2 pair below
                    // repeats these exact values.
                    tWTWParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(tWTWParameter);
    
                // CN1 exhaust
                tWTWParameter = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 2 mode
                tWTWParameter = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Input 2 mode has the same 0..4 bounds as input 1 but starts at 1 instead of
                    // 0.
                    tWTWParameter.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 2 vmin
                tWTWParameter = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, .1, true);
                if (argFactoryDefaults)
                {
                    // Same bounds and start value as the input 1 minimum: 0 within 0..100.
                    tWTWParameter.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // INPUT 2 vmax
                tWTWParameter = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, .1, true);
                if (argFactoryDefaults)
                {
                    // Same as the input 1 maximum: 100 within 0..100.
                    tWTWParameter.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(tWTWParameter);
    
                // CN2 coupling
                tWTWParameter = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Same as CN1 coupling: 0 within 0..4.
                    tWTWParameter.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // CN2 inlet
                tWTWParameter = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Same as CN1 inlet: 5 within 0..7.
                    tWTWParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(tWTWParameter);
    
                // CN 2 exhaust
                tWTWParameter = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Same as CN1 exhaust: 5 within 0..7.
                    tWTWParameter.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(tWTWParameter);
    
                // ewt mode
                tWTWParameter = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Two-valued EWT mode, 0..1, starting at 0.
                    tWTWParameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
                // ewt temp min
                tWTWParameter = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, .1, true);
                if (argFactoryDefaults)
                {
                    // The EWT minimum range 0..100 and maximum range 150..400 do not overlap, so
                    // the highest allowed minimum bound (100) stays below the lowest allowed
                    // maximum bound (150).
                    tWTWParameter.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(tWTWParameter);
    
                // ewt temp max
                tWTWParameter = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, .1, true);
                if (argFactoryDefaults)
                {
                    // Starts at 250 within 150..400, the widest temperature range in this set.
                    tWTWParameter.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(tWTWParameter);
    
            }

            // RHT sensor present
            tWTWParameter = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            // Outside any extension check: RHT entries 50 and 51 are added for both variants,
            // between the two extension blocks.
            if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(tWTWParameter);

            // RHT sensor sensitivity
            tWTWParameter = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults)
            {
                // Range -2..2 around 0. It passes true as the last constructor argument, unlike
                // the other NoUnit entries, which pass false.
                tWTWParameter.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(tWTWParameter);


            // ------------------
            // --- Extra params ---
            // ------------------
            if(argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                // CO2 sensor 1 lower limit
                tWTWParameter = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                // Second extension block, 9 definitions numbered 52 through 60. Its condition
                // repeats the first block's, so both blocks are present or absent together.
                if (argFactoryDefaults)
                {
                    // Each CO2 lower limit starts at its bound 400 and each upper limit at 1200,
                    // all within 400..2000 with fourth argument 25. The four sensor pairs below
                    // are identical.
                    tWTWParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 1 upper limit
                tWTWParameter = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    // Upper limit for sensor 1 starts at 1200; the same values repeat for sensors
                    // 2 to 4.
                    tWTWParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 2 lower limit
                tWTWParameter = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 2 upper limit
                tWTWParameter = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 3 lower limit
                tWTWParameter = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 3 upper limit
                tWTWParameter = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 4 lower limit
                tWTWParameter = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensor 4 upper limit
                tWTWParameter = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults)
                {
                    tWTWParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(tWTWParameter);
    
                // CO2 sensors activated
                tWTWParameter = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Two-valued activation flag, 0..1, starting at 0; last entry of the second
                    // extension block.
                    tWTWParameter.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(tWTWParameter);
    
            }
            // ---------------------
            // Flow correction parameters
            // ---------------------
            // flow correction
            tWTWParameter = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults)
            {
                // Percentage centred on 100 within 90..110, allowing 10 either way from the start
                // value.
                tWTWParameter.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(tWTWParameter);
    
            // ---------------------
            // Remote switch default position
            // ---------------------
            tWTWParameter = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Two-valued switch position starting at 1, its upper bound.
                tWTWParameter.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(tWTWParameter);

    
            // ---------------------
            // Filter Interval in days
            // ---------------------
            tWTWParameter = new WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
            {
                // Filter interval starts at 90 within 1..365; the lower bound is 1, so 0 is
                // outside the range.
                tWTWParameter.SetApplianceData(90, 1, 365, 1, 90);
            }
            Parameters.Add(tWTWParameter);
    
            // ---------------------
            // Modbus interface parameters
            // ---------------------

            // device modbus interface setup
            tWTWParameter = new WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
            if (argFactoryDefaults)
                {
                    // Interface setting 1 within 0..3. Its fourth argument is 2, unlike the 1 used
                    // by every other Modbus entry.
                    tWTWParameter.SetApplianceData(1, 0, 3, 2, 1);
                }
                Parameters.Add(tWTWParameter);
    
                // modbus slave address
                tWTWParameter = new WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Bounds 1..247 match the Modbus unicast slave address range; the value starts
                    // at 11.
                    tWTWParameter.SetApplianceData(11, 1, 247, 1, 11);
                }
                Parameters.Add(tWTWParameter);
    
                // modbus speed
                tWTWParameter = new WTWParameterDefinition(67, P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Speed is an index within 0..7, starting at 3.
                    tWTWParameter.SetApplianceData(3, 0, 7, 1, 3);
                }
                Parameters.Add(tWTWParameter);
    
                // modbus parity
                tWTWParameter = new WTWParameterDefinition(68, P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults)
                {
                    // Parity is an index within 0..3, starting at 1.
                    tWTWParameter.SetApplianceData(1, 0, 3, 1, 1);
                }
                // Last Add for both variants: the list always ends with numbers 65 to 68, whatever
                // the extension.
                Parameters.Add(tWTWParameter);
        }
        #endregion
    }
}
