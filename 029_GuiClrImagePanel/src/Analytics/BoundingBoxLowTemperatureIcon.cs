namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box low temperature icon.
	/// </summary>
	public class BoundingBoxLowTemperatureIcon : BoundingBoxTemperatureIcon
	{
		/// <summary>
		/// Resource key to the low temperature icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeLowTemperature"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxLowTemperatureIcon" /> class.
		/// </summary>
		public BoundingBoxLowTemperatureIcon() { }
    }
}
