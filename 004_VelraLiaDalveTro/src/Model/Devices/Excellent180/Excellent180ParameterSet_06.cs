using System;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.Model.Devices.Excellent180
{
    public class Excellent180ParameterSet_06: WTWParameterFileHeader
    {
        public const int PARAMETER_COUNT_BASIC = 26;
        public const int PARAMETER_COUNT_PLUS = 47;
        public const byte CONTROLLER_CODE = 0x15;
        public const byte CONTROLLER_TYPE_BASIC = 0x21;
        public const byte CONTROLLER_TYPE_PLUS = 0x22;
        public const uint VALID_FIRST_VERSION = 10806;
        public const uint VALID_LAST_VERSION  = 99999;

        // Param 33
        // Name:        Standaard debietstand bypass gesloten
        // Beschrijving:Stand 0 wordt gebruikt indien bypass gesloten is

        // Param 1
        // Name:        Debietstand 1
        // Beschrijving:Debietregeling voor de laagste stand

        // Param 2
        // Name:        Debietstand 2
        // Beschrijving:Debietregeling voor de tweede stand

        // Param 3
        // Name:        Debietstand 3
        // Beschrijving:Debietregeling voor de derde stand

        // Param 4
        // Name:        Bypass temperatuur
        // Beschrijving:Toevoer temperatuur boven welke de bypass opent
        //              (mits omstandigheden aanwezig zijn)

        // Param 48
        // Name:        Bypass temperatuur hysterese

        // Param 27
        // Name:        Bypass modus
        // Beschrijving:0 = normaal
        //              1 = run/end3 gesloten
        //              2 = run/end3 geopend

        // Param 7
        // Name:        CV inpassing modus
        // Beschrijving:0 = Natuurlijk - 0V Toevoer - 10V Afvoer
        //              1 = Tegengesteld - 10V Toevoer - 0V Afvoer

        // Param 8
        // Name:        Onbalansmodus
        // Beschrijving:0 = vaste uitbalancering werkt
        //              1 = functie onbalansering werkt

        // Param 9
        // Name:        Onbalansdebiet
        // Beschrijving:Meer afvoer bij negatieve waarde, meer toevoer bij positieve waarde

        // Param 49
        // Name:        Voorverwarmer aanwezig
        // Beschrijving:0 = Geen voorverwarmer
        //              1 = Voorverwarmer aangesloten

        // Param 10
        // Name:        Type naverwarmer
        // Beschrijving:0 = uit
        //              1 = open regeling 0 - 10V met potmeter
        //              2 = bediening van buitenaf 0 - 24V

        // Param 11
        // Name:        Terugstelpunt naverwarmer
        // Beschrijving:Eindtemperatuur ingeval van naverwarmer

        // Param 12
        // Name:        Stuuringang 1 Modus
        // Beschrijving:Hoe kan de installatie worden bediend?
        //              Geen / RTUa= ruimtetemperatuur / RTUf= ruimtetemperatuur / spanningssturing / druksturing
        
        // Param 13
        // Name:        Stuuringang 1 Vmin
        // Beschrijving:Grenswaarde 1 van de stuuringang / VC sensor

        // Param 14
        // Name:        Stuuringang 1 Vmax
        // Beschrijving:Grenswaarde 2 van de stuuringang / VC sensor

        // Param 15
        // Name:        Koppeling CN1 Externe bediening
        // Beschrijving:Selecteert de alarmstatus die gebruikt wordt voor het CN1 relais

        // Param 16
        // Name:        CN1 CWL toevoer
        // Beschrijving:De toevoer van de CWL wordt geregeld

        // Param 17
        // Name:        CN1 CWL afvoer
        // Beschrijving:CN1 contact activeert met debietstand 3
        
        // Param 18
        // Name:        Stuuringang 2 Modus
        // Beschrijving:Hoe kan de installatie worden bediend?
        //              Geen / RTUa= ruimtetemperatuur / RTUf= ruimtetemperatuur / spanningssturing / druksturing

        // Param 19
        // Name:        Stuuringang 2 Vmin
        // Beschrijving:Grenswaarde 1 van de stuuringang / VC sensor

        // Param 20
        // Name:        Stuuringang 2 Vmax
        // Beschrijving:Grenswaarde 2 van de stuuringang / VC sensor

        // Param 21
        // Name:        Koppeling CN2 Externe bediening
        // Beschrijving:Selecteert de alarmstatus die gebruikt wordt voor het CN2 relais

        // Param 22
        // Name:        CN2 CWL toevoer
        // Beschrijving:De toevoer van de CWL wordt geregeld

        // Param 23
        // Name:        CN2 CWL afvoer
        // Beschrijving:CN2 contact activeert met debietstand 3

        // Param 24
        // Name:        Afvoer modus
        // Beschrijving:0 = Geen luchtkwaliteit sensor aangesloten
        //              1 = Luchtkwaliteit sensor aangesloten

        // Param 25
        // Name:        Satellite EWT min temp
        // Beschrijving:Minimale ingestelde afvoertemperatuur van de luchtkwaliteitsensor
        //              Dit resultaat leidt tot het NIET beschikbaar zijn van het bypass proces
        //              Indien de temperatuur te hoog kan zijn, is de ventilatie aan ‘max’

        // Param 26
        // Name:        Satellite EWT max temp
        // Beschrijving:Maximale ingestelde afvoertemperatuur van de luchtkwaliteitsensor -> zie sensorinstelling

        // Param 50
        // Name:        RHTn sensor present
        // Beschrijving:0 = Geen RHT sensor aangesloten
        //              1 = RHT sensor aangesloten

        // Param 51
        // Name:        RHTn sensor sensitivity
        // Beschrijving:wijding van de gevoeligheidsinstelling van de RHTn sensor.
        //              1 toename in instelling kan normaliter wijzen op 5% toename in luchtvochtigheid bij het instelpunt

        // Param 29
        // Name:        Backlight level

        // Param 52
        // Name:        CO2 sensor1 lower limit
        // Beschrijving:Lower limit CO2 level in PPM

        // Param 53
        // Name:        CO2 sensor1 upper limit
        // Beschrijving:Upper limit CO2 level in PPM

        // Param 54
        // Name:        CO2 sensor2 lower limit
        // Beschrijving:Lower limit CO2 level in PPM

        // Param 55
        // Name:        CO2 sensor2 upper limit
        // Beschrijving:Upper limit CO2 level in PPM

        // Param 56
        // Name:        CO2 sensor3 lower limit
        // Beschrijving:Lower limit CO2 level in PPM

        // Param 57
        // Name:        CO2 sensor3 upper limit
        // Beschrijving:Upper limit CO2 level in PPM

        // Param 58
        // Name:        CO2 sensor4 lower limit
        // Beschrijving:Lower limit CO2 level in PPM

        // Param 59
        // Name:        CO2 sensor4 upper limit
        // Beschrijving:Upper limit CO2 level in PPM

        // Param 60
        // Name:        CO2 sensors activated
        // Beschrijving:0 = No CO2 sensor present
        //              1 = CO2 sensors present

        // Param 63
        // Name:        Flowcorrection in %
        // Beschrijving:Flowcorrection multiplies every existing default and parameter valeus

        // Param 64
        // Name:        Switch default position
        // Beschrijving:0 = Front door
        //              1 = Bypass

        // Param 69
        // Name:        Max. number of days filter
        // Beschrijving:Aantal dagen filterlevensduur

        // Param 65-68
        // Name:        Modbus parameter set
        
        // Modbus interface to connect
        // 0 = No modbus functionality

        // Modbus slave address.
        // Range: 1 – 247.
        // Attention: if modbus functionality is used, each
        // unit should have a unique slave address!

        // Modbus communication speed.
        // 0 = 1200 bit/s
        // 1 = 2400 bit/s
        // 2 = 4800 bit/s
        // 3 = 9600 bit/s
        // 4 = 19200 bit/s
        // 5 = 38400 bit/s
        // 6 = 57600 bit/s
        // 7 = 115200 bit/s

        // Modbus communication parity.
        // 0 = No parity
        // 1 = Even parity
        // 2 = Odd parity
        // 3 = Mark parity

        // Header:
        public const string P33_FLOW_MODE_0     = "parameterSetDescriptionFlowMode0";               // 33 - Debietstand 0
        public const string P01_FLOW_MODE_1     = "parameterSetDescriptionFlowMode1";               // 01 - Debietstand 1
        public const string P02_FLOW_MODE_2     = "parameterSetDescriptionFlowMode2";               // 02 - Debietstand 2
        public const string P03_FLOW_MODE_3     = "parameterSetDescriptionFlowMode3";               // 03 - Debietstand 3
        public const string P04_BYPASS_TEMP     = "parameterSetDescriptionBypassTemp";              // 04 - Temperatuur
        public const string P48_BYPASS_TEMP_HYST= "parameterSetDescriptionBypassTempHyst";          // 48 - Temperatuurhysterese
        public const string P27_BYPASS_MODE     = "parameterSetDescriptionBypassMode";              // 27 - Bypassbedrijf overruled by RUN/END3
        public const string P07_CV_WTW          = "parameterSetDescriptionCVWTWMode";               // 07 - CV inpassing
        public const string P08_UNBALANCE_MODE  = "parameterSetDescriptionUnbalanceMode";           // 08 - Modus onbalansdebiet
        public const string P09_UNBALANCE_FLOW  = "parameterSetDescriptionUnbalanceFlow";           // 09 - Onbalansdebiet
        public const string P49_PREHEATER_PRESENT = "parameterSetDescriptionPreheaterPresent";      // 49 - Voorverwarmer
        public const string P10_EXTRA_HEATER_TYPE  = "parameterSetDescriptionExtraHeaterType";      // 10 - Type naverwarmer
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";          // 11 - Naverwarmer terugstelpunt
        public const string P12_INPUT1_MODE     = "parameterSetDescriptionInput1Mode";              // 12 - Stuuringang 1
        public const string P13_INPUT1_VMIN     = "parameterSetDescriptionInput1VMin";              // 13 - Stuuringang 1 Vmin
        public const string P14_INPUT1_VMAX     = "parameterSetDescriptionInput1VMax";              // 14 - Stuuringang 1 Vmax
        public const string P15_CN1_COUPLING    = "parameterSetDescriptionCN1Coupling";             // 15 - Koppeling
        public const string P16_CN1_INLET       = "parameterSetDescriptionCN1Inlet";                // 16 - CN1
        public const string P17_CN1_EXHAUST     = "parameterSetDescriptionCN1Exhaust";              // 17 - CN1
        public const string P18_INPUT2_MODE     = "parameterSetDescriptionInput2Mode";              // 18 - Stuuringang 2
        public const string P19_INPUT2_VMIN     = "parameterSetDescriptionInput2VMin";              // 19 - Stuuringang 2 Vmin
        public const string P20_INPUT2_VMAX     = "parameterSetDescriptionInput2VMax";              // 20 - Stuuringang 2 Vmax
        public const string P21_CN2_COUPLING    = "parameterSetDescriptionCN2Coupling";             // 21 - Koppeling
        public const string P22_CN2_INLET       = "parameterSetDescriptionCN2Inlet";                // 22 - CN2
        public const string P23_CN2_EXHAUST     = "parameterSetDescriptionCN2Exhaust";              // 23 - CN2
        public const string P24_EWT_MODE        = "parameterSetDescriptionEWTMode";                 // 24 - Afvoer modus
        public const string P25_EWT_TEMP_MIN    = "parameterSetDescriptionEWTTempMin";              // 25 - EWT min temp
        public const string P26_EWT_TEMP_MAX    = "parameterSetDescriptionEWTTempMax";              // 26 - EWT max temp
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";      // 50 - RHT sensor present
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity"; // 51 - RHT sensor sensitivity
        public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";          // 29 - Backlight level
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";    // 52 - CO2 sensor1 lower limit
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";    // 53 - CO2 sensor1 upper limit
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";    // 54 - CO2 sensor2 lower limit
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";    // 55 - CO2 sensor2 upper limit
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";    // 56 - CO2 sensor3 lower limit
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";    // 57 - CO2 sensor3 upper limit
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";    // 58 - CO2 sensor4 lower limit
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";    // 59 - CO2 sensor4 upper limit
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";       // 60 - CO2 sensors activated
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";          // 63 - Flow correction
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";// 64 - Switchdefaultposition
        public const string P69_MAX_FILTER_DAYS = "parameterSetDescriptionFilterDaysBeforeWarning"; // 69 - Max filter days before warning
        public const string P65_MODBUS_INTERFACE = "parameterSetDescriptionModbusInterface";        // 65 - Modbus Interface
        public const string P66_MODBUS_SLAVE_ADDRESS = "parameterSetDescriptionModbusSlaveAddress"; // 66 - Modbus Slave adress
        public const string P67_MODBUS_SPEED    = "parameterSetDescriptionModbusSpeed";             // 67 - Modbus Speed
        public const string P68_MODBUS_PARITY   = "parameterSetDescriptionModbusParity";            // 68 - Modbus Parity

        public Excellent180ParameterSet_06(ExtensionType argExtension, bool argFactoryDefaults)
        {
            DateTimeStamp = DateTime.Now;

            ControllerCode = CONTROLLER_CODE;

            if (argExtension == ExtensionType.Basic)
            {
                ControllerType = CONTROLLER_TYPE_BASIC;
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "CWL-180 Excellent";
            }
            else
            {
                ControllerType = CONTROLLER_TYPE_PLUS;
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "CWL-180 Excellent mit Zusatzfunktionen";
            }
            Description = DefaultDescription;

            // Debietstand 0
            WTWParameterDefinition        p33 = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                p33.SetApplianceData(50, 0, 50, 50, 50);
            }
            Parameters.Add(p33);

            // Debietstand 1 – 3
            WTWParameterDefinition p01 = new WTWParameterDefinition(1, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                p01.SetApplianceData(75, 50, 180, 5, 75);
            }
            Parameters.Add(p01);

            WTWParameterDefinition p02 = new WTWParameterDefinition(2, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                p02.SetApplianceData(100, 50, 180, 5, 100);
            }
            Parameters.Add(p02);

            WTWParameterDefinition p03 = new WTWParameterDefinition(3, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                p03.SetApplianceData(150, 50, 180, 5, 150);
            }
            Parameters.Add(p03);

            // Bypasstemperatuur en Hysterese
            WTWParameterDefinition p04 = new WTWParameterDefinition(4, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                p04.SetApplianceData(240, 150, 350, 5, 240);
            }
            Parameters.Add(p04);

            WTWParameterDefinition p48 = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                p48.SetApplianceData(20, 0, 50, 5, 20);
            }
            Parameters.Add(p48);

            // Bypassbedrijf overruled by RUN/END3
            WTWParameterDefinition p27 = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p27.SetApplianceData(0, 0, 2, 1, 0);
            }
            Parameters.Add(p27);

            // CV inpassing
            WTWParameterDefinition p07 = new WTWParameterDefinition(7, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p07.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(p07);
            
            // Modus onbalansdebiet
            WTWParameterDefinition p08 = new WTWParameterDefinition(8, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p08.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(p08);

            // Onbalansdebiet
            WTWParameterDefinition p09 = new WTWParameterDefinition(9, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                p09.SetApplianceData(0, -50, 50, 1, 0);
            }
            Parameters.Add(p09);
            
            // Voorverwarmer
            WTWParameterDefinition p49 = new WTWParameterDefinition(49, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p49.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(p49);

            if (argExtension != ExtensionType.Basic)
            {
                // Type naverwarmer
                WTWParameterDefinition p10 = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p10.SetApplianceData(0, 0, 2, 1, 0);
                }
                Parameters.Add(p10);

                // Naverwarmer terugstelpunt
                WTWParameterDefinition p11 = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    p11.SetApplianceData(210, 150, 300, 5, 210);
                }
                Parameters.Add(p11);
                
                // Stuuringang 1
                WTWParameterDefinition p12 = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p12.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(p12);

                // Stuuringang 1 Vmin
                WTWParameterDefinition p13 = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    p13.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(p13);

                // Stuuringang 1 Vmax
                WTWParameterDefinition p14 = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    p14.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(p14);

                // Koppeling CN1 Externe bediening
                WTWParameterDefinition p15 = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p15.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(p15);

                // CN1 CWL toevoer
                WTWParameterDefinition p16 = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p16.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(p16);

                // CN1 CWL afvoer
                WTWParameterDefinition p17 = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p17.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(p17);

                // Stuuringang 2
                WTWParameterDefinition p18 = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p18.SetApplianceData(1, 0, 4, 1, 1);
                }
                Parameters.Add(p18);

                // Stuuringang 2 Vmin
                WTWParameterDefinition p19 = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    p19.SetApplianceData(0, 0, 100, 5, 0);
                }
                Parameters.Add(p19);

                // Stuuringang 2 Vmax
                WTWParameterDefinition p20 = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    p20.SetApplianceData(100, 0, 100, 5, 100);
                }
                Parameters.Add(p20);

                // Koppeling CN2 Externe bediening
                WTWParameterDefinition p21 = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p21.SetApplianceData(0, 0, 4, 1, 0);
                }
                Parameters.Add(p21);

                // CN2 CWL toevoer
                WTWParameterDefinition p22 = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p22.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(p22);

                // CN2 CWL afvoer
                WTWParameterDefinition p23 = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p23.SetApplianceData(5, 0, 7, 1, 5);
                }
                Parameters.Add(p23);

                // Afvoer modus
                WTWParameterDefinition p24 = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p24.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(p24);

                // Satellite EWT min temp
                WTWParameterDefinition p25 = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    p25.SetApplianceData(50, 0, 100, 5, 50);
                }
                Parameters.Add(p25);

                // Satellite EWT max temp
                WTWParameterDefinition p26 = new WTWParameterDefinition(PARAMETER_COUNT_BASIC, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    p26.SetApplianceData(250, 150, 400, 5, 250);
                }
                Parameters.Add(p26);
            }

            // RHT sensor present
            WTWParameterDefinition p50 = new WTWParameterDefinition(50, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p50.SetApplianceData(0, 0, 1, 1, 0);
            }
            Parameters.Add(p50);

            // RHT sensor sensitivity
            WTWParameterDefinition p51 = new WTWParameterDefinition(51, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                p51.SetApplianceData(0, -2, 2, 1, 0);
            }
            Parameters.Add(p51);

            // Backlight level
            WTWParameterDefinition p29 = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults)
            {
                p29.SetApplianceData(10, 0, 100, 5, 10);
            }
            Parameters.Add(p29);

            if (argExtension != ExtensionType.Basic)
            {
                // CO2 sensor1 lower limit
                WTWParameterDefinition p52 = new WTWParameterDefinition(52, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p52.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(p52);

                // CO2 sensor1 upper limit
                WTWParameterDefinition p53 = new WTWParameterDefinition(53, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p53.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(p53);

                // CO2 sensor2 lower limit
                WTWParameterDefinition p54 = new WTWParameterDefinition(54, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p54.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(p54);

                // CO2 sensor2 upper limit
                WTWParameterDefinition p55 = new WTWParameterDefinition(55, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p55.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(p55);

                // CO2 sensor3 lower limit
                WTWParameterDefinition p56 = new WTWParameterDefinition(56, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p56.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(p56);

                // CO2 sensor3 upper limit
                WTWParameterDefinition p57 = new WTWParameterDefinition(57, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p57.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(p57);

                // CO2 sensor4 lower limit
                WTWParameterDefinition p58 = new WTWParameterDefinition(58, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p58.SetApplianceData(400, 400, 2000, 25, 400);
                }
                Parameters.Add(p58);

                // CO2 sensor4 upper limit
                WTWParameterDefinition p59 = new WTWParameterDefinition(59, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0, false);
                if (argFactoryDefaults)
                {
                    p59.SetApplianceData(1200, 400, 2000, 25, 1200);
                }
                Parameters.Add(p59);

                // CO2 sensors activated
                WTWParameterDefinition p60 = new WTWParameterDefinition(60, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
                if (argFactoryDefaults)
                {
                    p60.SetApplianceData(0, 0, 1, 1, 0);
                }
                Parameters.Add(p60);
            }

            // Flow correction
            WTWParameterDefinition p63 = new WTWParameterDefinition(63, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0, false);
            if (argFactoryDefaults)
            {
                p63.SetApplianceData(100, 90, 110, 1, 100);
            }
            Parameters.Add(p63);

            // Switchdefaultposition
            WTWParameterDefinition p64 = new WTWParameterDefinition(64, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p64.SetApplianceData(1, 0, 1, 1, 1);
            }
            Parameters.Add(p64);


            // Max filter days before warning
            WTWParameterDefinition p69 = new WTWParameterDefinition(69, P69_MAX_FILTER_DAYS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p69.SetApplianceData(90, 1, 365, 1, 90);
            }
            Parameters.Add(p69);

            // Modbus Interface
            WTWParameterDefinition p65 = new WTWParameterDefinition(65, P65_MODBUS_INTERFACE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p65.SetApplianceData(1, 0, 3, 2, 1);
            }
            Parameters.Add(p65);

            // Modbus Slave adress
            WTWParameterDefinition p66 = new WTWParameterDefinition(66, P66_MODBUS_SLAVE_ADDRESS, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p66.SetApplianceData(11, 1, 247, 1, 11);
            }
            Parameters.Add(p66);

            // Modbus Speed
            WTWParameterDefinition p67 = new WTWParameterDefinition(67, P67_MODBUS_SPEED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p67.SetApplianceData(3, 0, 7, 1, 3);
            }
            Parameters.Add(p67);

            // Modbus Parity
            WTWParameterDefinition p68 = new WTWParameterDefinition(68, P68_MODBUS_PARITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false);
            if (argFactoryDefaults)
            {
                p68.SetApplianceData(1, 0, 3, 1, 1);
            }
            Parameters.Add(p68);
        }
    }
}
