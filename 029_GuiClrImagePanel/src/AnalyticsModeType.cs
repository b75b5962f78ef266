namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Environment factor enum.
	/// </summary>
	public enum AnalyticsModeType
	{
		/// <summary> Outdoor environment. </summary>
		Outdoor,
		/// <summary> Indoor environment. </summary>
		Indoor,
		/// <summary> Indoor overhead environment. </summary>
		IndoorOverhead,
	}
}
