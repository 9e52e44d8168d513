/*
 * Builds the in-memory parameter file for a CWL Tower 300 heat-recovery controller. It first fills
 * the inherited header fields, then appends 38 parameter definitions to the inherited Parameters
 * collection. The constructor's two arguments choose the header variant and whether each
 * definition receives appliance data. Without factory defaults every definition is still appended,
 * but SetApplianceData is never called. The string constants are passed as each definition's
 * second argument, and both parameter-count constants must stay equal to the number of definitions
 * the constructor appends.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon; 
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.CWLTower300
{
    /// <summary>
    /// The device-specific parameter set class for CWLTower300 HRU controller
    /// </summary>
    public class CWLTower300ParameterSet_02 : WTWParameterFileHeader
    {

        #region CONSTANTS (GENERAL)

        /// <summary>
        /// Parameter count - Basic mode
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 0x26;

        /// <summary>
        /// Parameter count - Plus mode
        /// </summary>
        public const int PARAMETER_COUNT_PLUS = 0x26;
        
        /// <summary>
        /// CWL Tower 300 HRU controller-code
        /// </summary>
        public const byte CONTROLLER_CODE = 0x17;

        /// <summary>
        /// CWL Tower 300 HRU controller-type - Basic mode
        /// </summary>
        public const byte CONTROLLER_TYPE_BASIC = 0x21;

        /// <summary>
        /// CWL Tower 300 HRU controller-type - Plus mode
        /// </summary>
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        /// <summary>
        /// Documentversion of CWL Tower 300 aanwezig in de parameterfile
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;

        /// <summary>
        /// Documentversion of CWL Tower 300 aanwezig in de parameterfile
        /// </summary>
        public const uint VALID_LAST_VERSION = 10605;

        #endregion


        #region CONSTANTS (LEGACY SHORT DESCRIPTIONS)

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

        /// <summary>
        /// Parameterdefinitie
        /// </summary>
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

        #endregion


        #region I'm sorry for the next mess :)

        /// <summary>
        /// Default constructor for a custom ParameterFile
        /// </summary>
        public CWLTower300ParameterSet_02(ExtensionType argExtension, bool argFactoryDefaults)
        {


            ///////////////////////////////////////////////////////////////////////
            // Header labels
            DateTimeStamp = System.DateTime.Now;
            // Header fields come from the class constants. DateTimeStamp above takes the local
            // time at construction, so two sets built with identical arguments still differ in
            // that field.
            ControllerCode = CONTROLLER_CODE;
            // Only ExtensionType.Basic selects the Basic controller type; every other
            // ExtensionType value falls through to the Plus branch. Both branches set the same
            // parameter count (0x26, which is 38) and the same description, so the controller type
            // is the only header field that differs between them.
            if (ExtensionType.Basic == argExtension) {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-T-300 Excellent";
            } else {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-T-300 Excellent";
            }
            // Description starts out equal to DefaultDescription; the two only diverge if
            // Description is changed after construction.
            Description = DefaultDescription;

            ///////////////////////////////////////////////////////////////////////
            // Parameterdefinities voor debietmodus 0
            WTWParameterDefinition paramDef;
            // Each definition takes a parameter number, the matching description-key constant, a
            // third argument that is false for every entry here, a unit, a factor and a final
            // flag. The factor is 1.0 for flow, mode and PPM entries and 0.1 for temperature and
            // voltage entries. Parameter 33 is appended first, so the order of Parameters does not
            // follow numeric order.
            paramDef = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // When argFactoryDefaults is false, the definition is appended with no appliance data,
            // holding only what its constructor set.
            if (argFactoryDefaults)
            {
                // In every SetApplianceData call in this constructor, the first and fifth
                // arguments are equal and lie within the span of the second and third. Here the
                // third and fourth arguments are both 50, whereas the other flow-mode entries pass
                // 300 and 5 with a second argument of 50.
                paramDef.SetApplianceData(50, 0, 50, 50, 50);
            }
            // The same paramDef variable is reused, but a new object is created before each Add,
            // so every appended entry is a separate definition.
            this.Parameters.Add(paramDef);

            // Parameterdefinities voor debietmodus 1
            paramDef = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the second, third and fourth arguments (50, 300, 5).
                // They differ only in the value passed first and last: 100 here, 150 for mode 2
                // and 225 for mode 3.
                paramDef.SetApplianceData(100, 50, 300, 5, 100);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor debietmodus 2
            paramDef = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(150, 50, 300, 5, 150);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor debietmodus 3
            paramDef = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(225, 50, 300, 5, 225);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor bypass-temperatuur
            paramDef = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Temperature entries pair DegrCelcius with the 0.1 factor, while their appliance data
            // are whole numbers. For example, 240 multiplied by that factor is 24.0, and the span
            // 150 to 350 becomes 15.0 to 35.0.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(240, 150, 350, 5, 240);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor bypass-temperatuur hysteresis
            paramDef = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            // Parameter 48 is appended directly after parameter 4, so the two bypass-temperature
            // entries sit side by side even though their numbers are far apart.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(20, 0, 50, 5, 20);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor bypass-modus
            paramDef = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Mode entries use NoUnit, factor 1.0, a false final flag and a fourth argument of 1.
            // Here the second and third arguments, 0 and 2, bracket the three integers 0, 1 and 2.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 2, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CV_WTW modus
            paramDef = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // CV_WTW mode spans only 0 to 1 and passes 0, as do EWT mode, RHT sensor present
                // and CO2 sensors activated.
                paramDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor onbalans modus
            paramDef = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Unbalance mode also spans 0 to 1, but unlike the other 0 to 1 entries it passes
                // 1, the top of its span.
                paramDef.SetApplianceData(1, 0, 1, 1, 1);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor onbalans debiet
            paramDef = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // Parameter 9 is the only flow entry with a negative second argument (-100 to 100,
            // centred on the 0 it passes). Its fourth argument is 1 rather than the 5 used by the
            // flow modes.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, -100, 100, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor extra heater type
            paramDef = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // Extra heater type spans 0 to 4, the same span used by INPUT1 mode, INPUT2 mode
                // and both CN coupling entries.
                paramDef.SetApplianceData(0, 0, 4, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor naverwarmer temperatuur
            paramDef = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // Parameter 11 passes 210 within 150 to 300; with the 0.1 factor, 210 corresponds
                // to 21.0.
                paramDef.SetApplianceData(210, 150, 300, 5, 210);
            }
            this.Parameters.Add(paramDef);

            // Parameterdefinities voor INPUT1-modus
            paramDef = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Parameters 12 to 17 and 18 to 23 form two blocks with the same units, factors and
            // spans. The only difference in their appliance data is the mode entry, which passes 0
            // here and 1 for parameter 18.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 4, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor INPUT1-Vmin
            paramDef = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            // Voltage entries also use the 0.1 factor, with a 0 to 100 span and a fourth argument
            // of 5. Vmin passes 0 and Vmax passes 100, the two ends of that span, so 100 × 0.1
            // gives 10.0 at the top.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 100, 5, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor INPUT1-Vmax
            paramDef = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(100, 0, 100, 5, 100);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CN1-koppeling
            paramDef = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 4, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CN1 INLET
            paramDef = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // CN1 inlet passes 5 within 0 to 7, as do CN1 exhaust and both CN2 inlet and
                // exhaust.
                paramDef.SetApplianceData(5, 0, 7, 1, 5);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CN1 exhaust
            paramDef = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(5, 0, 7, 1, 5);
            }
            this.Parameters.Add(paramDef);

            // Parameterdefinities voor INPUT2-modus
            paramDef = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                // This is the one value in the second input block that differs from its
                // counterpart in the first block: 1 instead of 0.
                paramDef.SetApplianceData(1, 0, 4, 1, 1);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor INPUT2-Vmin
            paramDef = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 100, 5, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor INPUT2-Vmax
            paramDef = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(100, 0, 100, 5, 100);
            }
            this.Parameters.Add(paramDef);

            // Parameterdefinities voor CN2-koppeling
            paramDef = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 4, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CN2 INLET
            paramDef = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(5, 0, 7, 1, 5);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CN2 exhaust
            paramDef = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(5, 0, 7, 1, 5);
            }
            this.Parameters.Add(paramDef);

            // Parameterdefinities voor EWT-modus
            paramDef = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor EWT min.-temperatuur
            paramDef = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // EWT min passes 50 within 0 to 100; with the 0.1 factor that is 5.0.
                paramDef.SetApplianceData(50, 0, 100, 5, 50);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor EWT max.-temperatuur
            paramDef = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                // EWT max passes 250 within 150 to 400. Its span does not overlap EWT min's, since
                // EWT min tops out at 100 and EWT max starts at 150.
                paramDef.SetApplianceData(250, 150, 400, 5, 250);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor RHTSensorPresent
            paramDef = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor RHTSensorSensitiviety
            paramDef = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            // Parameter 51 is the only NoUnit entry whose final flag is true. Its span of -2 to 2
            // is centred on the 0 it passes.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, -2, 2, 1, 0);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor1LowerLimit
            paramDef = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // Each of the four CO2 sensors gets a lower-limit and an upper-limit entry. All
                // use PPM, factor 1.0, the same 400 to 2000 span and 25 as fourth argument. Lower
                // limits pass 400, the bottom of the span.
                paramDef.SetApplianceData(400, 400, 2000, 25, 400);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor1UpperLimit
            paramDef = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // Upper limits pass 1200. Since 1200 − 400 = 800 = 32 × 25, the value lies on a
                // multiple of 25 counted from the bottom of the span.
                paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor2LowerLimit
            paramDef = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // Sensor 2 repeats sensor 1's lower-limit data exactly; changing one sensor's span
                // here does not change the others.
                paramDef.SetApplianceData(400, 400, 2000, 25, 400);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor2UpperLimit
            paramDef = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor3LowerLimit
            paramDef = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(400, 400, 2000, 25, 400);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor3UpperLimit
            paramDef = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // Sensor 3's upper limit, like every upper limit here, stays inside the 400 to
                // 2000 span shared with the lower limit, so lower and upper defaults never cross.
                paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor4LowerLimit
            paramDef = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(400, 400, 2000, 25, 400);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2Sensor4UpperLimit
            paramDef = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
            if (argFactoryDefaults)
            {
                // Sensor 4's upper limit is the last CO2 limit entry. All eight limit entries,
                // parameters 52 to 59, are appended in ascending number order.
                paramDef.SetApplianceData(1200, 400, 2000, 25, 1200);
            }
            this.Parameters.Add(paramDef);
            // Parameterdefinities voor CO2SensorsActivated
            paramDef = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Parameter 60 is the last entry appended, bringing the total to 38, the value of both
            // PARAMETER_COUNT constants. Adding or removing a definition without changing those
            // constants leaves ParameterCount out of step with Parameters.
            if (argFactoryDefaults)
            {
                paramDef.SetApplianceData(0, 0, 1, 1, 0);
            }
            // After this Add the constructor ends; it does not sort, check or deduplicate the
            // entries in Parameters.
            this.Parameters.Add(paramDef);

         }

        #endregion
    }
}
