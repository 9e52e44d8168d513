/*
 * Shows a UInt32 as decimal text, with 0 shown as "---", and parses edited text back, turning
 * "---" into 0.
 */
using System;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt32vString : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            UInt32 actualValue = (UInt32)value;

            if (actualValue == 0 )
            {
                return "---";
            }

            return actualValue.ToString();
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string actualValue = value.ToString();

            if( actualValue == "---")
            {
                return (UInt32)0;
            }

            // Parses with the current culture; non-numeric text throws FormatException, and
            // negative or too-large text throws OverflowException.
            return System.Convert.ToUInt32(actualValue);
        }
    }

}
