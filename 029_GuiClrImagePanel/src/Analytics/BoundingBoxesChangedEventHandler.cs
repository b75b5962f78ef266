namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box changed event handler.
	/// </summary>
	public delegate void BoundingBoxesChangedEventHandler();
}
