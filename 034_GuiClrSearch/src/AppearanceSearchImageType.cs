namespace GuiClr.Search
{
	/// <summary>
	/// The kind of image an appearance snapshot holds; AsitFace is the same value as Face.
	/// </summary>
	public enum AppearanceSearchImageType
	{
		Appearance,
		Face,
		AsitFullFrame,
		AsitFace = Face,
	}
}
