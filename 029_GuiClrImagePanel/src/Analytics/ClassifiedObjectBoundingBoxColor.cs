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
		Anomalous = Yellow
	}
}
