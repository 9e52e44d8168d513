/*
 * Builds the parameter table for one controller model. The constructor stamps the creation time,
 * sets the controller code, the parameter count and a controller type picked from the extension
 * type. It then appends one WTWParameterDefinition per parameter to the inherited Parameters list.
 * Definitions are grouped by function (flow, bypass, frost, filter, heater, CO2, RHT, CV, Modbus,
 * IO) rather than sorted by parameter number. Each definition gets appliance data only when
 * factory defaults are requested; otherwise it is added with only what its constructor sets. All
 * of this runs after base(), so the base type's own setup always comes first.
 */
using System;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Flair.Flair300
{
	/// <summary>
	/// Specialises the shared Flair base set through its constructor and three constants only, with
	/// no methods or instance fields of its own.
	/// </summary>
	public class Flair300ParameterSet_01 : FlairBaseParameterSet_01
	{
		/// <summary>
		/// Copied into ControllerCode by the constructor, so every instance of this set reports 84.
		/// </summary>
		public const byte CONTROLLER_CODE = 84;

		public const UInt32 VALID_FIRST_VERSION = 10101;
		public const UInt32 VALID_LAST_VERSION = 20105;

		/// <summary>
		/// argExtension only decides ControllerType, and argFactoryDefaults only decides whether
		/// each definition gets SetApplianceData before being added. The list's contents and order
		/// are identical either way.
		/// </summary>
		public Flair300ParameterSet_01(VelraLia.DalveTro.Common.ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
			: base()
		{
			// Local wall-clock time taken at construction, so two sets built moments apart carry
			// different stamps.
			DateTimeStamp = System.DateTime.Now;

			ControllerCode = CONTROLLER_CODE;

			// 57 equals the number of Parameters.Add calls in this constructor: 8 flow, 7 bypass,
			// 2 frost, 1 filter, 3 heater, 9 CO2, 2 RHT, 1 CV, 5 Modbus and 19 IO. Adding or
			// removing a definition below means changing this number to match.
			ParameterCount = 57;

			// Basic maps to type 33; every other ExtensionType value falls to the else branch and
			// gets 34.
			if (argExtension == VelraLia.DalveTro.Common.ApplianceCommon.ExtensionType.Basic)
			{
				ControllerType = 33;
			}
			else
			{
				ControllerType = 34;
			}

			DefaultDescription = "Not supported";
			// Description starts out equal to the default text, so a freshly built set shows it
			// until Description is assigned again.
			Description = DefaultDescription;

			// One local is reused for every entry. Each assignment creates a new definition
			// object, so the one already handed to Parameters.Add stays in the list unchanged.
			WTWParameterDefinition lParameter;

			//
			// FLOW
			//
			lParameter = new WTWParameterDefinition(33, Flair300ParameterSet_01.PB033_FLOW_PRESET_0, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);
			// In every SetApplianceData call in this constructor, the first and fifth arguments
			// are equal and the first lies between the second and third. For preset 0 that gives
			// 50, which falls within 0..300 and is repeated as the fifth argument.
			if (argFactoryDefaults)
			{
				// Preset 0 is the only flow preset whose second argument is 0. Presets 1 to 3
				// below share 50..300 with step 5, and their first values rise to 100, 150 and
				// 250.
				lParameter.SetApplianceData(50, 0, 300, 5, 50);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(1, Flair300ParameterSet_01.PB001_FLOW_PRESET_1, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(100, 50, 300, 5, 100);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(2, Flair300ParameterSet_01.PB002_FLOW_PRESET_2, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(150, 50, 300, 5, 150);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(3, Flair300ParameterSet_01.PB003_FLOW_PRESET_3, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.M3PerHour, 1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(250, 50, 300, 5, 250);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(8, Flair300ParameterSet_01.PB008_UNBALANCE_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Two-state entries in this set use the span 0..1 with step 1; this one starts at
				// 1, while most others start at 0.
				lParameter.SetApplianceData(1, 0, 1, 1, 1);
			}
			Parameters.Add(lParameter);

			// The fifth constructor argument is 0.1 for every Percentage, DegrCelcius and Voltage
			// entry, and 1 for every entry with any other unit.
			lParameter = new WTWParameterDefinition(9, Flair300ParameterSet_01.PB009_UNBALANCE_FLOW, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Percentage, 0.1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 200, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(74, Flair300ParameterSet_01.PB074_FLOW_OFFSET_INLET, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Percentage, 0.1, true);
			if (argFactoryDefaults)
			{
				// Inlet and exhaust offsets form a matching pair with a symmetric span of
				// -150..150 centred on 0. Unlike the unbalance flow above, both pass true as the
				// last constructor argument.
				lParameter.SetApplianceData(0, -150, 150, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(75, Flair300ParameterSet_01.PB075_FLOW_OFFSET_EXHAUST, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Percentage, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, -150, 150, 1, 0);
			}
			Parameters.Add(lParameter);

			//
			// BYPASS
			//
			lParameter = new WTWParameterDefinition(64, Flair300ParameterSet_01.PB064_SWITCH_DEFAULT_POSITION, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Same two-state pattern as the unbalance mode, also starting at 1.
				lParameter.SetApplianceData(1, 0, 1, 1, 1);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(27, Flair300ParameterSet_01.PB027_BYPASS_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Unlike the two-state switches, bypass mode has three values, 0 to 2, and starts
				// at 0.
				lParameter.SetApplianceData(0, 0, 2, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(4, Flair300ParameterSet_01.PB004_BYPASS_TEMP_FROM_INSIDE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				// Both bypass temperature entries and the hysteresis below use step 5 with a 0.1
				// factor. Here 220 sits inside 150..350, and the outside entry's 100 sits inside
				// 70..150.
				lParameter.SetApplianceData(220, 150, 350, 5, 220);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(5, Flair300ParameterSet_01.PB005_BYPASS_TEMP_FROM_OUTSIDE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(100, 70, 150, 5, 100);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(48, Flair300ParameterSet_01.PB048_BYPASS_TEMP_HYST, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(20, 0, 50, 5, 20);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(76, Flair300ParameterSet_01.PB076_BYPASS_BOOST_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(77, Flair300ParameterSet_01.PB077_BYPASS_BOOST_FLOW_PRESET, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Its span 0..3 has four values, the same count as flow presets 0 to 3 above. It
				// starts at the top value, 3.
				lParameter.SetApplianceData(3, 0, 3, 1, 3);
			}
			Parameters.Add(lParameter);

			//
			// FROST
			//
			lParameter = new WTWParameterDefinition(78, Flair300ParameterSet_01.PB078_FROST_START_TEMPERATURE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				// This is the only DegrCelcius entry whose span crosses zero (-15..15), and the
				// only one with step 1 instead of 5. Every entry with a negative second argument
				// (this one, both flow offsets and the RHT sensitivity) passes true as the last
				// constructor argument.
				lParameter.SetApplianceData(0, -15, 15, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(98, Flair300ParameterSet_01.PB098_FROST_MIN_INLET_TEMPERATURE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(100, 70, 220, 5, 100);
			}
			Parameters.Add(lParameter);

			//
			// FILTER
			//
			lParameter = new WTWParameterDefinition(79, Flair300ParameterSet_01.PB079_FILTER_DAYS_BEFORE_WARNING, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Day, 1, false);
			if (argFactoryDefaults)
			{
				// The only Day entry: 1..365 starting at 90, with a lower bound of 1 rather than
				// 0.
				lParameter.SetApplianceData(90, 1, 365, 1, 90);
			}
			Parameters.Add(lParameter);

			//
			// HEATER
			//
			lParameter = new WTWParameterDefinition(10, Flair300ParameterSet_01.PB010_EXTERNAL_PREHEATER_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Pre- and post-heater modes are both two-state and start at 0. The post-heater
				// temperature below follows the usual temperature pattern, 210 within 150..300
				// with step 5.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(30, Flair300ParameterSet_01.PB030_EXTERNAL_POSTHEATER_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(11, Flair300ParameterSet_01.PB011_POSTHEATER_TEMP, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(210, 150, 300, 5, 210);
			}
			Parameters.Add(lParameter);

			//
			// CO2
			//
			lParameter = new WTWParameterDefinition(60, Flair300ParameterSet_01.PB060_CO2_SENSORS_ACTIVATED, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// The switch for all CO2 sensors is a single two-state entry, separate from the
				// per-sensor limits that follow.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(52, Flair300ParameterSet_01.PB052_CO2_SENSOR_1_LOWER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				// Each of the four CO2 sensors gets an identical lower and upper pair: 400 and
				// 1200, both within 400..2000 with step 25. These are the only PPM entries and the
				// only ones with step 25.
				lParameter.SetApplianceData(400, 400, 2000, 25, 400);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(53, Flair300ParameterSet_01.PB053_CO2_SENSOR_1_UPPER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(54, Flair300ParameterSet_01.PB054_CO2_SENSOR_2_LOWER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(400, 400, 2000, 25, 400);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(55, Flair300ParameterSet_01.PB055_CO2_SENSOR_2_UPPER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(56, Flair300ParameterSet_01.PB056_CO2_SENSOR_3_LOWER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(400, 400, 2000, 25, 400);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(57, Flair300ParameterSet_01.PB057_CO2_SENSOR_3_UPPER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(58, Flair300ParameterSet_01.PB058_CO2_SENSOR_4_LOWER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(400, 400, 2000, 25, 400);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(59, Flair300ParameterSet_01.PB059_CO2_SENSOR_4_UPPER_LIMIT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.PPM, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			Parameters.Add(lParameter);

			//
			// RHT
			//
			lParameter = new WTWParameterDefinition(50, Flair300ParameterSet_01.PB050_RHTSENSOR_PRESENT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Two-state presence flag starting at 0.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(51, Flair300ParameterSet_01.PB051_RHTSENSOR_SENSITIVITY, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, true);
			if (argFactoryDefaults)
			{
				// A NoUnit entry that still passes true as its last constructor argument, with a
				// small span of -2..2 centred on 0.
				lParameter.SetApplianceData(0, -2, 2, 1, 0);
			}
			Parameters.Add(lParameter);

			//
			// CV
			//
			lParameter = new WTWParameterDefinition(7, Flair300ParameterSet_01.PB007_CV_WTW, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Single two-state entry starting at 0; it is the only member of its section.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			//
			// MODBUS
			//
			lParameter = new WTWParameterDefinition(128, Flair300ParameterSet_01.PB128_RS485_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Three values, 0 to 2, starting at 1 rather than 0.
				lParameter.SetApplianceData(1, 0, 2, 1, 1);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(65, Flair300ParameterSet_01.PB065_MODBUS_SLAVE_ADDRESS, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// The span 1..247 is the unicast slave address range of the Modbus standard, and
				// the entry starts at 20.
				lParameter.SetApplianceData(20, 1, 247, 1, 20);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(66, Flair300ParameterSet_01.PB066_MODBUS_SPEED, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// This NoUnit entry spans 0..7 in steps of 1, so it holds a selection index rather
				// than a rate; it starts at 4.
				lParameter.SetApplianceData(4, 0, 7, 1, 4);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(67, Flair300ParameterSet_01.PB067_MODBUS_PARITY, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Three values, 0 to 2, starting at 1, the same shape as the RS485 mode entry.
				lParameter.SetApplianceData(1, 0, 2, 1, 1);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(97, Flair300ParameterSet_01.PB097_SIGNAL_OUTPUT_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Four values, 0 to 3, starting at 0.
				lParameter.SetApplianceData(0, 0, 3, 1, 0);
			}
			Parameters.Add(lParameter);

			//
			// IO
			//
			lParameter = new WTWParameterDefinition(12, Flair300ParameterSet_01.PP012_SW_INPUT1_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// The two switch inputs each get the same four entries, all starting at 0: mode
				// (0..1), function (0..4), inlet fan (0..8) and exhaust fan (0..8). Input 2
				// repeats input 1's values exactly.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(15, Flair300ParameterSet_01.PP015_SW_INPUT1_FUNCTION, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 4, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(16, Flair300ParameterSet_01.PP016_SW_INPUT1_INLET_FAN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 8, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(17, Flair300ParameterSet_01.PP017_SW_INPUT1_EXHAUST_FAN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 8, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(18, Flair300ParameterSet_01.PP018_SW_INPUT2_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(21, Flair300ParameterSet_01.PP021_SW_INPUT2_FUNCTION, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 4, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(22, Flair300ParameterSet_01.PP022_SW_INPUT2_INLET_FAN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 8, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(23, Flair300ParameterSet_01.PP023_SW_INPUT2_EXHAUST_FAN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 8, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(112, Flair300ParameterSet_01.PP112_ANA_INPUT1_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Both analogue input mode entries are two-state and start at 0. Their voltage
				// entries follow below rather than next to each mode.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(113, Flair300ParameterSet_01.PP113_ANA_INPUT2_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(13, Flair300ParameterSet_01.PP013_ANA_INPUT1_VMIN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				// All four Voltage entries share 0..100 with step 5 and a 0.1 factor. The VMIN
				// entries start at 0 and the VMAX entries at 100.
				lParameter.SetApplianceData(0, 0, 100, 5, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(14, Flair300ParameterSet_01.PP014_ANA_INPUT1_VMAX, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(100, 0, 100, 5, 100);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(19, Flair300ParameterSet_01.PP019_ANA_INPUT2_VMIN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(0, 0, 100, 5, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(20, Flair300ParameterSet_01.PP020_ANA_INPUT2_VMAX, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(100, 0, 100, 5, 100);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(24, Flair300ParameterSet_01.PP024_EWT_MODE, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Two-state mode entry that heads the EWT group, which also holds two temperatures
				// and two valve entries.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(25, Flair300ParameterSet_01.PP025_EWT_TEMP_MIN, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				// The spans of the two EWT temperatures do not overlap: 0..100 for this entry and
				// 150..400 for the next. Their first values are 50 and 250.
				lParameter.SetApplianceData(50, 0, 100, 5, 50);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(26, Flair300ParameterSet_01.PP026_EWT_TEMP_MAX, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				lParameter.SetApplianceData(250, 150, 400, 5, 250);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(115, Flair300ParameterSet_01.PP115_EWT_VALVE_DEFAULT_POS, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// Two-state valve entry starting at 0.
				lParameter.SetApplianceData(0, 0, 1, 1, 0);
			}
			Parameters.Add(lParameter);

			lParameter = new WTWParameterDefinition(114, Flair300ParameterSet_01.PP114_EWT_VALVE_OUTPUT, false, VelraLia.DalveTro.Model.ParameterSet.WTWParameterDefinition.UnitType.NoUnit, 1, false);
			if (argFactoryDefaults)
			{
				// The last entry added. It spans 0..3 starting at 0, the same shape as the signal
				// output mode.
				lParameter.SetApplianceData(0, 0, 3, 1, 0);
			}
			Parameters.Add(lParameter);
		}
	}
}
