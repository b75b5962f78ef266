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
    }
}
