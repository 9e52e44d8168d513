/*
 * Builds one shared set of ParameterData items, one per reading or setting of the unit, and
 * exposes each through its own property. The single object is made on the first read of Instance.
 * Its private constructor calls InitParameterData, so every field is filled before any caller gets
 * the object. Each item is built once from a text key, one of the unit constants, one of the
 * update rate constants and an eight-character address string. The version constants only declare
 * a supported range as plain numbers, and nothing in this class compares against them. All callers
 * share the one object, so replacing an item through a setter changes it for every user.
 */
using VelraLia.AlvoRia;

namespace VelraLia.DalveTro.Model.Devices.Excellent450
{

/// <summary>
/// The private constructor leaves Instance as the only way to get an object. The class holds no
/// reading values of its own, only references to the items that InitParameterData builds.
/// </summary>
public class Excellent450ParameterDataModel_01
{
    /// <summary>
    /// Null until Instance is first read. After that it keeps the same object, as nothing in this
    /// class sets it back to null.
    /// </summary>
    private static Excellent450ParameterDataModel_01 instance;

    /// <summary>
    /// Public const values are copied into each assembly that reads them when that assembly is
    /// compiled. Changing either bound therefore needs those assemblies rebuilt as well, or they
    /// keep the old numbers.
    /// </summary>
    public const uint VALID_FIRST_VERSION = 10604;
    public const uint VALID_LAST_VERSION = 99999;

    /// <summary>
    /// Rates handed to the items run from 60 for Static down to 1 for VeryFast, so a larger number
    /// goes with a name meaning a slower refresh. For example, a Slow item is built with 10 and a
    /// Fast item with 2.
    /// </summary>
    public const ushort UpdateRateStatic = 60;
    public const ushort UpdateRateSlow = 10;
    public const ushort UpdateRateMedium = 5;
    public const ushort UpdateRateFast = 2;
    public const ushort UpdateRateVeryFast = 1;

    /// <summary>
    /// Each unit string is passed unchanged as the second argument when an item is built in
    /// InitParameterData.
    /// </summary>
    public const string UnitEmpty = "";
    public const string UnitM3PH = "m3/h";
    public const string UnitRPM = "rpm";
    public const string UnitVolt = "V";
    /// <summary>
    /// The degree sign is not ASCII, so the source file must be saved in an encoding that keeps it,
    /// or the unit text shown for temperatures changes.
    /// </summary>
    public const string UnitDegreesCelsius = "°C";
    public const string UnitPercentage = "%";
    public const string UnitPascal = "Pa";
    public const string UnitPPM = "PPM";

    /// <summary>
    /// One field per item, each assigned in InitParameterData. A field can later be replaced
    /// through its property setter, which stores any value, including null, without a check.
    /// </summary>
    ParameterData _currentFanMode;
    ParameterData _currentSettingInletFlow;
    ParameterData _currentSettingExhaustFlow;
    ParameterData _currentInletFlow;
    ParameterData _currentExhaustFlow;
    ParameterData _currentInletFanSpeed;
    ParameterData _currentExhaustFanSpeed;
    ParameterData _currentPerilexPosition;
    ParameterData _currentSwitchPosition;
    ParameterData _currentContact1Position;
    ParameterData _currentContact2Position;
    ParameterData _currentDipswitchValue;
    ParameterData _currentSoftwareVersion;
    ParameterData _currentBypassStatus;
    ParameterData _currentBypassCurrent;
    ParameterData _currentPreheaterStatus;
    ParameterData _currentPreheaterPower;
    ParameterData _currentPostheaterStatus;
    ParameterData _currentPostheaterPower;
    ParameterData _currentEWTStatus;
    ParameterData _currentFrostStatus;
    ParameterData _currentFanStatus;
    ParameterData _currentInsideTemperature;
    ParameterData _currentOutsideTemperature;
    ParameterData _currentOptionTemperature;
    ParameterData _currentFilterStatus;
    ParameterData _currentRelativeHumidity;
    ParameterData _currentHumidityBoostState;
    ParameterData _currentPressureInlet;
    ParameterData _currentPressureExhaust;
    ParameterData _currentEBusSyncGenErrorCount;
    ParameterData _currentCO2Sensor1Status;
    ParameterData _currentCO2Sensor1Value;
    ParameterData _currentCO2Sensor2Status;
    ParameterData _currentCO2Sensor2Value;
    ParameterData _currentCO2Sensor3Status;
    ParameterData _currentCO2Sensor3Value;
    ParameterData _currentCO2Sensor4Status;
    ParameterData _currentCO2Sensor4Value;

