/*
 * Converts a valve status code from 0 to 5 to a fixed English text and back, with literal numbers
 * in both switches. Unlisted codes show "Unknown", and any text without a match, including
 * "Unknown" itself, converts back to UInt16.MaxValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToValveStatus : IValueConverter
    {
        private const string Error = "Error";
        private const string NotInitialized = "Not Initialized";
        private const string NotCalibrated = "Not Calibrated";
        private const string Traveling = "Traveling";
        private const string InPosition = "In Position";
        private const string Calibrating = "Calibrating";
        private const string Unknown = "Unknown";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each number here must match the literal returned for the same text in ConvertBack: 3
            // shows "Traveling" and "Traveling" returns 3.
            switch ((UInt16)value)
            {
                case 0: return Error;
                case 1: return NotInitialized;
                case 2: return NotCalibrated;
                case 3: return Traveling;
                case 4: return InPosition;
                case 5: return Calibrating;

                default: return Unknown;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value.ToString())
            {
                // The casts box the results as UInt16; an uncast literal would box as int and
                // would no longer unbox in Convert.
                case Error: return (UInt16)0;
                case NotInitialized: return (UInt16)1;
                case NotCalibrated: return (UInt16)2;
                case Traveling: return (UInt16)3;
                case InPosition: return (UInt16)4;
                case Calibrating: return (UInt16)5;

                default: return UInt16.MaxValue;
            }
        }
    }

}
