/*
 * Turns a filter reset result from the notifications dialog into localized text for display. It
 * shares the "ResetResult_..." resource keys with the error-list converter and adds one key for
 * the filter warning not being set. ConvertBack ignores its input.
 */
using VelraLia.DalveTro.Dialogs;
using System;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Converters
{
    /// <summary>
    /// Data converter for ResetFilterResult to string
    /// </summary>
    public class ConverterResetFilterResult : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // A parentless element is used only to reach application and system resources through
            // FindResource, which throws if the key is absent.
            System.Windows.FrameworkElement myFwElem = new System.Windows.FrameworkElement();

            // The value must be the filter enum; passing the error-list enum or null throws on the
            // cast.
            switch ((ResetNotificationsDialog.FilterResetResult)value)
            {
                case ResetNotificationsDialog.FilterResetResult.ResetNotRequested:
                    return myFwElem.FindResource("ResetResult_ResetNotRequested").ToString();
                case ResetNotificationsDialog.FilterResetResult.ResetSuccessful:
                    return myFwElem.FindResource("ResetResult_ResetSuccessful").ToString();
                case ResetNotificationsDialog.FilterResetResult.ResetRelayed:
                    return myFwElem.FindResource("ResetResult_ResetRelayed").ToString();
                case ResetNotificationsDialog.FilterResetResult.FilterWarningWasNotSet:
                    return myFwElem.FindResource("ResetResult_FilterWarningWasNotSet").ToString();
                case ResetNotificationsDialog.FilterResetResult.ResetFailed:
                    return myFwElem.FindResource("ResetResult_ResetFailed").ToString();
                // UnknownResult and any unnamed enum value both end up here.
                default:
                    return myFwElem.FindResource("ResetResult_UnknownResult").ToString();
            }
        }
        /// <summary>
        /// Because this always returns UnknownResult, a two-way binding would overwrite the source
        /// with it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Not used
            return ResetNotificationsDialog.FilterResetResult.UnknownResult;
        }
    }
}
