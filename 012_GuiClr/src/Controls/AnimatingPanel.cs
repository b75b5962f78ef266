/*
 * Lays out children in rectangles computed by a subclass and animates the moves between layouts.
 * Each layout pass asks GetChildBounds_ for one target rectangle per child, stores it in the
 * attached Bounds property and arranges the child there, shifted by the scroll offset. Once the
 * panel is loaded, a change to the child list makes the next arrange build a storyboard. That
 * storyboard slides moved children, fades in new ones and fades out ones whose target is empty. It
 * also paints fading snapshots of children that have left the panel. When a ScrollViewer owns the
 * panel, it acts as IScrollInfo and, shortly after each arrange, marks every child as inside or
 * outside the visible area.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using GuiClr.Containers;
using GuiClr.Utils;

#endregion

namespace GuiClr.Controls
{
    public abstract class AnimatingPanel : Panel, IScrollInfo
    {
        /// <summary>
        /// Length of every layout animation and the storyboard's total duration.
        /// </summary>
        const int k_animationDurationMs = 600;
        /// <summary>
        /// Delay after an arrange before the in-view flags are recomputed; the timer fires once per
        /// start.
        /// </summary>
        const int k_scrollingViewRecalcIntervalMs = 200;
        /// <summary>
        /// Scroll distance for the Line commands.
        /// </summary>
        const double k_smallScrollAmount = 16.0;
        /// <summary>
        /// Scroll distance for the MouseWheel commands; page commands use the viewport size
        /// instead.
        /// </summary>
        const double k_largeScrollAmount = 48.0;

        /// <summary>
        /// Set only after Loaded, when a child is added or removed. It forces fresh target bounds
        /// and makes the next arrange animate, and it is cleared at the end of that arrange.
        /// </summary>
        bool m_bChildrenChanged;
        /// <summary>
        /// Size that the cached m_targetChildBounds were computed for.
        /// </summary>
        Size m_lastSize;
        /// <summary>
        /// Target rectangle per child, index-aligned with InternalChildren; Rect.Empty means the
        /// child is leaving and fades out.
        /// </summary>
        Rect[] m_targetChildBounds;

        bool m_bCanHorizontallyScroll;
        bool m_bCanVerticallyScroll;
        Size m_extent;
        Rect m_viewBox;   // upper left gives scroll offset, width and height give viewport size
        /// <summary>
        /// Null until a ScrollViewer claims the panel; scroll bookkeeping is skipped while it is
        /// null.
        /// </summary>
        ScrollViewer m_scrollViewer;

        /// <summary>
        /// Recreated on each animation run and set to null when a run completes.
        /// </summary>
        Storyboard m_storyboard = new Storyboard();
        /// <summary>
        /// Children present at the previous animation run, or at Loaded; any of them missing now
        /// gets a fading snapshot.
        /// </summary>
        HashSet<UIElement> m_lastChildren = new HashSet<UIElement>();
        /// <summary>
        /// Snapshots of departed children, which OnRender paints until the storyboard completes.
        /// </summary>
        List<FadeBitmap> m_fadeBitmaps = new List<FadeBitmap>();

        /// <summary>
        /// One-shot timer that arrange starts and the first tick stops.
        /// </summary>
        DispatcherTimer m_scrollTimer = new DispatcherTimer();

        #region Dependency Properties

        /// <summary>
        /// While true, AnimateToBounds_ returns at once, so no animation is built and
        /// m_lastChildren keeps its old contents.
        /// </summary>
        public static readonly DependencyProperty PauseLayoutProperty =
            DependencyProperty.Register(
                "PauseLayout",
                typeof(bool),
                typeof(AnimatingPanel),
                new UIPropertyMetadata(false, OnPauseLayoutChanged_));

        /// <summary>
        /// Attached rectangle of each child in panel content coordinates. AffectsParentArrange
        /// makes every animated change rearrange the panel, which is how a RectAnimation on it
        /// moves the child frame by frame. The default Rect.Empty marks a child that has never been
        /// placed.
        /// </summary>
        public static readonly DependencyProperty BoundsProperty =
            DependencyProperty.RegisterAttached(
                "Bounds",
                typeof(Rect),
                typeof(AnimatingPanel),
                new FrameworkPropertyMetadata(Rect.Empty, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// Read-only, inherited attached flag telling a child and its descendants whether the child
        /// overlaps the viewport. It defaults to true, so without a scroll owner everything counts
        /// as in view.
        /// </summary>
        public static readonly DependencyPropertyKey IsInScrollAreaPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly(
                "IsInScrollArea",
                typeof(bool),
                typeof(AnimatingPanel),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        #endregion

        public AnimatingPanel()
        {
            m_scrollTimer.Interval = TimeSpan.FromMilliseconds(k_scrollingViewRecalcIntervalMs);
            m_scrollTimer.Tick += OnScrollTimerTick_;
            m_scrollTimer.IsEnabled = false;

            // Children already present when the panel loads become the baseline for the first
            // animation. Changes before loading are not flagged, so these children appear without
            // animation.
            Loaded += delegate(object s, RoutedEventArgs e)
                      {
                          foreach (UIElement child in InternalChildren)
                          {
                              m_lastChildren.Add(child);
                          }
                      };
        }

        #region Children change handling

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);

            if (IsLoaded)
            {
                m_bChildrenChanged = true;
                InvalidateMeasure();
            }

            // With a scroll owner, a new child counts as out of view until the next scroll timer
            // tick recomputes the flags.
            if (visualAdded != null && m_scrollViewer != null)
            {
                SetIsInScrollArea(visualAdded, false);
            }

            // For a removed child the reset is queued on the dispatcher, so it runs after the
            // current change has been processed.
            if (visualRemoved != null && m_scrollViewer != null)
            {
                Dispatcher.BeginInvoke(
                    new Action(delegate { SetIsInScrollArea(visualRemoved, false); }));
            }
        }

        /// <summary>
        /// Lets subclasses start the layout animation directly, independent of any child change.
        /// </summary>
        protected void BeginAnimation_()
        {
            AnimateToBounds_();
        }

        /// <summary>
        /// Computes targets for the current RenderSize and builds one storyboard that moves each
        /// child from its current Bounds to its target. It must run before ArrangeOverride writes
        /// the new targets into Bounds, because the current Bounds are the starting points. While
        /// the animations run they override the local Bounds value. When the storyboard stops, each
        /// child falls back to the local target that arrange wrote.
        /// </summary>
        void AnimateToBounds_()
        {
            if (PauseLayout)
            {
                return;
            }

            Size renderSize = RenderSize;
            UpdateChildBounds_(renderSize);

            HashSet<UIElement> currentChildren = new HashSet<UIElement>();

            // A run still in progress is removed so its animated values do not compete with the
            // new run; its snapshots are dropped below.
            if (m_storyboard != null)
            {
                m_storyboard.Remove();
            }

            m_storyboard = new Storyboard();
            // FillBehavior.Stop lets the animated Bounds and Opacity fall back to their local
            // values once the run ends.
            m_storyboard.FillBehavior = FillBehavior.Stop;
            m_storyboard.Completed += OnStoryboardCompleted_;

            PowerEase easeFunction = new PowerEase();
            easeFunction.Power = 3.0;
            easeFunction.EasingMode = EasingMode.EaseInOut;

            m_fadeBitmaps.Clear();

            Duration duration = new Duration(TimeSpan.FromMilliseconds(k_animationDurationMs));
            PropertyPath boundsPath = new PropertyPath(BoundsProperty);
            PropertyPath opacityPath = new PropertyPath(UIElement.OpacityProperty);
            PropertyPath brushOpacityPath = new PropertyPath(Brush.OpacityProperty);

            var children = InternalChildren;

            for (int i = 0; i < children.Count; i++)
            {
                if (children[i] != null)
                {
                    currentChildren.Add(children[i]);
                    Rect oldBounds = GetBounds(children[i]);
                    // The array holds one entry per child here because UpdateChildBounds_ has just
                    // rebuilt or checked it against the child count.
                    Rect newBounds = m_targetChildBounds[i];

                    // if the new bounds are the same as the old bounds don't bother setting up an animation

                    if (oldBounds == newBounds)
                    {
                        continue;
                    }

                    // if the old bounds are empty we're adding an element, so fade it in

                    if (oldBounds.IsEmpty)
                    {
                        // Only opacity is animated for a new child; arrange sets its Bounds
                        // straight to the target. Z-index 1 draws it above children that are
                        // fading out.
                        DoubleAnimation fadeInAnimation = new DoubleAnimation(0.0, 1.0, duration);
                        fadeInAnimation.EasingFunction = easeFunction;
                        Storyboard.SetTarget(fadeInAnimation, children[i]);
                        Storyboard.SetTargetProperty(fadeInAnimation, opacityPath);
                        m_storyboard.Children.Add(fadeInAnimation);

                        SetZIndex(children[i], 1);
                    }
                        
                    // if the new bounds are empty we're removing an element

                    else if (newBounds.IsEmpty)
                    {
                        // The target is Rect.Empty, so without the hold below, arrange would
                        // collapse the child at once. Z-index -1 keeps it behind the others.
                        DoubleAnimation fadeOutAnimation = new DoubleAnimation(1.0, 0.0, duration);
                        fadeOutAnimation.EasingFunction = easeFunction;
                        Storyboard.SetTarget(fadeOutAnimation, children[i]);
                        Storyboard.SetTargetProperty(fadeOutAnimation, opacityPath);
                        SetZIndex(children[i], -1);
                        m_storyboard.Children.Add(fadeOutAnimation);

                        // An animation from the old bounds to the same bounds holds the child in
                        // place for the whole duration, overriding the empty local value while it
                        // fades.
                        RectAnimation removeAnimation = new RectAnimation(oldBounds, oldBounds, duration);
                        Storyboard.SetTarget(removeAnimation, children[i]);
                        Storyboard.SetTargetProperty(removeAnimation, boundsPath);
                        m_storyboard.Children.Add(removeAnimation);
                    }

                    // otherwise it's containter rearranhement

                    else
                    {
                        // Moving children slide from the old to the new bounds with a cubic
                        // ease-in-out, drawn above fading ones.
                        RectAnimation rearrangeAnimation = new RectAnimation(oldBounds, newBounds, duration);
                        rearrangeAnimation.EasingFunction = easeFunction;
                        Storyboard.SetTarget(rearrangeAnimation, children[i]);
                        Storyboard.SetTargetProperty(rearrangeAnimation, boundsPath);
                        SetZIndex(children[i], 1);
                        m_storyboard.Children.Add(rearrangeAnimation);
                    }
                }
            }

            // Children that have left the panel can no longer be animated. Each one with a
            // positive size is instead rendered into a bitmap at its last Bounds, and OnRender
            // fades that bitmap out.
            foreach (UIElement child in m_lastChildren)
            {
                if (!currentChildren.Contains(child))
                {
                    Rect bounds = GetBounds(child);
                    if (bounds.Width > 0.0 && bounds.Height > 0.0)
                    {
                        DrawingVisual drawingVisual = new DrawingVisual();
                        using (DrawingContext dc = drawingVisual.RenderOpen())
                        {
                            VisualBrush brush = new VisualBrush(child);
                            brush.ViewboxUnits = BrushMappingMode.Absolute;
                            // Viewbox at the child's local origin with the child's size crops the
                            // brush to the child's own content.
                            brush.Viewbox = new Rect(0.0, 0.0, bounds.Width, bounds.Height);
                            dc.DrawRectangle(brush, null, new Rect(0.0, 0.0, bounds.Width, bounds.Height));
                        }

                        // Pixel size and DPI come from GeometryOps helpers applied to the
                        // truncated width and height.
                        RenderTargetBitmap bitmap = new RenderTargetBitmap(
                            GuiClr.Utils.GeometryOps.ScaleX((int)bounds.Width),
                            GuiClr.Utils.GeometryOps.ScaleY((int)bounds.Height),
                            GuiClr.Utils.GeometryOps.DpiX,
                            GuiClr.Utils.GeometryOps.DpiY,
                            PixelFormats.Default);
                        bitmap.Render(drawingVisual);

                        ImageBrush ibrush = new ImageBrush(bitmap);
                        DoubleAnimation animation = new DoubleAnimation(1.0, 0.0, duration);
                        animation.EasingFunction = easeFunction;
                        // The target is the ImageBrush, not an element.
                        Storyboard.SetTarget(animation, ibrush);
                        Storyboard.SetTargetProperty(animation, brushOpacityPath);
                        m_storyboard.Children.Add(animation);

                        FadeBitmap fadeBitmap = new FadeBitmap();
                        fadeBitmap.Brush = ibrush;
                        fadeBitmap.Bounds = bounds;
                        // A separate clock from the same animation drives the opacity that
                        // OnRender pushes for this snapshot.
                        fadeBitmap.AnimationClock = animation.CreateClock();
                        m_fadeBitmaps.Add(fadeBitmap);
                    }
                }
            }

            // Becomes the baseline for the next run.
            m_lastChildren = currentChildren;

            m_storyboard.Duration = duration;
            m_storyboard.Begin();

            // Repaints so OnRender starts drawing the new snapshots.
            InvalidateVisual();
        }

        /// <summary>
        /// When a run ends, the snapshots are dropped and repainted away. The storyboard is also
        /// removed so Bounds and Opacity return to their local values. A null m_storyboard then
        /// marks that no run is active.
        /// </summary>
        void OnStoryboardCompleted_(object sender, EventArgs e)
        {
            if (m_fadeBitmaps.Count > 0)
            {
                m_fadeBitmaps.Clear();
                InvalidateVisual();
            }

            if (m_storyboard != null)
            {
                m_storyboard.Remove();
            }

            m_storyboard = null;
        }

        /// <summary>
        /// Measures each child at its target size and takes the extent as the furthest right and
        /// bottom edges. An infinite dimension is replaced by the extent. With a scroll owner the
        /// desired size is the viewport; without one it is at least the extent. Example: available
        /// 300 by infinity with children reaching 280 by 900 gives 300 by 900.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            UpdateChildBounds_(availableSize);

            UIElementCollection children = InternalChildren;

            Size extent = new Size();

            for (int i = 0; i < m_targetChildBounds.Length; i++)
            {
                UIElement child = children[i];
                Rect bounds = m_targetChildBounds[i];
                if (child != null)
                {
                    child.Measure(bounds.Size);
                    extent.Width = Math.Max(extent.Width, bounds.Right);
                    extent.Height = Math.Max(extent.Height, bounds.Bottom);
                }
            }

            if (Double.IsInfinity(availableSize.Width))
            {
                availableSize.Width = extent.Width;
            }

            if (Double.IsInfinity(availableSize.Height))
            {
                availableSize.Height = extent.Height;
            }

            UpdateScrollInfo_(availableSize, extent);

            if (m_scrollViewer != null)
            {
                return m_viewBox.Size;
            }
            else
            {
                availableSize.Width = Math.Max(availableSize.Width, extent.Width);
                availableSize.Height = Math.Max(availableSize.Height, extent.Height);
                return availableSize;
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            UpdateChildBounds_(finalSize);

            var children = InternalChildren;
            // The animation must be built before the loop below overwrites Bounds with the
            // targets, since it reads the old values as starting points.
            if (m_bChildrenChanged)
            {
                AnimateToBounds_();
            }

            Size extent = new Size();

            for (int i = 0; i < children.Count; i++)
            {
                UIElement child = children[i];

                if (child != null)
                {
                    SetBounds(child, m_targetChildBounds[i]);

                    // During a run this is the animated value, not the target just written.
                    Rect childBounds = GetBounds(child);

                    // Empty bounds, such as a leaving child with nothing holding it, collapse to a
                    // zero-size rectangle at the origin.
                    if (childBounds.IsEmpty)
                    {
                        child.Arrange(new Rect());
                    }
                    else
                    {
                        // Shifts into viewport coordinates: bounds at y 500 with a vertical offset
                        // of 400 are arranged at y 100.
                        Rect scrolledBounds = childBounds;
                        scrolledBounds.X -= m_viewBox.X;
                        scrolledBounds.Y -= m_viewBox.Y;
                        child.Arrange(scrolledBounds);
                    }

                    // The extent uses the current, possibly animated, bounds, so during a run it
                    // follows the moving children.
                    extent.Width = Math.Max(extent.Width, childBounds.Right);
                    extent.Height = Math.Max(extent.Height, childBounds.Bottom);
                }
            }

            // Cleared only after both UpdateChildBounds_ and AnimateToBounds_ have seen the
            // change.
            m_bChildrenChanged = false;

            UpdateScrollInfo_(finalSize, extent);

            if (m_scrollViewer != null)
            {
                // The visibility flags are recomputed once, 200 ms later, rather than on every
                // arrange, which happens each frame during an animation.
                m_scrollTimer.Start();
            }

            return finalSize;
        }

        /// <summary>
        /// Takes the extent and viewport from a layout pass and bounds the offset by 0 and extent
        /// minus viewport. It notifies the ScrollViewer only when a size moved beyond the 1.0
        /// threshold. Example: extent height 900, viewport 300 and offset 700 gives an offset of
        /// 600.
        /// </summary>
        void UpdateScrollInfo_(Size viewboxSize, Size childSize)
        {
            if (m_scrollViewer == null)
            {
                return;
            }

            // don't process if nothing has changed

            if (NumericOps.IsEqualWithinThreshold(childSize.Width, m_extent.Width, 1.0)
                && NumericOps.IsEqualWithinThreshold(childSize.Height, m_extent.Height, 1.0)
                && NumericOps.IsEqualWithinThreshold(viewboxSize.Width, m_viewBox.Width, 1.0)
                && NumericOps.IsEqualWithinThreshold(viewboxSize.Height, m_viewBox.Height, 1.0))
            {
                return;
            }

            m_extent = childSize;
            m_viewBox.Size = viewboxSize;
            m_viewBox.X = NumericOps.Clip(m_viewBox.Left, 0.0, m_extent.Width - m_viewBox.Width);
            m_viewBox.Y = NumericOps.Clip(m_viewBox.Top, 0.0, m_extent.Height - m_viewBox.Height);
            m_scrollViewer.InvalidateScrollInfo();
        }

        /// <summary>
        /// Snapshots are drawn in the panel's own content, which WPF renders beneath all child
        /// visuals.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            foreach (FadeBitmap fadeBitmap in m_fadeBitmaps)
            {
                // The clock's current value replaces the base opacity 0.0 while it runs, so each
                // snapshot fades from 1 to 0.
                dc.PushOpacity(0.0, fadeBitmap.AnimationClock);
                dc.DrawRectangle(fadeBitmap.Brush, null, fadeBitmap.Bounds);
                dc.Pop();
            }
        }
        #endregion

        /// <summary>
        /// Recomputes targets only when children changed, the count differs or the size differs
        /// from the cached one. Otherwise repeated measure, arrange and timer calls reuse the
        /// array.
        /// </summary>
        void UpdateChildBounds_(Size panelSize)
        {
            var children = InternalChildren;
            if (m_bChildrenChanged == false && m_targetChildBounds != null && m_targetChildBounds.Length == children.Count && m_lastSize == panelSize)
            {
                return;
            }

            m_targetChildBounds = new Rect[children.Count];
            GetChildBounds_(panelSize, InternalChildren, m_targetChildBounds);
            m_lastSize = panelSize;
        }

        /// <summary>
        /// Subclasses fill bounds[i] for children[i]; the array has one slot per child. Rect.Empty
        /// makes that child fade out and collapse. The size may be infinite in a dimension during
        /// measure.
        /// </summary>
        protected abstract void GetChildBounds_(Size size, UIElementCollection children, Rect[] bounds);

        #region Properties

        public bool PauseLayout
        {
            get { return (bool)GetValue(PauseLayoutProperty); }
            set { SetValue(PauseLayoutProperty, value); }
        }

        /// <summary>
        /// Ignored before loading. Unpausing re-measures only if a child change is still flagged,
        /// which then reaches AnimateToBounds_ through arrange.
        /// </summary>
        static void OnPauseLayoutChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var layout = (AnimatingPanel)obj;
            var paused = (bool)e.NewValue;

            if (layout.IsLoaded == false)
            {
                return;
            }

            if (paused == false && layout.m_bChildrenChanged)
            {
                layout.InvalidateMeasure();
            }
        }

        public static Rect GetBounds(DependencyObject obj)
        {
            return (Rect)obj.GetValue(BoundsProperty);
        }

        public static void SetBounds(DependencyObject obj, Rect value)
        {
            obj.SetValue(BoundsProperty, value);
        }

        #endregion

        #region IScrollInfo implementation

        public bool CanHorizontallyScroll 
        {
            get { return m_bCanHorizontallyScroll; }
            set { m_bCanHorizontallyScroll = value; }
        }

        public bool CanVerticallyScroll
        {
            get { return m_bCanVerticallyScroll; }
            set { m_bCanVerticallyScroll = value; }
        }

        public double ExtentHeight
        {
            get { return m_extent.Height; }
        }

        public double ExtentWidth
        {
            get { return m_extent.Width; }
        }

        public double HorizontalOffset
        {
            get { return m_viewBox.Left; }
        }

        public double VerticalOffset
        {
            get { return m_viewBox.Top; }
        }

        public double ViewportWidth
        {
            get { return m_viewBox.Width; }
        }

        public double ViewportHeight
        {
            get { return m_viewBox.Height; }
        }

        public void LineDown()
        {
            // An offset of 100 becomes 116, subject to the clipping in SetVerticalOffset.
            SetVerticalOffset(VerticalOffset + k_smallScrollAmount);
        }

        public void LineLeft()
        {
            SetHorizontalOffset(HorizontalOffset - k_smallScrollAmount);
        }

        public void LineRight()
        {
            SetHorizontalOffset(HorizontalOffset + k_smallScrollAmount);
        }

        public void LineUp()
        {
            SetVerticalOffset(VerticalOffset - k_smallScrollAmount);
        }

        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return new Rect();
        }

        public void MouseWheelDown()
        {
            SetVerticalOffset(VerticalOffset + k_largeScrollAmount);
        }

        public void MouseWheelLeft()
        {
            SetHorizontalOffset(HorizontalOffset - k_largeScrollAmount);
        }

        public void MouseWheelRight()
        {
            SetHorizontalOffset(HorizontalOffset + k_largeScrollAmount);
        }

        public void MouseWheelUp()
        {
            SetVerticalOffset(VerticalOffset - k_largeScrollAmount);
        }

        public void PageDown()
        {
            SetVerticalOffset(VerticalOffset + ViewportHeight);
        }

        public void PageLeft()
        {
            SetHorizontalOffset(HorizontalOffset - ViewportWidth);
        }

        public void PageRight()
        {
            SetHorizontalOffset(HorizontalOffset + ViewportWidth);
        }

        public void PageUp()
        {
            SetVerticalOffset(VerticalOffset - ViewportHeight);
        }

        /// <summary>
        /// While this is null the panel skips scroll bookkeeping and measures to at least its
        /// extent.
        /// </summary>
        public ScrollViewer ScrollOwner
        {
            get { return m_scrollViewer; }
            set { m_scrollViewer = value; }
        }

        public void SetHorizontalOffset(double offset)
        {
            // Bounded by 0 and extent minus viewport. Changes below 0.0001 are ignored; otherwise
            // the re-arrange shifts children and restarts the visibility timer.
            offset = NumericOps.Clip(offset, 0.0, m_extent.Width - m_viewBox.Width);

            if (NumericOps.IsEqualWithinThreshold(offset, m_viewBox.X, 0.0001))
            {
                return;
            }

            m_viewBox.X = offset;
            InvalidateArrange();
        }

        public void SetVerticalOffset(double offset)
        {
            offset = NumericOps.Clip(offset, 0.0, m_extent.Height - m_viewBox.Height);

            if (NumericOps.IsEqualWithinThreshold(offset, m_viewBox.Y, 0.0001))
            {
                return;
            }

            m_viewBox.Y = offset;
            InvalidateArrange();
        }

        #endregion

        /// <summary>
        /// Compares each target rectangle, not the animated one, with the viewport in content
        /// coordinates. A child is therefore flagged as soon as its destination is visible. Empty
        /// targets never intersect, so leaving children are flagged out of view.
        /// </summary>
        void OnScrollTimerTick_(object sender, EventArgs e)
        {
            m_scrollTimer.Stop();
            UpdateChildBounds_(RenderSize);
            UIElementCollection children = InternalChildren;
            for (int i = 0; i < children.Count; i++)
            {
                UIElement child = children[i];
                if (child != null)
                {
                    SetIsInScrollArea(child, m_targetChildBounds[i].IntersectsWith(m_viewBox));
                }
            }
        }

        /// <summary>
        /// Sets the inherited flag and also calls a FrameworkElement's DataContext when it
        /// implements IIsInView.
        /// </summary>
        static void SetIsInScrollArea(DependencyObject element, bool value) 
        {
            element.SetValue(IsInScrollAreaPropertyKey, value);

            // in our own little way we support objects that track being in view

            FrameworkElement frameworkElement = element as FrameworkElement;

            if (frameworkElement != null) 
            {
                IIsInView isInView = frameworkElement.DataContext as IIsInView;

                if (isInView != null) 
                {
                    isInView.SetIsInView(value);
                }
            }
        }

        public static bool GetIsInScrollArea(DependencyObject element)
        {
            return (bool)element.GetValue(IsInScrollAreaPropertyKey.DependencyProperty);
        }

        /// <summary>
        /// One fading snapshot: where to draw it, the ImageBrush holding the bitmap and the clock
        /// driving its opacity.
        /// </summary>
        struct FadeBitmap
        {
            public Rect Bounds { get; set; }
            public Brush Brush { get; set; }
            public AnimationClock AnimationClock { get; set; }
        }
    }
}
