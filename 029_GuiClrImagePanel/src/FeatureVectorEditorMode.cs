namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Feature vector editor mode.
	/// </summary>
	public enum FeatureVectorEditorMode
	{
		/// <summary>
		/// No editor mode (default state of editor).
		/// </summary>
		None,
		/// <summary>
		/// Set rectangle region editor mode.
		/// </summary>
		SetRectangle,
		/// <summary>
		/// Clear rectangle region editor mode.
		/// </summary>
		ClearRectangle,
		/// <summary>
		/// Set pixel editor mode.
		/// </summary>
		SetPixel
	}
}