    /// <summary>
    /// Filling every field here means no getter returns null unless a setter has stored null since.
    /// </summary>
    private Excellent450ParameterDataModel_01()
    {
        InitParameterData();
    }

    /// <summary>
    /// Creates the object on the first read and returns that same object on every later read. All
    /// callers therefore see and change one shared set of items.
    /// </summary>
    public static Excellent450ParameterDataModel_01 Instance
    {
        get
        {
            // Only the first read finds null here. Every later read skips construction, so
            // InitParameterData runs once for the object.
            if (instance == null)
            {
                instance = new Excellent450ParameterDataModel_01();
            }
            return instance;
        }
    }

    /// <summary>
    /// Calling this again would assign fresh objects to every field. Code that had already read the
    /// old items would keep its references to the old objects, while later readers would get the
    /// new ones. It is only called from the constructor.
    /// </summary>
    private void InitParameterData()
    {
        // Every item takes its arguments in the same order: text key, unit constant, update rate
        // constant, address string. No two items here share an address string. The statements
        // follow field order, not address order, and nothing in this class depends on that order.
        _currentFanMode = new ParameterData("parameterDescriptionFanMode", UnitEmpty, UpdateRateFast, "40220101");
        // Traced example: this item is built with UnitM3PH and UpdateRateSlow, so its constructor
        // receives "m3/h" and 10.
        _currentSettingInletFlow = new ParameterData("parameterDescriptionInletFlowSetting", UnitM3PH, UpdateRateSlow, "40220109");
        _currentSettingExhaustFlow = new ParameterData("parameterDescriptionExhaustFlowSetting", UnitM3PH, UpdateRateSlow, "4022010A");
        _currentInletFlow = new ParameterData("parameterDescriptionActualInletFlow", UnitM3PH, UpdateRateFast, "4022010B");
        _currentExhaustFlow = new ParameterData("parameterDescriptionActualExhaustFlow", UnitM3PH, UpdateRateFast, "4022010C");
        _currentInletFanSpeed = new ParameterData("parameterDescriptionActualInletfanSpeed", UnitRPM, UpdateRateFast, "40220102");
        _currentExhaustFanSpeed = new ParameterData("parameterDescriptionActualExhaustfanSpeed", UnitRPM, UpdateRateFast, "40220103");
        _currentPerilexPosition = new ParameterData("parameterDescriptionPerilexPosition", UnitEmpty, UpdateRateFast, "40220105");
        _currentSwitchPosition = new ParameterData("parameterDescriptionSwitchPosition", UnitEmpty, UpdateRateFast, "40220106");
        _currentContact1Position = new ParameterData("parameterDescriptionContact1Position", UnitEmpty, UpdateRateFast, "4022011B");
        _currentContact2Position = new ParameterData("parameterDescriptionContact2Position", UnitEmpty, UpdateRateFast, "4022011C");
        _currentDipswitchValue = new ParameterData("parameterDescriptionDipswitchValue", UnitEmpty, UpdateRateSlow, "40220104");
        // The only item given UpdateRateStatic, the largest rate value at 60. Every other item
        // uses a rate of 10 or less.
        _currentSoftwareVersion = new ParameterData("parameterDescriptionSoftwareVersion", UnitEmpty, UpdateRateStatic, "40220100");
        _currentBypassStatus = new ParameterData("parameterDescriptionBypassStatus", UnitEmpty, UpdateRateFast, "4022010E");
        _currentBypassCurrent = new ParameterData("parameterDescriptionBypassCurrent", UnitEmpty, UpdateRateFast, "4022010D");
        _currentPreheaterStatus = new ParameterData("parameterDescriptionPreheaterStatus", UnitEmpty, UpdateRateFast, "4022010F");
        _currentPreheaterPower = new ParameterData("parameterDescriptionPreheaterPower", UnitPercentage, UpdateRateFast, "40220110");
        _currentPostheaterStatus = new ParameterData("parameterDescriptionPostheaterStatus", UnitEmpty, UpdateRateFast, "4022011D");
        _currentPostheaterPower = new ParameterData("parameterDescriptionPostheaterPower", UnitPercentage, UpdateRateFast, "4022011E");
        _currentEWTStatus = new ParameterData("parameterDescriptionEWTStatus", UnitEmpty, UpdateRateMedium, "4022011F");
        _currentFrostStatus = new ParameterData("parameterDescriptionFrostStatus", UnitEmpty, UpdateRateMedium, "40220116");
        _currentFanStatus = new ParameterData("parameterDescriptionFanStatus", UnitEmpty, UpdateRateFast, "40220111");
        _currentInsideTemperature = new ParameterData("parameterDescriptionInsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220107");
        _currentOutsideTemperature = new ParameterData("parameterDescriptionOutsideTemperature", UnitDegreesCelsius, UpdateRateMedium, "40220108");
        _currentOptionTemperature = new ParameterData("parameterDescriptionOptionTemperature", UnitDegreesCelsius, UpdateRateMedium, "4022011A");
        _currentFilterStatus = new ParameterData("parameterDescriptionFilterNotification", UnitEmpty, UpdateRateSlow, "40220118");
        _currentRelativeHumidity = new ParameterData("parameterDescriptionRelativeHumidity", UnitPercentage, UpdateRateMedium, "40220120");
        _currentHumidityBoostState = new ParameterData("parameterDescriptionHumidityBoostState", UnitEmpty, UpdateRateSlow, "40220121");
        _currentPressureInlet = new ParameterData("parameterDescriptionActualInletPressure", UnitPascal, UpdateRateFast, "40220114");
        _currentPressureExhaust = new ParameterData("parameterDescriptionActualExhaustPressure", UnitPascal, UpdateRateFast, "40220115");
        _currentEBusSyncGenErrorCount = new ParameterData("parameterDescriptionEBusSyncGenErrors", UnitEmpty, UpdateRateMedium, "40220164");
        // Each of the four CO2 sensors gets two separate items. One is a status item with
        // UnitEmpty and the other a value item in PPM, and all eight use UpdateRateMedium, which
        // is 5.
        _currentCO2Sensor1Status = new ParameterData("parameterDescriptionCO2Sensor1Status", UnitEmpty, UpdateRateMedium, "40220128");
        _currentCO2Sensor1Value = new ParameterData("parameterDescriptionCO2Sensor1Value", UnitPPM, UpdateRateMedium, "40220129");
        _currentCO2Sensor2Status = new ParameterData("parameterDescriptionCO2Sensor2Status", UnitEmpty, UpdateRateMedium, "4022012A");
        _currentCO2Sensor2Value = new ParameterData("parameterDescriptionCO2Sensor2Value", UnitPPM, UpdateRateMedium, "4022012B");
        _currentCO2Sensor3Status = new ParameterData("parameterDescriptionCO2Sensor3Status", UnitEmpty, UpdateRateMedium, "4022012C");
        _currentCO2Sensor3Value = new ParameterData("parameterDescriptionCO2Sensor3Value", UnitPPM, UpdateRateMedium, "4022012D");
        _currentCO2Sensor4Status = new ParameterData("parameterDescriptionCO2Sensor4Status", UnitEmpty, UpdateRateMedium, "4022012E");
        _currentCO2Sensor4Value = new ParameterData("parameterDescriptionCO2Sensor4Value", UnitPPM, UpdateRateMedium, "4022012F");
    }

