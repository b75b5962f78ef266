using System.Windows;
using System.Windows.Input;

namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Common interface for Ellipse models.
	/// </summary>
	public interface IEllipseModel
	{
		/// <summary> Gets or sets the center scale x of the ellipse. </summary>
		float CenterScaleX { get; set; }
		/// <summary> Gets or sets the center scale y of the ellipse. </summary>
		float CenterScaleY { get; set; }
		/// <summary> Gets or sets the width scale of the ellipse. </summary>
		float WidthScale { get; set; }
		/// <summary> Gets or sets the heigth scale of the ellipse. </summary>
		float HeightScale { get; set; }
		/// <summary> Gets or sets the render size of the control. </summary>
		Size RenderSize { get; set; }
		/// <summary> Property for changing the EllipseModel to a move cursor while
		/// dragging. </summary>
		Cursor Cursor { get; set; }
	}
}
