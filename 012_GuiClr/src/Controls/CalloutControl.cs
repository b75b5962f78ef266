using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GuiClr.Controls
{
    /// <summary>
    /// The content box of a CalloutPopup: draws a CalloutGeometry outline around its content,
    /// with the tail pointing at TargetRectangle (in its own coordinates), and lays the content
    /// out inside Padding.
    /// </summary>
    public class CalloutControl : ContentControl
    {
        public static readonly DependencyProperty FillBrushProperty = DependencyProperty.Register(
            "FillBrush", typeof(Brush), typeof(CalloutControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty StrokeBrushProperty = DependencyProperty.Register(
            "StrokeBrush", typeof(Brush), typeof(CalloutControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TargetRectangleProperty = DependencyProperty.Register(
            "TargetRectangle", typeof(Rect), typeof(CalloutControl),
            new FrameworkPropertyMetadata(Rect.Empty, FrameworkPropertyMetadataOptions.AffectsRender));

        static CalloutControl()
        {
            var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            presenter.SetValue(FrameworkElement.MarginProperty, new TemplateBindingExtension(PaddingProperty));
            TemplateProperty.OverrideMetadata(typeof(CalloutControl),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(CalloutControl)) { VisualTree = presenter }));
        }

        public Brush FillBrush
        {
            get { return (Brush)GetValue(FillBrushProperty); }
            set { SetValue(FillBrushProperty, value); }
        }

        public Brush StrokeBrush
        {
            get { return (Brush)GetValue(StrokeBrushProperty); }
            set { SetValue(StrokeBrushProperty, value); }
        }

        public Rect TargetRectangle
        {
            get { return (Rect)GetValue(TargetRectangleProperty); }
            set { SetValue(TargetRectangleProperty, value); }
        }

        /// <summary>
        /// Sets TargetRectangle from screen coordinates; the control must be shown.
        /// </summary>
        public Rect ScreenTargetRectangle
        {
            set { TargetRectangle = new Rect(PointFromScreen(value.TopLeft), PointFromScreen(value.BottomRight)); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var bounds = new Rect(RenderSize);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            var pen = StrokeBrush == null ? null : new Pen(StrokeBrush, 1);
            drawingContext.DrawGeometry(FillBrush, pen, CalloutGeometry.Create(TargetRectangle, bounds));
        }
    }
}
