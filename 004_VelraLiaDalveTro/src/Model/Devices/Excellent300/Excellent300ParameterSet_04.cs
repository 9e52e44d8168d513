/*
 * Builds the parameter list for one controller variant on top of a header base class. The
 * constructor stamps the current time, sets controller code, controller type, parameter count and
 * description, then appends one WTWParameterDefinition per parameter to base.Parameters in a fixed
 * order. The extension argument picks the variant: Basic gets controller type 33 and 15 entries,
 * and any other value gets type 34 and 41 entries, the extra 26 coming from two blocks behind the
 * same check. The factory-defaults flag only decides whether SetApplianceData is called on each
 * entry; which entries are added, and their order, never depends on it.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;
namespace VelraLia.DalveTro.Model.Devices.Excellent300
{
/// <summary>
/// Holds no instance state of its own beyond what the base header provides; all work happens in the
/// constructor, and the fields below are constants.
/// </summary>
public class Excellent300ParameterSet_04 : VelraLia.DalveTro.Model.ParameterSet.WTWParameterFileHeader
{
	/// <summary>
	/// Number of entries the constructor adds for Basic: 10 before the first extension block, 3
	/// between the blocks and 2 after the last, so 10 + 3 + 2 = 15. The constructor assigns the
	/// literal 15u rather than this constant, so the two must be kept in step by hand when entries
	/// are added or removed.
	/// </summary>
	public const int PARAMETER_COUNT_BASIC = 15;

	/// <summary>
	/// The 15 shared entries plus 17 in the first extension block (numbers 10 through 26) and 9 in
	/// the second (52 through 60) give 15 + 17 + 9 = 41. The constructor writes the literal 41u.
	/// </summary>
	public const int PARAMETER_COUNT_PLUS = 41;

	/// <summary>
	/// These hold the same values the constructor writes as the literals 22, 33 and 34, so changing
	/// a constant here does not change what the constructor assigns.
	/// </summary>
	public const byte CONTROLLER_CODE = 22;

	public const byte CONTROLLER_TYPE_BASIC = 33;

	public const byte CONTROLLER_TYPE_PLUS = 34;

	public const uint VALID_FIRST_VERSION = 10608u;

	public const uint VALID_LAST_VERSION = 10706u;

	/// <summary>
	/// The number in each constant name matches the parameter number passed with that key in the
	/// constructor, e.g. P33 goes with 33 and P48 with 48. The constructor repeats these strings as
	/// literals instead of referencing the constants, so changing a key means changing both places.
	/// </summary>
	public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";

	public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";

	public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";

	public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";

	public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";

	public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";

	public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";

	public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";

	public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";

	public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";

	public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";

	public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";

	public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";

	public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";

	public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";

	public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";

	public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";

	public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";

	public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";

	public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";

	public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";

	public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";

	public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";

	public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";

	public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";

	public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";

	public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";

	public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";

	public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";

	public const string P29_BACKLIGHT_LEVEL = "parameterSetDescriptionBacklightLevel";

	public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";

	public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";

	public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";

	public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";

	public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";

	public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";

	public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";

	public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";

	public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";

	public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";

	public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";

        /// <summary>
        /// With argFactoryDefaults false, no entry gets a SetApplianceData call, so each carries
        /// only what its WTWParameterDefinition constructor received.
        /// </summary>
        public Excellent300ParameterSet_04(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults)
	{
		// Local time taken once at construction, so each instance keeps the moment it was built.
		DateTimeStamp = System.DateTime.Now;
		ControllerCode = 22;
		// Only Basic takes this branch; every other ExtensionType value falls through to the else
		// branch and is treated as the 41-entry variant. Both branches set the same description
		// text.
		if (argExtension == ApplianceCommon.ExtensionType.Basic)
		{
			ControllerType = 33;
			ParameterCount = 15u;
			DefaultDescription = "CWL-300 Excellent";
		}
		else
		{
			ControllerType = 34;
			ParameterCount = 41u;
			DefaultDescription = "CWL-300 Excellent";
		}
		// Description starts equal to the default and can diverge from it later, since the two are
		// separate properties.
		Description = DefaultDescription;
		// Arguments run: parameter number, description key, a false flag, unit, a factor of 1.0 or
		// 0.1, and on some entries a trailing true. The one local is reused throughout, but each
		// new instance is created only after the previous one was added, so every Add receives a
		// distinct object.
		WTWParameterDefinition wTWParameterDefinition = new WTWParameterDefinition(33, "parameterSetDescriptionFlowMode0", false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
		if (argFactoryDefaults)
		{
			// In every SetApplianceData call in this constructor the first and fifth arguments are
			// equal, and the first lies within the second and third, e.g. 100 within 50..300 for
			// parameter 1. Here the second-to-third span 0..50 ends at the value 50 itself, and
			// the fourth argument is 50 where the other flow entries use 5.
			wTWParameterDefinition.SetApplianceData(50, 0, 50, 50, 50);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(1, "parameterSetDescriptionFlowMode1", false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(100, 50, 300, 5, 100);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(2, "parameterSetDescriptionFlowMode2", false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(150, 50, 300, 5, 150);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(3, "parameterSetDescriptionFlowMode3", false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(225, 50, 300, 5, 225);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// Temperature and voltage entries pass 0.1 where flow and no-unit entries pass 1.0, while
		// their SetApplianceData values stay integers, such as 240 within 150..350 here.
		wTWParameterDefinition = new WTWParameterDefinition(4, "parameterSetDescriptionBypassTemp", false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(240, 150, 350, 5, 240);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// Entries are added in this written order, not sorted by number: 33 comes first, and 48
		// sits between 4 and 27, so the list position of a parameter cannot be derived from its
		// number.
		wTWParameterDefinition = new WTWParameterDefinition(48, "parameterSetDescriptionBypassTempHyst", false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(20, 0, 50, 5, 20);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(27, "parameterSetDescriptionBypassMode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(7, "parameterSetDescriptionCVWTWMode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
		}
		base.Parameters.Add(wTWParameterDefinition);
		wTWParameterDefinition = new WTWParameterDefinition(8, "parameterSetDescriptionUnbalanceMode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// One of only two entries whose range goes below zero, -100..100; the other is parameter
		// 51 further down. Both carry the trailing true.
		wTWParameterDefinition = new WTWParameterDefinition(9, "parameterSetDescriptionUnbalanceFlow", false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(0, -100, 100, 1, 0);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// First extension block: 17 entries numbered 10 through 26 without gaps, added only for
		// non-Basic variants.
		if (argExtension != ApplianceCommon.ExtensionType.Basic)
		{
			wTWParameterDefinition = new WTWParameterDefinition(10, "parameterSetDescriptionExtraHeaterType", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 2, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(11, "parameterSetDescriptionPostheaterTemp", false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(210, 150, 300, 5, 210);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(12, "parameterSetDescriptionInput1Mode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(13, "parameterSetDescriptionInput1VMin", false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(14, "parameterSetDescriptionInput1VMax", false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
			}
			base.Parameters.Add(wTWParameterDefinition);
			// Each connection has three entries: coupling over 0..4, then inlet and exhaust both
			// at 5 within 0..7.
			wTWParameterDefinition = new WTWParameterDefinition(15, "parameterSetDescriptionCN1Coupling", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(16, "parameterSetDescriptionCN1Inlet", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(17, "parameterSetDescriptionCN1Exhaust", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
			}
			base.Parameters.Add(wTWParameterDefinition);
			// Input 2 repeats input 1's layout with numbers 18 to 23 in place of 12 to 17 and the
			// same ranges, except that its mode entry holds 1 where input 1 holds 0.
			wTWParameterDefinition = new WTWParameterDefinition(18, "parameterSetDescriptionInput2Mode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(1, 0, 4, 1, 1);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(19, "parameterSetDescriptionInput2VMin", false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 100, 5, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(20, "parameterSetDescriptionInput2VMax", false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(100, 0, 100, 5, 100);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(21, "parameterSetDescriptionCN2Coupling", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 4, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(22, "parameterSetDescriptionCN2Inlet", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(23, "parameterSetDescriptionCN2Exhaust", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(5, 0, 7, 1, 5);
			}
			base.Parameters.Add(wTWParameterDefinition);
			// Three entries close the first block: a 0..1 mode, then a minimum at 50 within 0..100
			// and a maximum at 250 within 150..400.
			wTWParameterDefinition = new WTWParameterDefinition(24, "parameterSetDescriptionEWTMode", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(25, "parameterSetDescriptionEWTTempMin", false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(50, 0, 100, 5, 50);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(26, "parameterSetDescriptionEWTTempMax", false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(250, 150, 400, 5, 250);
			}
			base.Parameters.Add(wTWParameterDefinition);
		}
		// Shared entries again, added for every variant. Their list position depends on the
		// variant: parameter 50 lands at index 10 for Basic, directly after parameter 9, but at
		// index 27 for Plus, after the 17 block entries.
		wTWParameterDefinition = new WTWParameterDefinition(50, "parameterSetDescriptionRHTSensorPresent", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// Unlike the other no-unit entries, this one carries the trailing true and a range below
		// zero, -2..2, centred on 0.
		wTWParameterDefinition = new WTWParameterDefinition(51, "parameterSetDescriptionRHTSensorSensitivity", false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(0, -2, 2, 1, 0);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// Percentage unit with factor 1.0; the value 10 lies within 0..100, with 5 as the fourth
		// argument.
		wTWParameterDefinition = new WTWParameterDefinition(29, "parameterSetDescriptionBacklightLevel", false, WTWParameterDefinition.UnitType.Percentage, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(10, 0, 100, 5, 10);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// Second extension block: four lower/upper pairs numbered 52 to 59, then entry 60. Every
		// lower entry holds 400, equal to its minimum, and every upper entry holds 1200, both
		// within 400..2000 with 25 as the fourth argument.
		if (argExtension != ApplianceCommon.ExtensionType.Basic)
		{
			wTWParameterDefinition = new WTWParameterDefinition(52, "parameterSetDescriptionCO2Sensor1LowerLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(53, "parameterSetDescriptionCO2Sensor1UpperLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(54, "parameterSetDescriptionCO2Sensor2LowerLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(55, "parameterSetDescriptionCO2Sensor2UpperLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(56, "parameterSetDescriptionCO2Sensor3LowerLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(57, "parameterSetDescriptionCO2Sensor3UpperLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(58, "parameterSetDescriptionCO2Sensor4LowerLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(400, 400, 2000, 25, 400);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(59, "parameterSetDescriptionCO2Sensor4UpperLimit", false, WTWParameterDefinition.UnitType.PPM, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(1200, 400, 2000, 25, 1200);
			}
			base.Parameters.Add(wTWParameterDefinition);
			wTWParameterDefinition = new WTWParameterDefinition(60, "parameterSetDescriptionCO2SensorsActivated", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
			if (argFactoryDefaults)
			{
				wTWParameterDefinition.SetApplianceData(0, 0, 1, 1, 0);
			}
			base.Parameters.Add(wTWParameterDefinition);
		}
		// The last two entries are shared by both variants and sit at indices 13 and 14 for Basic,
		// and at 39 and 40 for Plus. This one holds 100 within 90..110.
		wTWParameterDefinition = new WTWParameterDefinition(63, "parameterSetDescriptionFlowCorrection", false, WTWParameterDefinition.UnitType.Percentage, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(100, 90, 110, 1, 100);
		}
		base.Parameters.Add(wTWParameterDefinition);
		// A 0..1 entry that starts at 1, like parameter 8 above, where most 0..1 entries start at
		// 0.
		wTWParameterDefinition = new WTWParameterDefinition(64, "parameterSetDescriptionSwitchDefaultPos", false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
		if (argFactoryDefaults)
		{
			wTWParameterDefinition.SetApplianceData(1, 0, 1, 1, 1);
		}
		// After this Add the constructor has appended 15 entries for Basic or 41 otherwise, equal
		// to the ParameterCount set at the top.
		base.Parameters.Add(wTWParameterDefinition);
	}
}
}
