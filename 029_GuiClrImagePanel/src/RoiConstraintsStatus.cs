namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Roi constraints status enum.
	/// </summary>
	public enum RoiConstraintsStatus
	{
		/// <summary> Area valid for given analytic constraint validation. </summary>
		Valid,
		/// <summary> Area invalid for given analytic constraint validation. </summary>
		Invalid,
		/// <summary> No analytic constraint validation for given analytic. </summary>
		Unavailable,
	}

	/// <summary>
	/// Roi constraints type enum.
	/// </summary>
	public enum RoiConstraintsType
	{
		/// <summary> Area constraint validation type. </summary>
		Area,
		/// <summary> Dimensions constraint validation type. </summary>
		Dimensions,
	}
}
