using VelraLia.DalveTro.Model.ParameterSet;
using VelraLia.DalveTro.Common;
using System;
using static VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition;
using System.Runtime.CompilerServices;
using System.Linq;

namespace VelraLia.DalveTro.Model.Devices.Sky200
{
	public class Sky200ParameterSet_01 : WTWParameterFileHeader
	{
		#region Constants
		public const int
			PARAMETER_COUNT_BASIC = 14,
			PARAMETER_COUNT_PLUS = 40;
		public const byte
			CONTROLLER_CODE = 26,               // CWL_Excellent
			CONTROLLER_TYPE_BASIC = 33,     // CWL_Excellent
			CONTROLLER_TYPE_PLUS = 34;      // CWL_Excellent_Plus

		public const uint
			// see the parameter set version overview for the correct values of these constants
			VALID_FIRST_VERSION = 10702,        // Cwl200E = 1.7.2
			VALID_LAST_VERSION = 10706;     // Cwl200E = 1.7.6
		#endregion

		#region parameter names
		public	const	string
					P33_FLOW_MODE_0				= "parameterSetDescriptionFlowMode0",
					P01_FLOW_MODE_1				= "parameterSetDescriptionFlowMode1",
					P02_FLOW_MODE_2				= "parameterSetDescriptionFlowMode2",
					P03_FLOW_MODE_3				= "parameterSetDescriptionFlowMode3",
					P04_BYPASS_TEMP				= "parameterSetDescriptionBypassTemp",
					P48_BYPASS_TEMP_HYST		= "parameterSetDescriptionBypassTempHyst",
					P27_BYPASS_MODE				= "parameterSetDescriptionBypassMode",
					P07_CV_WTW					= "parameterSetDescriptionCVWTWMode",
					P08_UNBALANCE_MODE			= "parameterSetDescriptionUnbalanceMode",
					P09_UNBALANCE_FLOW			= "parameterSetDescriptionUnbalanceFlow",
					P10_EXTRA_HEATER_TYPE		= "parameterSetDescriptionExtraHeaterType",
					P11_POSTHEATER_TEMP			= "parameterSetDescriptionPostheaterTemp",
					P12_INPUT1_MODE				= "parameterSetDescriptionInput1Mode",
					P13_INPUT1_VMIN				= "parameterSetDescriptionInput1VMin",
					P14_INPUT1_VMAX				= "parameterSetDescriptionInput1VMax",
					P15_CN1_COUPLING			= "parameterSetDescriptionCN1Coupling",
					P16_CN1_INLET				= "parameterSetDescriptionCN1Inlet",
					P17_CN1_EXHAUST				= "parameterSetDescriptionCN1Exhaust",
					P18_INPUT2_MODE				= "parameterSetDescriptionInput2Mode",
					P19_INPUT2_VMIN				= "parameterSetDescriptionInput2VMin",
					P20_INPUT2_VMAX				= "parameterSetDescriptionInput2VMax",
					P21_CN2_COUPLING			= "parameterSetDescriptionCN2Coupling",
					P22_CN2_INLET				= "parameterSetDescriptionCN2Inlet",
					P23_CN2_EXHAUST				= "parameterSetDescriptionCN2Exhaust",
					P24_EWT_MODE				= "parameterSetDescriptionEWTMode",
					P25_EWT_TEMP_MIN			= "parameterSetDescriptionEWTTempMin",
					P26_EWT_TEMP_MAX			= "parameterSetDescriptionEWTTempMax",
					P50_RHTSENSOR_PRESENT		= "parameterSetDescriptionRHTSensorPresent",
					P51_RHTSENSOR_SENSITIVITY	= "parameterSetDescriptionRHTSensorSensitivity",
					P52_CO2_SENSOR_1_LOWER_LIMIT	= "parameterSetDescriptionCO2Sensor1LowerLimit",
					P53_CO2_SENSOR_1_UPPER_LIMIT	= "parameterSetDescriptionCO2Sensor1UpperLimit",
					P54_CO2_SENSOR_2_LOWER_LIMIT	= "parameterSetDescriptionCO2Sensor2LowerLimit",
					P55_CO2_SENSOR_2_UPPER_LIMIT	= "parameterSetDescriptionCO2Sensor2UpperLimit",
					P56_CO2_SENSOR_3_LOWER_LIMIT	= "parameterSetDescriptionCO2Sensor3LowerLimit",
					P57_CO2_SENSOR_3_UPPER_LIMIT	= "parameterSetDescriptionCO2Sensor3UpperLimit",
					P58_CO2_SENSOR_4_LOWER_LIMIT	= "parameterSetDescriptionCO2Sensor4LowerLimit",
					P59_CO2_SENSOR_4_UPPER_LIMIT	= "parameterSetDescriptionCO2Sensor4UpperLimit",
					P60_CO2_SENSORS_ACTIVATED		= "parameterSetDescriptionCO2SensorsActivated",
					P63_FLOW_CORRECTION				= "parameterSetDescriptionFlowCorrection",
					P64_SWITCH_DEFAULT_POSITION		= "parameterSetDescriptionSwitchDefaultPos";
		#endregion

