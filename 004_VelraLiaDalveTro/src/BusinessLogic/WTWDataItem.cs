using System;

namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// Class for WTW Data Items.
    /// This class implements the <c>Singleton pattern</c> per data item type, to ensure that only one instance
    /// for each data item is created during the application life cycle. To prevent multiple instances from
    /// being created, the constructor is set to private.
    /// </summary>
    public class WTWDataItem
    {
        #region Constants
        public const byte DefaultSlaveAddress = 60;
        public const ushort FlexPartSizeZero = 0;        // No command flex part in command
        public const ushort FlexPartSizeWord = 2;        // 2 byte command flex part
        public const ushort FlexPartSizeByte = 1;        // 1 byte command flex part
        public const ushort FlexPartSizeByte3 = 3;       // 3 byte command flex part
        public const ushort FlexPartSizeByte4 = 4;       // 4 byte command flex part
        public const ushort FlexPartSizeByte6 = 6;       // 6 byte command flex part
        public const ushort FlexPartSizeByte16 = 16;     // 16 byte command flex part
        #endregion

        #region Instance part
        private static WTWDataItem[] _instance = new WTWDataItem[Enum.GetValues(typeof(DataItemType)).Length];
        private static bool[] _itemInitialized = new bool[Enum.GetValues(typeof(DataItemType)).Length];

        private DataItemType _dataItem;
        private EBusMessageKindType _eBusMessageKind;
        private DataUpdateType _dataUpdate;
        private UpdateModeType _updateMode;
        private ushort _updateRate;
        private ushort _updateCounter;
        private bool _itemActive;
        private ushort _regsInLogUpdater;
        private ushort _regsForRequestResponse;
        private string _command;
        private ushort _commandFlexPartSize;                // Size of the editable flex part in the command
        private byte[] _response;
        private byte _applianceId;
        private byte _applianceSlaveAddress;
        private bool _useCurrentApplianceSlaveAddress;
        private bool _isActiveLogItem;
        private bool _commandPending;

        private WTWDataItem(DataItemType argDataItem, byte argApplianceId, bool argIsLogItem)
        {
            _dataItem = argDataItem;
            _eBusMessageKind = EBusMessageKindType.Broadcast;
            _dataUpdate = DataUpdateType.OnRequest;
            _updateMode = UpdateModeType.Single;
            _updateRate = 0;
            _updateCounter = 0;
            _itemActive = false;
            _regsInLogUpdater = 0;
            _command = null;
            _commandFlexPartSize = 0;
            _response = null;
            _applianceId = argApplianceId;
            _applianceSlaveAddress = DefaultSlaveAddress;
            _isActiveLogItem = argIsLogItem;
            _itemInitialized[(int)_dataItem] = false;
            _useCurrentApplianceSlaveAddress = true;
        }

        /// <summary>
        /// Constructor with initial parameters, creates a <c>WTWDataItem</c> object. The internal attributes
        /// are filled with the passed values.
        /// </summary>
        /// <param name="argDataItem"></param>
        /// <param name="argApplianceId"></param>
        private WTWDataItem(DataItemType argDataItem, byte argApplianceId, bool argIsActiveLogItem, EBusMessageKindType argEBusMessageKind, DataUpdateType argDataUpdate, string argCommand, ushort argCommandFlexPartSize)
        {
            _dataItem = argDataItem;
            _eBusMessageKind = argEBusMessageKind;
            _dataUpdate = argDataUpdate;
            _updateMode = UpdateModeType.Single;
            _updateRate = 0;
            _updateCounter = 0;
            _itemActive = false;
            _regsInLogUpdater = 0;
            if (argCommand.Length % 2 > 0)
            {
                _command = "0" + argCommand;
            }
            else
            {
                _command = argCommand;
            }
            _commandFlexPartSize = argCommandFlexPartSize;
            _response = null;
            _applianceId = argApplianceId;
            _applianceSlaveAddress = WTWDataItem.DefaultSlaveAddress;
            _isActiveLogItem = argIsActiveLogItem;
            _itemInitialized[(int)_dataItem] = true;
            _useCurrentApplianceSlaveAddress = true;
        }

        /// <summary>
        /// Returns the instance for the data item. If it doesn't exist yet, an empty/initial
        /// <c>WTWDataItem</c> is created.
        /// </summary>
        /// <param name="argDataItem"></param>
        /// <param name="argApplianceId"></param>
        /// <param name="argIsActiveLogItem"></param>
        public static WTWDataItem Instance(DataItemType argDataItem, byte argApplianceId, bool argIsActiveLogItem)
        {
            // Create a new instance if it doesn't already exist
            if (WTWDataItem._instance[(int)argDataItem] == null)
            {
                WTWDataItem._instance[(int)argDataItem] = new WTWDataItem(argDataItem, argApplianceId, argIsActiveLogItem);
            }
        
            return WTWDataItem._instance[(int)argDataItem];
        }

        /// <summary>
        /// Reference returns a reference to an initialized WTWDataItem.
        /// </summary>
        /// <param name="argDataItem"></param>
        /// <param name="argApplianceId"></param>
        /// <returns></returns>
        public static WTWDataItem Reference(DataItemType argDataItem, byte argApplianceId)
        {
            return WTWDataItem._instance[(int)argDataItem];
        }

        /// <summary>
        /// Returns the instance for the data item. If it doesn't exist yet, a <c>WTWDataItem</c>
        /// is created with the passed values.
        /// </summary>
        /// <remarks>
        /// The arguments are not checked for correctness.
        /// </remarks>
        /// <param name="argDataItem"></param>
        /// <param name="argApplianceId"></param>
        /// <param name="argEBusMessageKind"></param>
        /// <param name="argDataUpdate"></param>
        /// <param name="argCommand"></param>
        /// <param name="argCommandFlexPartSize"></param>
        public static WTWDataItem Instance(DataItemType argDataItem, byte argApplianceId, bool argIsActiveLogItem, EBusMessageKindType argEBusMessageKind, DataUpdateType argDataUpdate, string argCommand, ushort argCommandFlexPartSize)
        {
            // Create a new instance if it doesn't already exist
            if (WTWDataItem._instance[(int)argDataItem] == null)
            {
                WTWDataItem._instance[(int)argDataItem] = new WTWDataItem(argDataItem, argApplianceId, argIsActiveLogItem, argEBusMessageKind, argDataUpdate, argCommand, argCommandFlexPartSize);
            }

            return WTWDataItem._instance[(int)argDataItem];
        }

        /// <summary>
        /// This method sets the initial update parameters for the Data Item.
        /// </summary>
        /// <param name="argUpdateMode"></param>
        /// <param name="argUpdateRate"></param>
        public void SetUpdateInfo(UpdateModeType argUpdateMode, ushort argUpdateRate)
        {
            this._updateMode = argUpdateMode;
            this._updateRate = argUpdateRate;
        }

        #region Properties

        /// <summary>
        /// Returns or sets the data item
        /// </summary>
        public DataItemType DataItem
        {
            get
            {
                return this._dataItem;
            }
            set
            {
                this._dataItem = value;
            }
        }             

        /// <summary>
        /// Returns or sets the eBusMessageKind.
        /// </summary>
        public EBusMessageKindType EBusMessageKind
        {
            get
            {
                return this._eBusMessageKind;
            }
            set
            {
                this._eBusMessageKind = value;
            }
        }

        /// <summary>
        /// Return or sets the dataUpdate
        /// </summary>
        public DataUpdateType DataUpdate
        {
            get
            {
                return this._dataUpdate;
            }
            set
            {
                this._dataUpdate = value;
            }
        }       

        /// <summary>
        /// Returns or sets the current update mode, eg intial request or repeated requests
        /// </summary>
        public UpdateModeType UpdateMode
        {
            get
            {
                return this._updateMode;
            }
            set
            {
                this._updateMode = value;
            }
        }

        /// <summary>
        /// Returns or sets the update rate
        /// </summary>
        public ushort UpdateRate
        {
            get
            {
                return this._updateRate;
            }
            set
            {
                this._updateRate = value;
            }
        }

        /// <summary>
        /// Returns the update counter
        /// </summary>
        public ushort UpdateCounter
        {
            get
            {
                return this._updateCounter;
            }
        }

        /// <summary>
        /// Returns or sets whether the Update Data Item is active.
        /// </summary>
        public bool ItemActive
        {
            get
            {
                return this._itemActive;
            }
            set
            {
                this._itemActive = value;
            }
        }

        /// <summary>
        /// Returns or sets the required registers in the log-updater. This register uses the
        /// enum WTWRegs values
        /// </summary>
        public ushort RegsInLogUpdater
        {
            get
            {
                return this._regsInLogUpdater;
            }
            set
            {
                this._regsInLogUpdater = value;
            }
        }

        /// <summary>
        /// Returns or sets the required registers for the request-response updater. This register uses the
        /// enum WTWRegs values.
        /// </summary>
        public ushort RegsForRequestResponse
        {
            get
            {
                return this._regsForRequestResponse;
            }
            set
            {
                this._regsForRequestResponse = value;
            }
        }

        /// <summary>
        /// Returns the eBus command
        /// </summary>
        public string Command
        {
            get
            {
                return this._command;
            }
        }        

        /// <summary>
        /// Replaces the flex part of the command. Returns True if update is succeeded.
        /// </summary>
        /// <param name="argCommandPart">Flex part with command</param>
        /// <returns></returns>
        public bool UpdateCommand(string argCommandPart)
        {            
            int length = this._command.Length;
            bool updateSucceeded = false;
            string partA;

            uint commandFlexPartSizeActual = (uint)(argCommandPart.Length / 2);

            if ((argCommandPart.Length % 2) == 0 && this._commandFlexPartSize == commandFlexPartSizeActual)
            {
                partA = this._command.Substring(0, length - argCommandPart.Length);

                this._command = partA + argCommandPart;
                updateSucceeded = true;
            }
            return updateSucceeded;
        }

        /// <summary>
        /// Returns or sets the response of the eBus command
        /// </summary>
        public byte[] Response
        {
            get
            {
                return this._response;
            }            
            set
            {
                this._response = value;
            }
        }

        /// <summary>
        /// Returns whether the data item is to use as an active item in the log view or note
        /// </summary>
        public bool IsActiveLogItem
        {
            get
            {
                return this._isActiveLogItem;
            }
        }

        /// <summary>
        /// Returns the associated appliance type
        /// </summary>
        public byte ApplianceId
        {
            get
            {
                return this._applianceId;
            }
        }

        /// <summary>
        /// Returns or sets the slave address to use for the EBus communication for this item
        /// </summary>
        public byte ApplianceSlaveAddress
        {
            get
            {
                return this._applianceSlaveAddress;
            }
            set
            {
               this._applianceSlaveAddress = value;
            }         
        }

        /// <summary>
        /// Returns or sets whether to use the current appliance slave address from the 
        /// WTWApplianceData class or whether to use the ApplianceSlaveAddress from this
        /// WTWDataItem
        /// </summary>
        public bool UseCurrentApplianceSlaveAddress
        {
            get
            {
                return this._useCurrentApplianceSlaveAddress;
            }
            set
            {
                this._useCurrentApplianceSlaveAddress = value;
            }
        }

        /// <summary>
        /// Return the size of the editable flex part in the command.
        /// </summary>
        public ushort CommandFlexPartSize { get => _commandFlexPartSize; }

        /// <summary>
        /// Resets the update counter
        /// </summary>
        public void ResetUpdateCounter()
        {
            this._updateCounter = this._updateRate;
        }

        /// <summary>
        /// Decrements the update counter if it is greater than zero.
        /// </summary>
        /// <returns>True if the counter has a value greater than zero</returns>
        public bool DecrementUpdateCounter()
        {
            if (this._updateCounter == 0)
            {
                return false;
            }
            this._updateCounter--;
            return true;
        }

        /// <summary>
        /// Returns whether the update counter value is zero or not
        /// </summary>
        public bool UpdateNeeded
        {
            get
            {
                if (this._updateCounter > 0)
                {
                    return false;
                }
                return true;
            }
        }
        
        /// <summary>
        /// Returns or sets whether a standard eBus command is pending or not
        /// </summary>
        public bool CommandPending
        {
            get
            {
                return this._commandPending;
            }
            set
            {
                this._commandPending = value;
            }
        }

        #endregion
        #region Log view eventing

        /// <summary>
        /// Register a handler to receive LogItemUpdatedEventArgs objects
        /// </summary>
        /// <param name="argHandler"></param>
        public bool RegisterForLog(HandleLogItemUpdated argHandler)
        {
            bool isFirstHandler = false;
            if (this.LogItemUpdatedEvent == null)
            {
               isFirstHandler = true;
            }
            this.LogItemUpdatedEvent += argHandler;
            
            return isFirstHandler;
        }

        /// <summary>
        /// Unregister a handler from receiving LogItemUpdatedEventArgs objects
        /// </summary>
        /// <param name="argHandler"></param>
        public bool UnRegisterForLog(HandleLogItemUpdated argHandler)
        {
            bool noHandlerLeft = false;
            this.LogItemUpdatedEvent -= argHandler;

            if (this.LogItemUpdatedEvent == null)
            {
                noHandlerLeft = true;
            }
            return noHandlerLeft;
        }

        /// <summary>
        /// Register a handler to receive RequestItemResponseEventArgs objects
        /// </summary>
        /// <param name="argHandler"></param>
        public bool RegisterForRequestResponse(HandleRequestItemResponse argHandler)
        {
            bool isFirstHandler = false;
            if (this.RequestItemResponseEvent == null)
            {
                isFirstHandler = true;
            }
            this.RequestItemResponseEvent += argHandler;

            return isFirstHandler;
        }

        /// <summary>
        /// Unregister a handler from receiving RequestItemResponseEventArgs objects
        /// </summary>
        /// <param name="argHandler"></param>
        public bool UnRegisterForRequestResponse(HandleRequestItemResponse argHandler)
        {
            bool noHandlerLeft = false;
            this.RequestItemResponseEvent -= argHandler;

            if (this.RequestItemResponseEvent == null)
            {
                noHandlerLeft = true;
            }
            return noHandlerLeft;
        }

        public bool EventHandlerRegistered()      
        {
            bool registered = false;
            if(this.LogItemUpdatedEvent != null || this.RequestItemResponseEvent != null)
            {
                registered = true;
            }



            return registered;
        }

        /// <summary>
        /// Log Update Event
        /// </summary>
        public event HandleLogItemUpdated LogItemUpdatedEvent;

        /// <summary>
        /// Creates LogItemUpatedEvent which is handled by the registered handlers
        /// </summary>
        /// <param name="argSlaveAddress"></param>
        /// <param name="argResponse"></param>
        public void CreateLogItemUpdatedEvent(byte argSlaveAddress, byte[] argResponse)
        {            
            LogItemUpdatedEventArgs arguments = new LogItemUpdatedEventArgs(argSlaveAddress, argResponse);

            if (LogItemUpdatedEvent != null)
            {
                LogItemUpdatedEvent(null, arguments);
            }
        }        

        /// <summary>
        /// Request Response Event
        /// </summary>
        public event HandleRequestItemResponse RequestItemResponseEvent;

        /// <summary>
        /// Creates RequestItemResponseEvent which is handled by the registered handlers
        /// </summary>
        /// <param name="argSlaveAddress"></param>
        /// <param name="argResponse"></param>
        public void CreateRequestItemResponseEvent(byte argSlaveAddress, byte[] argResponse)
        {
            if (argResponse == null)
            {
                argResponse = new byte[0];
            }
            
            RequestItemResponseEventArgs arguments = new RequestItemResponseEventArgs(argSlaveAddress, argResponse);

            if (RequestItemResponseEvent != null)
            {
                RequestItemResponseEvent(null, arguments);
            }
        }
        #endregion
        #endregion
        #region Enums

        // Concerns all Update type Data items
        public enum DataItemType
        {
            // General
            IdentificationBroadcast,
            IdentificationRequest,
            ErrorNotificationBroadcast,
            ApplianceCascade,
            ApplianceStatus,
            ReadActualSoftwareVersion,
            ReadActualFanMode,
            ReadActualRPMFanInlet,
            ReadActualRPMFanExhaust,
            ReadActualDipswitch,
            ReadActualPerilex,
            ReadActualPositionSwitch,
            ReadActualDisplayPositionSwitch,
            ReadActualTempInside,
            ReadActualTempOutside,
            ReadActualFlowSetpointInlet,
            ReadActualFlowSetpointExhaust,
            ReadActualFlowActualInlet,
            ReadActualFlowActualExhaust,
            ReadActualBypassCurrent,
            ReadActualBypassStatus,
            ReadActualPreheaterStatus,
            ReadActualPreheaterPower,
            ReadActualFanStatus,
            ReadActualRelativeHumidity,
            ReadActualHumidityBoostState,
            ReadActualPressureActualInlet,
            ReadActualPressureActualExhaust,
            ReadActualFrostStatus,
            ReadActualEBusPowerStatus,
            ReadActualFilterNotification,
            ReadActualButtons,           
            ReadActualTempOption,
            ReadActualContact1,
            ReadActualContact2,
            ReadActualPostheaterStatus,
            ReadActualPostheaterPower,
            ReadActualEWTStatus,
            ReadActualCO2Sensor1Status,
            ReadActualCO2Sensor1Value,            
            ReadActualCO2Sensor2Status, 
            ReadActualCO2Sensor2Value, 
            ReadActualCO2Sensor3Status, 
            ReadActualCO2Sensor3Value, 
            ReadActualCO2Sensor4Status, 
            ReadActualCO2Sensor4Value,
            ReadActualInletFanState,
            ReadActualExhaustFanState,
            ReadActualFanControlType,
            ReadActualWTWActiveFunction,
            ReadActualInletFanTemperature,
            ReadActualExhaustFanTemperature,
            ReadActualInletFanRelHumidity,
            ReadActualExhaustFanRelHumidity,
            ReadActualInletFanPWMSetting,
            ReadActualExhaustFanPWMSetting,
            ReadActualFanFrostReduction,
            ReadActualExternalHeaterStatus,
            ReadActualExternalHeaterPower,
            ReadActualSignalOutput,
            ReadActualExternRelay1,
            ReadActualExternRelay2,
            ReadActualExternAnaInput1,
            ReadActualExternAnaInput2,
            ReadActualExternAnaOutput1, 
            ReadActualExternAnaOutput2,
            ReadActualBaseSoftwareVersion,
            ReadActualBaseHardwareVersion,
            ReadActualUIFSoftwareVersion,
            ReadActualUIFHardwareVersion,
            ReadActualUIFImageTblVersion,
            ReadActualUIFLanguageTblVersion,
            ReadActualExtensionSoftwareVersion,
            ReadActualExtensionHardwareVersion,
            ReadActualVirtualDipSwitch,
            ReadActualBypassSenseLevel,
            ReadActualBypassStepPosition,
            ReadActualTotalFlow1000M3,
            ReadActualFilterFlow1000M3,
            ReadActualFilterFlowDays,
            ReadActualFlairTemperatureInside,
            ReadActualFlairTemperatureOutside,
            ReadActualEBusSyncGenErrorCount,
            ReadActualBlock1,
            ReadActualBlock2,
            ReadActualBlock3,
            ReadActualBlock4,
            ReadActualBlock5,
            ReadParameter,
            ReadParameterDeviceType,                        
            ReadParameterFlowReducedMode,
            ReadParameterFlowNormalMode,
            ReadParameterFlowHighMode,
            ReadParameterBypassTemp,
            ReadParameterEBusOpentherm,
            ReadParameterEBusAddress,
            ReadParameterCVWTW,
            ReadParameterFanBalanceMode,
            ReadParameterFanBalanceFlow,
            ReadParameterExtraHeater,
            ReadParameterPostheaterTemperature,
            ReadParameterV1OnOff,
            ReadParameterV1Vmin,
            ReadParameterV1Vmax,
            ReadParameterCN1Coupling,
            ReadParameterCN1ModeInlet,
            ReadParameterCN1ModeExhaust,
            ReadParameterV2OnOff,
            ReadParameterV2Vmin,
            ReadParameterV2Vmax,
            ReadParameterCN2Coupling,
            ReadParameterCN2ModeInlet,
            ReadParameterCN2ModeExhaust,
            ReadParameterEWTOnOff,
            ReadParameterEWTTempMin,
            ReadParameterEWTTempMax,
            ReadParameterBypassMode,
            ReadParameterFilterNotificationFlow,
            ReadParameterBacklightIntensity,
            ReadParameterSerialNumber1,
            ReadParameterSerialNumber2,
            ReadParameterSerialNumber3,
            ReadParameterFlowHolidayMode,
            ReadParameterActualFilterDays,
            ReadParameterActualFilterFlow,
            ReadParameterTotalFlow,
            ReadParameterOperatingHours,
            ReadParameterErrorHistory1,
            ReadParameterErrorHistory2,
            ReadParameterErrorHistory3,
            ReadParameterErrorHistory4,
            ReadParameterErrorHistory5,
            ReadParameterErrorHistory6,
            ReadParameterErrorHistory7,
            ReadParameterErrorHistory8,
            ReadParameterErrorHistory9,
            ReadParameterErrorHistory10,
            ReadParameterExtendedHistory,
            ReadParameterBypassHysteresis,
            ReadParameterPreHeaterPresent,
            ReadParameterBlock1,
            ReadParameterBlock2,
            ReadParameterBlock3,
            ReadParameterBlock4,
            ReadParameterBlock5,
            ReadParameterBlock6,
            ReadParameterBlock7,
            ReadParameterBlock8,
            ReadParameterBlock9,
            ReadParameterBlock10,
            ReadParameterInternalRhSensorLowLevel,
            ReadParameterInternalRhSensorHighLevel,
            WriteParameter,
            WriteParameterFlowReducedMode,
            WriteParameterFlowNormalMode,
            WriteParameterFlowHighMode,
            WriteParameterBypassTemp,
            WriteParameterEBusAddress,
            WriteParameterCVWTW,
            WriteParameterFanBalanceMode,
            WriteParameterFanBalanceFlow,
            WriteParameterExtraHeater,       
            WriteParameterPostheaterTemperature,
            WriteParameterV1OnOff,
            WriteParameterV1Vmin,
            WriteParameterV1Vmax,
            WriteParameterCN1Coupling,
            WriteParameterCN1ModeInlet,
            WriteParameterCN1ModeExhaust,
            WriteParameterV2OnOff,
            WriteParameterV2Vmin,
            WriteParameterV2Vmax,
            WriteParameterCN2Coupling,
            WriteParameterCN2ModeInlet,
            WriteParameterCN2ModeExhaust,
            WriteParameterEWTOnOff,
            WriteParameterEWTTempMin,
            WriteParameterEWTTempMax,
            WriteParameterBypassMode,
            WriteParameterBacklightIntensity,
            WriteParameterFlowHolidayMode,
            WriteParameterBypassHysteresis,
            WriteParameterPreHeaterPresent,
            WriteParameterInternalRhSensorLowLevel,
            WriteParameterInternalRhSensorHighLevel,
            WriteParameterBlock1,
            WriteParameterBlock2,
            WriteParameterBlock3,
            WriteParameterBlock4,
            WriteParameterBlock5,
            WriteParameterBlock6,
            WriteParameterBlock7,
            WriteParameterBlock8,
            WriteParameterBlock9,
            WriteParameterBlock10,
            RequestErrorList,
            RequestExtendedErrorList,
            RequestResetExtendedErrorList,
            ResetNotifications,
            TestCommandTestMode,
            TestCommandSetInletPWM,
            TestCommandSetExhaustPWM,
            TestCommandSDLog,
            TestCommandLCDSymbols,
            TestCommandLCDBacklight,
            TestCommandPreHeaterMode,
            TestCommandPreHeaterPower,
            TestCommandBypassMode,
            AllureActualStateDataBlock1,
            AllureActualStateDataBlock2,
            AllureActualStateDataBlock3,
            AllureActualStateDataBlock4,
            AllureActualStateDataBlock5,
            ReadActualEBusAddressing,
            ReadActualSerialNumber,
            ReadActualDeviceID,
            ReadActualOperatingTime,
            ReadParameterEBusGroupNumber,
            ReadParameterEBusSlaveNumber,
            ReadParameterHeartBeatTimeout,
            WriteParameterEBusGroupNumber,
            WriteParameterEBusSlaveNumber,
            WriteParameterHeartBeatTimeout,
            CommandFactoryReset,
            ReadActualValveStatus,                        
            ReadActualValvePosition,
            ReadActualEndPositionStepCount,
            ReadActualPositionStepCount,
            ReadActualRunDirection,
            ReadActualConfigurationValid,
            ReadParameterPositionZone01,
            ReadParameterPositionZone02,
            ReadParameterSafePosition,
            ReadParameterExpectedEndPosition,
            ReadParameterCalibrationTolerance,
            ReadParameterPositionTolerance,
            WriteParameterPositionZone01,
            WriteParameterPositionZone02,
            WriteParameterSafePosition,
            WriteParameterExpectedEndPosition,
            WriteParameterCalibrationTolerance,
            WriteParameterPositionTolerance,
            ValveCommandSetAngle,
            ValveCalibrateReadAngleParameter,
            ValveCalibrateWriteAngleParameter,
            ValveReadNrOfPositionsParameter,
            ValveWriteNrOfPositionsParameter,
            ValveCommandStatus,
            ReadActualMRCStatus,
            ReadActualMRCConfigurationStatus,
            ReadActualMRCPresensceStateSwitches,
            ReadActualMRCPresensceStateCO2Sensors,
            ReadActualMRCKitchenBoostStateSwitches,
            ReadActualMRCBathroomStateSwitches,
            ReadActualMRCValvePositions,
            ReadActualMRCCO2SensorValues,
            ReadParameterPPMThresholdKitchen,
            ReadParameterPPMThresholdUnit01,
            ReadParameterPPMThresholdUnit02,
            ReadParameterPPMThresholdUnit03,
            ReadParameterPPMThresholdUnit04,
            ReadParameterPPMThresholdUnit05,
            ReadParameterPPMThresholdUnit06,
            ReadParameterBathroomStartDelay,
            ReadParameterBathroomRunoutTime,
            ReadParameterKitchenRunoutTime,
            ReadParameterKitchenSwitchType,
            ReadParameterSetpointFlowHallway,
            ReadParameterSetpointFlowWTWSetting,
            ReadParameterMRCWTWFlowMaximum,
            WriteParameterPPMThresholdKitchen,
            WriteParameterPPMThresholdUnit01,
            WriteParameterPPMThresholdUnit02,
            WriteParameterPPMThresholdUnit03,
            WriteParameterPPMThresholdUnit04,
            WriteParameterPPMThresholdUnit05,
            WriteParameterPPMThresholdUnit06,
            WriteParameterBathroomStartDelay,
            WriteParameterBathroomRunoutTime,
            WriteParameterKitchenRunoutTime,
            WriteParameterKitchenSwitchType,
            WriteParameterSetpointFlowHallway,
            WriteParameterSetpointFlowWTWSetting,
            WriteParameterMRCWTWFlowMaximum,
            MRCCommandReset,
            MRCCommandSetMode,
            ElanReadActualElanStatus,
            ElanReadActualFanSetpoint,
            ElanReadActualFanRPMSpeed,
            ElanReadActualFanStatus,
            ElanReadActualDirtyFilterState,
            ElanReadActualFilterDaysLeft,
            ElanReadActualExhaustTemperature,
            ElanReadActualCoilTemperature,
            ElanReadActualInputCooling,
            ElanReadActualInputError,
            ElanReadActualOutputCooling,
            ElanReadActualOutputFrostProtection,
            ElanReadActualSwitchPosition,
            ElanReadActualEBusSwitchPosition,
            ElanReadActualActiveSwitchPosition,
            ElanReadActualFrostState,
            ElanReadActualEBusPowerState,
            ElanReadActualSoftwareVersion,
            ElanReadActualDeviceID,
            ElanReadActualDipSwitch,
            ElanReadActualOperatingTime,
            ElanReadActualSerialNumber,
            ElanReadActualCO2Sensor1Status,
            ElanReadActualCO2Sensor1Value,
            ElanReadActualCO2Sensor2Status,
            ElanReadActualCO2Sensor2Value,
            ElanReadActualCO2Sensor3Status,
            ElanReadActualCO2Sensor3Value,
            ElanReadActualCO2Sensor4Status,
            ElanReadActualCO2Sensor4Value,
            ElanCommandSoftReset,
            ElanCommandTestMode,
            ElanTestCommandFanTest,
            ElanTestCommandDisplayDigits,
            ElanTestCommandDisplayBacklight,
            ElanTestCommandOutputFrostProtection,
            ElanTestCommandOutputCoolingUnit,
            ElanTestCommandStopAllTests,
            WTWCommandControlMode,
            WTWCommandControlDemandStatus,
            DecentralReadActualPlusSoftwareVersion,       
            DecentralReadActualVentilationMode,
            DecentralReadActualFanSpeed,
            DecentralReadActualFlow,
            DecentralReadActualFlowSetpoint,
            DecentralReadActualFanPWMSetpoint,
            DecentralReadActualCO2SensorStatus,
            DecentralReadActualCO2SensorValue,
            DecentralReadActualFanStatus,
            DecentralReadActualUIFButtons,
            DecentralReadActualFiltersUsedInDays,
            DecentralReadActualFiltersUsedIn1000m3,
            DecentralReadActualTotalFlowIn1000m3,
            DecentralReadActualFiltersUsedInHours,
            DecentralReadActualFiltersUsedInM3,
            DecentralReadActualTotalOperatingHours,
            DecentralReadActualTotalFlowInM3,
            DecentralReadActualtCapDetection,
            DecentralReadActualBypassStepPosition,
            DecentralReadActualSystemStatus,
            DecentralCommandSoftReset,
            DecentralCommandTestMode,
            DecentralTestCommandStopAllTests,
            DecentralTestCommandFan,
            DecentralTestCommandBypass,
            DecentralTestCommandPreheater,
            DecentralTestCommandSetLedColor,
            DecentralTestCommandSetLedIntensity,
            WriteVirtualDipswitch,
            WriteSerialNumber,
            FactoryReset,
            FlairTestModeControl,
            FlairTestLastStatus,
            FlairTestFan,
            FlairTestBypass,
            FlairTestPreHeater
        }


        /// <summary>
        /// Refers to the eBus message type
        /// </summary>
        public enum DataUpdateType
        {
            Spontaneous,
            OnRequest,
            SpontaneousOrOnRequest
        }

        /// <summary>
        /// Refers to the update mode of the data item, eg initial request or repeated request based on a
        /// request rate.
        /// </summary>
        public enum UpdateModeType
        {
            Single,
            Repeat
        }   

        /// <summary>
        /// Test mode status in the answer of the test mode command (0 = end, 1 = start, as sent).
        /// </summary>
        public enum WTWTestModeStatus
        {
            TEST_STOPPED = 0,
            TEST_STARTED = 1
        }

        public enum EBusMessageKindType
        {
            /// <summary>                                               
            /// An Broadcast data is send to all slaves
            /// </summary>
            Broadcast,

            /// <summary>
            /// An MasterMaster data is sent to a device with source master
            /// </summary>
            MasterMaster,   

            /// <summary>
            /// An MasterSlave data is sent between master and slave(s)
            /// </summary>
            MasterSlave     
        }

        /// <summary>
        /// Concerns the event log updater and uses the WtwLogView control. This event is invoked when a log updater
        /// eBus messages is received for a data item which requires this..
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Data args</param>
        public delegate void HandleLogItemUpdated(object sender, LogItemUpdatedEventArgs e);

        /// <summary>
        /// Concerns the request response. This event is invoked when a eBus messages is received for a data item which requires this.
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Data args</param>
        public delegate void HandleRequestItemResponse(object sender, RequestItemResponseEventArgs e);


        #region Event object classes                
        /// <summary>
        /// Contains the log item updated event data
        /// </summary>
        public class LogItemUpdatedEventArgs : EventArgs
        {
            /// <summary>
            /// Defines the slave address used for the eBus respons
            /// </summary>
            public byte SlaveAddress;

            /// <summary>
            /// The response data
            /// </summary>
            public byte[] ItemResponseData;

            /// <summary>
            /// Constructor
            /// </summary>
            public LogItemUpdatedEventArgs(byte argSlaveAddress, byte[] argResponse)
            {
                this.SlaveAddress = argSlaveAddress;
                this.ItemResponseData = argResponse;
            }
        }

        /// <summary>
        /// Contains the request response event data
        /// </summary>
        public class RequestItemResponseEventArgs : EventArgs
        {
            /// <summary>
            /// Defines the slave address used for the eBus respons
            /// </summary>
            public byte SlaveAddress;

            /// <summary>
            /// The response data
            /// </summary>
            public byte[] ItemResponseData;

            /// <summary>
            /// Constructor
            /// </summary>
            public RequestItemResponseEventArgs(byte argSlaveAddress, byte[] argResponse)
            {
                this.SlaveAddress = argSlaveAddress;
                this.ItemResponseData = argResponse;
            }
        }               
        #endregion
        #endregion
    }
}
