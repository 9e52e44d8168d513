/*
 * Shows a contact input as open (0) or closed (1) using resource texts, with any other value shown
 * as unknown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToContact : IValueConverter
    {
        private const UInt16 NrOpen = 0;
        private const UInt16 NrClosed = 1;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            // The value must be boxed as UInt16; a boxed int throws InvalidCastException.
            switch ((UInt16)value)
            {
                case NrOpen: return fe.FindResource("ContactStatus_Open").ToString();
                case NrClosed: return fe.FindResource("ContactStatus_Closed").ToString();

                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion back is not supported: 65535 is always returned whatever the text, and
            // Convert shows it as unknown.
            return UInt16.MaxValue;
        }
    }
}
