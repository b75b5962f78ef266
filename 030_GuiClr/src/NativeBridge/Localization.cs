/*
 * Wraps a native key string in a new LocalizationHelper, which takes further arguments through its
 * % operator. The caller must dispose the helper.
 */
using std;

namespace NativeBridge;

internal class Localization
{
    public static unsafe LocalizationHelper GetString(NativeStringBuffer* key)
    {
        return new LocalizationHelper(key);
    }
}
