using System.Globalization;
using EagleClr.Detail;

namespace EagleClr
{
    /// <summary>
    /// The user-visible text for a string key, in the user's language. The texts use boost-style
    /// placeholders (%1%, %2%, or %s in order) that the ScopedFmt from GetString fills from the
    /// arguments given with %. The string tables are not part of these sources, so a key stands
    /// for its own text.
    /// </summary>
    public static class Localization
    {
        public static string Locale => CultureInfo.CurrentUICulture.Name;

        public static string Language => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public static ScopedFmt GetString(string key)
        {
            return new ScopedFmt(GetUnprocessedString(key));
        }

        /// <summary>
        /// The text with its placeholders left in.
        /// </summary>
        public static string GetUnprocessedString(string key)
        {
            return key ?? string.Empty;
        }
    }
}
