/*
 * Maps a fan mode code from 0 to 4 to localized display text for WPF bindings. Each label comes
 * from FindResource on a new FrameworkElement with no parent, so the lookup falls through to the
 * application and system resources.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters {
    /// <summary>
    /// Converts a UInt16 to the corresponding fan mode.
    /// </summary>
    public class ConverterUInt16ToFanMode : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            FrameworkElement dummyResourceBundle = new FrameworkElement();
            // The value must be boxed as a UInt16 or the unbox throws, and any code above 4 gives
            // the unknown text.
            switch ((UInt16)value) {
                case 0:
                    return dummyResourceBundle.FindResource("FanSwitchMode_Holiday").ToString();
                case 1:
                    return dummyResourceBundle.FindResource("FanSwitchMode_Reduced").ToString();
                case 2:
                    return dummyResourceBundle.FindResource("FanSwitchMode_Normal").ToString();
                case 3:
                    return dummyResourceBundle.FindResource("FanSwitchMode_High").ToString();
                case 4:
                    return dummyResourceBundle.FindResource("FanSwitchMode_Auto").ToString();
                default:
                    return dummyResourceBundle.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        /// <summary>
        /// Reverse conversion ignores its input and returns 65535.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (UInt16)0xFFFF;
        }
    }
}
