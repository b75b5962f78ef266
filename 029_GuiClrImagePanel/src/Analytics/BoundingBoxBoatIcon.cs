namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box boat icon.
	/// </summary>
	public class BoundingBoxBoatIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the boat icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleBoat"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxBoatIcon" /> class.
		/// </summary>
		public BoundingBoxBoatIcon() { }
    }
}
