/*
 * Turns a numeric error code into display text taken from WPF resources, so the wording can live
 * in resource dictionaries instead of code. The caller passes a UserControl whose resource lookup
 * chain holds keys of the form WTWErrorDataDescription_ERROR_<code>. Known codes map to their own
 * key, code 0 gives an empty string, and any other code gets the shared UNKNOWN text. There is no
 * shared state, so calls can come in any order.
 */
using System;
using System.Windows.Controls;

namespace VelraLia.DalveTro.BusinessLogic
{
    /// <summary>
    /// Holds no fields, so each lookup depends only on its two arguments and on the resources
    /// reachable from the given control.
    /// </summary>
    public static class WTWErrorData
    {
        /// <summary>
        /// Resolves argErrorNumber through FindResource on argUIParent. WPF searches the control's
        /// own resources, then its logical parents, then the application resources. If a key is
        /// found nowhere, FindResource throws rather than returning null, so every key named below
        /// must exist somewhere in that chain.
        /// </summary>
        public static string GetDescription(UserControl argUIParent, UInt32 argErrorNumber)
        {
            // Stays empty only for code 0, which matches no FindResource call.
            string errorDescription = "";
            // Each case is a literal match on the unsigned code. The numbers are not contiguous,
            // so a code between two listed values, such as 119, falls through to default and shows
            // the UNKNOWN text.
            switch (argErrorNumber)
            {
                // ToString() turns the found resource into text, so a string resource is returned
                // unchanged. To add a code, add a case here and a matching key in the resources.
                case 100:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_100").ToString();
                    break;
                case 101:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_101").ToString();
                    break;
                case 102:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_102").ToString();
                    break;
                case 103:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_103").ToString();
                    break;
                case 104:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_104").ToString();
                    break;
                case 105:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_105").ToString();
                    break;
                case 106:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_106").ToString();
                    break;
                case 107:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_107").ToString();
                    break;
                case 108:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_108").ToString();
                    break;
                case 109:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_109").ToString();
                    break;
                case 110:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_110").ToString();
                    break;
                case 111:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_111").ToString();
                    break;
                case 112:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_112").ToString();
                    break;
                case 113:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_113").ToString();
                    break;
                case 114:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_114").ToString();
                    break;
                case 115:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_115").ToString();
                    break;
                case 116:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_116").ToString();
                    break;
                case 117:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_117").ToString();
                    break;
                case 118:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_118").ToString();
                    break;
                // The listed codes jump from 118 to 120, so 119 takes the default branch.
                case 120:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_120").ToString();
                    break;
                case 121:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_121").ToString();
                    break;
                case 122:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_122").ToString();
                    break;
                case 123:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_123").ToString();
                    break;
                case 124:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_124").ToString();
                    break;
                // After 124 the next listed code is 130. Codes 125 to 129 reach default.
                case 130:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_130").ToString();
                    break;
                case 131:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_131").ToString();
                    break;
                case 132:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_132").ToString();
                    break;
                case 133:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_133").ToString();
                    break;
                // Only 152, 153 and 155 are listed in this range. For example, 154 takes the
                // default branch.
                case 152:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_152").ToString();
                    break;
                case 153:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_153").ToString();
                    break;
                case 155:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_155").ToString();
                    break;
                case 170:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_170").ToString();
                    break;
                case 171:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_171").ToString();
                    break;
                case 172:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_172").ToString();
                    break;
                case 190:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_190").ToString();
                    break;
                // 999 has its own key, so it does not share the UNKNOWN text even though it lies
                // far outside the other ranges.
                case 999:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_999").ToString();
                    break;
                // Code 0 leaves the description as the empty string and skips resource lookup, so
                // callers get "" rather than an error message.
                case 0:
                    break;
                // Catches every uint value not listed above, which covers nearly all of the range.
                // Only the single UNKNOWN key has to exist for these codes.
                default:
                    errorDescription = argUIParent.FindResource("WTWErrorDataDescription_ERROR_UNKNOWN").ToString();
                    break;
            }
            // The result is either a resource's ToString() text or "" for code 0.
            return errorDescription;
        }
    }
}
