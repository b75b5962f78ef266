/*
 * Draws a Primitives.MultiPen over the element's whole render area. MultiPen is registered with
 * AffectsRender, so assigning a different pen triggers OnRender again. A null pen draws nothing.
 */
using System.Windows;
using System.Windows.Media;

namespace GuiClr.Controls {
	public class MultiPenControl : FrameworkElement {
		public MultiPenControl() {
		}

		#region Attributes

		public static readonly DependencyProperty MultiPenProperty
			= DependencyProperty.Register("MultiPen",typeof(Primitives.MultiPen),typeof(MultiPenControl),new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsRender));

		#endregion

		#region Properties

		public Primitives.MultiPen MultiPen {
			get { return (Primitives.MultiPen)GetValue(MultiPenProperty); }
			set { SetValue(MultiPenProperty,value); }
		}

		#endregion

		#region Overrides

		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender( drawingContext );
			Primitives.MultiPen pen = this.MultiPen;
			if(pen == null)
				return;

			// The rect starts at 0,0 with the element's RenderSize; a 100 by 20 element gets
			// Rect(0,0,100,20).
			pen.Draw(drawingContext,new Rect(RenderSize));
		}

		#endregion
	}
}
