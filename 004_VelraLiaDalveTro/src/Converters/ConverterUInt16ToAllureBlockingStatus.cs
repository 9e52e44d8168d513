/*
 * Translates blocking status codes to fixed Dutch texts and back, using paired constant tables so
 * the two directions stay symmetric. Convert picks the text for a known code, and ConvertBack
 * compares the displayed string with the same texts to recover the code. Codes outside the table
 * show as the unknown text, and text that matches nothing returns UInt16.MaxValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToAllureBlockingStatus : IValueConverter
    {
        /// <summary>
        /// Each text is also a case label in ConvertBack, so two constants with equal text would
        /// not compile as duplicate labels.
        /// </summary>
        private const string NoBlocking = "Geen blokkering";
        private const string SafetyTemperatureExceeded = "Veiligheidstemperatuur overschreden";
        private const string CommonBlocking = "Algemene blokkering";
        private const string SystemTemperatureExceeded = "Systeemtemperatuur overschreden";
        private const string SystemTemperatureSetpointExceeded = "Systeemtemperatuur setpoint overschreden";
        private const string AntiCommutingTimeActive = "Antipendeltijd actief";
        private const string GradientBlocking = "Gradiëntblokkering";
        private const string MinimumDischarge = "Minimale uitblaas blokkering";
        private const string SystemFanBlocking = "Systeemventilator blokkering";
        private const string MainsFrequencyWrong = "Lichtnetfrequentie onjuist";
        private const string Unknown = "Onbekende waarde";

        /// <summary>
        /// Codes are sparse; values between them, such as 11, fall to the default branch.
        /// </summary>
        private const UInt16 NrNoBlocking = 0;
        private const UInt16 NrSafetyTemperatureExceeded = 9;
        private const UInt16 NrCommonBlocking = 10;
        private const UInt16 NrSystemTemperatureExceeded = 12;
        private const UInt16 NrSystemTemperatureSetpointExceeded = 16;
        private const UInt16 NrAntiCommutingTimeActive = 21;
        private const UInt16 NrGradientBlocking = 26;
        private const UInt16 NrMinimumDischarge = 27;
        private const UInt16 NrSystemFanBlocking = 30;
        private const UInt16 NrMainsFrequencyWrong = 31;


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing requires the value to be boxed as UInt16 exactly; a boxed int throws
            // InvalidCastException and null throws NullReferenceException.
            switch ((UInt16)value)
            {
                case NrNoBlocking: return NoBlocking;
                case NrSafetyTemperatureExceeded: return SafetyTemperatureExceeded;
                case NrCommonBlocking: return CommonBlocking;
                case NrSystemTemperatureExceeded: return SystemTemperatureExceeded;
                case NrSystemTemperatureSetpointExceeded: return SystemTemperatureSetpointExceeded;
                case NrAntiCommutingTimeActive: return AntiCommutingTimeActive;
                case NrGradientBlocking: return GradientBlocking;
                case NrMinimumDischarge: return MinimumDischarge;
                case NrSystemFanBlocking: return SystemFanBlocking;
                case NrMainsFrequencyWrong: return MainsFrequencyWrong;

                default: return Unknown;

            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Matching is exact and case-sensitive, so the string must equal a constant character
            // for character; a null value throws before the switch.
            switch (value.ToString())
            {
                case NoBlocking: return NrNoBlocking;
                case SafetyTemperatureExceeded: return NrSafetyTemperatureExceeded;
                case CommonBlocking: return NrCommonBlocking;
                case SystemTemperatureExceeded: return NrSystemTemperatureExceeded;
                case SystemTemperatureSetpointExceeded: return NrSystemTemperatureSetpointExceeded;
                case AntiCommutingTimeActive: return NrAntiCommutingTimeActive;
                case GradientBlocking: return NrGradientBlocking;
                case MinimumDischarge: return NrMinimumDischarge;
                case SystemFanBlocking: return NrSystemFanBlocking;
                case MainsFrequencyWrong: return NrMainsFrequencyWrong;

                // 65535 matches no code here, so Convert turns it back into the unknown text:
                // "Onbekende waarde" converts back to 65535, which then displays as "Onbekende
                // waarde" again.
                default: return UInt16.MaxValue;
            }
        }
    }
}
