/*
 * Translates a 16-bit frost-control status code into localized text by selecting a resource key.
 * Several codes share one text, so the mapping cannot be reversed. Keys come from three families:
 * "FrostStatus_...", the shared "CommonConvert_..." keys, and one "SystemStatus_..." key. Codes
 * with no case show the common unknown text. ConvertBack returns a constant.
 */
using System;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Converters
{
    /// <summary>
    /// Data converter for ushort (UInt16 / CAN_DATA_TYPE_UINT_16) to string to display frost status of Flair
    /// </summary>
    public class ConverterUInt16ToFlairFrostStatus : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // This parentless element exists only so FindResource can search application and
            // system resources, and a missing key throws ResourceNotFoundException.
            System.Windows.FrameworkElement myFwElem = new System.Windows.FrameworkElement();
            // The value must be a boxed ushort; other numeric types or null throw on the unbox.
            switch ((ushort)value)
			{
				// Codes 0 and 1 both read as initializing.
				case 0:
				case 1:
                    return myFwElem.FindResource("CommonConvert_Initializing").ToString();    // iiInitializing
				case 2:
                    return myFwElem.FindResource("FrostStatus_NoFrost").ToString();           // iiNoFrost
				case 3:
                    return myFwElem.FindResource("FrostStatus_NoFrostDelay").ToString();      // iiNoFrostDelay
				case 4:
                    return myFwElem.FindResource("FrostStatus_FrostCtrlStartDelay").ToString();       // iiFrostCtrlStartDelay
				case 5:
                    return myFwElem.FindResource("FrostStatus_WaitForIcing").ToString();      // iiFrostCtrlWaitForIcing
				case 6:
                    return myFwElem.FindResource("FrostStatus_IceDetectedDelay").ToString();      // iiFrostCtrlIceDetectedDelay
				// Codes 7, 24 and 29 all show the preheater text, so the display cannot tell them
				// apart.
				case 7:
				case 24:
				case 29:
                    return myFwElem.FindResource("FrostStatus_Preheater").ToString();         // iiFrostCtrlPreheater
				case 8:
                    return myFwElem.FindResource("FrostStatus_HeaterCoolDown").ToString();        // iiFrostCtrlPreheaterCoolDown
				case 9:
                    return myFwElem.FindResource("FrostStatus_FanCtrlStartDelay").ToString();         // iiFrostCtrlFanCtrlStartDelay
				// The codes from 24 to 29 repeat earlier states with higher numbers: 10 and 28, 11
				// and 25, 13 and 26, and 14 and 27 each share a text.
				case 10:
				case 28:
                    return myFwElem.FindResource("FrostStatus_FanCtrlWait").ToString();       // iiFrostCtrlFanCtrlWait
				case 11:
				case 25:
                    return myFwElem.FindResource("FrostStatus_FanCtrl").ToString();           // iiFrostCtrlFanCtrl
				case 12:
                    return myFwElem.FindResource("FrostStatus_FanCtrlFanOffDelay").ToString();        // iiFrostCtrlFanCtrlFanOffDelay
				case 13:
				case 26:
                    return myFwElem.FindResource("FrostStatus_FanCtrlFanOff").ToString();     // iiFrostCtrlFanCtrlFanOff
				case 14:
				case 27:
                    return myFwElem.FindResource("FrostStatus_FanCtrlFanRestart").ToString(); // iiFrostCtrlFanCtrlFanRestart
				// Code 15 uses the general error key rather than a frost-specific one.
				case 15:
                    return myFwElem.FindResource("CommonConvert_Error").ToString();           // iiFrostCtrlError
				// Code 16 reuses the system-status test-mode key, so renaming that resource
				// changes this display as well.
				case 16:
                    return myFwElem.FindResource("SystemStatus_TestMode").ToString();         // iiFrostCtrlTest
				// Code 31 and codes 17 to 23 have no case of their own and fall through to the
				// default.
				case 30:
                    return myFwElem.FindResource("FrostStatus_DecelerateSupplyFan").ToString();       // iiFrostCtrlDecelerateSupplyFan
				case 32:
                    return myFwElem.FindResource("FrostStatus_DecelerateSupplyFanWait").ToString();   // iiFrostCtrlDecelerateSupplyFanWait
				case 33:
                    return myFwElem.FindResource("FrostStatus_DecelerateSupplyFanOffDelay").ToString();   // iiFrostCtrlDecelerateSupplyFanOffDelay
				case 34:
                    return myFwElem.FindResource("FrostStatus_DecelerateSupplyFanWaitBeforeRestart").ToString();   // iiFrostCtrlDecelerateSupplyFanWaitBeforeRestart
                // Every code above 34, and every gap in the list above, shows the common unknown
                // text.
                default:
                    return myFwElem.FindResource("CommonConvert_Unknown").ToString();
            }
        }
        /// <summary>
        /// UInt16.MaxValue is returned regardless of input, and converting it again gives the
        /// unknown text.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Not used
            return UInt16.MaxValue;
        }
    }
}
