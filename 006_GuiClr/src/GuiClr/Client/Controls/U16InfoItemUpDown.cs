/*
 * Unsigned 16-bit spin editor that keeps the base class's conversions unchanged.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	internal class U16InfoItemUpDown : InfoItemU16UpDownBase {
		public U16InfoItemUpDown( IInfoItemTextHolder pTextBoxHolder ) : base( pTextBoxHolder ) { }
	}
}
