using std;

namespace Owl
{
    class Localization
    {
        /// <summary>
        /// The caller owns the returned helper and has to dispose it.
        /// </summary>
        public static unsafe LocalizationHelper GetString(o* key)
        {
            return new LocalizationHelper(key);
        }

        /// <summary>
        /// A key looked up by its managed name, as the WinForms forms (009's PTZ tour dialog) ask.
        /// </summary>
        public static EagleClr.Detail.ScopedFmt GetString(string key)
        {
            return EagleClr.Localization.GetString(key);
        }
    }
}
