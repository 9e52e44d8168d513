/*
 * Builds a parameter-file header for one controller model by filling the inherited header fields
 * and a list of parameter definitions, all inside the constructor. The extension argument picks
 * the controller type and the expected count, and decides whether the extra block of definitions
 * is added. The factory-defaults flag decides whether each definition gets appliance data before
 * it is added. A caller gets a fully populated set from the single constructor call, and no other
 * member needs to be called afterwards.
 */
using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Excellent400
{
	/// <summary>
	/// Adds only constants and a constructor; the header fields and the Parameters collection it
	/// writes to come from the base class.
	/// </summary>
	public class Excellent400ParameterSet_01 : WTWParameterFileHeader
	{
		/// <summary>
		/// These counts must match what the constructor adds. The shared block holds 10 definitions
		/// and is followed by the final one, giving 11, and the extension-only block adds 17 more,
		/// giving 28. Adding or removing a definition means updating the matching count.
		/// </summary>
		public const int PARAMETER_COUNT_BASIC = 11;
		public const int PARAMETER_COUNT_PLUS = 28;

		public const byte CONTROLLER_CODE = 17;			// EXCELLENT400 uses controller code 17
		public const byte CONTROLLER_TYPE_BASIC = 33;	// BASIC = 33 , PLUS = 34
		public const byte CONTROLLER_TYPE_PLUS = 34;

		public const uint VALID_FIRST_VERSION = 10401;
		public const uint VALID_LAST_VERSION = 10403;

		/// <summary>
		/// Each key is passed as the name of the definition whose id matches the number in the
		/// constant's prefix, so P33 goes with id 33 and P48 goes with id 48; keep prefix and id in
		/// step when adding keys.
		/// </summary>
		public const string P33_FLOW_MODE_0				= "parameterSetDescriptionFlowMode0";
		public const string P01_FLOW_MODE_1				= "parameterSetDescriptionFlowMode1";
		public const string P02_FLOW_MODE_2				= "parameterSetDescriptionFlowMode2";
		public const string P03_FLOW_MODE_3				= "parameterSetDescriptionFlowMode3";
		public const string P04_BYPASS_TEMP				= "parameterSetDescriptionBypassTemp";
		public const string P48_BYPASS_TEMP_HYST		= "parameterSetDescriptionBypassTempHyst";
		public const string P27_BYPASS_MODE				= "parameterSetDescriptionBypassMode";
		public const string P07_CV_WTW					= "parameterSetDescriptionCVWTWMode";
		public const string P08_UNBALANCE_MODE			= "parameterSetDescriptionUnbalanceMode";
		public const string P09_UNBALANCE_FLOW			= "parameterSetDescriptionUnbalanceFlow";

		/// <summary>
		/// The keys marked PLUS are used only inside the branch for non-Basic extensions.
		/// </summary>
		public const string P10_EXTRA_HEATER_TYPE		= "parameterSetDescriptionExtraHeaterType";		//PLUS
		public const string P11_POSTHEATER_TEMP			= "parameterSetDescriptionPostheaterTemp";		//PLUS
		public const string P12_INPUT1_MODE				= "parameterSetDescriptionInput1Mode";			//PLUS
		public const string P13_INPUT1_VMIN				= "parameterSetDescriptionInput1VMin";			//PLUS
		public const string P14_INPUT1_VMAX				= "parameterSetDescriptionInput1VMax";			//PLUS
		public const string P15_CN1_COUPLING			= "parameterSetDescriptionCN1Coupling";			//PLUS
		public const string P16_CN1_INLET				= "parameterSetDescriptionCN1Inlet";			//PLUS
		public const string P17_CN1_EXHAUST				= "parameterSetDescriptionCN1Exhaust";			//PLUS
		public const string P18_INPUT2_MODE				= "parameterSetDescriptionInput2Mode";			//PLUS
		public const string P19_INPUT2_VMIN				= "parameterSetDescriptionInput2VMin";			//PLUS
		public const string P20_INPUT2_VMAX				= "parameterSetDescriptionInput2VMax";			//PLUS
		public const string P21_CN2_COUPLING			= "parameterSetDescriptionCN2Coupling";			//PLUS
		public const string P22_CN2_INLET				= "parameterSetDescriptionCN2Inlet";			//PLUS
		public const string P23_CN2_EXHAUST				= "parameterSetDescriptionCN2Exhaust";			//PLUS
		public const string P24_EWT_MODE				= "parameterSetDescriptionEWTMode";				//PLUS
		public const string P25_EWT_TEMP_MIN			= "parameterSetDescriptionEWTTempMin";			//PLUS
		public const string P26_EWT_TEMP_MAX			= "parameterSetDescriptionEWTTempMax";			//PLUS

		public const string P29_BACKLIGHT_LEVEL			= "parameterSetDescriptionBacklightLevel";

		/// <summary>
		/// When argFactoryDefaults is false, the definitions are still created and added with the
		/// same ids, names and units, but SetApplianceData is never called on them.
		/// </summary>
		public Excellent400ParameterSet_01(ApplianceCommon.ExtensionType argExtension, Boolean argFactoryDefaults)
		{
			// Write items in file die altijd gelden
			DateTimeStamp = System.DateTime.Now;
			ControllerCode = CONTROLLER_CODE;
			// Only Basic selects the basic type and count. Any other extension value falls to the
			// else branch and gets the PLUS type and the 28-entry count, which matches the later
			// test that adds the extra block.
			if (argExtension == ApplianceCommon.ExtensionType.Basic)
			{
				ControllerType = CONTROLLER_TYPE_BASIC;
				ParameterCount = PARAMETER_COUNT_BASIC;
				DefaultDescription = "CWL-400 Excellent";
			}
			else
			{
				ControllerType = CONTROLLER_TYPE_PLUS;
				ParameterCount = PARAMETER_COUNT_PLUS;
				DefaultDescription = "CWL-400 Excellent";
			}
			// Description starts out equal to the default chosen above.
			Description = DefaultDescription;

			// Create parameter definitions 
			WTWParameterDefinition parm = new WTWParameterDefinition(33, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
				// In every SetApplianceData call here, the first and last arguments are equal and
				// the second and third enclose the first; for example, 100 sits between 50 and 400
				// two calls below. New entries follow the same pattern.
				if (argFactoryDefaults) { parm.SetApplianceData(50, 0, 50, 50, 50);}
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(01, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
				if (argFactoryDefaults) { parm.SetApplianceData(100, 50, 400, 5, 100);}
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(02, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
				if (argFactoryDefaults) { parm.SetApplianceData(200, 50, 400, 5, 200); } 
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(03, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
				if (argFactoryDefaults) { parm.SetApplianceData(300, 50, 400, 5, 300); } 
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(04, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
				if (argFactoryDefaults) { parm.SetApplianceData(240, 150, 350, 5, 240);}
				Parameters.Add(parm);							
					
			parm = new WTWParameterDefinition(48, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
				if (argFactoryDefaults) { parm.SetApplianceData(20, 0, 50, 5, 20);}
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(27, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
				if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 2, 1, 0);}	// NIET 3 ==> BACKWARD compatible met versie 10.31 !!
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(07, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
				if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 1, 1, 0);}
				Parameters.Add(parm);							

			parm = new WTWParameterDefinition(08, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
				if (argFactoryDefaults) { parm.SetApplianceData(1, 0, 1, 1, 1);}	// Fabriekstandaard = Aan
				Parameters.Add(parm);

			parm = new WTWParameterDefinition(09, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1, true);
				// This is the only call with a negative second argument, -100, which is mirrored
				// by 100 as the third.
				if (argFactoryDefaults) { parm.SetApplianceData(0, -100, 100, 1, 0);}
				Parameters.Add(parm);

			// This is the same test as the type choice above, so the 17 definitions added here
			// exist exactly when ParameterCount was set to 28.
			if (argExtension != ApplianceCommon.ExtensionType.Basic)
			{
				// Inside this block, ids 10 through 26 follow in numeric order with no gaps; id 27
				// belongs to the shared block above.
				parm = new WTWParameterDefinition(10, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 2, 1, 0);}	// Default Off
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(11, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(210, 150, 300, 5, 210);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(12, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 1, 1, 0);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(13, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 100, 5, 0); }
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(14, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(100, 0, 100, 5, 100); }
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(15, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 4, 1, 0);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(16, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(5, 0, 6, 1, 5);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(17, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(5, 0, 6, 1, 5);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(18, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(1, 0, 1, 1, 1);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(19, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 100, 5, 0); }
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(20, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(100, 0, 100, 5, 100); } 
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(21, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 4, 1, 0);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(22, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(5, 0, 6, 1, 5);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(23, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(5, 0, 6, 1, 5);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(24, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1, false);
					if (argFactoryDefaults) { parm.SetApplianceData(0, 0, 1, 1, 0);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(25, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(50, 0, 100, 5, 50);}
					Parameters.Add(parm);							

				parm = new WTWParameterDefinition(26, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
					if (argFactoryDefaults) { parm.SetApplianceData(250, 150, 400, 5, 250);}
					Parameters.Add(parm);							
			}			

			// Added last and outside the branch, so it ends the list for both extensions, at
			// position 11 for Basic and position 28 otherwise.
			parm = new WTWParameterDefinition(29, P29_BACKLIGHT_LEVEL, false, WTWParameterDefinition.UnitType.Percentage, 1, false);
				if (argFactoryDefaults) { parm.SetApplianceData(10, 0, 100, 5, 10);}	// Perc, never hightemp
				Parameters.Add(parm);
		}
	}
}
