namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box bicycle icon.
	/// </summary>
	public class BoundingBoxBicycleIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the bicycle icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleBicycle"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxBicycleIcon" /> class.
		/// </summary>
		public BoundingBoxBicycleIcon() { }
    }
}
