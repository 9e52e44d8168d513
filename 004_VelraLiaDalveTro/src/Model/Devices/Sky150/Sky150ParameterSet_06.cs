/*
 * Builds the parameter definition list for one controller variant, chosen by the extension type
 * passed to the constructor. The constructor first fills header fields inherited from
 * WTWParameterFileHeader. It then appends WTWParameterDefinition objects to the inherited
 * Parameters list in a fixed sequence, and two blocks of that sequence are added only for
 * non-Basic extensions. When the factory-defaults flag is set, each definition also receives five
 * numbers through SetApplianceData before it is added; otherwise the same definitions are added
 * without that call. The string constants are the names handed to each definition, and the numeric
 * constants fill the header.
 */
using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Sky150
{
    /// <summary>
    /// Declares no instance fields of its own; all set-up happens once in the constructor, so a new
    /// instance already holds its complete Parameters list.
    /// </summary>
    public class Sky150ParameterSet_06 : WTWParameterFileHeader
    {
        #region Constants

        /// <summary>
        /// Must equal the number of Add calls each path makes, because the constructor writes it to
        /// ParameterCount. Basic adds 10 + 2 + 3 + 4 = 19 definitions. The non-Basic path adds a
        /// further 17 (numbers 10 to 26) and 9 (numbers 52 to 60), giving 19 + 17 + 9 = 45. Adding
        /// or removing a definition means changing the matching count here.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 19;
        public const int PARAMETER_COUNT_PLUS =  45;

        /// <summary>
        /// Written to ControllerCode for both variants; only the controller type and the parameter
        /// count differ between Basic and Plus.
        /// </summary>
        public const byte CONTROLLER_CODE       = 20;
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS  = 34;

        public const uint VALID_FIRST_VERSION = 10806;
        public const uint VALID_LAST_VERSION  = 99999;


        /// <summary>
        /// The two-digit number in each constant name matches the first argument of the definition
        /// that uses it, so P33_FLOW_MODE_0 goes with 33. The constants are grouped by topic, not
        /// sorted by that number.
        /// </summary>
        public const string P33_FLOW_MODE_0   = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1   = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2   = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3   = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP   = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST   = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE   = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW        = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE= "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW= "parameterSetDescriptionUnbalanceFlow";

        /// <summary>
        /// The constants from here to P26 are used only inside the first non-Basic block, so a
        /// Basic set never contains them.
        /// </summary>
        public const string P10_EXTRA_HEATER_TYPE= "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP  = "parameterSetDescriptionPostheaterTemp";
        public const string P12_INPUT1_MODE      = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN      = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX      = "parameterSetDescriptionInput1VMax";
        public const string P15_CN1_COUPLING     = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET        = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST      = "parameterSetDescriptionCN1Exhaust";
        public const string P18_INPUT2_MODE      = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN      = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX      = "parameterSetDescriptionInput2VMax";
        public const string P21_CN2_COUPLING     = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET        = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST      = "parameterSetDescriptionCN2Exhaust";
        public const string P24_EWT_MODE         = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN     = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX     = "parameterSetDescriptionEWTTempMax";

        /// <summary>
        /// P50 and P51 are used on every path, while the CO2 limits P52 to P59 and the activation
        /// flag P60 are used only outside Basic.
        /// </summary>
        public const string P50_RHTSENSOR_PRESENT     = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const string P60_CO2_SENSORS_ACTIVATED    = "parameterSetDescriptionCO2SensorsActivated";

        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
        /// <summary>
        /// Declared beside 63 and 64 and added in that same position, so 69 comes before the Modbus
        /// entries 65 to 68 in the list.
        /// </summary>
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning";

        public const string P65_MODBUS_INTERFACE   = "parameterSetDescriptionModbusInterface";
        public const string P66_MODBUS_SLAVE_ADDRESS   = "parameterSetDescriptionModbusSlaveAddress";
        public const string P67_MODBUS_SPEED   = "parameterSetDescriptionModbusSpeed";
        public const string P68_MODBUS_PARITY   = "parameterSetDescriptionModbusParity";

        #endregion

        /// <summary>
        /// Any extension other than Basic is handled as Plus, with no separate check for other enum
        /// values. The factory-defaults flag changes only whether SetApplianceData runs, never
        /// which definitions are added or in what order.
        /// </summary>
        public Sky150ParameterSet_06(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            // Local clock time taken once at construction; later changes to the parameters do not
            // update it here.
            DateTimeStamp = DateTime.Now;
            ControllerCode = Sky150ParameterSet_06.CONTROLLER_CODE;

            // Both branches assign the same default description text; they differ only in
            // controller type (33 against 34) and parameter count (19 against 45).
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                ControllerType = Sky150ParameterSet_06.CONTROLLER_TYPE_BASIC;
                ParameterCount = Sky150ParameterSet_06.PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-/FWL-F-150 Excellent"; 
            }
            else
            {
                ControllerType = Sky150ParameterSet_06.CONTROLLER_TYPE_PLUS;
                ParameterCount = Sky150ParameterSet_06.PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-/FWL-F-150 Excellent";
            }

            // Has to follow the branch above, which is where DefaultDescription receives its value
            // for either extension.
            Description = DefaultDescription;


            // Parameter 33 is added first, ahead of 1 to 3, so the Parameters list is not ordered
            // by number. Anything reading it by position sees 33, 1, 2, 3, 4, 48, 27, 7, 8, 9 in
            // that order.
            WTWParameterDefinition myFlowMode0= new WTWParameterDefinition(33, Sky150ParameterSet_06.P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // In every SetApplianceData call in this constructor, the first and fifth numbers are
            // equal and lie between the second and third; here 30 sits within 0 to 50.
            if (argFactoryDefaults) myFlowMode0.SetApplianceData(30, 0, 50, 30 , 30);
            Parameters.Add(myFlowMode0);

            WTWParameterDefinition myFlowMode1 = new WTWParameterDefinition(1, Sky150ParameterSet_06.P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // The flow modes 1 to 3 share the range 30 to 150, and their factory values rise in
            // steps of 25: 75, 100, 125.
            if (argFactoryDefaults) myFlowMode1.SetApplianceData(75, 30, 150, 5 , 75);
            Parameters.Add(myFlowMode1);

            WTWParameterDefinition myFlowMode2 = new WTWParameterDefinition(2, Sky150ParameterSet_06.P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) myFlowMode2.SetApplianceData(100, 30, 150, 5 , 100);
            Parameters.Add(myFlowMode2);

            WTWParameterDefinition myFlowMode3 = new WTWParameterDefinition(3, Sky150ParameterSet_06.P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults) myFlowMode3.SetApplianceData(125, 30, 150, 5 , 125);
            Parameters.Add(myFlowMode3);

            // Temperature and voltage definitions pass 0.1 where flow, mode, PPM and percentage
            // definitions pass 1.0. Their numbers are correspondingly ten times larger, for
            // example 240 inside a range of 150 to 350 here.
            WTWParameterDefinition myBypassTemp = new WTWParameterDefinition(4, Sky150ParameterSet_06.P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) myBypassTemp.SetApplianceData(240, 150, 350, 5 , 240);
            Parameters.Add(myBypassTemp);

            // Number 48 is placed directly after the bypass temperature rather than in numeric
            // order.
            WTWParameterDefinition myBypassTempHyst = new WTWParameterDefinition(48, Sky150ParameterSet_06.P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults) myBypassTempHyst.SetApplianceData(20, 0, 50, 5 , 20);
            Parameters.Add(myBypassTempHyst);

            // Mode-style entries use NoUnit with 1.0 and pass false as the last argument; their
            // ranges stay small, 0 to 2 here.
            WTWParameterDefinition myBypassMode = new WTWParameterDefinition(27, Sky150ParameterSet_06.P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) myBypassMode.SetApplianceData(0, 0, 2, 1, 0);
            Parameters.Add(myBypassMode);

            WTWParameterDefinition myCvWtw = new WTWParameterDefinition(7, Sky150ParameterSet_06.P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) myCvWtw.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(myCvWtw);

            WTWParameterDefinition myUnbalanceMode = new WTWParameterDefinition(8, Sky150ParameterSet_06.P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) myUnbalanceMode.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(myUnbalanceMode);

            WTWParameterDefinition myUnbalanceFlow = new WTWParameterDefinition(9, Sky150ParameterSet_06.P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            // The only flow entry with a negative lower end, running from -50 to 50 with 0 set in
            // the middle.
            if (argFactoryDefaults) myUnbalanceFlow.SetApplianceData(0, -50, 50, 1, 0);
            Parameters.Add(myUnbalanceFlow);

            // First non-Basic block: seventeen definitions numbered 10 through 26 without gaps,
            // placed after 9 and before 50 in the list.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                WTWParameterDefinition myExtraHeaterTyoe = new WTWParameterDefinition(10, Sky150ParameterSet_06.P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myExtraHeaterTyoe.SetApplianceData(0, 0, 2, 1, 0);
                Parameters.Add(myExtraHeaterTyoe);

                WTWParameterDefinition myExtraPostheaterTemp = new WTWParameterDefinition(11, Sky150ParameterSet_06.P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) myExtraPostheaterTemp.SetApplianceData(210, 150, 300, 5 , 210);
                Parameters.Add(myExtraPostheaterTemp);

                WTWParameterDefinition myInput1Mode= new WTWParameterDefinition(12, Sky150ParameterSet_06.P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myInput1Mode.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(myInput1Mode);

                // Voltage entries share the 0.1 factor with temperatures. Minimum and maximum for
                // each input both use the range 0 to 100, with the minimum set to 0 and the
                // maximum set to 100.
                WTWParameterDefinition myInput1VMin = new WTWParameterDefinition(13, Sky150ParameterSet_06.P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) myInput1VMin.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(myInput1VMin);

                WTWParameterDefinition myInput1VMax = new WTWParameterDefinition(14, Sky150ParameterSet_06.P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) myInput1VMax.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(myInput1VMax);

                WTWParameterDefinition myCN1Coupling = new WTWParameterDefinition(15, Sky150ParameterSet_06.P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCN1Coupling.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(myCN1Coupling);

                WTWParameterDefinition myCN1Inlet = new WTWParameterDefinition(16, Sky150ParameterSet_06.P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                // The inlet and exhaust entries for both CN1 and CN2 use the same 0 to 7 range,
                // each set to 5.
                if (argFactoryDefaults) myCN1Inlet.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(myCN1Inlet);

                WTWParameterDefinition myCN1Exhaust = new WTWParameterDefinition(17, Sky150ParameterSet_06.P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCN1Exhaust.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(myCN1Exhaust);

                WTWParameterDefinition myInput2Mode = new WTWParameterDefinition(18, Sky150ParameterSet_06.P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                // Input 2 starts with mode 1 while input 1 starts with mode 0, although both allow
                // 0 to 4.
                if (argFactoryDefaults) myInput2Mode.SetApplianceData(1, 0, 4, 1, 1);
                Parameters.Add(myInput2Mode);

                WTWParameterDefinition myInput2VMin = new WTWParameterDefinition(19, Sky150ParameterSet_06.P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) myInput2VMin.SetApplianceData(0, 0, 100, 5, 0);
                Parameters.Add(myInput2VMin);

                WTWParameterDefinition myInput2VMax = new WTWParameterDefinition(20, Sky150ParameterSet_06.P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults) myInput2VMax.SetApplianceData(100, 0, 100, 5, 100);
                Parameters.Add(myInput2VMax);

                WTWParameterDefinition myCN2Coupling = new WTWParameterDefinition(21, Sky150ParameterSet_06.P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCN2Coupling.SetApplianceData(0, 0, 4, 1, 0);
                Parameters.Add(myCN2Coupling);

                WTWParameterDefinition myCN2Inlet = new WTWParameterDefinition(22, Sky150ParameterSet_06.P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCN2Inlet.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(myCN2Inlet);

                WTWParameterDefinition myCN2Exhaust = new WTWParameterDefinition(23, Sky150ParameterSet_06.P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCN2Exhaust.SetApplianceData(5, 0, 7, 1, 5);
                Parameters.Add(myCN2Exhaust);

                WTWParameterDefinition myEWTMode = new WTWParameterDefinition(24, Sky150ParameterSet_06.P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myEWTMode.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(myEWTMode);

                // The EWT minimum allows 0 to 100 and the maximum allows 150 to 400. Because the
                // ranges do not overlap, any in-range pair keeps the minimum below the maximum, as
                // the factory pair 50 and 250 does.
                WTWParameterDefinition myEWTTempMin = new WTWParameterDefinition(25, Sky150ParameterSet_06.P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) myEWTTempMin.SetApplianceData(50, 0, 100, 5 , 50);
                Parameters.Add(myEWTTempMin);

                WTWParameterDefinition myEWTTempMax = new WTWParameterDefinition(26, Sky150ParameterSet_06.P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults) myEWTTempMax.SetApplianceData(250, 150, 400, 5 , 250);
                Parameters.Add(myEWTTempMax);
            }

            // Added on every path, after the first non-Basic block when that is present, so in a
            // Plus set the RHT entries sit between 26 and 52.
            WTWParameterDefinition myRHTSensorPresent = new WTWParameterDefinition(50, Sky150ParameterSet_06.P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) myRHTSensorPresent.SetApplianceData(0, 0, 1, 1, 0);
            Parameters.Add(myRHTSensorPresent);

            // Takes signed values from -2 to 2 and, unlike the other NoUnit entries, passes true
            // as the last argument.
            WTWParameterDefinition myRHTSensorSensitivity = new WTWParameterDefinition(51, Sky150ParameterSet_06.P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults) myRHTSensorSensitivity.SetApplianceData(0, -2, 2, 1, 0);
            Parameters.Add(myRHTSensorSensitivity);

            // Second non-Basic block: nine definitions, made up of four lower and upper CO2 pairs
            // (52 to 59) and the activation flag 60.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                WTWParameterDefinition myCO2Sensor1LowerLimit = new WTWParameterDefinition(52, Sky150ParameterSet_06.P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                // Every lower and upper limit uses the same range of 400 to 2000, with 25 as the
                // fourth number. The factory lower value 400 sits at the bottom of the range and
                // the upper value 1200 inside it, so a pair's ordering comes only from the values
                // chosen.
                if (argFactoryDefaults) myCO2Sensor1LowerLimit.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(myCO2Sensor1LowerLimit);

                WTWParameterDefinition myCO2Sensor1UpperLimit = new WTWParameterDefinition(53, Sky150ParameterSet_06.P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor1UpperLimit.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(myCO2Sensor1UpperLimit);

                WTWParameterDefinition myCO2Sensor2LowerLimit = new WTWParameterDefinition(54, Sky150ParameterSet_06.P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor2LowerLimit.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(myCO2Sensor2LowerLimit);

                WTWParameterDefinition myCO2Sensor2UpperLimit = new WTWParameterDefinition(55, Sky150ParameterSet_06.P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor2UpperLimit.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(myCO2Sensor2UpperLimit);

                WTWParameterDefinition myCO2Sensor3LowerLimit = new WTWParameterDefinition(56, Sky150ParameterSet_06.P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor3LowerLimit.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(myCO2Sensor3LowerLimit);

                WTWParameterDefinition myCO2Sensor3UpperLimit = new WTWParameterDefinition(57, Sky150ParameterSet_06.P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor3UpperLimit.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(myCO2Sensor3UpperLimit);

                WTWParameterDefinition myCO2Sensor4LowerLimit = new WTWParameterDefinition(58, Sky150ParameterSet_06.P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor4LowerLimit.SetApplianceData(400, 400, 2000, 25, 400);
                Parameters.Add(myCO2Sensor4LowerLimit);

                WTWParameterDefinition myCO2Sensor4UpperLimit = new WTWParameterDefinition(59, Sky150ParameterSet_06.P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults) myCO2Sensor4UpperLimit.SetApplianceData(1200, 400, 2000, 25, 1200);
                Parameters.Add(myCO2Sensor4UpperLimit);

                WTWParameterDefinition myCO2SensorsActivated = new WTWParameterDefinition(60, Sky150ParameterSet_06.P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults) myCO2SensorsActivated.SetApplianceData(0, 0, 1, 1, 0);
                Parameters.Add(myCO2SensorsActivated);
            }

            // Percentage entry allowing 90 to 110, centred on 100.
            WTWParameterDefinition myFlowCorrection = new WTWParameterDefinition(63, Sky150ParameterSet_06.P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults) myFlowCorrection.SetApplianceData(100, 90, 110, 1, 100);
            Parameters.Add(myFlowCorrection);

            WTWParameterDefinition mySetDefaultPosition = new WTWParameterDefinition(64, Sky150ParameterSet_06.P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // The range 0 to 1 makes this a two-way choice, with 1 set by default.
            if (argFactoryDefaults) mySetDefaultPosition.SetApplianceData(1, 0, 1, 1, 1);
            Parameters.Add(mySetDefaultPosition);

            WTWParameterDefinition myFilterWarningDaysLimit = new WTWParameterDefinition(69, Sky150ParameterSet_06.P69_MAX_FILTER_DAYS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Allows 1 to 365 with 90 set, so zero lies outside the range.
            if (argFactoryDefaults) myFilterWarningDaysLimit.SetApplianceData(90, 1, 365, 1, 90);
            Parameters.Add(myFilterWarningDaysLimit);


            // The Modbus entries 65 to 68 close the list on every path, coming after 63, 64 and
            // 69. This entry is the only one with a fourth number of 2.
            WTWParameterDefinition myModbusInterface = new WTWParameterDefinition(65, Sky150ParameterSet_06.P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults) myModbusInterface.SetApplianceData(1, 0, 3, 2, 1);
            Parameters.Add(myModbusInterface);

            WTWParameterDefinition myModbusSlaveAddress = new WTWParameterDefinition(66, Sky150ParameterSet_06.P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // The range 1 to 247 matches the span of individual slave addresses in the Modbus
            // standard, with 11 set.
            if (argFactoryDefaults) myModbusSlaveAddress.SetApplianceData(11, 1, 247, 1, 11);
            Parameters.Add(myModbusSlaveAddress);

            WTWParameterDefinition myModbusSpeed = new WTWParameterDefinition(67, Sky150ParameterSet_06.P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Speed is held as a choice number from 0 to 7 rather than as a rate, with 3 set by
            // default.
            if (argFactoryDefaults) myModbusSpeed.SetApplianceData(3, 0, 7, 1, 3);
            Parameters.Add(myModbusSpeed);

            WTWParameterDefinition myModbusParity = new WTWParameterDefinition(68, Sky150ParameterSet_06.P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            // Last Add in the constructor on both paths, so it is the final entry whether the list
            // holds 19 or 45 definitions.
            if (argFactoryDefaults) myModbusParity.SetApplianceData(1, 0, 3, 1, 1);
            Parameters.Add(myModbusParity);
        }
    }
}
