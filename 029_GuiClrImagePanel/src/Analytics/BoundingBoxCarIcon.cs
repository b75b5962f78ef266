namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box car icon.
	/// </summary>
	public class BoundingBoxCarIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the car icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleCar"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxCarIcon" /> class.
		/// </summary>
		public BoundingBoxCarIcon() { }
    }
}
