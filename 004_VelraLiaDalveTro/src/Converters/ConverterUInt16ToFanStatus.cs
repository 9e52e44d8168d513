/*
 * Maps a fan status code to localized display text for WPF bindings. Codes 0 to 7 each have a
 * resource key, and every other code shows the unknown text. Labels come from FindResource on a
 * fresh FrameworkElement, which has no parent and so searches the application and system
 * resources; a missing key throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters {
    public class ConverterUInt16ToFanStatus : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            FrameworkElement dummyResourceBundle = new FrameworkElement();
            // Casting to ushort is the same UInt16 unbox, so the bound value must already be a
            // boxed UInt16.
            switch ((ushort)value) {
                case 0:
                    return dummyResourceBundle.FindResource("CommonConvert_Initializing").ToString();
                case 1:
                    return dummyResourceBundle.FindResource("FanStatus_ConstantFlow").ToString();
                case 2:
                    return dummyResourceBundle.FindResource("FanStatus_ConstantPWM").ToString();
                case 3:
                    return dummyResourceBundle.FindResource("CommonConvert_Off").ToString();
                case 4:
                    return dummyResourceBundle.FindResource("CommonConvert_Error").ToString();
                case 5:
                    return dummyResourceBundle.FindResource("FanStatus_MassBalance").ToString();
                case 6:
                    return dummyResourceBundle.FindResource("FanStatus_Standby").ToString();
                case 7:
                    return dummyResourceBundle.FindResource("FanStatus_ConstantRPM").ToString();
                default:
                    return dummyResourceBundle.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        /// <summary>
        /// Returns 65535 whatever the input, and Convert shows that code as unknown.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (UInt16)0xFFFF;
        }
    }
}
