using System.Globalization;
using System.Windows;

namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for strings
    /// </summary>
    public static class StringOps
    {
        public static bool IsValidEmail(this string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                return false;
            }

            try
            {
                // Only the MailAddress parse matters. Any exception counts as invalid, and a
                // display-name form is also accepted.
                var addr = new System.Net.Mail.MailAddress(emailAddress);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the searchString contains the matchString with invariant culture case insensitive comparison.
        /// </summary>
        /// <param name="searchString">The string to search.</param>
        /// <param name="matchString">The string to find.</param>
        /// <returns>True if the string is found.</returns>
        public static bool StringCompareIgnoreCase(this string searchString, string matchString)
        {
            // A null argument throws ArgumentNullException. An empty matchString is found at index
            // 0, so it returns true.
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(
                searchString, matchString, CompareOptions.IgnoreCase) >= 0;
        }
    }
}
