/*
 * Converts heat demand status codes to fixed display texts and back through one pair of constant
 * tables, one text per code. Convert switches on the raw UInt16 and ConvertBack switches on the
 * text, both with the same constants, so a new status needs a text constant, a code constant and a
 * case in each method. Unlisted codes show the fallback text "Unknown", and text that matches no
 * constant returns UInt16.MaxValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToAllureHeatDemandStatus : IValueConverter
    {
        /// <summary>
        /// Every text doubles as a ConvertBack case label and must stay distinct from the others.
        /// </summary>
        private const string NoStatus = "Geen status";
        private const string SystemTemperatureExceeded = "Systeemtemperatuur overschreden";
        private const string SystemFanBlocking = "Systeemventilator blokkering";
        private const string CommonBlocking = "Algemene blokkering";
        private const string SystemCurveDeterminationCascade = "Systeemcurve bepaling cascade";
        private const string SystemCurveDetermination = "Systeemcurve bepaling";
        private const string ServiceMode = "Service Mode";
        private const string CoolingActive = "Koeling actief";
        private const string HeatDemandOnOff = "Warmtevraag aan/uit";
        private const string MinimumDischargeControl = "Minimale uitblaasregeling";
        private const string HeatDemand = "Warmtevraag";
        private const string FinishingSystemFan = "Nadraaien systeemventilator";
        private const string NoHeatDemand = "Geen warmtevraag";
        private const string Lock = "Vergrendeling";
        /// <summary>
        /// Unknown is not among the ConvertBack cases, so converting it back yields 65535.
        /// </summary>
        private const string Unknown = "Unknown";

        /// <summary>
        /// Codes run from 0 to 40 with gaps; for example 6 lies between SystemTemperatureExceeded
        /// and SystemFanBlocking and shows as Unknown.
        /// </summary>
        private const UInt16 NrNoStatus = 0;
        private const UInt16 NrSystemTemperatureExceeded = 5;
        private const UInt16 NrSystemFanBlocking = 7;
        private const UInt16 NrCommonBlocking = 9;
        private const UInt16 NrSystemCurveDeterminationCascade = 14;
        private const UInt16 NrSystemCurveDetermination = 15;
        private const UInt16 NrServiceMode = 16;
        private const UInt16 NrCoolingActive = 17;
        private const UInt16 NrHeatDemandOnOff = 21;
        private const UInt16 NrMinimumDischargeControl = 22;
        private const UInt16 NrHeatDemand = 30;
        private const UInt16 NrFinishingSystemFan = 33;
        private const UInt16 NrNoHeatDemand = 34;
        private const UInt16 NrLock = 40;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs a value boxed as UInt16; other numeric boxes throw
            // InvalidCastException.
            switch ((UInt16)value)
            {

                case NrNoStatus: return NoStatus;
                case NrSystemTemperatureExceeded: return SystemTemperatureExceeded;
                case NrSystemFanBlocking: return SystemFanBlocking;
                case NrCommonBlocking: return CommonBlocking;
                case NrSystemCurveDeterminationCascade: return SystemCurveDeterminationCascade;
                case NrSystemCurveDetermination: return SystemCurveDetermination;
                case NrServiceMode: return ServiceMode;
                case NrCoolingActive: return CoolingActive;
                case NrHeatDemandOnOff: return HeatDemandOnOff;
                case NrMinimumDischargeControl: return MinimumDischargeControl;
                case NrHeatDemand: return HeatDemand;
                case NrFinishingSystemFan: return FinishingSystemFan;
                case NrNoHeatDemand: return NoHeatDemand;
                case NrLock: return Lock;

                // 65535, the ConvertBack fallback, also lands here.
                default: return Unknown;

            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToString is called on the bound value, so null throws NullReferenceException; a
            // non-string value is matched by its ToString text.
            switch (value.ToString())
            {
                case NoStatus: return NrNoStatus;
                case SystemTemperatureExceeded: return NrSystemTemperatureExceeded;
                case SystemFanBlocking: return NrSystemFanBlocking;
                case CommonBlocking: return NrCommonBlocking;
                case SystemCurveDeterminationCascade: return NrSystemCurveDeterminationCascade;
                case SystemCurveDetermination: return NrSystemCurveDetermination;
                case ServiceMode: return NrServiceMode;
                case CoolingActive: return NrCoolingActive;
                case HeatDemandOnOff: return NrHeatDemandOnOff;
                case MinimumDischargeControl: return NrMinimumDischargeControl;
                case HeatDemand: return NrHeatDemand;
                case FinishingSystemFan: return NrFinishingSystemFan;
                case NoHeatDemand: return NrNoHeatDemand;
                case Lock: return NrLock;

                // Round trip example: code 22 shows "Minimale uitblaasregeling", which maps back
                // to 22, while any unmatched text gives 65535.
                default: return UInt16.MaxValue;
            }
        }
    }
}
