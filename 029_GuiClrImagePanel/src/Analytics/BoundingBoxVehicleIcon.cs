namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box vehicle icon.
	/// </summary>
	public class BoundingBoxVehicleIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the vehicle icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicle"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxVehicleIcon" /> class.
		/// </summary>
		public BoundingBoxVehicleIcon() { }
    }
}
