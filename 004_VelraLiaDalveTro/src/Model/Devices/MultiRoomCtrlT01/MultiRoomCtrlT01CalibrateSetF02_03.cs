/*
 * Builds the default calibration set for subfunction F02 of the same multi-room controller, with
 * the same controller code and type bytes as the F01 set. The constructor fills the inherited
 * header and then appends 17 parameter definitions to Parameters in a fixed order. The extension
 * argument only chooses the controller type, since both counts are 17. The argFactoryDefaults flag
 * decides whether SetData gives each definition its preset value.
 */
using System;
using System.ComponentModel;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.CalibrateSet;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
	/// <summary>
	/// As with the F01 set, everything is done in the constructor and the class adds no instance
	/// fields.
	/// </summary>
	public class MultiRoomCtrlT01CalibrateSetF02_03 : CalibrateSetFileHeader
	{
		/// <summary>
		/// Equals the number of definitions added below: 3 pairs starting with 10, then two pairs
		/// each for first values 0 through 6, so 3 + 7 × 2 = 17. Keep both counts in step with the
		/// blocks.
		/// </summary>
		public const int PARAMETER_COUNT_AUTO = 17;
		public const int PARAMETER_COUNT_MANUAL = 17;
		public const byte CONTROLLER_CODE = 128;  // 0x80
		public const byte CONTROLLER_TYPE_AUTO = 0x51;
		public const byte CONTROLLER_TYPE_MANUAL = 0x52;
		
		public const uint VALID_FIRST_VERSION = 10103;
		public const uint VALID_LAST_VERSION = 99999;

	
		// Constructor
		public MultiRoomCtrlT01CalibrateSetF02_03( ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
		{
			// Header
			Description = "Multi Room Controller type 1 dependend units";
			DateTimeStamp = DateTime.Now;
			ControllerCode = CONTROLLER_CODE;
			// SubFunction F02 separates this set from the F01 set, whose header otherwise uses the
			// same code and type bytes.
			SubFunction = ApplianceCommon.ConvertApplianceSubFunctionTypeToByte(ApplianceCommon.ApplianceSubFunctionType.SubFunction_F02);

			
 
			
			// Same choice as in F01: Plus gives 0x52 and anything else gives 0x51, while the count
			// is 17 either way.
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

			// The three pairs with first value 10 come first, with factory values 9, 2 and 25 in
			// that order.
			parameterDefinition = new CalibrateParameterDefinition(10,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 9 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(10,2);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 2 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(10,3);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 25 );
			}
			Parameters.Add (parameterDefinition);
			
			// From here the pairs come as (n,0) then (n,1) for n from 0 to 6. With factory
			// defaults, the first of each pair gets 30 and the second gets 90.
			parameterDefinition = new CalibrateParameterDefinition(0,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(0,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(1,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(2,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);	
			
			parameterDefinition = new CalibrateParameterDefinition(3,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(3,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);	
			
			parameterDefinition = new CalibrateParameterDefinition(4,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(4,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(5,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(5,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);
			
			parameterDefinition = new CalibrateParameterDefinition(6,0);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 30 );
			}
			Parameters.Add (parameterDefinition);
			
			// This is the last of the 17 entries. Every block appends its definition even when no
			// default was set, so the list always has 17 items.
			parameterDefinition = new CalibrateParameterDefinition(6,1);
			if(argFactoryDefaults)
			{
				parameterDefinition.SetData( 90 );
			}
			Parameters.Add (parameterDefinition);					
		} // Constructor
	} // Class
} // Namespace
