using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	/// <summary>
	/// Float editor that shows the value truncated to a whole number.
	/// </summary>
	internal class FloatInfoItemUpDown : InfoItemFloatUpDownBase {
		public FloatInfoItemUpDown( IInfoItemTextHolder pTextBoxHolder ) : base( pTextBoxHolder ) { }
	}
}
