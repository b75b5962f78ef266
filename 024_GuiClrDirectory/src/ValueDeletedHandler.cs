namespace GuiClr.Directory
{
	/// <summary>
	/// Event handler for deleted value
	/// </summary>
	public delegate void ValueDeletedHandler(string path, bool bIsLastValue);
}
