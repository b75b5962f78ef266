/*
 * Shows a float fraction as a whole percent: 0.256 rounds to 26 for display, and 26 converts back
 * to 0.26.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	internal class PercentInfoItemUpDown : InfoItemFloatUpDownBase {
		public PercentInfoItemUpDown( IInfoItemTextHolder pTextBoxHolder ) : base( pTextBoxHolder ) { }

		protected override decimal ToDecimal_( float value ) {
			return (int)Math.Round( value * 100d );
		}
		protected override float FromDecimal_( decimal value ) {
			return (float)value / 100f;
		}
	}
}
