/*
 * Shows a status code as resource text, mixing shared CommonConvert keys for 0 and 2 with
 * status-specific keys for the modes and flow errors. Codes 0 to 10 each have their own text; 255
 * and every other code show as unknown, and ConvertBack always answers 65535.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToElanStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            switch ((UInt16)value)
            {
                case 0: return fe.FindResource("CommonConvert_NotInitialized").ToString();
                // Code 1 uses its own unknown-error key, separate from the unknown text used for
                // unlisted codes.
                case 1: return fe.FindResource("ElanStatus_UnknownError").ToString();
                case 2: return fe.FindResource("CommonConvert_PowerUp").ToString();
                case 3: return fe.FindResource("ElanStatus_ModeLow").ToString();
                case 4: return fe.FindResource("ElanStatus_ModeHigh").ToString();
                case 5: return fe.FindResource("ElanStatus_ModeNormal").ToString();
                case 6: return fe.FindResource("ElanStatus_ModeOffNormal").ToString();
                case 7: return fe.FindResource("ElanStatus_ModeCooling").ToString();
                case 8: return fe.FindResource("ElanStatus_ModeOutSideHigh").ToString();
                case 9: return fe.FindResource("ElanStatus_ErrorMinFlow").ToString();
                case 10: return fe.FindResource("ElanStatus_ErrorNoFlow").ToString();

                // The 255 label shares the default branch, so it gives the same result as any
                // unlisted code.
                case 255:
                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (UInt16)65535;
        }
    }
}
