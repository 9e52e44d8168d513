/*
 * Holds one shared set of ParameterData descriptors for every readable value of one ventilation
 * unit model. Each descriptor is built with a display text key, a unit string, a refresh interval
 * and an eight-digit hexadecimal request address. The single instance is created on the first read
 * of Instance, whose private constructor at once calls InitParameterData, so every descriptor
 * exists before any caller can reach it. Callers then read descriptors through the Current
 * properties, and a setter swaps a descriptor for every holder of the shared instance. The
 * version, update rate and unit constants supply the range and values used around these
 * descriptors.
 */
using VelraLia.AlvoRia;


namespace VelraLia.DalveTro.Model.Devices.RenoventElan300
{
    /// <summary>
    /// Defines all available parameters of DalveTro for Renovent Elan 300.
    /// </summary>
    //-----------------------------------------------------------------------------
    public class RenoventElan300ParameterDataModel_01
    {
        /// <summary>
        /// Backing field for Instance: null until the first read, then it keeps the one object for
        /// the rest of the process, since nothing in this class resets it.
        /// </summary>
        static RenoventElan300ParameterDataModel_01 instance;

        /// <summary>
        /// Versions are packed as major*10000 + minor*100 + patch, so 1*10000 + 6*100 + 4 = 10604,
        /// which the trailing comment writes as 01.06.04. Because this is a public const, other
        /// assemblies that use it compile the value in and must be rebuilt when it changes.
        /// </summary>
        public const uint   VALID_FIRST_VERSION= 10604;         //equal to 01.06.04
        /// <summary>
        /// Upper bound of the same version range, written in hexadecimal rather than decimal like
        /// the lower bound. As a public const it is also compiled into any assembly that uses it.
        /// </summary>
        public const uint   VALID_LAST_VERSION= 0x0001869F;     //equal to 99.99.99

        /// <summary>
        /// Refresh intervals passed to ParameterData as its third argument. They run from 60 for
        /// Static down to 1 for VeryFast. In InitParameterData only the software version gets
        /// Static, while status and flow values mostly get Fast. Since the type is ushort, any new
        /// rate must fit in 0 to 65535.
        /// </summary>
        public const ushort
            UpdateRateStatic = 60,
            UpdateRateSlow = 10,
            UpdateRateMedium = 5 ,
            UpdateRateFast = 2,
            UpdateRateVeryFast = 1;

        //parameter units
        public const string
            UnitEmpty = "",
            UnitM3PH = "m3/h",
            UnitRPM = "rpm",
            UnitVolt = "V",
            UnitDegreesCelsius = "°C",
            UnitPercentage = "%",
            UnitPascal = "Pa",
            UnitPPM = "PPM";

        /// <summary>
        /// Each field holds the descriptor for one readable value. All are assigned in
        /// InitParameterData and stay non-null unless a setter stores null.
        /// </summary>
        private ParameterData _currentFanMode;
        private ParameterData _currentSettingInletFlow;
        /// <summary>
        /// Setting flows are kept apart from the measured flows in _currentInletFlow and
        /// _currentExhaustFlow, which are refreshed at the Fast rate instead of Slow.
        /// </summary>
        private ParameterData _currentSettingExhaustFlow;
        private ParameterData _currentInletFlow;
        private ParameterData _currentExhaustFlow;
        private ParameterData _currentInletFanSpeed;
        private ParameterData _currentExhaustFanSpeed;
        private ParameterData _currentPerilexPosition;
        private ParameterData _currentSwitchPosition;
        private ParameterData _currentContact1Position;
        private ParameterData _currentContact2Position;
        private ParameterData _currentDipswitchValue;
        /// <summary>
        /// Software version descriptor, the only one given UpdateRateStatic.
        /// </summary>
        private ParameterData _currentSoftwareVersion;
        private ParameterData _currentBypassStatus;
        private ParameterData _currentPreheaterStatus;
        private ParameterData _currentPreheaterPower;
        private ParameterData _currentPostheaterStatus;
        private ParameterData _currentPostheaterPower;
        private ParameterData _currentEWTStatus;
        private ParameterData _currentFrostStatus;
        private ParameterData _currentFanStatus;
        private ParameterData _currentInsideTemperature;
        private ParameterData _currentOutsideTemperature;
        private ParameterData _currentOptionTemperature;
        private ParameterData _currentFilterStatus;
        private ParameterData _currentRelativeHumidity;
        private ParameterData _currentHumidityBoostState;
        private ParameterData _currentPressureInlet;
        private ParameterData _currentPressureExhaust;
        /// <summary>
        /// Error count descriptor with request address 40220164, outside the 40220100 to 4022012F
        /// block that the other descriptors use.
        /// </summary>
        private ParameterData _currentEBusSyncGenErrorCount;

