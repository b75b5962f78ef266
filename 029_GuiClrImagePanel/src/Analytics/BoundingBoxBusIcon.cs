namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box bus icon.
	/// </summary>
	public class BoundingBoxBusIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the bus icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleBus"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxBusIcon" /> class.
		/// </summary>
		public BoundingBoxBusIcon() { }
    }
}
