/*
 * Builds the parameter layout of one ventilation controller, in two variants: a basic set of 11
 * parameter definitions and an extended set of 28. The constructor fills the header fields it
 * inherits, such as controller code and type, parameter count and description. It then appends
 * WTWParameterDefinition objects to the inherited Parameters list. Only the extended variant gets
 * the second block of definitions. When asked for factory defaults, each definition is also given
 * five numeric values through SetApplianceData before it is added.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Sky300
{
	/// <summary>
	/// Every instance is complete once constructed, because all header fields and definitions are
	/// set in the constructor. The class has no other members besides its constants.
	/// </summary>
	public class Sky300ParameterSet_01 : WTWParameterFileHeader
	{
		/// <summary>
		/// These counts must equal the number of Parameters.Add calls for each variant. The
		/// constructor adds 11 definitions unconditionally and 17 more (ids 0x0A to 0x1A) for a
		/// non-basic extension, so 11 + 17 = 28.
		/// </summary>
		public const int PARAMETER_COUNT_BASIC					= 11;
		public const int PARAMETER_COUNT_PLUS						= 28;

		public const byte CONTROLLER_CODE								= 0x12; 	// CWL F300 Excellent
		/// <summary>
		/// The constructor picks BASIC only for ExtensionType.Basic. Every other extension value
		/// gets PLUS.
		/// </summary>
		public const byte CONTROLLER_TYPE_BASIC					= 0x21; // CWL F300 Excellent (no extension) -> BASIC
		public const byte CONTROLLER_TYPE_PLUS					= 0x22; // CWL F300 Excellent + extension -> PLUS

		public const UInt32 VALID_FIRST_VERSION					= 0x28A1;	// v1.4.1
		public const UInt32 VALID_LAST_VERSION					= 0x28A3;	// v1.4.3

		/// <summary>
		/// Each constant is a description key, not display text. The number in each name matches
		/// the id passed with it to WTWParameterDefinition, e.g. P33 goes with 0x21 (33), P48 with
		/// 0x30 (48) and P27 with 0x1B (27).
		/// </summary>
		public const string P33_FLOW_MODE_0							= "parameterSetDescriptionFlowMode0";
		public const string P01_FLOW_MODE_1							= "parameterSetDescriptionFlowMode1";
		public const string P02_FLOW_MODE_2							= "parameterSetDescriptionFlowMode2";
		public const string P03_FLOW_MODE_3							= "parameterSetDescriptionFlowMode3";
		public const string P04_BYPASS_TEMP							= "parameterSetDescriptionBypassTemp";
		public const string P48_BYPASS_TEMP_HYST				= "parameterSetDescriptionBypassTempHyst";
		public const string P27_BYPASS_MODE							= "parameterSetDescriptionBypassMode";
		public const string P07_CV_WTW									= "parameterSetDescriptionCVWTWMode";
		public const string P08_UNBALANCE_MODE					= "parameterSetDescriptionUnbalanceMode";
		public const string P09_UNBALANCE_FLOW					= "parameterSetDescriptionUnbalanceFlow";
		public const string P49_PREHEATER_PRESENT				= "parameterSetDescriptionPreheaterPresent";

		/// <summary>
		/// Keys from here on are used only inside the extension block of the constructor.
		/// </summary>
		public const string P10_EXTRA_HEATER_TYPE				= "parameterSetDescriptionExtraHeaterType";
		public const string P11_POSTHEATER_TEMP					= "parameterSetDescriptionPostheaterTemp";
		public const string P12_INPUT1_MODE							= "parameterSetDescriptionInput1Mode";
		public const string P13_INPUT1_VMIN							= "parameterSetDescriptionInput1VMin";
		public const string P14_INPUT1_VMAX							= "parameterSetDescriptionInput1VMax";
		public const string P15_CN1_COUPLING						= "parameterSetDescriptionCN1Coupling";
		public const string P16_CN1_INLET								= "parameterSetDescriptionCN1Inlet";
		public const string P17_CN1_EXHAUST							= "parameterSetDescriptionCN1Exhaust";
		public const string P18_INPUT2_MODE							= "parameterSetDescriptionInput2Mode";
		public const string P19_INPUT2_VMIN							= "parameterSetDescriptionInput2VMin";
		public const string P20_INPUT2_VMAX							= "parameterSetDescriptionInput2VMax";
		public const string P21_CN2_COUPLING						= "parameterSetDescriptionCN2Coupling";
		public const string P22_CN2_INLET								= "parameterSetDescriptionCN2Inlet";
		public const string P23_CN2_EXHAUST							= "parameterSetDescriptionCN2Exhaust";
		public const string P24_EWT_MODE								= "parameterSetDescriptionEWTMode";
		public const string P25_EWT_TEMP_MIN						= "parameterSetDescriptionEWTTempMin";
		public const string P26_EWT_TEMP_MAX						= "parameterSetDescriptionEWTTempMax";

		/// <summary>
		/// A false argFactoryDefaults gives the same definitions in the same order, but without
		/// SetApplianceData called on any of them.
		/// </summary>
		public Sky300ParameterSet_01( ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults )
		{
			// The stamp is taken from the local clock when the object is built, not when any data
			// is read or written.
			DateTimeStamp							= DateTime.Now;
			ControllerCode						= CONTROLLER_CODE;

			// The if/else keeps ControllerType, ParameterCount and DefaultDescription consistent
			// with each other. The later extension check uses the same Basic test, so the count
			// always matches the definitions actually added.
			if( argExtension == ApplianceCommon.ExtensionType.Basic )
			{
				ControllerType					= CONTROLLER_TYPE_BASIC;
				ParameterCount					= PARAMETER_COUNT_BASIC;
				DefaultDescription			= "CWL-F-300 Excellent";
			}
			else
			{
				ControllerType					= CONTROLLER_TYPE_PLUS;
				ParameterCount					= PARAMETER_COUNT_PLUS;
				DefaultDescription			= "CWL-F-300 Excellent mit Zusatzfunktionen";
			}

			// Description starts as a copy of DefaultDescription, so both hold the same string
			// right after construction.
			Description								  = DefaultDescription;

			// One local variable is reused for every definition. Each is configured, then added
			// before the variable is reassigned. Across all definitions the third argument is
			// false. The last argument is true for M3PerHour, DegrCelcius and Voltage units and
			// false for NoUnit. The factor is 0.1 for DegrCelcius and Voltage and 1.0 otherwise.
			WTWParameterDefinition t	= new WTWParameterDefinition( 0x21,  P33_FLOW_MODE_0,     false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true );
			// In every SetApplianceData call in this constructor, the first and fifth values are
			// equal, and the first lies between the second and third. Here that is 50 within 0 to
			// 50.
			if( argFactoryDefaults )																t.SetApplianceData(		50,	0,	50,	50,	50	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x01,  P01_FLOW_MODE_1,     false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true );
			if( argFactoryDefaults )																t.SetApplianceData(	100,	50,	300,	5,	100	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x02,  P02_FLOW_MODE_2,     false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true );
			if( argFactoryDefaults )																t.SetApplianceData(	150,	50,	300,	5,	150	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x03,  P03_FLOW_MODE_3,     false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true );
			if( argFactoryDefaults )																t.SetApplianceData(	225,	50,		300,	5,	225	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x04,  P04_BYPASS_TEMP,     false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
			if( argFactoryDefaults )																t.SetApplianceData( 240, 150,	350,	5, 240 );
			Parameters.Add( t );

			// Ids are not added in ascending order: 0x30 and 0x1B come between 0x04 and 0x07.
			// Parameters therefore follows the order of these Add calls, not the id order.
			t													= new WTWParameterDefinition( 0x30, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
			if( argFactoryDefaults )																t.SetApplianceData(	 20,	0,	50,	5,	 20	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x1B,  P27_BYPASS_MODE,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
			if( argFactoryDefaults )																t.SetApplianceData(	 0,	0,	2,	1,	0	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x07,  P07_CV_WTW,					false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
			if( argFactoryDefaults )																t.SetApplianceData(	 0,	0,	1,	1,	0	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x08,  P08_UNBALANCE_MODE,  false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
			if( argFactoryDefaults )																t.SetApplianceData(	 1,	0,	1,	1,	1	);
			Parameters.Add( t );

			t													= new WTWParameterDefinition( 0x09,	 P09_UNBALANCE_FLOW,  false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true );
			// This is the only definition whose second value is negative (-100), giving a span of
			// -100 to 100 around 0.
			if( argFactoryDefaults )																t.SetApplianceData(	 0,	-100,	100,1,	0	);
			Parameters.Add( t );

			// This is the eleventh and last unconditional definition, which completes
			// PARAMETER_COUNT_BASIC.
			t													= new WTWParameterDefinition( 0x31, P49_PREHEATER_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
			if( argFactoryDefaults )																t.SetApplianceData(	 0,	0,	1,	1,	0	);
			Parameters.Add( t );

			// This is the same Basic test as above, so the 17 definitions below are added exactly
			// when ControllerType is PLUS and ParameterCount is 28.
			if( argExtension != ApplianceCommon.ExtensionType.Basic )
			{
				// From here the ids run in steps of one from 0x0A to 0x1A, matching keys P10 to
				// P26.
				t												= new WTWParameterDefinition( 0x0A,  P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 0,	0,	2,	1,	0	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x0B,  P11_POSTHEATER_TEMP,  false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData( 210, 150, 300,  5, 210 );
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x0C,  P12_INPUT1_MODE,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 0, 0,	4, 1,	0	);
				Parameters.Add( t );

				// The VMIN and VMAX pairs of both inputs share the span 0 to 100. Factory defaults
				// put VMIN at the bottom (0) and VMAX at the top (100).
				t												= new WTWParameterDefinition( 0x0D,  P13_INPUT1_VMIN,     false, WTWParameterDefinition.UnitType.Voltage, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData(  0, 0, 100,  5,	0	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x0E,  P14_INPUT1_VMAX,     false, WTWParameterDefinition.UnitType.Voltage, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData(100, 0, 100, 5, 100	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x0F,  P15_CN1_COUPLING,    false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 0,	0,	4,	1,	0	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x10,  P16_CN1_INLET,       false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 5,	0,	7,	1,	5	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x11,  P17_CN1_EXHAUST,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 5,	0,	7,	1,	5	);
				Parameters.Add( t );

				// This differs from the first input's mode only in its factory value, 1 instead of
				// 0. The span 0 to 4 is the same.
				t												= new WTWParameterDefinition( 0x12,  P18_INPUT2_MODE,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData(	 1, 0,	4, 1,	1	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x13,  P19_INPUT2_VMIN,     false, WTWParameterDefinition.UnitType.Voltage, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData(  0, 0, 100,  5,	0	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x14,  P20_INPUT2_VMAX,     false, WTWParameterDefinition.UnitType.Voltage, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData(100, 0, 100, 5, 100	);
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x15,  P21_CN2_COUPLING,    false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData( 0, 0, 4, 1, 0 );
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x16,  P22_CN2_INLET,       false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData( 5, 0, 7, 1, 5 );
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x17,  P23_CN2_EXHAUST,     false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData( 5, 0, 7, 1, 5 );
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x18,  P24_EWT_MODE,				false, WTWParameterDefinition.UnitType.NoUnit, 1.0, false );
				if( argFactoryDefaults )															t.SetApplianceData( 0, 0, 1, 1, 0 );
				Parameters.Add( t );

				t												= new WTWParameterDefinition( 0x19,  P25_EWT_TEMP_MIN,		false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData( 50, 0, 100, 5, 50 );
				Parameters.Add( t );

				// With factory defaults, EWT_TEMP_MAX (250, span 150 to 400) starts above
				// EWT_TEMP_MIN (50, span 0 to 100). Their spans do not overlap.
				t												= new WTWParameterDefinition( 0x1A,  P26_EWT_TEMP_MAX,		false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true );
				if( argFactoryDefaults )															t.SetApplianceData( 250, 150, 400, 5, 250 );
				// This last Add brings the PLUS variant to 28 definitions.
				Parameters.Add( t );
			}
		}
	}
}
