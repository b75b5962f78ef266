using GuiClr.App;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// UMD cell bounding box render info.
	/// </summary>
	public class UmdCellBoundingBoxRenderInfo : BoundingBoxRenderInfo<UmdCellBoundingBoxInfo>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UmdCellBoundingBoxRenderInfo" /> class.
		/// </summary>
		/// <param name="boundingBoxOverlay">Reference to the bounding box overlay.</param>
		/// <param name="boxInfo">Reference to the IBoundingBoxInfo.</param>
		/// <param name="transformedBox">Transformed box coordinates.</param>
		public UmdCellBoundingBoxRenderInfo
            (
            IBoundingBoxOverlay boundingBoxOverlay,
            UmdCellBoundingBoxInfo boxInfo,
            Rect transformedBox
            )
            : base(boundingBoxOverlay, boxInfo, transformedBox) { }
    }
}
