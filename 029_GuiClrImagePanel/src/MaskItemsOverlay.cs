/*
 * Draws mask regions over an image panel: the background, the inactive include and exclude
 * rectangles each in its own colour, and then the active ROI with four corner grippers. Rectangles
 * are stored as fractions of the control's size and scaled by RenderSize when drawn. Each colour
 * property's change callback rebuilds a cached brush and pen, so OnRender only reads fields, and
 * every property change invalidates the visual to request a redraw. ROI, the gripper size, and the
 * background and gripper brushes are inherited from RoiOverlay.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using GuiClr.Utils;

namespace GuiClr.ImagePanel
{
    public class MaskItemsOverlay : RoiOverlay
    {
        #region DependencyProperty

        /// <summary>
        /// Inactive include rectangles, as fractions of the control's size. An entry equal to ROI
        /// is skipped here and drawn by the active pass instead.
        /// </summary>
        public static readonly DependencyProperty IncludeRoisProperty = DependencyProperty.Register(name: nameof(IncludeRois), propertyType: typeof(IEnumerable<Rect>), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(propertyChangedCallback: OnIncludeRoisChanged_));
        public IEnumerable<Rect> IncludeRois
        {
            get => (IEnumerable<Rect>)GetValue(IncludeRoisProperty);
            set => SetValue(IncludeRoisProperty, value);
        }

        /// <summary>
        /// Inactive exclude rectangles, in the same fractional units as IncludeRois and with the
        /// same ROI skipping.
        /// </summary>
        public static readonly DependencyProperty ExcludeRoisProperty = DependencyProperty.Register(name: nameof(ExcludeRois), propertyType: typeof(IEnumerable<Rect>), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(propertyChangedCallback: OnExcludeRoisChanged_));
        public IEnumerable<Rect> ExcludeRois
        {
            get => (IEnumerable<Rect>)GetValue(ExcludeRoisProperty);
            set => SetValue(ExcludeRoisProperty, value);
        }

        /// <summary>
        /// The callback runs only when a value differs from the previous one, so the cached brush
        /// and pen stay null until a colour is first set. DrawRectangle draws neither fill nor
        /// outline for a null brush and a null pen.
        /// </summary>
        public static readonly DependencyProperty ActiveRoiColourProperty = DependencyProperty.Register(name: nameof(ActiveRoiColour), propertyType: typeof(Color), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(defaultValue: default(Color), propertyChangedCallback: OnActiveRoiColourChanged_));
        public Color ActiveRoiColour
        {
            get => (Color)GetValue(ActiveRoiColourProperty);
            set => SetValue(ActiveRoiColourProperty, value);
        }

        public static readonly DependencyProperty InactiveIncludeColourProperty = DependencyProperty.Register(name: nameof(InactiveIncludeColour), propertyType: typeof(Color), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(defaultValue: default(Color), propertyChangedCallback: OnInactiveIncludeColourChanged_));
        public Color InactiveIncludeColour
        {
            get => (Color)GetValue(InactiveIncludeColourProperty);
            set => SetValue(InactiveIncludeColourProperty, value);
        }

        public static readonly DependencyProperty InactiveExcludeColourProperty = DependencyProperty.Register(name: nameof(InactiveExcludeColour), propertyType: typeof(Color), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(defaultValue: default(Color), propertyChangedCallback: OnInactiveExcludeColourChanged_));
        public Color InactiveExcludeColour
        {
            get => (Color)GetValue(InactiveExcludeColourProperty);
            set => SetValue(InactiveExcludeColourProperty, value);
        }

        /// <summary>
        /// Changing this only invalidates the visual. OnRender draws the active rectangle from ROI.
        /// </summary>
        public static readonly DependencyProperty ActiveRoiProperty = DependencyProperty.Register(name: nameof(ActiveRoi), propertyType: typeof(Rect), ownerType: typeof(MaskItemsOverlay), typeMetadata: new PropertyMetadata(defaultValue: default(Rect), propertyChangedCallback: OnActiveRoiChanged_));
        public Rect ActiveRoi
        {
            get => (Rect)GetValue(ActiveRoiProperty);
            set => SetValue(ActiveRoiProperty, value);
        }

        #endregion

        #region DependencyProperty Callbacks

        /// <summary>
        /// Caches the colour, a solid brush made from it and a pen of k_defaultPenThickness around
        /// that brush. It then invalidates the visual so the next OnRender uses the new fill and
        /// outline.
        /// </summary>
        private static void OnActiveRoiColourChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var typedSender = (MaskItemsOverlay)d;

            typedSender.m_activeSetItemColor = (Color)e.NewValue;
            typedSender.m_activeSetItemBrush = new SolidColorBrush(typedSender.m_activeSetItemColor);
            typedSender.m_activeSetItemPen = new Pen(typedSender.m_activeSetItemBrush, k_defaultPenThickness);

            typedSender.InvalidateVisual();
        }

        /// <summary>
        /// Same caching pattern as the active colour, feeding the include rectangles' fill and
        /// outline.
        /// </summary>
        private static void OnInactiveIncludeColourChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var typedSender = (MaskItemsOverlay)d;

            typedSender.m_inactiveIncludeItemColor = (Color)e.NewValue;
            typedSender.m_inactiveIncludeItemBrush = new SolidColorBrush(typedSender.m_inactiveIncludeItemColor);
            typedSender.m_inactiveIncludeItemPen = new Pen(typedSender.m_inactiveIncludeItemBrush, k_defaultPenThickness);

            typedSender.InvalidateVisual();
        }

        /// <summary>
        /// Same caching pattern again, feeding the exclude rectangles' fill and outline.
        /// </summary>
        private static void OnInactiveExcludeColourChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var typedSender = (MaskItemsOverlay)d;

            typedSender.m_inactiveExcludeItemColor = (Color)e.NewValue;
            typedSender.m_inactiveExcludeItemBrush = new SolidColorBrush(typedSender.m_inactiveExcludeItemColor);
            typedSender.m_inactiveExcludeItemPen = new Pen(typedSender.m_inactiveExcludeItemBrush, k_defaultPenThickness);

            typedSender.InvalidateVisual();
        }

        /// <summary>
        /// These changes need no cached objects, so they only request a redraw. Only assigning a
        /// new value triggers them; changing items inside the same enumerable does not.
        /// </summary>
        private static void OnActiveRoiChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MaskItemsOverlay)d).InvalidateVisual();
        private static void OnIncludeRoisChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MaskItemsOverlay)d).InvalidateVisual();
        private static void OnExcludeRoisChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MaskItemsOverlay)d).InvalidateVisual();

        #endregion

        #region Visual Tree Overriding Methods

        /// <summary>
        /// Draws back to front so later shapes cover earlier ones: background, includes, excludes,
        /// then the active ROI and its grippers on top.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Draws nothing at all, not even the background, when either side of the control is
            // smaller than k_gripperSize, because a gripper square would not fit.
            if(RenderSize.Height < k_gripperSize || RenderSize.Width < k_gripperSize) return;

            drawingContext.DrawRectangle(m_bgBrush, null, new Rect(0, 0, RenderSize.Width, RenderSize.Height));

            if(IncludeRois != null)
            {
                foreach(var roi in IncludeRois)
                {
                    // Zero-area rectangles are skipped. An entry equal to ROI is left for the
                    // active pass so it is not also drawn in the inactive colour. The comparison
                    // is exact, so an entry that differs from ROI by rounding is still drawn here.
                    if(roi.IsEmptyOrZeroArea() || roi == ROI)
                        continue;

                    // Rect is a struct, so scaling this copy leaves the stored value unchanged.
                    // For example, roi (0.25, 0.5, 0.5, 0.25) on a 400×200 control becomes (100,
                    // 100, 200, 50).
                    Rect rect = roi;
                    rect.X *= RenderSize.Width;
                    rect.Y *= RenderSize.Height;
                    rect.Width *= RenderSize.Width;
                    rect.Height *= RenderSize.Height;

                    drawingContext.DrawRectangle(m_inactiveIncludeItemBrush, m_inactiveIncludeItemPen, rect);
                }
            }

            if(ExcludeRois != null)
            {
                foreach(var roi in ExcludeRois)
                {
                    // Uses the same skip rules as the include pass.
                    if(roi.IsEmptyOrZeroArea() || roi == ROI)
                        continue;

                    Rect rect = roi;
                    rect.X *= RenderSize.Width;
                    rect.Y *= RenderSize.Height;
                    rect.Width *= RenderSize.Width;
                    rect.Height *= RenderSize.Height;

                    drawingContext.DrawRectangle(m_inactiveExcludeItemBrush, m_inactiveExcludeItemPen, rect);
                }
            }

            // The active ROI is scaled the same way and drawn in the active colour. Four gripper
            // squares of k_gripperSize sit inside its corners in pixel units, so they stay the
            // same size however large the control is.
            if(ROI.IsEmptyOrZeroArea() == false)
            {
                Rect rect = ROI;
                rect.X *= RenderSize.Width;
                rect.Y *= RenderSize.Height;
                rect.Width *= RenderSize.Width;
                rect.Height *= RenderSize.Height;

                drawingContext.DrawRectangle(m_activeSetItemBrush, m_activeSetItemPen, rect);
                // A corner gripper uses the highlight brush when m_resizeDirection names that
                // corner, and the base brush otherwise. For example, the NE square's top-left is
                // (rect.Right - k_gripperSize, rect.Top).
                drawingContext.DrawRectangle(m_resizeDirection == ResizeDirection.NW ? m_highlightBrush : m_baseBrush, m_activeSetItemPen, new Rect((Point)rect.TopLeft, new Size(k_gripperSize, k_gripperSize)));
                drawingContext.DrawRectangle(m_resizeDirection == ResizeDirection.NE ? m_highlightBrush : m_baseBrush, m_activeSetItemPen, new Rect(rect.Right - k_gripperSize, rect.Top, k_gripperSize, k_gripperSize));
                drawingContext.DrawRectangle(m_resizeDirection == ResizeDirection.SW ? m_highlightBrush : m_baseBrush, m_activeSetItemPen, new Rect(rect.Left, rect.Bottom - k_gripperSize, k_gripperSize, k_gripperSize));
                drawingContext.DrawRectangle(m_resizeDirection == ResizeDirection.SE ? m_highlightBrush : m_baseBrush, m_activeSetItemPen, new Rect(rect.Right - k_gripperSize, rect.Bottom - k_gripperSize, k_gripperSize, k_gripperSize));
            }

            // Base rendering runs after this overlay's own drawing, so anything RoiOverlay draws
            // appears on top of it.
            base.OnRender(drawingContext);
        }

        #endregion

        /// <summary>
        /// Cached by the colour change callbacks and read by OnRender; they are null until the
        /// matching colour property first changes.
        /// </summary>
        private Color m_inactiveIncludeItemColor;
        private Brush m_inactiveIncludeItemBrush;
        private Pen m_inactiveIncludeItemPen;

        private Color m_inactiveExcludeItemColor;
        private Brush m_inactiveExcludeItemBrush;
        private Pen m_inactiveExcludeItemPen;

        private Color m_activeSetItemColor;
        private Brush m_activeSetItemBrush;
        private Pen m_activeSetItemPen;

        /// <summary>
        /// Outline width shared by all three pens, in device-independent units.
        /// </summary>
        private const float k_defaultPenThickness = 2;

        /// <summary>
        /// Selects which corner gripper OnRender draws with the highlight brush.
        /// </summary>
        private ResizeDirection m_resizeDirection;
    }
}
