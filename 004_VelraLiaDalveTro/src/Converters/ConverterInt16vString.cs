/*
 * Formats signed 16-bit and 32-bit values as text for WPF bindings and parses them back. The
 * type's minimum value serves as a "no value" marker that shows as "---". Convert unboxes the
 * bound value directly, so the source must be exactly short or int. ConvertBack turns "---" back
 * into the marker and parses any other text with System.Convert.
 */
using VelraLia.TorreZo;
using System;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    // Converters for Int16 <==> String conversion with some exception handling

    /// <summary>
    /// Data converter for short (CAN_DATA_TYPE_INT_16) to string
    /// </summary>
    public class ConverterInt16vString : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // The cast is an unbox, so a boxed int, another numeric type or null throws here
            // instead of being converted.
            short myValue = (short)value;
            // -32768 can never be shown as a number because it is reserved as the marker.
            if (myValue == short.MinValue)
            {
                return "---";
            }
            return myValue.ToString();
        }
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            string myValue = value.ToString();
            if (myValue == "---")
            {
                return short.MinValue;
            }
            // Text that is not a number, or is outside -32768..32767 such as "40000", makes
            // System.Convert throw.
            return System.Convert.ToInt16(myValue);
        }
    }

    /// <summary>
    /// Data converter for int (CAN_DATA_TYPE_INT_32) to string
    /// </summary>
    class ConverterInt32vString : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            int myValue = (int)value;
            // int.MinValue (-2147483648) is the marker here, displayed as "---" in the same way as
            // the 16-bit version.
            if (myValue == int.MinValue)
            {
                return "---";
            }
            return myValue.ToString();
        }
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            string myValue = value.ToString();
            if (myValue == "---")
            {
                return int.MinValue;
            }
            return System.Convert.ToInt32(myValue);
        }
    }
}
