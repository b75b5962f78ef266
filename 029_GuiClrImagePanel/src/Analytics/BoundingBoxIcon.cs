/*
 * A WPF element that paints a rectangle filled with FillBrush and outlined by a 1-unit BorderBrush
 * pen at Box, then draws a vector icon on top at the rectangle's top-left corner. Each subclass
 * names the icon through IconResourceKey. The constructor loads that drawing, clones it and
 * recolours the clone white. Rendering can come from WPF's own pass or from a caller handing its
 * own DrawingContext to Draw.
 */
using GuiClr.Drawing;
using GuiClr.Res;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class BoundingBoxIcon : FrameworkElement
    {
        public static readonly DependencyProperty BordeBrushProperty =
            DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(BoundingBoxIcon), new UIPropertyMetadata(null));

        public Brush BorderBrush
        {
            get { return (Brush)GetValue(BordeBrushProperty); }
            set { SetValue(BordeBrushProperty, value); }
        }

        public static readonly DependencyProperty FillBrushProperty =
            DependencyProperty.Register("FillBrush", typeof(Brush), typeof(BoundingBoxIcon), new UIPropertyMetadata(null));

        public Brush FillBrush
        {
            get { return (Brush)GetValue(FillBrushProperty); }
            set { SetValue(FillBrushProperty, value); }
        }

        public static readonly DependencyProperty BoxProperty =
            DependencyProperty.Register("Box", typeof(Rect), typeof(BoundingBoxIcon), new UIPropertyMetadata(null));

        public Rect Box
        {
            get { return (Rect)GetValue(BoxProperty); }
            set { SetValue(BoxProperty, value); }
        }

        protected DrawingGroup m_iconDrawing;

        protected abstract string IconResourceKey { get; }
        protected virtual DrawingGroup IconDrawing => m_iconDrawing;

        public BoundingBoxIcon()
        {
            // IconResourceKey is read from the base constructor, before any subclass constructor
            // body has run, so an override must not rely on fields that a subclass constructor
            // sets.
            m_iconDrawing = ResourceLoader.GetSvgSource(IconResourceKey).Clone();
            DrawingOps.ColorizeVectorDrawing(m_iconDrawing, Colors.White);
        }

        /// <summary>
        /// Lets an owner paint this icon into an outside DrawingContext, such as a shared overlay,
        /// without the element being in the visual tree.
        /// </summary>
        public void Draw(DrawingContext drawingContext)
        {
            OnRender(drawingContext);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // The rectangle is drawn before the icon so that the icon is painted over the fill.
            drawingContext.DrawRectangle(FillBrush, new Pen(BorderBrush, 1), Box);

            // The transform is replaced on each render, so the icon follows Box when Box moves and
            // keeps its own scale.
            IconDrawing.Transform = new TranslateTransform(Box.Left, Box.Top);
            drawingContext.DrawDrawing(IconDrawing);
        }
    }
}
