using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair.Mivolia300WH32SC400
{


    public class Mivolia300WH32SC400ParameterSet_01 : FlairBaseParameterSet_01
    {
        public const byte CONTROLLER_CODE = 0x55;

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 10110;

        public const int PARAMETER_COUNT_BASIC = 33;
        public const int PARAMETER_COUNT_PLUS = 33;


        public Mivolia300WH32SC400ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
        {
            this.DateTimeStamp = DateTime.Now;
            this.ControllerCode = CONTROLLER_CODE;
            this.ParameterCount = PARAMETER_COUNT_BASIC;
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                // Mivolia 300-W H32S C400 Controller type 33 = Mivolia300-W_C400_H32S_Basic
                this.ControllerType = 33;
            }
            else
            {
                // Mivolia 300-W H32S C400 Controller type 34 = Mivolia300-W_C400_H32S_plus
                this.ControllerType = 34;
            }

            this.DefaultDescription = "Mivolia 300-W H32S C400";
            this.Description = this.DefaultDescription;

            // Definiere alle zugehörigen Parameter mit ihren Grenzen
            var parameter = new WTWParameterDefinition(33, PB033_FLOW_PRESET_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true); // Vitosoft 300-W Zuluftstufe Aus
            if (argFactoryDefaults) parameter.SetApplianceData(50, 0, 50, 50, 50);   // Default 50, Min 0, Max 50, Step 50, runtimevalue 50
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(1, PB001_FLOW_PRESET_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);     // Vitosoft 300-W Zuluftstufe 1
            if (argFactoryDefaults) parameter.SetApplianceData(100, 50, 400, 5, 100);   // Default 100, Min 50, Max 400, Step 5, runtimevalue 100
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(2, PB002_FLOW_PRESET_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);     // Vitosoft 300-W Zuluftstufe 2
            if (argFactoryDefaults) parameter.SetApplianceData(200, 50, 400, 5, 200);   // Default 200, Min 50, Max 400, Step 5, runtimevalue 200
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(3, PB003_FLOW_PRESET_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);     // Vitosoft 300-W Zuluftstufe 3
            if (argFactoryDefaults) parameter.SetApplianceData(300, 50, 400, 5, 300);   // Default 300, Min 50, Max 400, Step 5, runtimevalue 300
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(8, PB008_UNBALANCE_MODE, false);       // Vitosoft 300-W Unbalance "Zu-/Abluft"
            if (argFactoryDefaults) parameter.SetApplianceData(1, 0, 1, 1, 1);  // Default 1, Min 0, Max 1, Step 1, runtimevalue 1
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(9, PB009_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.Percentage, 0.1, false);           // Vitosoft 300-W Unbalance Fläche
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 200, 1, 0);    // Default 0, Min 0, Max 200, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(74, PB074_FLOW_OFFSET_INLET, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);           // Vitosoft 300-W Zuluft Air volume off set
            if (argFactoryDefaults) parameter.SetApplianceData(0, -150, 150, 1, 0); // Default 0, Min -150, Max 150, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(75, PB075_FLOW_OFFSET_EXHAUST, false, WTWParameterDefinition.UnitType.Percentage, 0.1, true);          // Vitosoft 300-W Abluft Air volume off set
            if (argFactoryDefaults) parameter.SetApplianceData(0, -150, 150, 1, 0); // Default 0, Min -150, Max 150, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(64, PB064_SWITCH_DEFAULT_POSITION, false);        // Vitosoft 300-W Tastschalter Default position
            if (argFactoryDefaults) parameter.SetApplianceData(1, 0, 1, 1, 1);  // Default 1, Min 0, Max 1, Step 1, runtimevalue 1
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(27, PB027_BYPASS_MODE, false);        // Vitosoft 300-W Bypass Betrieb
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 2, 1, 0);  // Default 0, Min 0, Max 2, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(5, PB005_BYPASS_TEMP_FROM_OUTSIDE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);             // Vitosoft 300-W Bypass außen Sollwert
            if (argFactoryDefaults) parameter.SetApplianceData(100, 70, 150, 1, 100);   // Default 100, Min 70, Max 150, Step 1, runtimevalue 100
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(48, PB048_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);       // Vitosoft 300-W Bypass Hysterese AUL
            if (argFactoryDefaults) parameter.SetApplianceData(20, 0, 50, 5, 20);   // Default 20, Min 0, Max 50, Step 5, runtimevalue 20
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(76, PB076_BYPASS_BOOST_MODE, false);        // Vitosoft 300-W Bypass Boost-Betrieb
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(77, PB077_BYPASS_BOOST_FLOW_PRESET, false);        // Vitosoft 300-W Bypass Boost-Luftstufe
            if (argFactoryDefaults) parameter.SetApplianceData(3, 0, 3, 1, 3);  // Default 3, Min 0, Max 3, Step 1, runtimevalue 3
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(78, PB078_FROST_START_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);                // Vitosoft 300-W Frost Schutz Start
            if (argFactoryDefaults) parameter.SetApplianceData(0, -15, 15, 1, 0);   // Default 0, Min -15, Max 15, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(98, PB098_FROST_MIN_INLET_TEMPERATURE, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);              // Vitosoft 300-W Frost Schutz, Zulufttemperatur, min.
            if (argFactoryDefaults) parameter.SetApplianceData(100, 70, 220, 5, 100);   // Default 100, Min 70, Max 220, Step 5, runtimevalue 100
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(79, PB079_FILTER_DAYS_BEFORE_WARNING, false, WTWParameterDefinition.UnitType.Day, 1.0, false);      // Vitosoft 300-W Tage bis Filterwechsel 
            if (argFactoryDefaults) parameter.SetApplianceData(365, 1, 365, 1, 365);    // Default 365, Min 1, Max 365, Step 1, runtimevalue 365
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(10, PB010_EXTERNAL_PREHEATER_MODE, false);        // Vitosoft 300-W Aemb Frostschutzregister Modusvorgabe
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(30, PB030_EXTERNAL_POSTHEATER_MODE, false);        // Vitosoft 300-W Aemb Nachheiz Modusvorgabe
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(11, PB011_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);              // Vitosoft 300-W Aemb Nachheiz Temperatur
            if (argFactoryDefaults) parameter.SetApplianceData(210, 150, 300, 5, 210);  // Default 210, Min 150, Max 300, Step 5, runtimevalue 210
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(60, PB060_CO2_SENSORS_ACTIVATED, false);        // Vitosoft 300-W Aemb CO2 Sensor aktiv
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(52, PB052_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor 1 untere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(400, 400, 2000, 25, 400);    // Default 400, Min 400, Max 2000, Step 25, runtimevalue 400
            this.Parameters.Add(parameter);
                                                                                                                                                                                                                                                
            parameter = new WTWParameterDefinition(53, PB053_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor 1 obere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(1200, 400, 2000, 25, 1200);  // Default 1200, Min 400, Max 2000, Step 25, runtimevalue 1200
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(54, PB054_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Fortluft untere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(400, 400, 2000, 25, 400);    // Default 400, Min 400, Max 2000, Step 25, runtimevalue 400
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(55, PB055_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Fortluft obere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(1200, 400, 2000, 25, 1200);  // Default 1200, Min 400, Max 2000, Step 25, runtimevalue 1200
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(56, PB056_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Zuluft untere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(400, 400, 2000, 25, 400);    // Default 400, Min 400, Max 2000, Step 25, runtimevalue 400
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(57, PB057_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Zuluft obere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(1200, 400, 2000, 25, 1200);  // Default 1200, Min 400, Max 2000, Step 25, runtimevalue 1200
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(58, PB058_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Aussenluft Zuluft untere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(400, 400, 2000, 25, 400);    // Default 400, Min 400, Max 2000, Step 25, runtimevalue 400
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(59, PB059_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);        // Vitosoft 300-W Aemb CO2 Sensor Aussenluft obere Schwelle
            if (argFactoryDefaults) parameter.SetApplianceData(1200, 400, 2000, 25, 1200);  // Default 1200, Min 400, Max 2000, Step 25, runtimevalue 1200
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(50, PB050_RHTSENSOR_PRESENT, false);        // Vitosoft 300-W RH/T Sensor vorhanden
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(51, PB051_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);          // Vitosoft 300-W RH/T Sensor Kompensation
            if (argFactoryDefaults) parameter.SetApplianceData(0, -2, 2, 1, 0); // Default 0, Min -2, Max 2, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(7, PB007_CV_WTW, false);        // Vitosoft 300-W CV wtw
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 1, 1, 0);  // Default 0, Min 0, Max 1, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);

            parameter = new WTWParameterDefinition(97, PB097_SIGNAL_OUTPUT_MODE, false);        // Vitosoft 300-W Ausgang Signalisierung 1-3 Modus
            if (argFactoryDefaults) parameter.SetApplianceData(0, 0, 3, 1, 0);  // Default 0, Min 0, Max 3, Step 1, runtimevalue 0
            this.Parameters.Add(parameter);
        }
    }
}