    /// <summary>
    /// Every property below returns its field and overwrites it in the setter with no check.
    /// Because the object is shared through Instance, a replacement is seen by every later reader.
    /// Code that read the old item earlier keeps that old reference.
    /// </summary>
    public ParameterData CurrentFanMode
    {
        get => _currentFanMode;
        set => _currentFanMode = value;
    }

    public ParameterData CurrentSettingInletFlow
    {
        get => _currentSettingInletFlow;
        set => _currentSettingInletFlow = value;
    }

    public ParameterData CurrentSettingExhaustFlow
    {
        get => _currentSettingExhaustFlow;
        set => _currentSettingExhaustFlow = value;
    }

    public ParameterData CurrentInletFlow
    {
        get => _currentInletFlow;
        set => _currentInletFlow = value;
    }

    public ParameterData CurrentExhaustFlow
    {
        get => _currentExhaustFlow;
        set => _currentExhaustFlow = value;
    }

    public ParameterData CurrentInletFanSpeed
    {
        get => _currentInletFanSpeed;
        set => _currentInletFanSpeed = value;
    }

    public ParameterData CurrentExhaustFanSpeed
    {
        get => _currentExhaustFanSpeed;
        set => _currentExhaustFanSpeed = value;
    }

    public ParameterData CurrentPerilexPosition
    {
        get => _currentPerilexPosition;
        set => _currentPerilexPosition = value;
    }

    public ParameterData CurrentSwitchPosition
    {
        get => _currentSwitchPosition;
        set => _currentSwitchPosition = value;
    }

    public ParameterData CurrentContact1Position
    {
        get => _currentContact1Position;
        set => _currentContact1Position = value;
    }

    public ParameterData CurrentContact2Position
    {
        get => _currentContact2Position;
        set => _currentContact2Position = value;
    }

    public ParameterData CurrentDipswitchValue
    {
        get => _currentDipswitchValue;
        set => _currentDipswitchValue = value;
    }

