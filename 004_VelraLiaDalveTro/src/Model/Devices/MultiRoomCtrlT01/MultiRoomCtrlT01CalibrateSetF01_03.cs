/*
 * Builds the default calibration set for subfunction F01 of a multi-room controller. The
 * constructor fills the inherited header fields and then appends 28 parameter definitions to the
 * inherited Parameters list in a fixed order. The extension argument only picks the controller
 * type byte, because both count constants are 28. When argFactoryDefaults is true, each definition
 * gets a preset value through SetData. When it is false, no SetData call is made, so each
 * definition keeps whatever its own constructor leaves in it.
 */
using System;
using System.ComponentModel;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.CalibrateSet;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
	/// <summary>
	/// All the work happens in the constructor, so an instance is complete once it is built and
	/// holds no state of its own beyond what the header base provides.
	/// </summary>
	public class MultiRoomCtrlT01CalibrateSetF01_03 : CalibrateSetFileHeader
	{
		/// <summary>
		/// Must match the number of definitions the constructor adds: 9 pairs starting with 1, 9
		/// starting with 2 and 10 starting with 0 give 9 + 9 + 10 = 28. Adding or removing a block
		/// means updating both counts.
		/// </summary>
		public const int PARAMETER_COUNT_AUTO = 28;
		public const int PARAMETER_COUNT_MANUAL = 28;
		/// <summary>
		/// The F02 set writes the same code, so the two sets differ in SubFunction rather than in
		/// this byte.
		/// </summary>
		public const byte CONTROLLER_CODE = 128;  // 0x80
		public const byte CONTROLLER_TYPE_AUTO = 0x51;
		public const byte CONTROLLER_TYPE_MANUAL = 0x52;
		
		/// <summary>
		/// Version bounds are published as constants, but the constructor itself does not check
		/// against them.
		/// </summary>
		public const uint VALID_FIRST_VERSION = 10103;
		public const uint VALID_LAST_VERSION = 99999;

		
		// Constructor
		public MultiRoomCtrlT01CalibrateSetF01_03(ApplianceCommon.ExtensionType argExtension , bool argFactoryDefaults)
		{
			// Header
			Description = "Multi Room Controller type 1";
			// Taken as local time at construction, so two instances built moments apart carry
			// different stamps.
			DateTimeStamp = DateTime.Now;
			ControllerCode = CONTROLLER_CODE;
			SubFunction = ApplianceCommon.ConvertApplianceSubFunctionTypeToByte(ApplianceCommon.ApplianceSubFunctionType.SubFunction_F01);

			// Plus selects the manual type byte 0x52, and every other extension value falls to the
			// auto type 0x51. ParameterCount ends at 28 on both branches because the two count
			// constants are equal.
			if(argExtension == ApplianceCommon.ExtensionType.Plus)
			{
			ControllerType = CONTROLLER_TYPE_MANUAL;
				ParameterCount = PARAMETER_COUNT_MANUAL;
			}
			else
			{
				ControllerType = CONTROLLER_TYPE_AUTO;
	     		ParameterCount = PARAMETER_COUNT_AUTO;
			}
			
			// Parameters
			CalibrateParameterDefinition parameterDefinition;

			// Each block follows the same pattern: create the definition for a pair, set its
			// default only when factory defaults are asked for, then append it. Parameters keeps
			// the order of these blocks, so reordering them changes the list order.
			parameterDefinition = new CalibrateParameterDefinition(1,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			// Appended whether or not a default was set, so the list length does not depend on
			// argFactoryDefaults.
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,2);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,3);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,4);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,5);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,6);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,7);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,8);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,9);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			
			// The second run of nine covers pairs (2,1) to (2,9), again with factory value 90 for
			// each.
			parameterDefinition = new CalibrateParameterDefinition(2,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,2);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,3);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,4);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,5);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,6);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,7);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,8);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,9);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);


			// The last run covers pairs (0,0) to (0,9), ten entries starting at index 0 rather
			// than 1. Its factory values vary per entry, from 25 up to 275, unlike the flat 90 of
			// the first two runs.
			parameterDefinition = new CalibrateParameterDefinition(0,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 25 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 275 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,2);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 225 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,3);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 175 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,4);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 225 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,5);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 175 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,6);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 125 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,7);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 175 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,8);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 125 );
			}
			Parameters.Add (parameterDefinition);
			
			// After this entry Parameters holds 9 + 9 + 10 = 28 items, equal to ParameterCount.
			parameterDefinition = new CalibrateParameterDefinition(0,9);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 75 );
			}
			Parameters.Add (parameterDefinition);
		} // Constructor
	} // Class
} // Namespace
