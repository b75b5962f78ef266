namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box motorcycle icon.
	/// </summary>
	public class BoundingBoxMotorcycleIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the motorcycle icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeVehicleMotorcycle"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxMotorcycleIcon" /> class.
		/// </summary>
		public BoundingBoxMotorcycleIcon() { }
    }
}
