/*
 * Builds the parameter list for one CWL-400 Excellent controller layout, in a Basic or a Plus form
 * chosen by the extension argument. The constructor first fills the inherited header fields: time
 * stamp, controller code and type, parameter count and description. It then appends one
 * WTWParameterDefinition per parameter to the inherited Parameters collection, in a fixed order.
 * Plus-only parameters come in two blocks placed inside the shared sequence, so the shared entries
 * keep the same relative order in both layouts. When factory defaults are requested, each
 * definition also receives five numeric values before it is added.
 */
namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
    using static VelraLia.DalveTro.Common.ApplianceCommon;
    using VelraLia.DalveTro.Model.ParameterSet;
    using System;

    /// <summary>
    /// Each instance holds one complete parameter set. All behaviour is in the constructor; the
    /// class adds only constants on top of the header base.
    /// </summary>
    public class Excellent400ParameterSet_03: WTWParameterFileHeader
    {
        //------------------------------------------------------
        #region constants

            // 13 decimal ManageParameters. Number of parameters in this set
        public const int PARAMETER_COUNT_BASIC = 13; //decimal

            // 39 decimal ManageParameters. Number of parameters in this set
        public const int PARAMETER_COUNT_PLUS = 39; //decimal
        
        // $11 (17 decimal) is the shortname of the CWL-400 device
        public const byte CONTROLLER_CODE = 0x11;

        // $21 (33 decimal) is the longname of the CWL-400 device:
        public const byte CONTROLLER_TYPE_BASIC = 0x21;

        // $22 (34 decimal) is the longname of the CWL-400 device:
        public const byte CONTROLLER_TYPE_PLUS = 0x22;

        // 10604 decimal is the first version that is implemented:
        public const UInt32 VALID_FIRST_VERSION = 10604;

        // 10605 decimal is the last version that is implemented:
        public const UInt32 VALID_LAST_VERSION = 10605;

        /// <summary>
        /// Text keys passed as the description argument of each definition. The number after P,
        /// read as decimal, equals the byte id used with the key in the constructor: P33 goes with
        /// 0x21, P48 with 0x30, P60 with 0x3C.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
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


        #endregion constants

        //------------------------------------------------------
        public Excellent400ParameterSet_03(ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local wall-clock time of construction, not UTC.
            DateTimeStamp = System.DateTime.Now;

            // The controller code is shared by both variants; only type, count and description are
            // chosen below.
            ControllerCode = CONTROLLER_CODE;
            // Only Basic takes this branch. Any other ExtensionType value builds the Plus layout,
            // matching the two != Basic checks further down.
            if(argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                // ParameterCount is set before the list is built and is not derived from it, so it
                // must equal the number of Parameters.Add calls this variant reaches. For Basic
                // that is 10 shared entries before the first Plus block plus 3 after it, giving
                // 13.
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-400 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                // Plus reaches the 13 shared entries, 17 in the first Plus block and 9 CO2
                // entries: 13 + 17 + 9 = 39. Adding or removing a definition for either variant
                // means changing the matching PARAMETER_COUNT constant.
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-400 Excellent";
            }

            // Both branches set the same default text, so the description does not tell the
            // variants apart; ControllerType does.
            Description = DefaultDescription;

            // One variable is reused for every definition. Each new object is fully configured
            // before Parameters.Add and is not touched after the variable moves on to the next
            // one.
            WTWParameterDefinition tmpPD;

            // Constructor arguments are the byte id, the description key, a flag that is false in
            // every call here, the unit, a factor of 1 or 0.1, and a final flag that varies per
            // parameter. The order of Add calls fixes the order of entries in Parameters, which is
            // not the order of the ids; 0x21 comes first.
            tmpPD = new WTWParameterDefinition(0x21, P33_FLOW_MODE_0,        false, WTWParameterDefinition.UnitType.M3PerHour, 1, true );
            // Values are set only with factory defaults; without them the definition is added as
            // constructed, and the list still gets every entry. In every call here the first and
            // fifth values are equal and lie between the second and third. Here 50 lies within
            // 0..50, and the fourth value 50 equals that whole span.
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(50, 0, 50, 50, 50); }
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x01, P01_FLOW_MODE_1,        false, WTWParameterDefinition.UnitType.M3PerHour, 1, true );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(100, 50, 400, 5, 100); }
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x02, P02_FLOW_MODE_2,        false, WTWParameterDefinition.UnitType.M3PerHour, 1, true );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(200, 50, 400, 5, 200); }
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x03, P03_FLOW_MODE_3,        false, WTWParameterDefinition.UnitType.M3PerHour, 1, true );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(300, 50, 400, 5, 300); }
            Parameters.Add(tmpPD);

            // First parameter with the 0.1 factor. The values 240, 150 and 350 are still passed as
            // integers; the factor goes only to the constructor.
            tmpPD = new WTWParameterDefinition(0x04, P04_BYPASS_TEMP,        false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(240, 150, 350, 5, 240); }
            Parameters.Add(tmpPD);

            // Uses the same unit and 0.1 factor as the bypass temperature above. Its id 0x30
            // breaks the running sequence but follows the P48 naming rule.
            tmpPD = new WTWParameterDefinition(0x30, P48_BYPASS_TEMP_HYST,   false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(20, 0, 50, 5, 20); }


            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x1B, P27_BYPASS_MODE,        false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 2, 1, 0); } // 0=NONE, 1=ON-OFF, 2=TOD 
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x07, P07_CV_WTW,             false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 1, 1, 0); } // 0=CV, 1=WTW
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x08, P08_UNBALANCE_MODE,     false, WTWParameterDefinition.UnitType.NoUnit, 1, false); 
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1, 0, 1, 1, 1); } // 0=NONE, 1=AUTO 
            Parameters.Add(tmpPD);

            tmpPD = new WTWParameterDefinition(0x09, P09_UNBALANCE_FLOW,     false, WTWParameterDefinition.UnitType.M3PerHour, 1, true );
            // First value lies within -100..100, a signed span; the sensitivity at 0x33 is the
            // only other signed one, at -2..2.
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, -100, 100, 1, 0); } 
            Parameters.Add(tmpPD);

            // First Plus-only block: 17 definitions with the consecutive ids 0x0A through 0x1A (10
            // to 26 decimal). It sits between the unbalance flow and the RHT sensor entries.
            if(argExtension != ExtensionType.Basic)
            {
                tmpPD = new WTWParameterDefinition(0x0A, P10_EXTRA_HEATER_TYPE,  false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 2, 1, 0); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x0B, P11_POSTHEATER_TEMP,    false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(210, 150, 300, 5, 210); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x0C, P12_INPUT1_MODE,        false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 4, 1, 0); } // 0=NONE, 1=VO-SENSOR, 2=RH-SENSOR, 3=BOOST-OFF, 4=BOOST-ON 
                Parameters.Add(tmpPD);

                // Input 1 VMin and VMax both take 0 and 100 as second and third values. Their
                // factory first values, 0 and 100, sit at the two ends of that span.
                tmpPD = new WTWParameterDefinition(0x0D, P13_INPUT1_VMIN,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 100, 5, 0); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x0E, P14_INPUT1_VMAX,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(100, 0, 100, 5, 100); }
                Parameters.Add(tmpPD);

                // Both couplings, 0x0F and 0x15, take 0 within 0..4. All four inlet and exhaust
                // entries (0x10, 0x11, 0x16, 0x17) take 5 within 0..7.
                tmpPD = new WTWParameterDefinition(0x0F, P15_CN1_COUPLING,       false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 4, 1, 0); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x10, P16_CN1_INLET,          false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x11, P17_CN1_EXHAUST,        false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x12, P18_INPUT2_MODE,        false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                // Input 2 differs from input 1 only in its first and fifth values, which are 1
                // instead of 0 under factory defaults.
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1, 0, 4, 1, 1); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x13, P19_INPUT2_VMIN,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 100, 5, 0); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x14, P20_INPUT2_VMAX,        false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(100, 0, 100, 5, 100); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x15, P21_CN2_COUPLING,       false, WTWParameterDefinition.UnitType.NoUnit, 1, false ); 
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 4, 1, 0); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x16, P22_CN2_INLET,          false, WTWParameterDefinition.UnitType.NoUnit, 1, false ); 
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x17, P23_CN2_EXHAUST,        false, WTWParameterDefinition.UnitType.NoUnit, 1, false ); 
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(5, 0, 7, 1, 5); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x18, P24_EWT_MODE,           false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 1, 1, 0); } // 0=MIN/MAX, 1=AUTO
                Parameters.Add(tmpPD);

                // The EWT minimum and maximum use separate spans, 0..100 and 150..400. Their
                // factory values, 50 and 250, therefore keep the minimum below the maximum.
                tmpPD = new WTWParameterDefinition(0x19, P25_EWT_TEMP_MIN,       false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(50, 0, 100, 5, 50); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x1A, P26_EWT_TEMP_MAX,       false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(250, 150, 400, 5, 250); }
                Parameters.Add(tmpPD);
            }

            // Shared tail for both variants. These three entries are the 11th to 13th for Basic
            // and the 28th to 30th for Plus (10 shared + 17 Plus = 27 before them).
            tmpPD = new WTWParameterDefinition(0x32, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1, false );
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 1, 1, 0); } 
            Parameters.Add(tmpPD);

            // Signed span -2..2 with factory value 0 in the middle. Its final constructor flag is
            // true, unlike the sensor-present entry above.
            tmpPD = new WTWParameterDefinition(0x33, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1, true);
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, -2, 2, 1, 0); } 
            Parameters.Add(tmpPD);

            // Percentage unit with factor 1; factory value 10 within 0..100, fourth value 5.
            tmpPD = new WTWParameterDefinition(0x1D, P29_BACKLIGHT_LEVEL,   false, WTWParameterDefinition.UnitType.Percentage, 1, false);
            if (argFactoryDefaults == true) { tmpPD.SetApplianceData(10, 0, 100, 5, 10); } 
            Parameters.Add(tmpPD);

            // Second Plus-only block: nine CO2 entries after the backlight. They are four
            // lower/upper pairs with ids 0x34 through 0x3B, then the activation entry at 0x3C.
            if(argExtension != ExtensionType.Basic)
            {
                tmpPD = new WTWParameterDefinition(0x34, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                // Lower and upper limits of all four sensors share the span 400..2000, with fourth
                // value 25. The factory values are 400 for each lower limit, the bottom of the
                // span, and 1200 for each upper limit.
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x35, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x36, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x37, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x38, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x39, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x3A, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(400, 400, 2000, 25, 400); }
                Parameters.Add(tmpPD);

                tmpPD = new WTWParameterDefinition(0x3B, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(1200, 400, 2000, 25, 1200); }
                Parameters.Add(tmpPD);

                // A 0..1 entry with factory value 0, the same five values the RHT sensor present
                // entry at 0x32 uses.
                tmpPD = new WTWParameterDefinition(0x3C, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
                if (argFactoryDefaults == true) { tmpPD.SetApplianceData(0, 0, 1, 1, 0); }
                Parameters.Add(tmpPD);
            }
        }
    }
}
