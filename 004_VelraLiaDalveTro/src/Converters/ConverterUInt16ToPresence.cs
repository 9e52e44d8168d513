/*
 * Shows a presence flag as absent (0) or present (1) resource text; other values show as unknown
 * and ConvertBack always returns 65535.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToPresence : IValueConverter
    {
        /// <summary>
        /// The declaration order differs from the switch, but each constant is used by name, so the
        /// order has no effect.
        /// </summary>
        private const UInt16 NrPresent = 1;
        private const UInt16 NrAbsent = 0;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            switch ((UInt16)value)
            {
                case NrAbsent: return fe.FindResource("CommonConvert_Absent").ToString();
                case NrPresent: return fe.FindResource("CommonConvert_Present").ToString();

                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return UInt16.MaxValue;
        }
    }
}
