using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	/// <summary>
	/// Spin editor for float settings using the base conversions.
	/// </summary>
	internal class FloatInfoItemUpDown : InfoItemFloatUpDownBase {
		public FloatInfoItemUpDown( IInfoItemTextHolder pTextBoxHolder ) : base( pTextBoxHolder ) { }
	}
}
