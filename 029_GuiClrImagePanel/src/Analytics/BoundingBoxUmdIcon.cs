namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box UMD icon.
	/// </summary>
	public class BoundingBoxUmdIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the UMD icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypeUmd"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxUmdIcon" /> class.
		/// </summary>
		public BoundingBoxUmdIcon() { }
    }
}
