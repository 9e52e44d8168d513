/*
 * Shows a Modbus fan status code using its own MBFanStatus resource keys; codes 0 and 2 to 6 are
 * mapped, and ConvertBack always returns 65535.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToModbusFanStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            switch ((UInt16)value)
            {
                case 0: return fe.FindResource("MBFanStatus_NotInitialized").ToString();
                // No case exists for 1, so a raw 1 falls to the default and shows the common
                // unknown text.
                case 2: return fe.FindResource("MBFanStatus_NoCommunication").ToString();
                case 3: return fe.FindResource("MBFanStatus_Idle").ToString();
                case 4: return fe.FindResource("MBFanStatus_Running").ToString();
                case 5: return fe.FindResource("MBFanStatus_Blocked").ToString();
                case 6: return fe.FindResource("MBFanStatus_Error").ToString();

                // For example 7 and 65535 both land here.
                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (UInt16)65535;
        }
    }
}
