/*
 * Implements a collapsible panel whose header toggles the content between a remembered size and
 * the content part's minimum size. A left-drag on the header resizes the panel, and with AutoHide,
 * pointer entry expands it while leaving starts a one-second timer that collapses it.
 * ContentDocking chooses the axis, and the size on it is kept in ContentWidth or ContentHeight.
 * Their coerce callback limits that size to 80% of the parent measure and, while collapsed,
 * diverts new values into m_previousSize. Expand, collapse and drag share m_bContentVisible and
 * m_previousSize, and when each path changes that flag relative to the size properties decides
 * what gets remembered.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace GuiClr.Controls
{
    [TemplatePart(Name = "PART_ContentContent", Type = typeof(ContentControl))]
    [TemplatePart(Name = "PART_HeaderContent", Type = typeof(ContentControl))]
    public class ResizablePanel : ResizablePanelContentControl
    {
        //-----------------------------
        public ResizablePanel()
        {
            // Each tick acts only once: OnCollapseTimerElapsed_ stops the timer on its first tick,
            // and OnMouseLeave_ starts it again.
            m_collapseTimer.Tick += OnCollapseTimerElapsed_;
            m_collapseTimer.Interval = new TimeSpan(0, 0, 1);

            // At construction m_docking holds the enum's zero value, so VerticalResize is true and
            // the width branch runs; ContentWidth is normally still its NaN default here, which
            // ExpandControl_ later replaces with m_expandFromZeroSize.
            if (VerticalResize)
            {
                m_previousSize = ContentWidth;
            }
            else
            {
                m_previousSize = ContentHeight;
            }
        }


        //-----------------------------
        static ResizablePanel()
        {
            // Makes WPF look up the default style keyed on this type, which is where the PART_
            // template parts are expected to come from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ResizablePanel), new FrameworkPropertyMetadata(typeof(ResizablePanel)));
           
            // Both content size properties get the same coerce callback, so every SetCurrentValue
            // on them in this class passes through ContentSizeCoerce_.
            ResizablePanelContentControl.ContentHeightProperty.OverrideMetadata(typeof(ResizablePanel),
                new FrameworkPropertyMetadata(Double.NaN, null, ContentSizeCoerce_) );
            ResizablePanelContentControl.ContentWidthProperty.OverrideMetadata(typeof(ResizablePanel),
                new FrameworkPropertyMetadata(Double.NaN, null, ContentSizeCoerce_) );

        }

        
        //-----------------------------
        //This does 2 things.
        //If content size is set from MaxSize_ dependency then we have to clamp it to the max size of the control.
        //If the control is hidden we have to store the current size.
        private static Object ContentSizeCoerce_(DependencyObject d, Object basevalue)
        {

            double value = (double)basevalue;
            ResizablePanel _this = (ResizablePanel)d;

            // While collapsed the requested size is not applied but remembered as the next expand
            // target, and the content part's minimum on the resize axis is returned instead; with
            // width resizing, setting 250 leaves the size at MinWidth and makes 250 the expand
            // target.
            if (_this.IsCollapsed)
            {
                _this.m_previousSize = value;
                return _this.VerticalResize ? _this.m_contentControl.MinWidth : _this.m_contentControl.MinHeight;
            }

            // Before the first MeasureOverride, m_parentMeasure is still its default (0,0), so
            // there is nothing to limit against and the value passes through unchanged.
            if (_this.m_parentMeasure == new Size(0, 0))
            {
                return (value);
            }

            // Only the parent's size on the resize axis bounds the value: for a 500-wide parent
            // with width resizing, LimitTo_NoNan is given 400 as the bound.
            if (_this.VerticalResize)
            {
                return (GuiClr.WpfBase.LimitOperations.LimitTo_NoNan(value, _this.m_parentMeasure.Width * k_maxSizeFactor));
            }
            else
            {
                return (GuiClr.WpfBase.LimitOperations.LimitTo_NoNan(value, _this.m_parentMeasure.Height * k_maxSizeFactor));
            }

        }

       // This is called when a new custom content is set by the user.
        protected override void OnContentChanged(Object oldContent, Object newContent)
        {
            // Moving the SizeChanged subscription from the old content to the new one keeps only
            // the current content feeding OnContentSizeChanged_.
            FrameworkElement _OldFrameworkContent = oldContent as FrameworkElement;
            if (_OldFrameworkContent != null)
            {
                _OldFrameworkContent.SizeChanged -= OnContentSizeChanged_;
            }

            FrameworkElement _NewFrameworkContent = newContent as FrameworkElement;
            if (_NewFrameworkContent != null)
            {
                _NewFrameworkContent.SizeChanged += OnContentSizeChanged_;
            }
        }

        //Updates size when new content is placed.
        private void OnContentSizeChanged_(Object sender, SizeChangedEventArgs e)
        {
            // While collapsed nothing is written back, so size changes of the content cannot alter
            // ContentWidth or ContentHeight until the panel is expanded.
            if( !m_bContentVisible)
            {
                return; //should this happen ever?
            }

            FrameworkElement frameworkContent = sender as FrameworkElement;
            // MaxWidth and MaxHeight default to positive infinity, so this only fires for content
            // whose finite maximum is smaller than the content part; the panel size then follows
            // the content, e.g. MaxWidth 200 inside a 300-wide part sets ContentWidth to the
            // content's new width.
            if (frameworkContent != null && frameworkContent.MaxWidth < m_contentControl.ActualWidth)
            {
                SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, e.NewSize.Width);
            }

            if (frameworkContent != null && frameworkContent.MaxHeight < m_contentControl.ActualHeight)
            {
                SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, e.NewSize.Height);
            }
        }

        /// <summary>
        /// A plain field, not a dependency property: setting it places the content on the chosen
        /// side and the header on the opposite side, and an unlisted value changes neither dock
        /// property. It also drives VerticalResize and the drag direction.
        /// </summary>
        public ResizablePanelDocking ContentDocking
        {
            get
            {
                return m_docking;

            }
            set
            {
                m_docking = value;
                switch (m_docking)
                {
                    case ResizablePanelDocking.Left:
                        SetCurrentValue(ResizablePanelContentControl.ContentDockProperty, Dock.Left);
                        SetCurrentValue(ResizablePanelContentControl.HeaderDockProperty, Dock.Right);
                        break;
                    case ResizablePanelDocking.Right:
                        SetCurrentValue(ResizablePanelContentControl.ContentDockProperty, Dock.Right);
                        SetCurrentValue(ResizablePanelContentControl.HeaderDockProperty, Dock.Left);
                        break;
                    case ResizablePanelDocking.Bottom:
                        SetCurrentValue(ResizablePanelContentControl.ContentDockProperty, Dock.Bottom);
                        SetCurrentValue(ResizablePanelContentControl.HeaderDockProperty, Dock.Top);
                        break;
                    case ResizablePanelDocking.Top:
                        SetCurrentValue(ResizablePanelContentControl.ContentDockProperty, Dock.Top);
                        SetCurrentValue(ResizablePanelContentControl.HeaderDockProperty, Dock.Bottom);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read by the header click and by OnApplyTemplate only; hover expansion, the collapse
        /// timer and the public Collapse do not check it.
        /// </summary>
        public bool CanCollapse
        {
            get
            {
                return m_bCanCollapse;
            }
            set
            {
                m_bCanCollapse = value;
            }
        }
        /// <summary>
        /// On by default; with it, pointer entry expands a collapsed panel and leaving collapses it
        /// one timer interval later.
        /// </summary>
        public bool AutoHide
        {
            get
            {
                return m_bAutoHide;
            }
            set
            {
                m_bAutoHide = value;
            }
        }

        /// <summary>
        /// IsExpanded and IsCollapsed both read m_bContentVisible, which the expand, collapse and
        /// drag paths set right before updating the content part's Visibility.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return m_bContentVisible;
            }
        }

        public bool IsCollapsed
        {
            get
            {
                return m_bContentVisible == false;
            }
        }

        /// <summary>
        /// Defaults to false, so unless it is set before the template is applied, a collapsible
        /// panel starts collapsed.
        /// </summary>
        public bool ShowContentOnLoad
        {
            get
            {
                return m_bShowOnLoad;
            }
            set
            {
                m_bShowOnLoad = value;
            }
        }

        //Called to collapse. Just shoves all the logic into CollapseControl_();
        private void OnCollapseTimerElapsed_(Object sender, EventArgs e)
        {
            // The collapse only happens if AutoHide is still on and the panel was not collapsed in
            // the meantime, for example by a header click.
            m_collapseTimer.Stop();

            if (m_bAutoHide && m_bContentVisible)
            {
                CollapseControl_();
            }
        }
        

        //OnApplyTemplate is overridden because WPF uses this to look for the named controls in the template.
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The pointer and right-button handlers below are attached to the whole panel, header
            // included, and only when the content part is found.
            ContentControl content = this.Template.FindName("PART_ContentContent", this) as ContentControl;
            if (content != null)
            {
                m_contentControl = content;
                MouseEnter += OnMouseEnter_;
                MouseLeave += OnMouseLeave_;

                // A tunnelling Preview event still reaches the panel while the header holds mouse
                // capture, which the drag in OnPreviewMouseMove_ relies on.
                PreviewMouseMove += OnPreviewMouseMove_;

                PreviewMouseRightButtonDown += OnPreviewMouseRightButtonDown_;

            }
            ContentControl header = this.Template.FindName("PART_HeaderContent", this) as ContentControl;
            if (header != null)
            {
                m_headerControl = header;
                m_headerControl.MouseLeftButtonUp += OnHeaderMouseButtonUp_;
                m_headerControl.MouseLeftButtonDown += OnHeaderMouseButtonDown_;
                m_headerControl.MouseLeave += OnHeaderControlMouseLeave_;
                m_headerControl.MouseEnter += OnHeaderControlMouseEnter_;
                m_headerControl.PreviewMouseMove += OnHeaderMouseMove_;
            }

            // Runs after both parts are looked up, because CollapseControl_ reads the content
            // part's sizes.
            if (m_bShowOnLoad == false && CanCollapse)
            {
                CollapseControl_();
            }
        }

        // Mouse hover expands the control.
        private void OnMouseEnter_(Object sender, System.Windows.Input.MouseEventArgs args)
        {
            // Hover expansion does not depend on CanCollapse; stopping a running timer cancels a
            // collapse scheduled by a recent leave.
            if (m_bAutoHide && m_bContentVisible == false)
            {
                ExpandControl_();
            }

            if (m_collapseTimer.IsEnabled)
            {
                m_collapseTimer.Stop();
            }
        }
        
        //Mouse leaves control we start collapse timer.
        //Timer callback can decide whether to hide the control.
        private void OnMouseLeave_(Object sender, System.Windows.Input.MouseEventArgs args)
        {
            // A right press sets this flag, so the next leave, such as one caused by a menu
            // opening, is absorbed once without starting the timer.
            if (m_bUserRightClicked)
            {
                m_bUserRightClicked = false;
                return;
            }

            // Started even when AutoHide is off; the tick handler decides whether anything
            // happens.
            m_collapseTimer.Start();
        }
        
        
        
        //Is the control orientation vertical.
        private bool VerticalResize
        {
            get
            {
                // True for the enum's zero value and for Right: the panel then resizes its width
                // along X, otherwise its height along Y.
                return (m_docking == 0 || m_docking == ResizablePanelDocking.Right);
            }
        }

        public void Expand()
        {
            // Before OnApplyTemplate finds the content part there is nothing to size or animate,
            // so the call is ignored.
            if (m_contentControl == null)
            {
                return;
            }
            ExpandControl_();
        }

        public void Collapse()
        {
            if (m_contentControl == null)
            {
                return;
            }
            CollapseControl_();
        }

        public void ToggleExpansion()
        {
            if (IsExpanded)
                Collapse();
            else
                Expand();
        }

        //control auto hide support.
        private void ExpandControl_()
        {
            //check that content width is valid, OR, that we don't have a previous good value.
            if (Double.IsNaN(m_previousSize) || m_previousSize == 0)
            {
                //then set it as min value, so we can auto show the control.
                if (VerticalResize)
                {
                    // With no usable remembered size, the fallback is 100 capped by the maximum:
                    // with MaxContentWidth 80 the target is 80, and with 300 it is 100.
                    m_previousSize = Math.Min(m_expandFromZeroSize, MaxContentWidth);
                }
                else
                {
                    m_previousSize = Math.Min(m_expandFromZeroSize, MaxContentHeight);
                }
            }

            //Dynamic control resize animation.  Hides shadware artifacts that occurs from "empty-ish" bounded content.
            DoubleAnimation ani = new DoubleAnimation((VerticalResize) ? m_contentControl.ActualWidth : m_contentControl.ActualHeight, m_previousSize, new Duration(new TimeSpan(0, 0, 0, 0, 200)), FillBehavior.Stop);
            ani.AccelerationRatio = 0.3; //set the animation to a nice curve.
            ani.DecelerationRatio = 0.3;
            // FillBehavior.Stop releases the animated Width or Height after 200 ms, leaving the
            // part at its non-animated value, so the animation only covers the visual transition.
            m_contentControl.BeginAnimation((VerticalResize) ? FrameworkElement.WidthProperty : FrameworkElement.HeightProperty, ani);
            // The flag must become true before the size is set; otherwise ContentSizeCoerce_ would
            // treat the panel as collapsed, store the value back into m_previousSize and return
            // the minimum.
            m_bContentVisible = true;
            if (VerticalResize)
            {
                SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, m_previousSize);
                // The other axis goes back to NaN, its unset default, so only the resize axis
                // stays fixed.
                SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, Double.NaN);
            }
            else
            {
                SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, m_previousSize);
                SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, Double.NaN);
            }
            UpdateContentVisibility_();
        }

        //hide the control
        private void CollapseControl_()
        {
            if (VerticalResize)
            {
                // Remembers the size to restore on expand; before layout ActualWidth is 0, so
                // ContentWidth is used, and if that is NaN, ExpandControl_ falls back to its
                // default size.
                m_previousSize = (m_contentControl.ActualWidth > 0) ? m_contentControl.ActualWidth : ContentWidth;
            }
            else
            {
                m_previousSize = (m_contentControl.ActualHeight > 0) ? m_contentControl.ActualHeight : ContentHeight;
            }

            //Dynamic control resize animation.  Hides shadware artifacts that occurs from "empty-ish" bounded content.
            DoubleAnimation ani = new DoubleAnimation((VerticalResize) ? m_contentControl.ActualWidth : m_contentControl.ActualHeight, (VerticalResize) ? m_contentControl.MinWidth : m_contentControl.MinHeight, new Duration(new TimeSpan(0, 0, 0, 0, 200)), FillBehavior.Stop);
            ani.AccelerationRatio = 0.3; //set the animation to a nice curve.
            ani.DecelerationRatio = 0.3;
            // Shrinks from the current size to the part's minimum; as on expand, the animated
            // value is released after 200 ms.
            m_contentControl.BeginAnimation((VerticalResize) ? FrameworkElement.WidthProperty : FrameworkElement.HeightProperty, ani);

            // The size is set while m_bContentVisible is still true, so the coerce callback
            // applies the minimum directly; clearing the flag first would overwrite m_previousSize
            // with that minimum and lose the size just saved.
            if (VerticalResize)
            {
                SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, m_contentControl.MinWidth);
            }
            else
            {
                SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, m_contentControl.MinHeight);
            }
            m_bContentVisible = false;
            UpdateContentVisibility_();
        }


        // Handles mouse button ups on the header which collapses/expands the control.
        private void OnHeaderMouseButtonUp_(Object sender, System.Windows.Input.MouseEventArgs args)
        {
            // A button-up that ends a drag releases the capture taken in OnPreviewMouseMove_ and
            // does not toggle; only a press and release with no left-pressed move in between
            // counts as a click.
            if (m_bIsResizing)
            {
                System.Windows.Input.Mouse.Capture(null);
                m_bIsResizing = false;
                return;
            }

            if (CanCollapse)
            {
                if (m_bContentVisible)
                {
                    CollapseControl_();
                }
                else
                {
                    ExpandControl_();
                }
            }

        }

        private void OnHeaderMouseMove_(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Any move over the header with the left button down turns the press into a drag, so
            // even a small move suppresses the click toggle.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                m_bIsResizing = true;
            }
        }


        //Handles capture the mouse offset from the header edge.
        private void OnHeaderMouseButtonDown_(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The stored offset lets later positions turn straight into a size. For the zero
            // docking value and Top the sign is -1: pressing at X 300 with a 200-wide part stores
            // 100, and moving to X 350 gives 350 - 100 = 250. For Right the size is offset minus
            // position, so dragging left grows it.
            double dockSign = 1;

            if (m_docking == 0 || m_docking == ResizablePanelDocking.Top)
            {
                dockSign = -1;
            }


            if (VerticalResize)
            {
                // GetPosition(null) measures from the root, not from the panel, so the offset
                // stays comparable while the panel's own layout changes during the drag.
                m_headerMouseOffset = e.GetPosition(null).X + m_contentControl.ActualWidth * dockSign;
            }
            else
            {
                m_headerMouseOffset = e.GetPosition(null).Y + m_contentControl.ActualHeight * dockSign;
            }
        }

        //Capture right click, so we can avoid collapsing menu on user leave.
        private void OnPreviewMouseRightButtonDown_(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_bUserRightClicked = true;
        }

        //Handles header resize of the control
        private void OnPreviewMouseMove_(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (m_bIsResizing && e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                // Capture keeps move events arriving after the pointer leaves the header and
                // routes the release to OnHeaderMouseButtonUp_, which ends the drag.
                System.Windows.Input.Mouse.Capture(m_headerControl);
                Point currpoint = e.GetPosition(null);
                if (VerticalResize)
                {
                    double width = 0;
                    if (m_docking == 0)
                    {
                        width = currpoint.X - m_headerMouseOffset;
                    }
                    else
                    {
                        width = -(currpoint.X - m_headerMouseOffset);
                    }
                    width = GuiClr.WpfBase.LimitOperations.LimitTo(width, MinContentWidth, MaxContentWidth);

                    // Looks a little odd but resizing does not allow negative values.
                    if (width < 0)
                    {
                        CollapseControl_();
                    }
                    else
                    {
                        // The cross axis is set to its maximum. When a drag starts from collapsed,
                        // m_bContentVisible is still false here, so the first move's width goes
                        // into m_previousSize through ContentSizeCoerce_ and only later moves
                        // resize the panel.
                        SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, width);
                        SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, MaxContentHeight);
                    }

                    // Looks a little odd but visibility requires size.
                    if (width > 0)
                    {
                        m_bContentVisible = true;
                    }
                    else
                    {
                        m_bContentVisible = false;
                    }
                }
                else
                {
                    double height = 0;
                    // Mirrors the width case on Y, which grows downward: with Top the height grows
                    // as the pointer moves down, with the other dockings as it moves up.
                    if (m_docking == ResizablePanelDocking.Top)
                    {
                        height = currpoint.Y - m_headerMouseOffset;
                    }
                    else
                    {
                        height = -(currpoint.Y - m_headerMouseOffset);
                    }
                    height = GuiClr.WpfBase.LimitOperations.LimitTo(height, MinContentHeight, MaxContentHeight);

                    // Looks a little odd but resizing does not allow negative values.
                    if (height < 0)
                    {
                        CollapseControl_();
                    }
                    else
                    {
                        SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, height);
                        SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, MaxContentWidth);
                    }

                    // Looks a little odd but visibility requires size.
                    if (height > 0)
                    {
                        m_bContentVisible = true;
                    }
                    else
                    {
                        m_bContentVisible = false;
                    }

                }
                UpdateContentVisibility_();
            }
        }

        //update content visible property.
        private void UpdateContentVisibility_()
        {
            if (m_contentControl != null)
            {
                // Hidden, unlike Collapsed, keeps the content part in layout, so its minimum size
                // stays reserved while the panel is collapsed.
                m_contentControl.Visibility = (m_bContentVisible) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            }
        }

        // This does not update when we drag contol on the window to intersect with another control.
        // Only updates when we move the internal spliter.
        private void OnHeaderControlMouseLeave_(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            // OverrideCursor applies to the whole application, so it is cleared as soon as the
            // pointer leaves the header.
            System.Windows.Input.Mouse.OverrideCursor = null;
        }

        // Only updates when we move the internal spliter.
        private void OnHeaderControlMouseEnter_(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (VerticalResize)
            {
                // The resize cursor appears only when the range is not fixed; a NaN minimum and
                // maximum compare unequal, so unset limits still show it.
                if (MinContentWidth != MaxContentWidth)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeWE;
                }
            }
            else
            {
                if (MinContentHeight != MaxContentHeight)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeNS;
                }
            }
        }

        //Instance declarations

        private bool m_bAutoHide = true;
        /// <summary>
        /// True means expanded; the panel starts expanded until OnApplyTemplate may collapse it.
        /// </summary>
        private bool m_bContentVisible = true;
        readonly DispatcherTimer m_collapseTimer = new DispatcherTimer();
        private ResizablePanelDocking m_docking;
        /// <summary>
        /// Pointer position combined with the part's size at the header press; see
        /// OnHeaderMouseButtonDown_.
        /// </summary>
        private double m_headerMouseOffset;
        /// <summary>
        /// Size on the resize axis to restore on expand; written by CollapseControl_ and by
        /// ContentSizeCoerce_ while collapsed.
        /// </summary>
        private double m_previousSize;
        private readonly double m_expandFromZeroSize = 100;
        private bool m_bCanCollapse = true;
        /// <summary>
        /// Set by a left-pressed move over the header, cleared by the header's button-up.
        /// </summary>
        private bool m_bIsResizing;
        private bool m_bShowOnLoad;
        private ContentControl m_contentControl;
        private ContentControl m_headerControl;
        /// <summary>
        /// Set by a right press anywhere in the panel and consumed by the next mouse leave.
        /// </summary>
        private bool m_bUserRightClicked;
    }
}
