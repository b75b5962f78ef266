namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Bounding box person icon.
	/// </summary>
	public class BoundingBoxPersonIcon : BoundingBoxIcon
	{
		/// <summary>
		/// Resource key to the person icon.
		/// </summary>
		protected override string IconResourceKey { get { return "SvgIconAnalyticTypePerson"; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundingBoxPersonIcon" /> class.
		/// </summary>
		public BoundingBoxPersonIcon() { }
    }
}