        /// <summary>
        /// The four CO2 sensors each get a status field with UnitEmpty and a value field with
        /// UnitPPM. Their addresses run in status/value pairs from 40220128 to 4022012F.
        /// </summary>
        private ParameterData _currentCO2Sensor1Status;
        private ParameterData _currentCO2Sensor1Value;
        private ParameterData _currentCO2Sensor2Status;
        private ParameterData _currentCO2Sensor2Value;
        private ParameterData _currentCO2Sensor3Status;
        private ParameterData _currentCO2Sensor3Value;
        private ParameterData _currentCO2Sensor4Status;
        private ParameterData _currentCO2Sensor4Value;



        //-----------------------------------------------------------------------------
        private RenoventElan300ParameterDataModel_01()
        {
            // Builds every descriptor before the new instance is returned from Instance, so no
            // getter returns null for lack of setup.
            InitParameterData();
        }

        //-----------------------------------------------------------------------------

        public static RenoventElan300ParameterDataModel_01 Instance
        {
            // Lazy creation: the first read constructs the object and every later read returns the
            // cached one.
            get
            {
                // Only true on the very first read, as instance is never set back to null here.
                if (instance == null)
                {
                    // The only call to the private constructor, so InitParameterData runs once for
                    // the single instance.
                    instance = new RenoventElan300ParameterDataModel_01();
                }
                // Every caller gets the same reference, so a descriptor replaced through one
                // caller's setter is seen by all others.
                return instance;

            }
        }


