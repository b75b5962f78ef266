namespace GuiClr.Search
{
	/// <summary>
	/// Raised when a search fails: the search session (null when none) and the error code.
	/// </summary>
	public delegate void UuidIntHandler(EagleClr.Uuid session, int error);

	/// <summary>
	/// Raised when exporting the search results fails, with the error code.
	/// </summary>
	public delegate void ExportErrorHandler(int error);
}
