using System;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box selection changed delegate.
	/// </summary>
	/// <param name="objectId">Object ID of the selected bounding box (if any).</param>
	public delegate void BoundingBoxSelectionChangedEventHandler(uint? objectId);
}
