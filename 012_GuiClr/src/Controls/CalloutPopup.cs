/*
 * Shows any content inside a callout shape in a popup, with a tail that points at a target
 * rectangle on screen. Content, brushes and padding are dependency properties whose change
 * callbacks pass new values to an inner CalloutControl, hosted in a Grid that is the popup's
 * Child. UpdateTarget_ picks a screen-space target, measures the callout if needed, asks
 * CalloutTail which side the tail goes on, sets the callout margin to leave room for it and then
 * gives the target to the callout. It runs once after opening, or on every QueryCursor event of
 * the PlacementTarget when ShowWithQueryCursor is set; that handler is attached in OnOpened and
 * detached in OnClosed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    /// <summary>
    /// Popup's own content property is Child, so this redirects XAML child content into Content and
    /// leaves Child as the internal grid.
    /// </summary>
    [ContentProperty( "Content" )]
    public class CalloutPopup : Popup, System.IDisposable
    {
        #region data members

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register( "Content", typeof( object ), typeof( CalloutPopup ),
                new UIPropertyMetadata( null, OnContentChanged_ ) );

        public static readonly DependencyProperty FillBrushProperty =
            DependencyProperty.Register( "FillBrush", typeof( Brush ), typeof( CalloutPopup ),
                new UIPropertyMetadata( null, OnFillBrushChanged_ ) );

        /// <summary>
        /// The default of 5 never reaches the inner callout, because the callback runs only on an
        /// actual change; the callout keeps its own padding until Padding is set.
        /// </summary>
        public static readonly DependencyProperty PaddingProperty =
            DependencyProperty.Register( "Padding", typeof( Thickness ), typeof( CalloutPopup ),
                new UIPropertyMetadata( new Thickness( 5 ), OnPaddingChanged_ ) );

        /// <summary>
        /// It has no change callback and is read in OnOpened, OnClosed and UpdateTarget_, so a new
        /// value takes effect at the next open.
        /// </summary>
        public static readonly DependencyProperty ShowWithQueryCursorProperty =
            DependencyProperty.Register( "ShowWithQueryCursor", typeof( bool ), typeof( CalloutPopup ),
                new PropertyMetadata( false ) );

        public static readonly DependencyProperty StrokeBrushProperty =
            DependencyProperty.Register( "StrokeBrush", typeof( Brush ), typeof( CalloutPopup ),
                new UIPropertyMetadata( null, OnStrokeBrushChanged_ ) );

        /// <summary>
        /// m_callout draws the shape and the content; m_panel is the popup's single child and wraps
        /// it.
        /// </summary>
        private readonly CalloutControl m_callout = new CalloutControl();
        private readonly System.Windows.Controls.Grid m_panel = new System.Windows.Controls.Grid();

        /// <summary>
        /// Rect.Empty means no custom target, which lets UpdateTarget_ fall through to the other
        /// sources.
        /// </summary>
        private Rect m_customTargetRectangle = Rect.Empty;
        #endregion

        #region construction

        public CalloutPopup()
        {
            Child = m_panel;

            // CalloutGeometry draws tails up to TailSize (15) outside the callout bounds, so a
            // 15-unit margin on every side keeps the tail inside the popup; UpdateTarget_ later
            // narrows the sides for top and bottom tails.
            m_callout.Margin = new Thickness( CalloutGeometry.TailSize );
            m_panel.Children.Add( m_callout );
            m_callout.UseLayoutRounding = true;
            m_callout.SnapsToDevicePixels = true;

            // PopupAnimation only takes effect when AllowsTransparency is true, and transparency
            // also lets the area around the rounded shape and tail show through.
            AllowsTransparency = true;

            PopupAnimation = PopupAnimation.Fade;
        }

        #endregion
        #region methods

        private static void OnContentChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            var popup = ((CalloutPopup)obj);
            popup.m_callout.Content = e.NewValue;
        }

        private static void OnFillBrushChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            // A null or non-Brush value is ignored, so clearing FillBrush leaves the inner
            // callout's previous brush in place.
            var popup = obj as CalloutPopup;
            if( popup != null ) {
                var brush = e.NewValue as Brush;
                if( brush != null ) {
                    popup.m_callout.FillBrush = brush;
                }
            }
        }

        private static void OnPaddingChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            var popup = ((CalloutPopup)obj);
            popup.m_callout.Padding = (Thickness)e.NewValue;
        }

        private static void OnStrokeBrushChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            // Same rule as the fill brush: setting StrokeBrush to null does not clear the inner
            // callout's stroke.
            var popup = obj as CalloutPopup;
            if( popup != null ) {
                var brush = e.NewValue as Brush;
                if( brush != null ) {
                    popup.m_callout.StrokeBrush = brush;
                }
            }
        }

        public object Content
        {
            get
            {
                return GetValue( ContentProperty );
            }
            set
            {
                SetValue( ContentProperty, value );
            }
        }

        /// <summary>
        /// Gets or sets a custom target rectangle in absolute coordinates. When it is specified it is always used, overriding other specified targets.
        /// </summary>
        public Rect CustomTargetRectangle
        {
            get
            {
                return m_customTargetRectangle;
            }
            // This is a plain field, so setting it does not redraw anything; the new rectangle is
            // used at the next UpdateTarget_ call.
            set
            {
                m_customTargetRectangle = value;
            }
        }

        public Brush FillBrush
        {
            get
            {
                return (Brush)GetValue( FillBrushProperty );
            }
            set
            {
                SetValue( FillBrushProperty, value );
            }
        }

        public Thickness Padding
        {
            get
            {
                return (Thickness)GetValue( PaddingProperty );
            }
            set
            {
                SetValue( PaddingProperty, value );
            }
        }

        public bool ShowWithQueryCursor
        {
            get
            {
                return (bool)GetValue( ShowWithQueryCursorProperty );
            }
            set
            {
                SetValue( ShowWithQueryCursorProperty, value );
            }
        }

        public Brush StrokeBrush
        {
            get
            {
                return (Brush)GetValue( StrokeBrushProperty );
            }
            set
            {
                SetValue( StrokeBrushProperty, value );
            }
        }

        protected override void OnClosed( System.EventArgs e )
        {
            if( ShowWithQueryCursor ) {
                // The handler is removed from the PlacementTarget as it is at closing time.
                var target = PlacementTarget;
                if( target != null ) {
                    target.QueryCursor -= OnQueryCursor_;
                }
            }

            base.OnClosed( e );
        }

        protected override void OnMouseLeftButtonDown( System.Windows.Input.MouseButtonEventArgs e )
        {
            // A double click is marked handled and not passed to the base Popup; single clicks go
            // through as usual.
            if( e.ClickCount == 2 ) {
                e.Handled = true;
            } else {
                base.OnMouseLeftButtonDown( e );
            }
        }

        protected override void OnOpened( System.EventArgs e )
        {
            if( ShowWithQueryCursor ) {
                var target = PlacementTarget;
                if( target != null ) {
                    // The handler is attached before base.OnOpened, so cursor queries that arrive
                    // once the popup is shown already update the tail.
                    target.QueryCursor += OnQueryCursor_;
                }
            }

            base.OnOpened( e );

            // When ShowWithQueryCursor is set, the QueryCursor handler makes the updates instead
            // of this single call.
            if( !ShowWithQueryCursor ) {
                UpdateTarget_();
            }
        }

        protected void UpdateTarget_()
        {
            // If the child is not shown with in any presentation source we can't update.
            if( PresentationSource.FromVisual( m_callout ) == null ) {
                // PointToScreen, used below, throws InvalidOperationException for a visual that
                // has no presentation source, hence this early exit.
                return;
            }

            // Stays Empty unless a branch below sets it; the ShowWithQueryCursor branch leaves it
            // Empty.
            Rect targetRect = Rect.Empty;

            // If a custom target rect is specified, then it overrides existing targets.
            if( !CustomTargetRectangle.IsEmpty ) {
                targetRect = CustomTargetRectangle;
            } else {
                // NOTE: it has to be checked in this order
                if( Parent != null && Parent is UIElement && !PlacementRectangle.IsEmpty ) {
                    // PlacementRectangle is in the parent's coordinates, so its two corners are
                    // converted to screen points separately and the new Rect spans them.
                    var parent = Parent as UIElement;
                    targetRect = new Rect(
                        parent.PointToScreen( PlacementRectangle.TopLeft ),
                        parent.PointToScreen( PlacementRectangle.BottomRight ) );
                } else if( ShowWithQueryCursor ) {
                    HorizontalOffset += 0.1;
                    HorizontalOffset += -0.1; // This is a hack to force the popup to reposition itself so the tail is repositioned.
                } else if( PlacementTarget != null ) {
                    // Uses the PlacementTarget's whole render area, placed at its top-left corner
                    // in screen coordinates.
                    targetRect = new Rect( PlacementTarget.PointToScreen( new Point( 0, 0 ) ), PlacementTarget.RenderSize );
                }
            }

            // When the size of the popup is empty, we have to do a measure pass to calculate the desired size so that we can update the tail.
            if( m_panel.DesiredSize.IsEmpty || m_panel.DesiredSize.Width == 0 || m_panel.DesiredSize.Height == 0 ) {
                // Measuring with unbounded space yields the content's natural size, which the
                // callout's DesiredSize below relies on.
                m_panel.Measure( new Size( double.PositiveInfinity, double.PositiveInfinity ) );
            }

            // Builds the popup's own area in screen coordinates, matching targetRect, so
            // CalloutTail can compare the two.
            Rect popupRect = new Rect( m_callout.PointToScreen( new Point( 0, 0 ) ), m_callout.DesiredSize );

            var tail = CalloutTail.Create( targetRect, popupRect, false );

            var margin = new Thickness( CalloutGeometry.TailSize );
            // Top or bottom tails get 8 on the left and right and 15 on the top and bottom; Left
            // and Right get 15 all round, and any other side keeps the uniform 15 set above.
            switch( tail.Side ) {
                case CalloutTailSide.Top:
                case CalloutTailSide.Bottom:
                    // Make sure the left and right edge is equivalent to half a tail on each side to accomodate the rounded corners, especially when the tail is very close to one of the edges.
                    var offset = 8;
                    margin = new Thickness( offset, CalloutGeometry.TailSize, offset, CalloutGeometry.TailSize );
                    break;
                case CalloutTailSide.Left:
                case CalloutTailSide.Right:
                    margin = new Thickness( CalloutGeometry.TailSize );
                    break;
            }

            m_callout.Margin = margin;

            // We have to forcefully calculate the post the margin to make sure that the callout is measured properly before we position it.
            UpdateLayout();

            // Assigned last, after the layout pass, so the callout works from its final position.
            m_callout.ScreenTargetRectangle = targetRect;
        }

        private void OnQueryCursor_( object sender, System.Windows.Input.QueryCursorEventArgs e )
        {
            UpdateTarget_();
        }

        // IDisposable
        public void Dispose()
        {
            // Clears the callout's Effect and passes the callout, the panel and any
            // FrameworkElement content to ControlOps.DisposeChildren.
            if( m_callout != null ) {
                m_callout.Effect = null;

                ControlOps.DisposeChildren( m_callout );
            }

            if( m_panel != null ) {
                ControlOps.DisposeChildren( m_panel );
            }

            var fe = Content as FrameworkElement;
            if( fe != null ) {
                ControlOps.DisposeChildren( fe );
            }
        }

        #endregion
    }
}
