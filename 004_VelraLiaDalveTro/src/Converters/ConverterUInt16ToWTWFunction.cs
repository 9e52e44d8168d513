/*
 * Shows a function code as resource text, with a dedicated WTWFunction key per state: standby and
 * bootloader, the two error kinds, the user modes such as manual, holiday, night ventilation and
 * party, the boosts, the automatic sources from CO2, eBus, Modbus and LAN/WLAN, frost, and
 * automatic humidity. Codes 0 to 14, 16 and 17 are mapped; everything else is unknown, and
 * ConvertBack always returns 65535.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToWTWFunction : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            // Unboxing needs a boxed UInt16; null or another boxed type throws before any lookup.
            switch ((UInt16)value)
            {
                case 0: return fe.FindResource("WTWFunction_Standby").ToString();
                case 1: return fe.FindResource("WTWFunction_Bootloader").ToString();
                case 2: return fe.FindResource("WTWFunction_NonBlockingError").ToString();
                case 3: return fe.FindResource("WTWFunction_BlockingError").ToString();
                case 4: return fe.FindResource("WTWFunction_Manual").ToString();
                case 5: return fe.FindResource("WTWFunction_Holiday").ToString();
                case 6: return fe.FindResource("WTWFunction_NightVentilation").ToString();
                case 7: return fe.FindResource("WTWFunction_Party").ToString();
                case 8: return fe.FindResource("WTWFunction_BypassBoost").ToString();
                case 9: return fe.FindResource("WTWFunction_NormalBoost").ToString();
                case 10: return fe.FindResource("WTWFunction_AutoCO2").ToString();
                case 11: return fe.FindResource("WTWFunction_AutoEBus").ToString();
                case 12: return fe.FindResource("WTWFunction_AutoModbus").ToString();
                case 13: return fe.FindResource("WTWFunction_AutoLanWLanPortal").ToString();
                case 14: return fe.FindResource("WTWFunction_AutoLanWLanLocal").ToString();
                // There is no case for 15, so it shows the common unknown text like 18 and above.
                case 16: return fe.FindResource("WTWFunction_Frost").ToString();
                case 17: return fe.FindResource("WTWFunction_AutoRH").ToString();

                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (UInt16)65535;
        }
    }
}
