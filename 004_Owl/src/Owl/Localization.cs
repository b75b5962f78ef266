/*
 * Returns a new LocalizationHelper for a native key, ready for % formatting.
 */
namespace Owl
{
	internal class Localization
	{
		public static unsafe LocalizationHelper GetString(std.bq* key)
		{
			return new LocalizationHelper(key);
		}
	}
}
