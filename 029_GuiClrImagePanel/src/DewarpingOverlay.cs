/*
 * Draws an adjustable ellipse, when DisplayOverlay is true, over a transparent rectangle covering
 * the element. The ellipse's center and size are dependency properties stored as fractions of the
 * render size; the 0.5 defaults give a centered ellipse half the element's width and height. The
 * element implements IEllipseModel itself, so the EllipseController it creates reads and writes
 * these properties and the Cursor directly. Mouse events are forwarded to the controller, which
 * moves or resizes the ellipse, and the element redraws after moves and button release.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using EagleClr;

namespace GuiClr.ImagePanel
{
	public class DewarpingOverlay : FrameworkElement, IEllipseModel
	{
		protected static readonly Color ms_defaultColourOpaque = Colors.Khaki;
		protected static readonly Color ms_defaultColourPartTransparent = (Color)ColorConverter.ConvertFromString("#4032FF32");
		protected static readonly Color ms_defaultColourTransparent = Colors.Transparent;

		private static Logger ms_logger = new Logger("GuiClr.ImagePanel.DewarpingOverlay");

		private EllipseController m_ellipseController;

		public DewarpingOverlay() : base()
		{
			// The controller receives this element as its model, so every change it makes goes
			// through the dependency properties and Cursor.
			m_ellipseController = m_ellipseController ?? new EllipseController(this);
		}

		/// <summary>
		/// AffectsRender makes any change to this or the scale properties below schedule a redraw.
		/// </summary>
		public static readonly DependencyProperty DisplayOverlayProperty =
			DependencyProperty.Register(
				"DisplayOverlay",
				typeof(bool),
				typeof(DewarpingOverlay),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		/// <summary>
		/// Center as a fraction of the render width; 0.5 places it in the middle.
		/// </summary>
		public static readonly DependencyProperty CenterScaleXProperty =
			DependencyProperty.Register(
				"CenterScaleX",
				typeof(float),
				typeof(DewarpingOverlay),
				new FrameworkPropertyMetadata(0.5f, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		public static readonly DependencyProperty CenterScaleYProperty =
			DependencyProperty.Register(
				"CenterScaleY",
				typeof(float),
				typeof(DewarpingOverlay),
				new FrameworkPropertyMetadata(0.5f, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		/// <summary>
		/// Fraction of the render width spanned by the whole ellipse: a 400-wide element with 0.5
		/// gets a horizontal radius of 100.
		/// </summary>
		public static readonly DependencyProperty WidthScaleProperty =
			DependencyProperty.Register(
				"WidthScale",
				typeof(float),
				typeof(DewarpingOverlay),
				new FrameworkPropertyMetadata(0.5f, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		public static readonly DependencyProperty HeightScaleProperty =
			DependencyProperty.Register(
				"HeightScale",
				typeof(float),
				typeof(DewarpingOverlay),
				new FrameworkPropertyMetadata(0.5f, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		public bool DisplayOverlay { get {return (bool)GetValue(DisplayOverlayProperty);} set { SetValue(DisplayOverlayProperty, value); } }

		public float CenterScaleX { get { return (float)GetValue(CenterScaleXProperty); } set { SetValue(CenterScaleXProperty, value); } }

		public float CenterScaleY { get { return (float)GetValue(CenterScaleYProperty); } set { SetValue(CenterScaleYProperty, value); } }

		public float WidthScale { get { return (float)GetValue(WidthScaleProperty); } set { SetValue(WidthScaleProperty, value); } }

		public float HeightScale { get { return (float)GetValue(HeightScaleProperty); } set { SetValue(HeightScaleProperty, value); } }

		protected override void OnRender(DrawingContext drawingContext)
		{
			// While hidden nothing is drawn, not even the background rectangle.
			if (!DisplayOverlay)
			{
				return;
			}

			// A transparent brush, unlike a null one, is hit-testable in WPF, so mouse events
			// reach the element across its whole area and not only over the ellipse.
			drawingContext.DrawRectangle(m_bgBrush, null, m_ellipseController.GetEnclosingRect());
			drawingContext.DrawEllipse(m_baseBrush, m_basePen, m_ellipseController.GetEllipseCenter(), m_ellipseController.GetEllipseRadiusX(), m_ellipseController.GetEllipseRadiusY());
			base.OnRender(drawingContext);
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			m_ellipseController.OnMouseLeave();
			// Marked handled so the event does not continue to route to other elements.
			e.Handled = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			m_ellipseController.OnMouseMove(e.GetPosition(this));
			// Redraws after every move because the controller may have changed the scales.
			InvalidateVisual();
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			m_ellipseController.OnMouseLeftButtonDown(e.GetPosition(this));
			e.Handled = true;
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseUp(e);
			ReleaseMouseCapture();
			// The controller clears its drag state and picks the cursor for the release position.
			m_ellipseController.OnMouseLeftButtonUp(e.GetPosition(this));
			InvalidateVisual();
			e.Handled = true;
		}

		protected Pen m_basePen = new Pen(new SolidColorBrush(ms_defaultColourOpaque), 2);
		protected Brush m_baseBrush = new SolidColorBrush(ms_defaultColourPartTransparent);
		protected Brush m_bgBrush = new SolidColorBrush(ms_defaultColourTransparent);

		/// <summary>
		/// Lets the controller read and set FrameworkElement.RenderSize through the interface.
		/// </summary>
		Size IEllipseModel.RenderSize
		{
			get
			{
				return RenderSize;
			}

			set
			{
				RenderSize = value;
			}
		}

		/// <summary>
		/// The controller uses the cursor as its mode flag, so the visible cursor also decides
		/// whether a drag moves or resizes.
		/// </summary>
		Cursor IEllipseModel.Cursor
		{
			get
			{
				return Cursor;
			}

			set
			{
				Cursor = value;
			}
		}
	}
}