		#region Constructors
		public Sky200ParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) : base()
		{
			DateTimeStamp = DateTime.Now;

			ControllerCode = CONTROLLER_CODE;

			if (argExtension == ApplianceCommon.ExtensionType.Basic)
			{
				ControllerType = CONTROLLER_TYPE_BASIC;
				ParameterCount = PARAMETER_COUNT_BASIC;
				DefaultDescription = "CWL-F-200 Excellent";
			}
			else
			{
				ControllerType = CONTROLLER_TYPE_PLUS;
				ParameterCount = PARAMETER_COUNT_PLUS;
				DefaultDescription = "CWL-F-200 Excellent";
			}

			Description = DefaultDescription;

            WTWParameterDefinition

            d;

            // == WTW_FLOW_MODE_0: ventilation (fan) level where the building is still absent or unused.
            d = new WTWParameterDefinition
				(
					33,		// 0x21
					P33_FLOW_MODE_0,		// was: Label33SecondaryText
					false,
					UnitType.M3PerHour,
					1,				// watch out, for some values there is a *10 multiplier in the jsonFile so 
					true					// have to set multiplier for those to .1
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						50,
						0,
						50,
						50,
						50
					);
			Parameters.Add(d);

            // == WTW_FLOW_MODE_1: ventilation (fan) level required at the moment when the building is occupied, or used for normal activities. 
            // For example, in this mode in a home the occupants may wake up, start work or school, or return home (these are activities that the building 
            // is designed for, regardless of geographical climate and applications of the building (e.g. office, shopping mall, school, retirement home, home, etc.)
            d = new WTWParameterDefinition
                (
                    1,
                    P01_FLOW_MODE_1,		// was: Label01SecondaryText
                    false,
                    UnitType.M3PerHour,
                    1,				// watch out, for some values there is a *10 multiplier in the jsonFile so 
                    true					// have to set multiplier for those to .1
                );
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						100,
						50,
						200,
						5,
						100
					);
			Parameters.Add(d);

