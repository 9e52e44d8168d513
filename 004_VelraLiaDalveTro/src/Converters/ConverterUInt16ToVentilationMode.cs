/*
 * Shows a ventilation mode code with the same resource keys as the variant that maps 254 to off,
 * but here 0 is off and 1 to 5 are presets 01 to 05; 240 is automatic and other values are
 * unknown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraLia.DalveTro.Converters
{
    public class ConverterUInt16ToVentilationMode : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FrameworkElement fe = new FrameworkElement();

            switch ((UInt16)value)
            {
                case 0: return fe.FindResource("Air70VentMode_Off").ToString();
                // Preset numbers match the raw code here: 1 shows Preset_01 and 5 shows Preset_05.
                case 1: return fe.FindResource("Air70VentMode_Preset_01").ToString();
                case 2: return fe.FindResource("Air70VentMode_Preset_02").ToString();
                case 3: return fe.FindResource("Air70VentMode_Preset_03").ToString();
                case 4: return fe.FindResource("Air70VentMode_Preset_04").ToString();
                case 5: return fe.FindResource("Air70VentMode_Preset_05").ToString();

                case 240: return fe.FindResource("Air70VentMode_AutoMode").ToString();

                case 255:
                default: return fe.FindResource("CommonConvert_Unknown").ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always 65535, which Convert shows as unknown.
            return (UInt16)65535;
        }
    }
}
