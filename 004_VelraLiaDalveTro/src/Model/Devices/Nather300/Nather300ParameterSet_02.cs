/*
 * Builds a parameter file header plus the list of parameter definitions for one controller. The
 * constructor fills the inherited header fields first, then creates twenty WTWParameterDefinition
 * objects and appends them to the inherited Parameters list. They go in a fixed order that is not
 * sorted by ID. When argFactoryDefaults is false the definitions are added without appliance data;
 * when true each gets five values through SetApplianceData before being added. The parameter list
 * is the same for every extension, so the extension changes only the ControllerType written to the
 * header.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

using System;

namespace VelraLia.DalveTro.Model.Devices.Nather300
{
	public class Nather300ParameterSet_02 : WTWParameterFileHeader
    {
		/// <summary>
		/// Both counts are 20, matching the twenty definitions the constructor adds; adding or
		/// removing a definition means changing the matching constant too.
		/// </summary>
		public const int PARAMETER_COUNT_BASIC =  20;
		public const int PARAMETER_COUNT_PLUS =   20;

		public const byte CONTROLLER_CODE =       37;

		/// <summary>
		/// Only the controller type tells the Basic and Plus variants apart in the header, since
		/// CONTROLLER_CODE is shared by both.
		/// </summary>
		public const byte CONTROLLER_TYPE_BASIC = 33;
		public const byte CONTROLLER_TYPE_PLUS =  34;

		public const uint VALID_FIRST_VERSION =   10801;
		public const uint VALID_LAST_VERSION =    10805;

		/// <summary>
		/// Each key's P number is the decimal form of the ID its definition uses, for example P48
		/// goes with 0x30 and P63 with 0x3F, while P33 goes with ID 33 written in decimal.
		/// </summary>
		public const string P33_FLOW_MODE_0 =                    @"parameterSetDescriptionFlowMode0";
		public const string P01_FLOW_MODE_1 =                    @"parameterSetDescriptionFlowMode1";
		public const string P02_FLOW_MODE_2 =                    @"parameterSetDescriptionFlowMode2";
		public const string P03_FLOW_MODE_3 =                    @"parameterSetDescriptionFlowMode3";
		public const string P04_BYPASS_TEMP =                    @"parameterSetDescriptionBypassTemp";
		public const string P48_BYPASS_TEMP_HYST =               @"parameterSetDescriptionBypassTempHyst";
		public const string P27_BYPASS_MODE =                    @"parameterSetDescriptionBypassMode";
		public const string P07_CV_WTW =                         @"parameterSetDescriptionCVWTWMode";
		public const string P08_UNBALANCE_MODE =                 @"parameterSetDescriptionUnbalanceMode";
		public const string P09_UNBALANCE_FLOW =                 @"parameterSetDescriptionUnbalanceFlow";
		public const string P49_PREHEATER_PRESENT =              @"parameterSetDescriptionPreheaterPresent";
		public const string P50_RHTSENSOR_PRESENT =              @"parameterSetDescriptionRHTSensorPresent";
		public const string P51_RHTSENSOR_SENSITIVITY =          @"parameterSetDescriptionRHTSensorSensitivity";
		public const string P29_BACKLIGHT_LEVEL =                @"parameterSetDescriptionBacklightLevel";
		public const string P63_FLOW_CORRECTION =                @"parameterSetDescriptionFlowCorrection";
		public const string P64_SWITCH_DEFAULT_POSITION =        @"parameterSetDescriptionSwitchDefaultPos";

		public const string P65_MODBUS_INTERFACE =               @"parameterSetDescriptionModbusInterface";
		public const string P66_MODBUS_SLAVE_ADDRESS =           @"parameterSetDescriptionModbusSlaveAddress";
		public const string P67_MODBUS_SPEED =                   @"parameterSetDescriptionModbusSpeed";
		public const string P68_MODBUS_PARITY =                  @"parameterSetDescriptionModbusParity";

		public Nather300ParameterSet_02(ApplianceCommon.ExtensionType argExtension,
												bool argFactoryDefaults)
		{
			// The stamp is local time taken at construction.
			DateTimeStamp = DateTime.Now;
			ControllerCode = CONTROLLER_CODE;
			// Any extension value other than Basic falls through to the Plus values.
			if(argExtension == ApplianceCommon.ExtensionType.Basic)
			{
				ControllerType = CONTROLLER_TYPE_BASIC;
				ParameterCount = PARAMETER_COUNT_BASIC;
				DefaultDescription = "Nather 300";
			}
			else
			{
				ControllerType = CONTROLLER_TYPE_PLUS;
				ParameterCount = PARAMETER_COUNT_PLUS;
				DefaultDescription = "Nather 300";
			}
			// Description starts equal to the default, and both branches set the same default
			// text.
			Description = DefaultDescription;

			// One variable is reused, but each block assigns a new instance before Add, so every
			// list entry is a separate object.
			WTWParameterDefinition lParameter;
			// This entry is first in the list although its ID, 33 (0x21), is above the IDs of the
			// next several entries.
			lParameter = new WTWParameterDefinition(33,
													P33_FLOW_MODE_0,
													false,
													WTWParameterDefinition.UnitType.M3PerHour,
													1,
													true);
			if(argFactoryDefaults)
			{
				// In every SetApplianceData call in this constructor, the first and fifth
				// arguments are equal and the first lies between the second and third; here 0x32
				// (50) sits at the top of 0 to 50.
				lParameter.SetApplianceData(0x32, 0, 0x32,0x32,0x32);
			}
			// Added whether or not defaults were applied, so the constructor always adds twenty
			// entries, with or without appliance data.
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x01,
													P01_FLOW_MODE_1,
													false,
													WTWParameterDefinition.UnitType.M3PerHour,
													1,
													true);
			if(argFactoryDefaults)
			{
				// 0x96 is 150, inside 0x32 (50) to 300; flow modes 2 and 3 use 0xE1 (225) and 0xE6
				// (230) against the same 50 and 300.
				lParameter.SetApplianceData(0x96, 0x32, 300, 0x05,0x96);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x02,
													P02_FLOW_MODE_2,
													false,
													WTWParameterDefinition.UnitType.M3PerHour,
													1,
													true);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0xE1, 0x32, 300, 0x05,0xE1);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x03,
													P03_FLOW_MODE_3,
													false,
													WTWParameterDefinition.UnitType.M3PerHour,
													1,
													true);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0xE6, 0x32, 300, 0x05,0xE6);
			}
			Parameters.Add(lParameter);

			// Bypass temperature and its hysteresis are the only definitions passing 0.1 rather
			// than 1 as the fifth constructor argument.
			lParameter = new WTWParameterDefinition(0x04,
													P04_BYPASS_TEMP,
													false,
													WTWParameterDefinition.UnitType.DegrCelcius,
													0.1,
													true);
			if(argFactoryDefaults)
			{
				// 0xF0 is 240, between 0x96 (150) and 350.
				lParameter.SetApplianceData(0xF0, 0x96, 350, 0x05,0xF0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x30,
													P48_BYPASS_TEMP_HYST,
													false,
													WTWParameterDefinition.UnitType.DegrCelcius,
													0.1,
													true);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x14, 0x00, 50, 0x05,0x14);
			}
			Parameters.Add(lParameter);

			// ID 0x1B is 27, matching the P27 key; from this point the IDs jump around, so list
			// order and ID order differ.
			lParameter = new WTWParameterDefinition(0x1B,
													P27_BYPASS_MODE,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, 0x00, 2, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x07,
													P07_CV_WTW,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, 0x00, 1, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x08,
													P08_UNBALANCE_MODE,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x01, 0x00, 1, 0x01,0x01);
			}
			Parameters.Add(lParameter);

			// Unbalance flow is the only flow definition whose second SetApplianceData value is
			// negative, giving a span of -100 to 100 around 0.
			lParameter = new WTWParameterDefinition(0x09,
													P09_UNBALANCE_FLOW,
													false,
													WTWParameterDefinition.UnitType.M3PerHour,
													1,
													true);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, -100, 100, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x31,
													P49_PREHEATER_PRESENT,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, 0x00, 1, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x32,
													P50_RHTSENSOR_PRESENT,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, 0x00, 1, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			// Among the NoUnit definitions only this one passes true as the last constructor
			// argument, and its defaults span -2 to 2 around 0.
			lParameter = new WTWParameterDefinition(0x33,
													P51_RHTSENSOR_SENSITIVITY,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													true);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x00, -2, 2, 0x01,0x00);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x1D,
													P29_BACKLIGHT_LEVEL,
													false,
													WTWParameterDefinition.UnitType.Percentage,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x0A, 0x00, 0x64, 0x05,0x0A);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x3F,
													P63_FLOW_CORRECTION,
													false,
													WTWParameterDefinition.UnitType.Percentage,
													1,
													false);
			if(argFactoryDefaults)
			{
				// 0x64 is 100, with 0x5A (90) and 0x6E (110) on either side.
				lParameter.SetApplianceData(0x64, 0x5A, 0x6E, 0x01,0x64);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x40,
													P64_SWITCH_DEFAULT_POSITION,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x01, 0x00, 0x01, 0x01,0x01);
			}
			Parameters.Add(lParameter);

			// The four Modbus definitions take consecutive IDs 0x41 to 0x44 and come last in the
			// list.
			lParameter = new WTWParameterDefinition(0x41,
													P65_MODBUS_INTERFACE,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				// The fourth argument 0x02 appears only here; the other calls use 1 or 5.
				lParameter.SetApplianceData(0x01, 0x00, 0x03, 0x02,0x01);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x42,
													P66_MODBUS_SLAVE_ADDRESS,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				// 0x0B is 11, within 0x01 to 0xF7 (1 to 247).
				lParameter.SetApplianceData(0x0B, 0x01, 0xF7, 0x01,0x0B);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x43,
													P67_MODBUS_SPEED,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				lParameter.SetApplianceData(0x03, 0x00, 0x07, 0x01,0x03);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(0x44,
													P68_MODBUS_PARITY,
													false,
													WTWParameterDefinition.UnitType.NoUnit,
													1,
													false);
			if(argFactoryDefaults)
			{
				// This is the twentieth and last definition, matching PARAMETER_COUNT_BASIC and
				// PARAMETER_COUNT_PLUS.
				lParameter.SetApplianceData(0x01, 0x00, 0x03, 0x01,0x01);
			}
			Parameters.Add(lParameter);
		}
	}
}