        #region Init
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Set up all parameter data objects with translatable Content, units, update rates & request addresses.
        /// </summary>
        private void InitParameterData()
        { 
            //Fan mode
           _currentFanMode = new ParameterData(
                "parameterDescriptionFanMode",
                UnitEmpty,
                 RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220101");

            //Inlet flow setting
            _currentSettingInletFlow = new ParameterData(
                "parameterDescriptionInletFlowSetting",
                UnitM3PH,
                RenoventElan300ParameterDataModel_01.UpdateRateSlow,
                "40220109");

            //Exhaust flow setting 
            _currentSettingExhaustFlow = new ParameterData(
                "parameterDescriptionExhaustFlowSetting",
                UnitM3PH,
                RenoventElan300ParameterDataModel_01.UpdateRateSlow,
                "4022010A");

            //Actual inlet flow
            _currentInletFlow = new ParameterData(
                "parameterDescriptionActualInletFlow",
                UnitM3PH,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022010B");

            //Actual exhaust flow
            _currentExhaustFlow = new ParameterData(
                "parameterDescriptionActualExhaustFlow",
                UnitM3PH,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022010C");

            //Actual inlet fan speed
            _currentInletFanSpeed = new ParameterData(
                "parameterDescriptionActualInletfanSpeed",
                UnitRPM,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220102");

            //Actual exhaust fan speed
            _currentExhaustFanSpeed = new ParameterData(
                "parameterDescriptionActualExhaustfanSpeed",
                UnitRPM,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220103");

            //Perilex position
            _currentPerilexPosition = new ParameterData(
                "parameterDescriptionPerilexPosition",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220105");

            //Switch position
            _currentSwitchPosition = new ParameterData(
                "parameterDescriptionSwitchPosition",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220106");

            //Contact 1 position
            _currentContact1Position = new ParameterData(
                "parameterDescriptionContact1Position",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022011B");

            //Contact 2 position
            _currentContact2Position = new ParameterData(
                "parameterDescriptionContact2Position",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022011C");

            //Dip switch value
            _currentDipswitchValue = new ParameterData(
                "parameterDescriptionDipswitchValue",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateSlow,
                "40220104");

            // Software version uses UpdateRateStatic, the 60 interval and the longest one in use.
            _currentSoftwareVersion = new ParameterData(
                "parameterDescriptionSoftwareVersion",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateStatic,
                "40220100");

            //Bypass status
            _currentBypassStatus = new ParameterData(
                "parameterDescriptionBypassStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022010E");

            //Pre heater status
            _currentPreheaterStatus = new ParameterData(
                "parameterDescriptionPreheaterStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022010F");

            //Pre heater power
            _currentPreheaterPower = new ParameterData(
                "parameterDescriptionPreheaterPower",
                UnitPercentage,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220110");

            //Post heater status
            _currentPostheaterStatus = new ParameterData(
                "parameterDescriptionPostheaterStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022011D");

            //Post heater power
            _currentPostheaterPower = new ParameterData(
                "parameterDescriptionPostheaterPower",
                UnitPercentage,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "4022011E");

            //EWT status
            _currentEWTStatus = new ParameterData(
                "parameterDescriptionEWTStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022011F");

            //Frost status
            _currentFrostStatus = new ParameterData(
                "parameterDescriptionFrostStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220116");

            //Fan status
            _currentFanStatus = new ParameterData(
                "parameterDescriptionFanStatus",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220111");

            //Inside  temperature
            _currentInsideTemperature = new ParameterData(
                "parameterDescriptionInsideTemperature",
                UnitDegreesCelsius,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220107");

            //Outside temperature
            _currentOutsideTemperature = new ParameterData(
                "parameterDescriptionOutsideTemperature",
                UnitDegreesCelsius,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220108");

            //Option temperature  
            _currentOptionTemperature = new ParameterData(
                "parameterDescriptionOptionTemperature",
                UnitDegreesCelsius,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022011A");

            //Filter status  
            _currentFilterStatus = new ParameterData(
                "parameterDescriptionFilterNotification",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateSlow,
                "40220118");

            //Relative humidity
            _currentRelativeHumidity = new ParameterData(
                "parameterDescriptionRelativeHumidity",
                UnitPercentage,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220120");

            //Humidity boost state
            _currentHumidityBoostState = new ParameterData(
                "parameterDescriptionHumidityBoostState",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateSlow,
                "40220121");

            //Inlet pressure
            _currentPressureInlet = new ParameterData(
                "parameterDescriptionActualInletPressure",
                UnitPascal,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220114");

            //Exhaust pressure
            _currentPressureExhaust = new ParameterData(
                "parameterDescriptionActualExhaustPressure",
                UnitPascal,
                RenoventElan300ParameterDataModel_01.UpdateRateFast,
                "40220115");

            //EBus SyncGen ErrorCount
            _currentEBusSyncGenErrorCount = new ParameterData(
                "parameterDescriptionEBusSyncGenErrors",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220164");

            //CO2 Sensor 1 status  
            _currentCO2Sensor1Status = new ParameterData(
                "parameterDescriptionCO2Sensor1Status",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220128");

            //CO2 Sensor 1 value
            _currentCO2Sensor1Value = new ParameterData(
                "parameterDescriptionCO2Sensor1Value",
                UnitPPM,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "40220129");

            //CO2 Sensor 2 status  
            _currentCO2Sensor2Status = new ParameterData(
                "parameterDescriptionCO2Sensor2Status",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012A");

            //CO2 Sensor 2 value
            _currentCO2Sensor2Value = new ParameterData(
                "parameterDescriptionCO2Sensor2Value",
                UnitPPM,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012B");

            //CO2 Sensor 3 status  
            _currentCO2Sensor3Status = new ParameterData(
                "parameterDescriptionCO2Sensor3Status",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012C");

            //CO2 Sensor 3 value
            _currentCO2Sensor3Value = new ParameterData(
                "parameterDescriptionCO2Sensor3Value",
                UnitPPM,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012D");

            //CO2 Sensor 4 status  
            _currentCO2Sensor4Status = new ParameterData(
                "parameterDescriptionCO2Sensor4Status",
                UnitEmpty,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012E");

            //CO2 Sensor 4 value
            _currentCO2Sensor4Value = new ParameterData(
                "parameterDescriptionCO2Sensor4Value",
                UnitPPM,
                RenoventElan300ParameterDataModel_01.UpdateRateMedium,
                "4022012F");

       }
        #endregion Init

        #region  Properties     
        //-----------------------------------------------------------------------------


        public ParameterData CurrentFanMode
        {
            // Fan mode descriptor: no unit, Fast rate, request 40220101. The getter hands out the
            // shared object itself.
            get { return _currentFanMode; }
            // Replaces the reference for every user of Instance, with no null check.
            set { _currentFanMode = value; }
        }

        /// <summary>
        /// Inlet flow setting: m3/h, Slow rate, request 40220109. CurrentInletFlow holds the
        /// measured counterpart.
        /// </summary>
        public ParameterData CurrentSettingInletFlow
        {
            get { return _currentSettingInletFlow; }
            set { _currentSettingInletFlow = value; }
        }

        /// <summary>
        /// Exhaust flow setting: m3/h, Slow rate, request 4022010A. Its measured counterpart is
        /// CurrentExhaustFlow.
        /// </summary>
        public ParameterData CurrentSettingExhaustFlow
        {
            get { return _currentSettingExhaustFlow; }
            set { _currentSettingExhaustFlow = value; }
        }

        /// <summary>
        /// Measured inlet flow in m3/h, read at the Fast rate from request 4022010B.
        /// </summary>
        public ParameterData CurrentInletFlow
        {
            get { return _currentInletFlow; }
            set { _currentInletFlow = value; }
        }

        /// <summary>
        /// Measured exhaust flow in m3/h, Fast rate, request 4022010C.
        /// </summary>
        public ParameterData CurrentExhaustFlow
        {
            get { return _currentExhaustFlow; }
            set { _currentExhaustFlow = value; }
        }

        /// <summary>
        /// Inlet fan speed in rpm, Fast rate, request 40220102.
        /// </summary>
        public ParameterData CurrentInletFanSpeed
        {
            get { return _currentInletFanSpeed; }
            set { _currentInletFanSpeed = value; }
        }

        /// <summary>
        /// Exhaust fan speed in rpm, Fast rate, request 40220103.
        /// </summary>
        public ParameterData CurrentExhaustFanSpeed
        {
            get { return _currentExhaustFanSpeed; }
            set { _currentExhaustFanSpeed = value; }
        }

        /// <summary>
        /// Perilex position: unitless, Fast rate, request 40220105.
        /// </summary>
        public ParameterData CurrentPerilexPosition
        {
            get { return _currentPerilexPosition; }
            set { _currentPerilexPosition = value; }
        }

        /// <summary>
        /// Switch position: unitless, Fast rate, request 40220106.
        /// </summary>
        public ParameterData CurrentSwitchPosition
        {
            get { return _currentSwitchPosition; }
            set { _currentSwitchPosition = value; }
        }

        /// <summary>
        /// Contact 1 position: unitless, Fast rate, request 4022011B.
        /// </summary>
        public ParameterData CurrentContact1Position
        {
            get { return _currentContact1Position; }
            set { _currentContact1Position = value; }
        }

        /// <summary>
        /// Contact 2 position, paired with contact 1 at request 4022011C and the same Fast rate.
        /// </summary>
        public ParameterData CurrentContact2Position
        {
            get { return _currentContact2Position; }
            set { _currentContact2Position = value; }
        }

         /// <summary>
         /// Dip switch value: unitless, Slow rate, request 40220104.
         /// </summary>
         public ParameterData CurrentDipswitchValue
        {
            get { return _currentDipswitchValue; }
            set { _currentDipswitchValue = value; }
        }

       /// <summary>
       /// Software version: request 40220100, refreshed at the Static interval of 60.
       /// </summary>
       public ParameterData CurrentSoftwareVersion
        {
            get { return _currentSoftwareVersion; }
            set { _currentSoftwareVersion = value; }
        }

        /// <summary>
        /// Bypass status: unitless, Fast rate, request 4022010E.
        /// </summary>
        public ParameterData CurrentBypassStatus
      {
          get { return _currentBypassStatus; }
          set { _currentBypassStatus = value; }
      }

       /// <summary>
       /// Preheater status: unitless, Fast rate, request 4022010F.
       /// </summary>
       public ParameterData CurrentPreheaterStatus
       {
           get { return _currentPreheaterStatus; }
           set { _currentPreheaterStatus = value; }
       }

       /// <summary>
       /// Preheater power in percent. It shares the Fast rate with the preheater status, so both
       /// refresh at the same interval. Request 40220110.
       /// </summary>
       public ParameterData CurrentPreheaterPower
       {
           get { return _currentPreheaterPower; }
           set { _currentPreheaterPower = value; }
       }

       /// <summary>
       /// Postheater status: unitless, Fast rate, request 4022011D.
       /// </summary>
       public ParameterData CurrentPostheaterStatus
       {
           get { return _currentPostheaterStatus; }
           set { _currentPostheaterStatus = value; }
       }

       /// <summary>
       /// Postheater power in percent, Fast rate, request 4022011E.
       /// </summary>
       public ParameterData CurrentPostheaterPower
       {
           get { return _currentPostheaterPower; }
           set { _currentPostheaterPower = value; }
       }

       /// <summary>
       /// EWT status: unitless, Medium rate, request 4022011F.
       /// </summary>
       public ParameterData CurrentEWTStatus
       {
           get { return _currentEWTStatus; }
           set { _currentEWTStatus = value; }
       }

       /// <summary>
       /// Frost status: unitless, Medium rate, request 40220116.
       /// </summary>
       public ParameterData CurrentFrostStatus
       {
           get { return _currentFrostStatus; }
           set { _currentFrostStatus = value; }
       }

       /// <summary>
       /// Fan status: unitless, Fast rate, request 40220111.
       /// </summary>
       public ParameterData CurrentFanStatus
       {
           get { return _currentFanStatus; }
           set { _currentFanStatus = value; }
       }

       /// <summary>
       /// Inside temperature in degrees Celsius, Medium rate, request 40220107.
       /// </summary>
       public ParameterData CurrentInsideTemperature
       {
           get { return _currentInsideTemperature; }
           set { _currentInsideTemperature = value; }
       }

       /// <summary>
       /// Outside temperature in degrees Celsius, Medium rate, request 40220108.
       /// </summary>
       public ParameterData CurrentOutsideTemperature
       {
           get { return _currentOutsideTemperature; }
           set { _currentOutsideTemperature = value; }
       }

       /// <summary>
       /// Option temperature in degrees Celsius, Medium rate, request 4022011A.
       /// </summary>
       public ParameterData CurrentOptionTemperature
       {
           get { return _currentOptionTemperature; }
           set { _currentOptionTemperature = value; }
       }

       /// <summary>
       /// Filter status is shown under the display key parameterDescriptionFilterNotification. It
       /// is unitless, Slow rate, request 40220118.
       /// </summary>
       public ParameterData CurrentFilterStatus
       {
           get { return _currentFilterStatus; }
           set { _currentFilterStatus = value; }
       }

       /// <summary>
       /// Relative humidity in percent, Medium rate, request 40220120.
       /// </summary>
       public ParameterData CurrentRelativeHumidity
       {
           get { return _currentRelativeHumidity; }
           set { _currentRelativeHumidity = value; }
       }

       /// <summary>
       /// Humidity boost state, Slow rate, request 40220121.
       /// </summary>
       public ParameterData CurrentHumidityBoostState
       {
           get { return _currentHumidityBoostState; }
           set { _currentHumidityBoostState = value; }
       }

       /// <summary>
       /// Inlet pressure in pascal, Fast rate, request 40220114.
       /// </summary>
       public ParameterData CurrentPressureInlet
       {
           get { return _currentPressureInlet; }
           set { _currentPressureInlet = value; }
       }

       /// <summary>
       /// Exhaust pressure in pascal, Fast rate, request 40220115.
       /// </summary>
       public ParameterData CurrentPressureExhaust
       {
           get { return _currentPressureExhaust; }
           set { _currentPressureExhaust = value; }
       }

       /// <summary>
       /// EBus sync generator error count: unitless, Medium rate, request 40220164.
       /// </summary>
       public ParameterData CurrentEBusSyncGenErrorCount
       {
           get { return _currentEBusSyncGenErrorCount; }
           set { _currentEBusSyncGenErrorCount = value; }
       }

       /// <summary>
       /// CO2 sensor 1 status: unitless, Medium rate, request 40220128.
       /// </summary>
       public ParameterData CurrentCO2Sensor1Status
       {
           get { return _currentCO2Sensor1Status; }
           set { _currentCO2Sensor1Status = value; }
       }

       /// <summary>
       /// CO2 sensor 1 reading in PPM, Medium rate, request 40220129.
       /// </summary>
       public ParameterData CurrentCO2Sensor1Value
       {
           get { return _currentCO2Sensor1Value; }
           set { _currentCO2Sensor1Value = value; }
       }

       /// <summary>
       /// CO2 sensor 2 status, request 4022012A, Medium rate.
       /// </summary>
       public ParameterData CurrentCO2Sensor2Status
       {
           get { return _currentCO2Sensor2Status; }
           set { _currentCO2Sensor2Status = value; }
       }

       /// <summary>
       /// CO2 sensor 2 reading in PPM, request 4022012B.
       /// </summary>
       public ParameterData CurrentCO2Sensor2Value
       {
           get { return _currentCO2Sensor2Value; }
           set { _currentCO2Sensor2Value = value; }
       }

       /// <summary>
       /// CO2 sensor 3 status, request 4022012C, Medium rate.
       /// </summary>
       public ParameterData CurrentCO2Sensor3Status
       {
           get { return _currentCO2Sensor3Status; }
           set { _currentCO2Sensor3Status = value; }
       }

       /// <summary>
       /// CO2 sensor 3 reading in PPM, request 4022012D.
       /// </summary>
       public ParameterData CurrentCO2Sensor3Value
       {
           get { return _currentCO2Sensor3Value; }
           set { _currentCO2Sensor3Value = value; }
       }

       /// <summary>
       /// CO2 sensor 4 status, request 4022012E, Medium rate.
       /// </summary>
       public ParameterData CurrentCO2Sensor4Status
       {
           get { return _currentCO2Sensor4Status; }
           set { _currentCO2Sensor4Status = value; }
       }

       /// <summary>
       /// CO2 sensor 4 reading in PPM, request 4022012F, the last address in the CO2 block.
       /// </summary>
       public ParameterData CurrentCO2Sensor4Value
       {
           get { return _currentCO2Sensor4Value; }
           set { _currentCO2Sensor4Value = value; }
       }
        #endregion //Properties

    }
}
