/*
 * Turns a numeric bypass state code into localized display text for WPF bindings, and converts in
 * the forward direction only. Each call creates a FrameworkElement with no parent, so FindResource
 * on it searches the application and system resources, and a missing key throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters {
    /// <summary>
    /// Converts a UInt16 to the corresponding bypass status.
    /// </summary>
    public class ConverterUInt16ToBypassStatus : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            FrameworkElement dummyResourceBundle = new FrameworkElement();
            // The unbox needs a boxed UInt16, so an int, a null or any other type throws. Codes 5
            // and 255 share the error text, and any other code, such as 7, shows the unknown text.
            switch ((UInt16)value) {
                case 0:
                    return dummyResourceBundle.FindResource("CommonConvert_Initializing").ToString();
                case 1:
                    return dummyResourceBundle.FindResource("BypassStatus_Opening").ToString();
                case 2:
                    return dummyResourceBundle.FindResource("BypassStatus_Closing").ToString();
                case 3:
                    return dummyResourceBundle.FindResource("BypassStatus_Open").ToString();
                case 4:
                    return dummyResourceBundle.FindResource("BypassStatus_Closed").ToString();
                case 6:
                    return dummyResourceBundle.FindResource("CommonConvert_Calibrating").ToString();
                case 5:
                case 255:
                    return dummyResourceBundle.FindResource("CommonConvert_Error").ToString();
                default:
                    return dummyResourceBundle.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        /// <summary>
        /// Returns 65535 for any input, and Convert maps that value to the unknown text because no
        /// case matches it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (UInt16)0xFFFF;
        }
    }
}
