/*
 * Maps a parameter unit type enum value to localized unit text for WPF bindings. Each named unit
 * except NoUnit is looked up with FindResource on a new FrameworkElement with no parent, which
 * reaches the application and system resources. NoUnit returns an empty string directly, so it
 * needs no resource key. ConvertBack does not parse text and yields NoUnit for any input.
 */
using System;
using System.Windows;
using System.Windows.Data;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Converters {
    /// <summary>
    /// Converts a unit type to the corresponding unit text.
    /// </summary>
    public class ConverterUnitTypeToString : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            FrameworkElement dummyResourceBundle = new FrameworkElement();
            // The value must be a boxed UnitType, and null throws on unboxing. An enum value
            // outside the named members, such as one cast from an unlisted integer, reaches
            // default and shows the unknown unit text.
            switch ((WTWParameterDefinition.UnitType)value) {
                case WTWParameterDefinition.UnitType.Day:
                    return dummyResourceBundle.FindResource("UnitTypes_Day").ToString();
                case WTWParameterDefinition.UnitType.DegrCelcius:
                    return dummyResourceBundle.FindResource("UnitTypes_DegrCelcius").ToString();
                case WTWParameterDefinition.UnitType.Hour:
                    return dummyResourceBundle.FindResource("UnitTypes_Hour").ToString();
                case WTWParameterDefinition.UnitType.Minutes:
                    return dummyResourceBundle.FindResource("UnitTypes_Minutes").ToString();
                case WTWParameterDefinition.UnitType.M3:
                    return dummyResourceBundle.FindResource("UnitTypes_M3").ToString();
                case WTWParameterDefinition.UnitType.M3PerHour:
                    return dummyResourceBundle.FindResource("UnitTypes_M3PerHour").ToString();
                case WTWParameterDefinition.UnitType.NoUnit:
                    return "";
                case WTWParameterDefinition.UnitType.Percentage:
                    return dummyResourceBundle.FindResource("UnitTypes_Percentage").ToString();
                case WTWParameterDefinition.UnitType.PPM:
                    return dummyResourceBundle.FindResource("UnitTypes_PPM").ToString();
                case WTWParameterDefinition.UnitType.Voltage:
                    return dummyResourceBundle.FindResource("UnitTypes_Voltage").ToString();
                default:
                    return dummyResourceBundle.FindResource("UnitTypes_Unknown").ToString();
            }
        }

        /// <summary>
        /// Every input, including a unit label that Convert produced, maps back to NoUnit.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return WTWParameterDefinition.UnitType.NoUnit;
        }
    }
}
