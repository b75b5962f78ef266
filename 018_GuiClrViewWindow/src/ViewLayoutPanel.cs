/*
 * Lays out child elements on a grid described by a Layout, giving each visible child, in child
 * order, the next cell and storing its rectangle in the attached Bounds property, which measure
 * and arrange read. Changes to Layout, FocusedPanel or the child collection call AnimateToBounds_,
 * which builds one storyboard that moves, fades in or fades out each child from its current Bounds
 * to its new cell, then writes the final Bounds as base values. The animations stop at the end of
 * their duration, so those base values show once the storyboard ends. While PauseLayout is true,
 * child changes are queued and animation is deferred until it turns false. Before the panel is
 * loaded, the change handlers do nothing, and OnLoaded_ places children directly without
 * animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

using GuiClr.App;
using GuiClr.Configs;
using GuiClr.ImagePanel;
using GuiClr.SavedViews;
using GuiClr.Utils;
using CellBounds = Pb.Legacy.CmnClient.SavedViews.CellBounds;

namespace GuiClr.ViewWindow
{
    class ViewLayoutPanel : System.Windows.Controls.Panel
    {
        /// <summary>
        /// Pixels taken off the right and bottom edge of a cell that has another cell beyond it,
        /// and only when ShowPanelBorders is on.
        /// </summary>
        private const double k_interPanelBorder = 2.0;

        /// <summary>
        /// Read from config when each panel is constructed; used as the length of every fade and
        /// move animation.
        /// </summary>
        private int k_animationDurationMS = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.ImagePanelResizeAnimation_ms);

        public ViewLayoutPanel()
            : base()
        {
            Loaded += OnLoaded_;
        }

        #region FocusedPanel DP

        public int FocusedPanel
        {
            get { return (int)this.GetValue(FocusedPanelProperty); }
            set { this.SetValue(FocusedPanelProperty, value); }
        }

        /// <summary>
        /// The default of -1 means no panel is focused and all cells are laid out; any index of 0
        /// or more shows only that visible child, filling the panel.
        /// </summary>
        public static readonly DependencyProperty FocusedPanelProperty =
            DependencyProperty.Register("FocusedPanel", typeof(int), typeof(ViewLayoutPanel),
                new UIPropertyMetadata(-1, (obj, e) => { ((ViewLayoutPanel)obj).OnFocusedPanelChanged_((int)e.NewValue); })
                );

        private void OnFocusedPanelChanged_(int index)
        {
            if (!this.IsLoaded)
                return;

            AnimateToBounds_();
        }

        #endregion

        #region Layout DP

        public Layout Layout
        {
            get { return (Layout)this.GetValue(LayoutProperty); }
            set { this.SetValue(LayoutProperty, value); }
        }

        public static readonly DependencyProperty LayoutProperty =
            DependencyProperty.Register("Layout", typeof(Layout), typeof(ViewLayoutPanel),
                new FrameworkPropertyMetadata(null, (obj, e) => { ((ViewLayoutPanel)obj).OnLayoutChanged_((Layout)e.NewValue); })
                );

        /// <summary>
        /// A null layout is ignored and the previous cells, rows and columns are kept.
        /// </summary>
        private void OnLayoutChanged_(Layout layout)
        {
            if (layout == null)
                return;

            // Cells are copied into a list so that GetCellBounds_ can index them, and they are
            // stored even before load so that OnLoaded_ can place children.
            m_cells = layout.Cells.ToList();
            m_rows = (int)layout.Rows;
            m_columns = (int)layout.Columns;

            if (!IsLoaded)
                return;

            AnimateToBounds_();
        }

        #endregion

        #region Panel overrides

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);

            if (!IsLoaded)
                return;

            UIElement addedElement = visualAdded as UIElement;
            UIElement removedElement = visualRemoved as UIElement;

            if (addedElement == null && removedElement == null)
                return;

            // While paused, an add and a remove of the same element cancel each other out, so only
            // net changes are applied when the pause ends.
            if (PauseLayout)
            {
                if (addedElement != null)
                {
                    if (m_pendingRemovalChildren.Contains(addedElement))
                        m_pendingRemovalChildren.Remove(addedElement);
                    else
                        m_pendingAdditionChildren.Add(addedElement);
                }
                else if (removedElement != null)
                {
                    if (m_pendingAdditionChildren.Contains(removedElement))
                        m_pendingAdditionChildren.Remove(removedElement);
                    else
                        m_pendingRemovalChildren.Add(removedElement);
                }
            }
            else if (addedElement != null)
                OnChildChanged_(addedElement, true);
            else if (removedElement != null)
                OnChildChanged_(removedElement, false);

            // Also runs while paused, where it only records that a layout change is owed.
            AnimateToBounds_();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Resizing snaps every child to its new cell at once, with no animation.
            SetChildBounds_(sizeInfo.NewSize);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Each child is measured to the size of its current Bounds, so it lays out its content
            // for the cell it is in, including any size that is being animated.
            foreach (UIElement child in InternalChildren)
                if (child != null)
                    child.Measure(GetBounds(child).Size);

            // Layout needs a finite desired size, so an unbounded dimension is reported as 0 and
            // the panel only takes the space its parent gives it.
            if (Double.IsInfinity(availableSize.Width))
                availableSize.Width = 0;

            if (Double.IsInfinity(availableSize.Height))
                availableSize.Height = 0;

            return availableSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // A child with Empty bounds is arranged into a zero-size rectangle at the origin,
            // which hides it.
            foreach (UIElement child in InternalChildren)
                if (child != null)
                    child.Arrange(GetBounds(child).IsEmpty ? new Rect() : GetBounds(child));

            return finalSize;
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            // The fade rectangles are drawn in the panel's own render pass, after the base class
            // draws the background.
            foreach (var fade in m_fadeBitmaps)
                dc.DrawRectangle(fade.Brush, null, fade.Bounds);
        }

        #endregion

        #region Bounds AP

        public static Rect GetBounds(DependencyObject obj)
        {
            return (Rect)obj.GetValue(BoundsProperty);
        }

        public static void SetBounds(DependencyObject obj, Rect value)
        {
            obj.SetValue(BoundsProperty, value);
        }

        /// <summary>
        /// AffectsParentMeasure makes every change to Bounds, including each animated frame,
        /// invalidate this panel's measure, so measure and arrange run again and move the child.
        /// </summary>
        public static readonly DependencyProperty BoundsProperty =
            DependencyProperty.RegisterAttached("Bounds", typeof(Rect), typeof(ViewLayoutPanel),
                new FrameworkPropertyMetadata(Rect.Empty, FrameworkPropertyMetadataOptions.AffectsParentMeasure)
                );

        #endregion

        #region Pause Layout, Highlight Borders and MAP logic

        public bool PauseLayout
        {
            get { return (bool)this.GetValue(PauseLayoutProperty); }
            set { this.SetValue(PauseLayoutProperty, value); }
        }

        public static readonly DependencyProperty PauseLayoutProperty =
            DependencyProperty.Register("PauseLayout", typeof(bool), typeof(ViewLayoutPanel),
                new UIPropertyMetadata(false, OnPauseLayoutChanged_)
            );

        /// <summary>
        /// Static callback, so the instance is taken from the sender.
        /// </summary>
        private static void OnPauseLayoutChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ViewLayoutPanel panel = (ViewLayoutPanel)obj;
            bool bPause = (bool)e.NewValue;

            if (!panel.IsLoaded)
                return;

            // On resume, queued additions are applied before queued removals, and both sets are
            // emptied so the same change is not applied twice.
            if (!bPause)
            {
                foreach (UIElement child in panel.m_pendingAdditionChildren)
                    OnChildChanged_(child, true);

                panel.m_pendingAdditionChildren.Clear();

                foreach (UIElement child in panel.m_pendingRemovalChildren)
                    OnChildChanged_(child, false);

                panel.m_pendingRemovalChildren.Clear();
            }

            // Starting a pause clears the flag; ending one animates only if AnimateToBounds_ was
            // asked for while paused.
            if (bPause)
                panel.m_bChangedWhilePaused = false;
            else if (panel.m_bChangedWhilePaused)
                panel.AnimateToBounds_();
        }

        /// <summary>
        /// Read once for the type, so every panel shares this setting.
        /// </summary>
        private static bool ms_showBorders = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowPanelBorders);

        /// <summary>
        /// Storyboards cause incorrect rendering when clearing child bounds.
        /// Hack around it by detecting whether the child is in the tree...
        /// </summary>
        private static void OnChildChanged_(UIElement element, bool bAdded)
        {
            // Clearing Bounds on an added child makes its old bounds Empty, so AnimateToBounds_
            // fades it in rather than moving it.
            if (bAdded)
                element.ClearValue(BoundsProperty);
            else if (VisualTreeHelper.GetParent(element) == null)
                element.ClearValue(BoundsProperty);
        }

        private void SetChildBounds_(Size panelSize)
        {
            if (!IsLoaded)
                return;

            int i = 0;

            foreach (UIElement child in InternalChildren)
            {
                if (child != null)
                {
                    // A hidden child gets Empty bounds and does not use a cell index. For example,
                    // with children A (visible), B (collapsed) and C (visible), A takes cell 0 and
                    // C takes cell 1.
                    if (!child.IsVisible)
                        SetBounds(child, Rect.Empty);

                    else
                    {
                        SetBounds(child, GetCellBounds_(i, panelSize));
                        ++i;
                    }
                }
            }
        }

        private System.Windows.Rect GetCellBounds_(int index, Size panelSize)
        {
            // Returns Empty when there is no grid yet, when there are more visible children than
            // cells, or when the panel is smaller than 2 pixels in either dimension.
            if (m_rows == 0 || m_columns == 0 || m_cells.Count <= index || panelSize.Width < 2 || panelSize.Height < 2)
                return System.Windows.Rect.Empty;

            int focusedPanel = FocusedPanel;

            if (focusedPanel >= 0 && focusedPanel != index)
                return System.Windows.Rect.Empty;

            if (focusedPanel == index)
                return new System.Windows.Rect(0, 0, panelSize.Width, panelSize.Height);

            // Example: an 800x600 panel with 2 columns and 2 rows gives 400x300 cells. A cell at
            // column 1, row 0 and size 1x1 spans 400 to 800 and 0 to 300. With borders on, only
            // the bottom edge is shrunk, because row 0 + 1 < 2 while column 1 + 1 is not < 2. That
            // gives Rect(400, 0, 400, 298).
            var cellPixelSize = new Size(panelSize.Width / m_columns, panelSize.Height / m_rows);

            var cell = m_cells[index];
            // Flooring puts cell edges on whole pixels, so neighbouring cells share an edge with
            // no overlap or gap.
            var left = Math.Floor(cell.column * cellPixelSize.Width);
            var top = Math.Floor(cell.row * cellPixelSize.Height);
            var right = Math.Floor((cell.column + cell.width) * cellPixelSize.Width);
            var bottom = Math.Floor((cell.row + cell.height) * cellPixelSize.Height);

            if (ms_showBorders)
            {
                if (cell.column + cell.width < m_columns)
                    right -= k_interPanelBorder;

                if (cell.row + cell.height < m_rows)
                    bottom -= k_interPanelBorder;
            }

            // Subtracting the border can make a very small cell negative, so its width and height
            // are clipped at zero.
            var width = NumericOps.Clip(right - left, 0, double.MaxValue);
            var height = NumericOps.Clip(bottom - top, 0, double.MaxValue);

            return new System.Windows.Rect(left, top, width, height);
        }

        #endregion

        #region Panel layout logic

        private void AnimateToBounds_()
        {
            // Only records the request; OnPauseLayoutChanged_ replays it when the pause ends.
            if (PauseLayout)
            {
                m_bChangedWhilePaused = true;
                return;
            }

            var panelSize = RenderSize;

            // Removing the running storyboard drops its animated values, so the oldRect read below
            // is the base Bounds that the previous call set as its target.
            if (m_storyboard != null)
                m_storyboard.Remove();

            m_storyboard = new Storyboard();
            m_storyboard.FillBehavior = FillBehavior.Stop;
            m_storyboard.Completed += OnStoryboardCompleted_;

            var pow = new PowerEase { Power = 3, EasingMode = EasingMode.EaseInOut };

            m_fadeBitmaps.Clear();

            var duration = new Duration(TimeSpan.FromMilliseconds(k_animationDurationMS));
            var boundsPath = new PropertyPath(BoundsProperty);
            var opacityPath = new PropertyPath(OpacityProperty);

            int i = 0;

            foreach (UIElement child in InternalChildren)
            {
                if (child == null)
                    continue;

                var oldRect = GetBounds(child);
                var newRect = Rect.Empty;

                if (child.IsVisible)
                {
                    newRect = GetCellBounds_(i, panelSize);
                    ++i;
                }

                // A child whose cell is unchanged gets no animation.
                if (oldRect == newRect)
                    continue;

                // A child that had no bounds fades in at its new cell and is raised above the
                // others.
                if (oldRect.IsEmpty)
                {
                    var fade = new DoubleAnimation(0, 1, duration) {
                        EasingFunction = pow,
                        FillBehavior = FillBehavior.Stop,
                        Duration = duration
                    };

                    Storyboard.SetTarget(fade, child);
                    Storyboard.SetTargetProperty(fade, opacityPath);

                    m_storyboard.Children.Add(fade);

                    SetZIndex(child, 1);
                }
                else
                {
                    // A child that is leaving fades out beneath the others, while an
                    // oldRect-to-oldRect animation holds it in place, because SetChildBounds_
                    // below sets its base Bounds to Empty.
                    if (newRect.IsEmpty)
                    {
                        var fade = new DoubleAnimation(1, 0, duration) {
                            EasingFunction = pow,
                            FillBehavior = FillBehavior.Stop,
                            Duration = duration
                        };

                        Storyboard.SetTarget(fade, child);
                        Storyboard.SetTargetProperty(fade, opacityPath);

                        SetZIndex(child, -1);

                        m_storyboard.Children.Add(fade);

                        var slide = new RectAnimation(oldRect, oldRect, duration) {
                            FillBehavior = FillBehavior.Stop,
                            Duration = duration
                        };

                        Storyboard.SetTarget(slide, child);
                        Storyboard.SetTargetProperty(slide, boundsPath);

                        m_storyboard.Children.Add(slide);
                    }
                    else
                    {
                        // A child moving between two real cells slides with the same cubic
                        // ease-in-out as the fades.
                        var animation = new RectAnimation(oldRect, newRect, duration) {
                            EasingFunction = pow,
                            FillBehavior = FillBehavior.Stop,
                            Duration = duration
                        };

                        Storyboard.SetTarget(animation, child);
                        Storyboard.SetTargetProperty(animation, boundsPath);

                        SetZIndex(child, 1);

                        m_storyboard.Children.Add(animation);
                    }
                }
            }

            m_storyboard.Duration = duration;
            // RenderTarget is told the animation length in milliseconds before the storyboard
            // starts.
            RenderTarget.AnimationStarted(duration.TimeSpan.TotalMilliseconds);
            m_storyboard.Begin();

            // Base Bounds are set to the targets right after Begin, so the animations show over
            // them and the children stay at their targets once the animations stop.
            SetChildBounds_(panelSize);
            m_lastChildren.Clear();

            foreach (var child in InternalChildren)
                m_lastChildren.Add((UIElement)child);
        }

        /// <summary>
        /// Clears any fade rectangles and redraws only when some exist. Dropping the storyboard
        /// means the next AnimateToBounds_ starts a fresh one.
        /// </summary>
        private void OnStoryboardCompleted_(object sender, EventArgs e)
        {
            if (m_fadeBitmaps.Count > 0)
            {
                m_fadeBitmaps.Clear();
                InvalidateVisual();
            }

            if (m_storyboard != null)
                m_storyboard.Remove();

            m_storyboard = null;
        }

        /// <summary>
        /// The first placement after load has no animation, because the change handlers before this
        /// point returned early.
        /// </summary>
        private void OnLoaded_(object sender, RoutedEventArgs e)
        {
            SetChildBounds_(RenderSize);
            m_lastChildren.Clear();

            foreach (var child in InternalChildren)
                m_lastChildren.Add((UIElement)child);
        }

        #endregion

        #region Member variables

        /// <summary>
        /// A rectangle filled with a brush, drawn by OnRender on top of the panel background.
        /// </summary>
        struct FadeBitmap
        {
            public System.Windows.Rect Bounds { get; set; }
            public System.Windows.Media.Brush Brush { get; set; }
        }

        private int m_rows;
        private int m_columns;
        /// <summary>
        /// Starts empty, and rows and columns start at zero, so GetCellBounds_ returns Empty until
        /// a Layout is set.
        /// </summary>
        private List<CellBounds> m_cells = new List<CellBounds>();

        private Storyboard m_storyboard = new Storyboard();

        /// <summary>
        /// Set by AnimateToBounds_ during a pause and read when the pause ends.
        /// </summary>
        private bool m_bChangedWhilePaused = false;

        /// <summary>
        /// Children added or removed while paused, kept apart so that an add and a later remove of
        /// the same element cancel out.
        /// </summary>
        private HashSet<UIElement> m_pendingAdditionChildren = new HashSet<UIElement>();
        private HashSet<UIElement> m_pendingRemovalChildren = new HashSet<UIElement>();

        private List<UIElement> m_lastChildren = new List<UIElement>();

        private List<FadeBitmap> m_fadeBitmaps = new List<FadeBitmap>();

        #endregion
    }
}
