namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Classified object bounding box color.
	/// </summary>
	public enum ClassifiedObjectBoundingBoxColor
	{
		/// <summary> Blue color. </summary>
		Blue = 0,
		/// <summary> Yellow color. </summary>
		Yellow,
		// The names the render info uses: anomalous boxes stand out in yellow.
		Default = Blue,
		Anomalous = Yellow,
		// The names 034's event and pixel searches highlight with; white is a colour of its own.
		Selected = Yellow,
		Normal = Blue,
		eWhite = 2,
		// The teach page (021) highlights the selected marker's object as the selected one.
		SoftTargetColor = Selected
	}
}
