namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box normal temperature icon.
	/// </summary>
	public class BoundingBoxNormalTemperatureIcon : BoundingBoxTemperatureIcon
	{
		/// <summary>
		/// Resource key to the normal temperature icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeNormalTemperature"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxNormalTemperatureIcon" /> class.
		/// </summary>
		public BoundingBoxNormalTemperatureIcon() { }
	}
}
