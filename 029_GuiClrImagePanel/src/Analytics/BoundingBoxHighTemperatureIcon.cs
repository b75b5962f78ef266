namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box high temperature icon.
	/// </summary>
	public class BoundingBoxHighTemperatureIcon : BoundingBoxTemperatureIcon
	{
		/// <summary>
		/// Resource key to the high temperature icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeHighTemperature"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxHighTemperatureIcon" /> class.
		/// </summary>
		public BoundingBoxHighTemperatureIcon() { }
    }
}