            // == WTW_FLOW_MODE_2: ventilation (fan) level needed when the building is used extensively or at full occupancy. 
            // Examples include all applications of buildings — from meetings, to sports, training, partying or other activities
            d = new WTWParameterDefinition
                (
                    2,
                    P02_FLOW_MODE_2,		// was: Label02SecondaryText
                    false,
                    UnitType.M3PerHour,
                    1,				// watch out, for some values there is a *10 multiplier in the jsonFile so 
                    true					// have to set multiplier for those to .1
                );
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						125,
						50,				// fan speed 1 cannot be manually set to zero
						200,
						5,
						125
					);
			Parameters.Add(d);

            
            // == WTW_FLOW_MODE_3: ventilation level needed for a longer period of higher levels of moisture, CO2 or other pollutants.
            d = new WTWParameterDefinition
                (
                    3,
                    P03_FLOW_MODE_3,		// was: Label03SecondaryText
                    false,
                    UnitType.M3PerHour,
                    1,				// watch out, for some values there is a *10 multiplier in the jsonFile so 
                    true					// have to set multiplier for those to .1
                );
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						150,
						50,				// fan speed 1 cannot be manually set to zero
						200,
						5,
						150
					);
			Parameters.Add(d);

            // == WTW_BYPASS_TEMP: the temperature at which full heat recovery is turned OFF and the bypass is activated.
            d = new WTWParameterDefinition
				(
					4,
					P04_BYPASS_TEMP,		// was: Label04SecondaryText
					false,
					UnitType.DegrCelcius,
					0.1,
					true
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						240,
						150,
						350,
						5,
						240
					);
			Parameters.Add(d);

            // == WTW_BYPASS_TEMP_HYST: the temperature below BYPASS_TEMP that needs to be reached before the bypass is deactivated.
            d = new WTWParameterDefinition
				(
					48,		// 0x30
					P48_BYPASS_TEMP_HYST,			// the newer versions don't use bit 1 and 2 for HUMI and CO2 extension but host bypass hysteresis value.
					false,
					UnitType.DegrCelcius,
					0.1,
					true
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						20,
						0,
						50,
						5,
						20
					);
			Parameters.Add(d);

            // == WTW_BYPASS_MODE: defines if the ventilation system will use a bypass. When not using a bypass
            // at all, the system will never have the benefit of extracting heat from building exhaust air.
            // If the outdoor temperature is too cold, set point bypass mode 2 heats the incoming air.
            d = new WTWParameterDefinition
				(
					27,        // 0x1B
					P27_BYPASS_MODE,		// was: Label27SecondaryText
					false
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						0,			// (On) When mesuring 210 (Old versions)
						0,
						2,
						1,
						0
					);
			// values:  0=On, 1= Season, 2=Off
			Parameters.Add(d);

            // == WTW_CV_WTW:   defines behaviour of WTW ventilation device when communicating with CV system. In cases where there is no CV system
            // connected or configured, there is no need to change setting 0; WTW equipment will work as needed without any direction from a central CV system.
            // Changing communication is not required for flow mode setting either.
            d = new WTWParameterDefinition
				(
					7,
					P07_CV_WTW,			// was: Label07SecondaryText
					false
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						0,			// Not combined on 1 (yes) When measuring 135, No combined on 0 (no) When measuring 70
						0,
						1,
						1,
						0
					);
			// values:  0 = stand alone, this is the value to use if there is no CV involvement with the WTW equipment
			//			1 = in combination with CV system.
			Parameters.Add(d);

            // == WTW_UNBALANCE_MODE: unbalance is usually set to 0 by default but there are certain applications where some things 
            // are being processed that at times need an unbalance setting. As a rule of thumb avoid using unbalance, as it may cause pressure differences 
            // in buildings which can affect whether yous doors can be opened easily.
            d = new WTWParameterDefinition
				(
					8,
					P08_UNBALANCE_MODE,	// was: Label08SecondaryText
					false
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						1,			// (line 1) Label01.Offsetvalue
						0,				// (line 2) Label01.MinValue
						1,				// (line 3) Label01.MaxValue
						1,				// (line 4) Label01.StepSize
						1					// (line 5) Label01.Value added 0.01V
					);
			// values:  1=On, 0=Off
			Parameters.Add(d);

            // == WTW_UNBALANCE_FLOW: the flow setting of the unbalanced extraction fan, if unbalance mode is set to On.
            d = new WTWParameterDefinition
				(
					9,
					P09_UNBALANCE_FLOW,	// was: Label09SecondaryText
					false,
					UnitType.M3PerHour,
					1,
					true
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						0,
						-50,
						50,
						1,
						0
					);
			Parameters.Add(d);

			// The extensions voor Hum and CO2 sensors do not include Post heaters because they only come with the BASIC version 

			if (argExtension != ApplianceCommon.ExtensionType.Basic)
			{
				// == WTW_EXTRA_HEATER_TYPE
				d = new WTWParameterDefinition
					(
						10,
						P10_EXTRA_HEATER_TYPE,	// was: Label10SecondaryText	Extra heater (x)
														// argVisible (line 25) Label10.Visible
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,			// (line 1) Label01.Offsetvalue	No heater (0) When measuring 2.55 or higher, 
														// Water heater (2) When measuring higher than 128.1, lower than 1,04
							0,				// (line 2) Label01.MinValue
							2,				// (line 3) Label01.MaxValue
							1,				// (line 4) Label01.StepSize
							0					// (line 5) Label01.Value
						);
				// values:  0 = None
				//			1 = Electric
				//			2 = Water
				Parameters.Add(d);

				// == WTW_POSTHEATER_TEMP 
				d = new WTWParameterDefinition
					(
						11,
						P11_POSTHEATER_TEMP,	// was: Label11SecondaryText	Post heater
														// argVisible (line 25) Label11.Visible
						false,
						UnitType.DegrCelcius,
						0.1,
						true
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							210,		// (line 1) Label11.Offsetvalue
							150,			// (line 2) Label11.MinValue
							300,			// (line 3) Label11.MaxValue
							5,				// (line 4) Label11.StepSize
							210				// (line 5) Label11.Value added 0.01V
						);
				Parameters.Add(d);

                // == WTW_INPUT1_MODE
                d = new WTWParameterDefinition
                    (
                        12,
                        P12_INPUT1_MODE,	// was: Label12SecondaryText
                        false
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,			// Appliance 2V (0) when measuring 4.67
							0,				// (line 2) Label12.MinValue
							4,				// (line 3) Label12.MaxValue
							1,				// (line 4) Label12.StepSize
							0					// (line 5) Label12.Value
						);
				// values:  0= Appliance 2V,
				//			1= App In 2-10V,
				//			2= Appliance 0-10V,
				//			3= Air Quality (air quality sensor),
				//			4= Humidity (humidity sensor)
				Parameters.Add(d);

                // == WTW_INPUT1_VMIN used for humidity or CO2 sensors only
                d = new WTWParameterDefinition
                    (
                        13,
                        P13_INPUT1_VMIN,	// was: Label13SecondaryText
                                                    // argVisible (line 25) Label13.Visible
                        false,
                        UnitType.Voltage,
                        0.1,
                        true
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,          // (line 1) Label13.Offsetvalue
							0,				// (line 2) Label13.MinValue
							100,			// (line 3) Label13.MaxValue
							5,				// (line 4) Label13.StepSize
							0					// (line 5) Label13.Value added 0.01V
						);
				Parameters.Add(d);

				// == WTW_INPUT1_VMAX used for humidity or CO2 sensors only
				d = new WTWParameterDefinition
					(
						14,
						P14_INPUT1_VMAX,	// was: Label14SecondaryText
													// argVisible (line 25) Label14.Visible
						false,
						UnitType.Voltage,
						0.1,
						true
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							100,		// 	(line 1) Label14.Offsetvalue
							0,				// (line 2) Label14.MinValue
							100,			// (line 3) Label14.MaxValue
							5,				// (line 4) Label14.StepSize
							100				// (line 5) Label14.Value
						);
				Parameters.Add(d);

				// == WTW_CN1_COUPLING
				d = new WTWParameterDefinition
					(
						15,
						P15_CN1_COUPLING,	// was: Label15SecondaryText
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,			// (line 1) Label15.Offsetvalue
							0,				// (line 2) Label15.MinValue
							4,				// (line 3) Label15.MaxValue
							1,				// (line 4) Label15.StepSize
							0					// (line 5) Label15.Value
						);
				// values:  Value of parameter 72 or Flow indication, see table below
				// 0 Ventilation off
				// 1 Demand flow 1
				// 2 Demand flow 2
				// 3 Demand flow 3
				// 4 Extract air level
				Parameters.Add(d);

				// == WTW_CN1_INLET     'inlet flow when coupling is active (see parameter WTW_CN1_COUPLING)
				d = new WTWParameterDefinition
					(
						16,
						P16_CN1_INLET,		// was: Label16SecondaryText
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							5,          // (line 1) Label16.Offsetvalue
							0,				// (line 2) Label16.MinValue
							7,				// (line 3) Label16.MaxValue
							1,				// (line 4) Label16.StepSize
							5					// (line 5) Label16.Value
						);
				// values:  0 Ventilation off
				//			1 Demand flow 1
				//			2 Demand flow 2
				//			3 Demand flow 3
				//			4 Not applicable
				//			5 Extract air level
				//			6 Continuous cool level
				//			7 Continuous heat level
				Parameters.Add(d);

				// == WTW_CN1_EXHAUST   'exhaust flow when coupling is active (see parameter WTW_CN1_COUPLING)
				d = new WTWParameterDefinition
					(
						17,
						P17_CN1_EXHAUST,		// was: Label17SecondaryText
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							5,          // (line 1) Label17.Offsetvalue
							0,				// (line 2) Label17.MinValue
							7,				// (line 3) Label17.MaxValue
							1,				// (line 4) Label17.StepSize
							5					// (line 5) Label17.Value
						);
				// values:  0 Ventilation off
				//			1 Demand flow 1
				//			2 Demand flow 2
				//			3 Demand flow 3
				//			4 Not applicable
				//			5 Extract air level
				//			6 Continuous cool level
				//			7 Continuous heat level
				Parameters.Add(d);

                // == WTW_INPUT2_MODE   'type of input of digital input 2
                d = new WTWParameterDefinition
                    (
                        18,
                        P18_INPUT2_MODE,		// was: Label18SecondaryText
                        false
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							1,			// (line 1) Label18.Offsetvalue	App in 2-10V (1) When measuring 4.60 and higher
							0,				// (line 2) Label18.MinValue
							4,				// (line 3) Label18.MaxValue
							1,				// (line 4) Label18.StepSize
							1					// (line 5) Label18.Value
						);
				// values:  0 Appliance 2V
				//			1 App In 2-10V
				//			2 Appliance 0-10V
				//			3 Air quality
				//			4 Humidity
				Parameters.Add(d);

                // == WTW_INPUT2_VMIN   'lower limit of input 2 for humidity or CO2 sensor input (low voltage)
                d = new WTWParameterDefinition
                    (
                        19,
                        P19_INPUT2_VMIN,	// was: Label19SecondaryText
                                                    // argVisible (line 25) Label19.Visible
                        false,
                        UnitType.Voltage,
                        0.1,
                        true
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,          // (line 1) Label19.Offsetvalue
							0,				// (line 2) Label19.MinValue
							100,			// (line 3) Label19.MaxValue
							5,				// (line 4) Label19.StepSize
							0					// (line 5) Label19.Value
						);
				Parameters.Add(d);

                // == WTW_INPUT2_VMAX    'upper limit of input 2 for humidity or CO2 sensor input (high voltage)
                d = new WTWParameterDefinition
                    (
                        20,
                        P20_INPUT2_VMAX,	// was: Label20SecondaryText
                                                    // argVisible (line 25) Label20.Visible
                        false,
                        UnitType.Voltage,
                        0.1,
                        true
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							100,        // (line 1) Label20.Offsetvalue
							0,				// (line 2) Label20.MinValue
							100,			// (line 3) Label20.MaxValue
							5,				// (line 4) Label20.StepSize
							100				// (line 5) Label20.Value
						);
				Parameters.Add(d);

				// == WTW_CN2_COUPLING    'defines (as per indication of parameter 73) at what level of ventilation defined by the central system, to turn on WTW system.
				d = new WTWParameterDefinition
					(
						21,
						P21_CN2_COUPLING,		// was: Label21SecondaryText
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,			// (line 1) Label21.Offsetvalue
							0,				// (line 2) Label21.MinValue
							4,				// (line 3) Label21.MaxValue
							1,				// (line 4) Label21.StepSize
							0					// (line 5) Label21.Value
						);
				// values:  Value of parameter 72 or Flow indication, see table below
				// 0 Ventilation off
				// 1 Demand flow 1
				// 2 Demand flow 2
				// 3 Demand flow 3
				// 4 Extract air level
				Parameters.Add(d);

                // == WTW_CN2_INLET   'inlet flow when coupling is active (see parameter WTW_CN2_COUPLING)
                d = new WTWParameterDefinition
                    (
                        22,
                        P22_CN2_INLET,		// was: Label22SecondaryText
                        false
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							5,          // (line 1) Label22.Offsetvalue
							0,				// (line 2) Label22.MinValue
							7,				// (line 3) Label22.MaxValue
							1,				// (line 4) Label22.StepSize
							5					// (line 5) Label22.Value
						);
				// values:  0 Ventilation off
				//			1 Demand flow 1
				//			2 Demand flow 2
				//			3 Demand flow 3
				//			4 Not applicable
				//			5 Extract air level
				//			6 Continuous cool level
				//			7 Continuous heat level
				Parameters.Add(d);

                // == WTW_CN2_EXHAUST  'exhaust flow when coupling is active (see parameter WTW_CN2_COUPLING)
                d = new WTWParameterDefinition
                    (
                        23,
                        P23_CN2_EXHAUST,		// was: Label23SecondaryText
                        false
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							5,          // (line 1) Label23.Offsetvalue
							0,				// (line 2) Label23.MinValue
							7,				// (line 3) Label23.MaxValue
							1,				// (line 4) Label23.StepSize
							5					// (line 5) Label23.Value
						);
				// values:  0 Ventilation off
				//			1 Demand flow 1
				//			2 Demand flow 2
				//			3 Demand flow 3
				//			4 Not applicable
				//			5 Extract air level
				//			6 Continuous cool level
				//			7 Continuous heat level
				Parameters.Add(d);

                // == WTW_EWT_MODE   'activate "Limit frost protection temperature"
                d = new WTWParameterDefinition
                    (
                        24,
                        P24_EWT_MODE,			// was: Label24SecondaryText
                        false
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,          // (line 1) Label24.Offsetvalue	Off (0) When measuring 210 (old version)
							0,				// (line 2) Label24.MinValue	On (1) When mesuring 135
							1,				// (line 3) Label24.MaxValue
							1,				// (line 4) Label24.StepSize
							0					// (line 5) Label24.Value
						);
				// values:  0  Off
				//			1  On
				Parameters.Add(d);

                // == WTW_EWT_TEMP_MIN   'minimum protected temperature, it stops reducing the extract air speed if at the end of the bypass duct it has reached this temperature
                d = new WTWParameterDefinition
                    (
                        25,
                        P25_EWT_TEMP_MIN,	// was: Label25SecondaryText
                                                    // argVisible (line 25) Label25.Visible
                        false,
                        UnitType.DegrCelcius,
                        0.1,
                        true
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							50,				// (line 1) Label25.Offsetvalue
							0,					// (line 2) Label25.MinValue
							100,				// (line 3) Label25.MaxValue
							5,					// (line 4) Label25.StepSize
							50					// (line 5) Label25.Value added 0.01 V
						);
				Parameters.Add(d);

                // == WTW_EWT_TEMP_MAX    'maximum protected temperature, it reduces the extract air flow if at the end of the bypass duct it is higher than this temperature
                d = new WTWParameterDefinition
                    (
                        26,
                        P26_EWT_TEMP_MAX,	// was: Label26SecondaryText
                                                    // argVisible (line 25) Label26.Visible
                        false,
                        UnitType.DegrCelcius,
                        0.1,
                        true
                    );
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							250,		// (line 1) Label26.Offsetvalue
							150,			// (line 2) Label26.MinValue
							400,			// (line 3) Label26.MaxValue
							5,				// (line 4) Label26.StepSize
							250				// (line 5) Label26.Value
						);
				Parameters.Add(d);
			}

			// == WTW_RHTSENSOR_PRESENT A humidity sensor activated in the WTW equipment
			d = new WTWParameterDefinition
				(
					50,
					P50_RHTSENSOR_PRESENT,	// was: Label50SecondaryText  Activated humidity sensor
					false
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						0,				// (line 1) Label50.Offsetvalue		Deactivated humidity sensor (0) When measuring 238, 	
														//									Activated humidity sensor (1) When measuring 135
						0,					// (line 2) Label50.MinValue
						1,					// (line 3) Label50.MaxValue
						1,					// (line 4) Label50.StepSize
						0						// (line 5) Label50.Value
					);
			// values:  0  Off
			//			1  On
			Parameters.Add(d);

            // == WTW_RHTSENSOR_SENSITIVITY Humidity sensitivity
            d = new WTWParameterDefinition
                (
                    51,
                    P51_RHTSENSOR_SENSITIVITY,	// was: Label51SecondaryText
                    false,
                    argIsSigned: true
                );
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						0,				// (line 1) Label51.Offsetvalue		Middle (0) When measuring 140
						-2,				// (line 2) Label51.MinValue
						2,					// (line 3) Label51.MaxValue
						1,					// (line 4) Label51.StepSize
						0						// (line 5) Label51.Value
					);
			// values:  0  middle
			//			1  high
			//			2  higher
			//			-1 low
			//			-2 lower
			Parameters.Add(d);

			// The extensions voor Hum and CO2 sensors do not include Post heaters because they only come with the BASIC version 

			if (argExtension != ApplianceCommon.ExtensionType.Basic)
			{
				// == WTW_CO2_SENSOR_1_LOWER_LIMIT
				d = new WTWParameterDefinition
					(
						52,		// 0x34
						P52_CO2_SENSOR_1_LOWER_LIMIT, // was: Label52SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							400,		// (line 1) Label52.Offsetvalue	CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//								CO2 sensor 400 ppm (400) When measuring 0.40 V
														//								CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//								CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label52.MinValue
							2000,			// (line 3) Label52.MaxValue
							25,			// (line 4) Label52.StepSize
							400				// (line 5) Label52.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_1_UPPER_LIMIT
				d = new WTWParameterDefinition
					(
						53,		// 0x35
						P53_CO2_SENSOR_1_UPPER_LIMIT,        // was: Label53SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							1200,		// (line 1) Label53.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//								CO2 sensor 400 ppm (400) When measuring 0.40 V
														//								CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//								CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label53.MinValue
							2000,			// (line 3) Label53.MaxValue
							25,			// (line 4) Label53.StepSize
							1200				// (line 5) Label53.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_2_LOWER_LIMIT
				d = new WTWParameterDefinition
					(
						54,		// 0x36
						P54_CO2_SENSOR_2_LOWER_LIMIT,		// was: Label54SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							400,		// (line 1) Label54.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//									CO2 sensor 400 ppm (400) When measuring 0.40 V
														//									CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//									CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label54.MinValue
							2000,			// (line 3) Label54.MaxValue
							25,			// (line 4) Label54.StepSize
							400				// (line 5) Label54.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_2_UPPER_LIMIT
				d = new WTWParameterDefinition
					(
						55,		// 0x37
						P55_CO2_SENSOR_2_UPPER_LIMIT,		// was: Label55SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							1200,		// (line 1) Label55.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//								CO2 sensor 400 ppm (400) When measuring 0.40 V
														//								CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//								CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label55.MinValue
							2000,			// (line 3) Label55.MaxValue
							25,			// (line 4) Label55.StepSize
							1200				// (line 5) Label55.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_3_LOWER_LIMIT
				d = new WTWParameterDefinition
					(
						56,		// 0x38
						P56_CO2_SENSOR_3_LOWER_LIMIT,        // was: Label56SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							400,		// (line 1) Label56.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//									CO2 sensor 400 ppm (400) When measuring 0.40 V
														//									CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//									CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label56.MinValue
							2000,			// (line 3) Label56.MaxValue
							25,			// (line 4) Label56.StepSize
							400				// (line 5) Label56.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_3_UPPER_LIMIT
				d = new WTWParameterDefinition
					(
						57,		// 0x39
						P57_CO2_SENSOR_3_UPPER_LIMIT,			// was: Label57SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							1200,		// (line 1) Label57.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//									CO2 sensor 400 ppm (400) When measuring 0.40 V
														//									CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//									CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label57.MinValue
							2000,			// (line 3) Label57.MaxValue
							25,			// (line 4) Label57.StepSize
							1200				// (line 5) Label57.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_4_LOWER_LIMIT
				d = new WTWParameterDefinition
					(
						58,		// 0x3A
						P58_CO2_SENSOR_4_LOWER_LIMIT,			// was: Label58SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							400,		// (line 1) Label58.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//									CO2 sensor 400 ppm (400) When measuring 0.40 V
														//									CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//									CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label58.MinValue
							2000,			// (line 3) Label58.MaxValue
							25,			// (line 4) Label58.StepSize
							400				// (line 5) Label58.Value
						);
				Parameters.Add(d);

				// == WTW_CO2_SENSOR_4_UPPER_LIMIT
				d = new WTWParameterDefinition
					(
						59,		// 0x3B
						P59_CO2_SENSOR_4_UPPER_LIMIT,			// was: Label59SecondaryText
						false,
						UnitType.PPM,
						1,
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							1200,		// (line 1) Label59.Offsetvalue		CO2 sensor 0 ppm (0) When measuring 2.62 V	
														//									CO2 sensor 400 ppm (400) When measuring 0.40 V
														//									CO2 sensor 600 ppm (600) When measuring 0.48 V				
														//									CO2 sensor 2000 ppm (2000) When measuring 2.00 V
							400,			// (line 2) Label59.MinValue
							2000,			// (line 3) Label59.MaxValue
							25,			// (line 4) Label59.StepSize
							1200				// (line 5) Label59.Value
						);
				Parameters.Add(d);

				// == WTW_CO2SENSORS_ACTIVATED  'activate CO2 sensor applied to the WTW equipment
				d = new WTWParameterDefinition
					(
						60,		// 0x3C
						P60_CO2_SENSORS_ACTIVATED,	// was: Label60SecondaryText
						false
					);
				if (argFactoryDefaults)
					d.SetApplianceData
						(
							0,			// (line 1) Label60.Offsetvalue		Deactivated CO2 sensor (0) When measuring 2.47
														//									Activated CO2 sensor (1) When measuring 1.25
							0,				// (line 2) Label60.MinValue
							1,				// (line 3) Label60.MaxValue
							1,				// (line 4) Label60.StepSize
							0					// (line 5) Label60.Value
						);
				// values:  0  Off
				//			1  On
				Parameters.Add(d);
			}

            // == WTW_FLOW_CORRECTION 
            d = new WTWParameterDefinition
				(
					63,		// apparently the setting appears in the list of an older software version, but it is outdated
					P63_FLOW_CORRECTION,	// was: Label63SecondaryText
					false,			// argVisible (line 25) Label63.Visible
					UnitType.Percentage
				);

			if (argFactoryDefaults)
				d.SetApplianceData
					(
						100,		// (line 1) Label63.Offsetvalue
						90,			// (line 2) Label63.MinValue
						110,			// (line 3) Label63.MaxValue
						1,				// (line 4) Label63.StepSize
						100				// (line 5) Label63.Value
					);
			Parameters.Add(d);

			// == WTW_SWITCH_DEFAULT_POS
			d = new WTWParameterDefinition
				(
					64,
					P64_SWITCH_DEFAULT_POSITION,
															// argVisible (line 25) Label64.Visible
					false
				);
			if (argFactoryDefaults)
				d.SetApplianceData
					(
						1,					// (line 1) Label64.Offsetvalue
						0,						// (line 2) Label64.MinValue
						1,						// (line 3) Label64.MaxValue
						1,						// (line 4) Label64.StepSize
						1							// (line 5) Label64.Value added 0.01 V
					);
			// values: 1= fan speed 2 default (High), 
			//		   0= fan speed 1 default (Low)
			Parameters.Add(d);
        }
        #endregion
    }
}