    /// <summary>
    /// This getter returns the item built with UpdateRateStatic. A replacement brings whatever rate
    /// it was built with, since the rate is part of the item and not of the property.
    /// </summary>
    public ParameterData CurrentSoftwareVersion
    {
        get => _currentSoftwareVersion;
        set => _currentSoftwareVersion = value;
    }

    public ParameterData CurrentBypassStatus
    {
        get => _currentBypassStatus;
        set => _currentBypassStatus = value;
    }

    public ParameterData CurrentBypassCurrent
    {
        get => _currentBypassCurrent;
        set => _currentBypassCurrent = value;
    }

    public ParameterData CurrentPreheaterStatus
    {
        get => _currentPreheaterStatus;
        set => _currentPreheaterStatus = value;
    }

    public ParameterData CurrentPreheaterPower
    {
        get => _currentPreheaterPower;
        set => _currentPreheaterPower = value;
    }

    public ParameterData CurrentPostheaterStatus
    {
        get => _currentPostheaterStatus;
        set => _currentPostheaterStatus = value;
    }

    public ParameterData CurrentPostheaterPower
    {
        get => _currentPostheaterPower;
        set => _currentPostheaterPower = value;
    }

    public ParameterData CurrentEWTStatus
    {
        get => _currentEWTStatus;
        set => _currentEWTStatus = value;
    }

    public ParameterData CurrentFrostStatus
    {
        get => _currentFrostStatus;
        set => _currentFrostStatus = value;
    }

    public ParameterData CurrentFanStatus
    {
        get => _currentFanStatus;
        set => _currentFanStatus = value;
    }

    public ParameterData CurrentInsideTemperature
    {
        get => _currentInsideTemperature;
        set => _currentInsideTemperature = value;
    }

    public ParameterData CurrentOutsideTemperature
    {
        get => _currentOutsideTemperature;
        set => _currentOutsideTemperature = value;
    }

    public ParameterData CurrentOptionTemperature
    {
        get => _currentOptionTemperature;
        set => _currentOptionTemperature = value;
    }

    public ParameterData CurrentFilterStatus
    {
        get => _currentFilterStatus;
        set => _currentFilterStatus = value;
    }

    public ParameterData CurrentRelativeHumidity
    {
        get => _currentRelativeHumidity;
        set => _currentRelativeHumidity = value;
    }

    public ParameterData CurrentHumidityBoostState
    {
        get => _currentHumidityBoostState;
        set => _currentHumidityBoostState = value;
    }

    public ParameterData CurrentPressureInlet
    {
        get => _currentPressureInlet;
        set => _currentPressureInlet = value;
    }

    public ParameterData CurrentPressureExhaust
    {
        get => _currentPressureExhaust;
        set => _currentPressureExhaust = value;
    }

    public ParameterData CurrentEBusSyncGenErrorCount
    {
        get => _currentEBusSyncGenErrorCount;
        set => _currentEBusSyncGenErrorCount = value;
    }

    /// <summary>
    /// Status and value are separate items. Replacing one through its setter leaves the other
    /// sensor item unchanged.
    /// </summary>
    public ParameterData CurrentCO2Sensor1Status
    {
        get => _currentCO2Sensor1Status;
        set => _currentCO2Sensor1Status = value;
    }

    public ParameterData CurrentCO2Sensor1Value
    {
        get => _currentCO2Sensor1Value;
        set => _currentCO2Sensor1Value = value;
    }

    public ParameterData CurrentCO2Sensor2Status
    {
        get => _currentCO2Sensor2Status;
        set => _currentCO2Sensor2Status = value;
    }

    public ParameterData CurrentCO2Sensor2Value
    {
        get => _currentCO2Sensor2Value;
        set => _currentCO2Sensor2Value = value;
    }

    public ParameterData CurrentCO2Sensor3Status
    {
        get => _currentCO2Sensor3Status;
        set => _currentCO2Sensor3Status = value;
    }

    public ParameterData CurrentCO2Sensor3Value
    {
        get => _currentCO2Sensor3Value;
        set => _currentCO2Sensor3Value = value;
    }

    public ParameterData CurrentCO2Sensor4Status
    {
        get => _currentCO2Sensor4Status;
        set => _currentCO2Sensor4Status = value;
    }

    /// <summary>
    /// Adding an item takes a field, a line in InitParameterData and a property like this one. A
    /// field that InitParameterData does not assign stays null, and its getter returns null.
    /// </summary>
    public ParameterData CurrentCO2Sensor4Value
    {
        get => _currentCO2Sensor4Value;
        set => _currentCO2Sensor4Value = value;
    }
}
}
