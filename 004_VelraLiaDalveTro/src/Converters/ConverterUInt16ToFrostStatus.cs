/*
 * Translates a frost protection status code into localized display text for WPF bindings, in the
 * forward direction only. Several codes share a label: 1 and 17, 3 and 18, and 7 and 19 each pair
 * up, while 4 and 255 both give the error text. Each label is found through FindResource on a new
 * FrameworkElement with no parent, so the application and system resources supply it, and a
 * missing key throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters {
    /// <summary>
    /// Converts a UInt16 to the corresponding frost status.
    /// </summary>
    public class ConverterUInt16ToFrostStatus : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            FrameworkElement dummyResourceBundle = new FrameworkElement();
            // The unbox needs a boxed UInt16, so a boxed int holding the same number throws
            // InvalidCastException.
            switch ((UInt16)value) {
                case 0:
                    return dummyResourceBundle.FindResource("CommonConvert_Initializing").ToString();
                case 1:
                // Code 17 reuses the no-frost label instead of having a key of its own.
                case 17:
                    return dummyResourceBundle.FindResource("FrostStatus_NoFrost").ToString();
                case 2:
                    return dummyResourceBundle.FindResource("FrostStatus_DefrostWait").ToString();
                case 3:
                case 18:
                    return dummyResourceBundle.FindResource("FrostStatus_Preheater").ToString();
                case 5:
                    return dummyResourceBundle.FindResource("FrostStatus_VeluHeater").ToString();
                case 6:
                    return dummyResourceBundle.FindResource("FrostStatus_VeluFanCtrl").ToString();
                case 7:
                case 19:
                    return dummyResourceBundle.FindResource("FrostStatus_TableFanCtrl").ToString();
                case 8:
                    return dummyResourceBundle.FindResource("FrostStatus_Sky150Heater").ToString();
                case 9:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlFanOff").ToString();
                case 10:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlFanRestart").ToString();
                case 11:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlCurve1").ToString();
                case 12:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlCurve2").ToString();
                case 13:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlCurve3").ToString();
                case 14:
                    return dummyResourceBundle.FindResource("FrostStatus_FanCtrlCurve4").ToString();
                case 15:
                    return dummyResourceBundle.FindResource("FrostStatus_HeaterCoolDown").ToString();
                case 16:
                    return dummyResourceBundle.FindResource("FrostStatus_Blocked").ToString();
                // Cases 4 and 255 sit after 16, but their order has no effect, because switch
                // labels must be distinct and match exactly.
                case 4:
                case 255:
                    return dummyResourceBundle.FindResource("CommonConvert_Error").ToString();
                // Any code that is not listed, for example 20 or 254, falls here.
                default:
                    return dummyResourceBundle.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        /// <summary>
        /// Ignores its input and returns 65535, which Convert would show as unknown.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (UInt16)0xFFFF;
        }
    }
}
