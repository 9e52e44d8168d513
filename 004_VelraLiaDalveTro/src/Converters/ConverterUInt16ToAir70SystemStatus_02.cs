/*
 * Translates a 16-bit system-status code into localized text by selecting a "SystemStatus_..."
 * resource key. Codes 0 to 9 each have their own text. Code 255 and every unlisted code share the
 * unknown text. ConvertBack is a placeholder that returns a constant.
 */
using System;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Converters
{
    /// <summary>
    /// Alternate data converted for ushort (UInt16) to string to display system status
    /// here for DEV_A70.
    /// </summary>
    public class ConverterUInt16ToAir70SystemStatus_02 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // The element serves only as an entry point for FindResource, which searches
            // application and system resources and throws if a key is missing.
            System.Windows.FrameworkElement myFwElem = new System.Windows.FrameworkElement();
            // The value must be boxed as ushort exactly; an int or a byte throws on the unbox.
            switch ((ushort)value)
			{
				case 0:
                    return myFwElem.FindResource("SystemStatus_PowerUp").ToString();          // sysPowerUP
				case 1:
                    return myFwElem.FindResource("SystemStatus_Off").ToString();              // sysOff
                case 2:
                    return myFwElem.FindResource("SystemStatus_TemporaryOff").ToString();     // sysTemporaryOff
				case 3:
                    return myFwElem.FindResource("SystemStatus_Normal").ToString();           // sysNormal
				case 4:
                    return myFwElem.FindResource("SystemStatus_CoolingDown").ToString();      // sysCoolingDown
				case 5:
                    return myFwElem.FindResource("SystemStatus_FrostMode").ToString();        // sysFrostMode
                case 6:
                    return myFwElem.FindResource("SystemStatus_FrostModeReduced").ToString(); // sysFrostModeReduced
				case 7:
                    return myFwElem.FindResource("SystemStatus_FanOff").ToString();           // sysFanOff
				case 8:
                    return myFwElem.FindResource("SystemStatus_SelfTestMode").ToString();     // sysSelfTestMode
                case 9:
                    return myFwElem.FindResource("SystemStatus_TestMode").ToString();           // sysTestMode
				// Code 255 has its own label but gives the same text as the default, so codes 10
				// to 254 and 256 and above look identical on screen.
				case 255:
                    return myFwElem.FindResource("SystemStatus_Unknown").ToString();           // sysUnknown
                default:
                    return myFwElem.FindResource("SystemStatus_Unknown").ToString();
            }
        }
        /// <summary>
        /// UInt16.MaxValue (65535) is returned whatever the input, and it falls into the default
        /// branch if it is converted again.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Not used
            return UInt16.MaxValue;
        }
    }
}
