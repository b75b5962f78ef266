/*
 * Unsigned 32-bit spin editor that keeps the base class's conversions unchanged.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	internal class U32InfoItemUpDown : InfoItemU32UpDownBase {
		public U32InfoItemUpDown( IInfoItemTextHolder pTextBoxHolder ) : base( pTextBoxHolder ) { }
	}
}
