namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box truck icon.
	/// </summary>
	public class BoundingBoxTruckIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the truck icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleTruck"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxTruckIcon" /> class.
		/// </summary>
		public BoundingBoxTruckIcon() { }
    }
}
