namespace ViewerUi
{
	internal class Localization
	{
		/// <summary>
		/// Wraps the key in a new helper. The caller owns the helper and should dispose it.
		/// </summary>
		public unsafe static LocalizationHelper GetString(std.StdString* key)
		{
			return new LocalizationHelper(key);
		}
	}
}
