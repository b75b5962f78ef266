namespace GuiClr.Search
{
	/// <summary>
	/// The orders SearchVC can sort its results in.
	/// </summary>
	public enum SearchSort
	{
		TimeAscend,
		LprTimeAscend,
		Description,
	}
}
