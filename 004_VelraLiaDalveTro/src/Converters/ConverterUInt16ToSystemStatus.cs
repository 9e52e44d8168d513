/*
 * Shows a system status code as resource text: 0 to 7 run from power up and off through normal,
 * cooling down, the frost modes and fan off, 100 is test mode, and 255 and every other code are
 * unknown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToSystemStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            switch ((UInt16)value)
            {
                case 0: return fe.FindResource("CommonConvert_PowerUp").ToString();
                case 1: return fe.FindResource("CommonConvert_Off").ToString();
                case 2: return fe.FindResource("SystemStatus_TemporaryOff").ToString();
                case 3: return fe.FindResource("SystemStatus_Normal").ToString();
                case 4: return fe.FindResource("SystemStatus_CoolingDown").ToString();
                case 5: return fe.FindResource("SystemStatus_FrostMode").ToString();
                case 6: return fe.FindResource("SystemStatus_FrostModeReduced").ToString();
                case 7: return fe.FindResource("SystemStatus_FanOff").ToString();

                // 100 sits outside the 0 to 7 block; values 8 to 99 and 101 to 254 show as
                // unknown.
                case 100: return fe.FindResource("SystemStatus_TestMode").ToString();

                case 255:
                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always 65535, which Convert shows as unknown.
            return (UInt16)65535;
        }
    }
}
