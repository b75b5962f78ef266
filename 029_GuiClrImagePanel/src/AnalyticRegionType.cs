namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Analytic region type enum.
	/// </summary>
	public enum AnalyticRegionType
	{
		/// <summary> Undefined region type. </summary>
		None,
		/// <summary> ROI. </summary>
		ROI,
		/// <summary> Beam. </summary>
		Beam,
		// The analytics setup pages' (021) names for no region shown (no zone for the activity).
		Undefined = None,
		NoSensor = None,
	}
}
