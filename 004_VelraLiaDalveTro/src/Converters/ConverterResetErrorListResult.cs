/*
 * Turns an error-list reset result from the notifications dialog into localized text for display.
 * Each named result picks its own "ResetResult_..." resource key, and the text comes from the
 * resource lookup rather than from the enum name. The binding is one-way in practice, because
 * ConvertBack ignores its input.
 */
using VelraLia.DalveTro.Dialogs;
using System;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Converters
{
    /// <summary>
    /// Data converter for ResetListResult to string
    /// </summary>
    public class ConverterResetErrorListResult : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // A new element exists only to call FindResource. Having no parent, it resolves keys
            // through application and system resources, and WPF throws ResourceNotFoundException
            // if a key is missing.
            System.Windows.FrameworkElement myFwElem = new System.Windows.FrameworkElement();

            // The value must be this enum type; null or a different enum throws on the cast.
            switch ((ResetNotificationsDialog.ErrorListResetResult)value)
            {
                case ResetNotificationsDialog.ErrorListResetResult.ResetNotRequested:
                    return myFwElem.FindResource("ResetResult_ResetNotRequested").ToString();
                case ResetNotificationsDialog.ErrorListResetResult.ResetSuccessful:
                    return myFwElem.FindResource("ResetResult_ResetSuccessful").ToString();
                case ResetNotificationsDialog.ErrorListResetResult.ResetRelayed:
                    return myFwElem.FindResource("ResetResult_ResetRelayed").ToString();
                case ResetNotificationsDialog.ErrorListResetResult.NoErrorsFound:
                    return myFwElem.FindResource("ResetResult_NoErrorsFound").ToString();
                case ResetNotificationsDialog.ErrorListResetResult.ResetFailed:
                    return myFwElem.FindResource("ResetResult_ResetFailed").ToString();
                case ResetNotificationsDialog.ErrorListResetResult.BlockingErrors:
                    return myFwElem.FindResource("ResetResult_BlockingErrors").ToString();
                // This branch catches UnknownResult and any numeric value the enum does not name,
                // so every input gets some text.
                default:
                    return myFwElem.FindResource("ResetResult_UnknownResult").ToString();
            }
        }
        /// <summary>
        /// Whatever the input, the result is UnknownResult, so a two-way binding would write that
        /// value back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Not used
            return ResetNotificationsDialog.ErrorListResetResult.UnknownResult;
        }
    }
}
