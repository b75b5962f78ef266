/*
 * Draws and drives an owner-painted vertical scrollbar for WinForms: a track, a proportional thumb
 * and two 15 px arrow buttons, coloured from theme resources. Value and the pixel position
 * m_thumbTop are kept in step both ways: the Value setter maps a value to a thumb top, while
 * dragging and arrow clicks move the thumb in pixels and map back through ValueAtThumbTop_.
 * OnPaint lays out the button and thumb rectangles, so hit tests and layout math use the sizes
 * from the latest paint. Mouse handlers update RectangleWithState states for hover and pressed
 * feedback and raise ValueChanged and Scroll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EagleClr;
using GuiClr.Res;
using GuiClr.Utils;

namespace GuiClr.App
{
    /// <summary>
    /// Custom Vertical Scrollbar
    /// </summary>
    public class CustomVScrollbar : UserControl
    {
        #region Fields

        protected bool m_autoSize;

        protected SolidBrush m_trackColor;
        protected RectangleWithState m_downArrow;
        protected SolidBrush m_hoverColor;
        /// <summary>
        /// Thumb top in pixels, measured down from the bottom of the up button; the mouse handlers
        /// keep it within 0 to track height minus thumb height, while the Value setter does not
        /// clamp it.
        /// </summary>
        protected int m_thumbTop;
        /// <summary>
        /// LargeChange sizes the thumb and also trims the reachable range: with these defaults
        /// Value runs from 0 to 100 - 0 - 10 = 90.
        /// </summary>
        protected int m_largeChange = 10;
        protected int m_maximum = 100;
        protected int m_minimum;
        protected SolidBrush m_normalColor;
        protected SolidBrush m_pressedColor;
        /// <summary>
        /// Arrow clicks move m_thumbTop by SmallChange pixels and derive Value from the new
        /// position, so one click is one pixel with this default.
        /// </summary>
        protected int m_smallChange = 1;
        protected RectangleWithState m_thumb;
        protected SolidBrush m_thumbColor;
        protected RectangleWithState m_upArrow;
        protected int m_value;
        private const int k_arrowBoxHeight = 15;
        /// <summary>
        /// Distance from the thumb top to the point where it was grabbed, kept so dragging does not
        /// snap the thumb's top to the cursor.
        /// </summary>
        private int m_clickPoint;
        private bool m_isThumbDown;
        /// <summary>
        /// Set on the first mouse move after the thumb is pressed; both flags are cleared on mouse
        /// up.
        /// </summary>
        private bool m_isThumbDragging;
        private const int k_minThumbHeight = 15;
        /// <summary>
        /// Height between the two arrow buttons, refreshed by GetThumbHeight_ and by the Value
        /// setter.
        /// </summary>
        private int m_trackHeight;
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CustomVScrollbar()
        {
            InitializeComponent();
            // ResizeRedraw repaints on every resize, and painting everything in WM_PAINT into a
            // double buffer avoids flicker.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);


            ApplyColors_();

            // New rectangles are empty until the first paint, so the width and minimum size below
            // come out 0 wide and as tall as the thumb, at least 15 px.
            UpButton = new RectangleWithState();
            DownButton = new RectangleWithState();
            Thumb = new RectangleWithState();

            Width = UpButton.Rectangle.Width;
            MinimumSize = new Size(UpButton.Rectangle.Width, UpButton.Rectangle.Height + DownButton.Rectangle.Height + GetThumbHeight_());

        }

        #endregion Constructors 

        #region Events (2) 

        public event EventHandler Scroll;

        public event EventHandler ValueChanged;

        #endregion Events 

        #region Properties

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;

                // The up-button width equals the control width from the last paint, or 0 before
                // any paint.
                if (base.AutoSize)
                {
                    Width = m_upArrow.Rectangle.Width;
                }
            }
        }

        public RectangleWithState DownButton
        {
            get
            {
                return m_downArrow;
            }
            set
            {
                m_downArrow = value;
            }
        }

        /// <summary>
        /// Changing the range or step sizes only repaints; m_thumbTop is recomputed from Value only
        /// when Value is next assigned.
        /// </summary>
        public int LargeChange
        {
            get
            {
                return m_largeChange;
            }
            set
            {
                m_largeChange = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return m_maximum;
            }
            set
            {
                m_maximum = value;
                Invalidate();
            }
        }

        public int Minimum
        {
            get
            {
                return m_minimum;
            }
            set
            {
                m_minimum = value;
                Invalidate();
            }
        }

        public int SmallChange
        {
            get
            {
                return m_smallChange;
            }
            set
            {
                m_smallChange = value;
                Invalidate();
            }
        }

        public RectangleWithState Thumb
        {
            get
            {
                return m_thumb;
            }
            set
            {
                m_thumb = value;
            }
        }

        public RectangleWithState UpButton
        {
            get
            {
                return m_upArrow;
            }
            set
            {
                m_upArrow = value;
            }
        }

        public int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                // Setting Value moves the thumb but raises neither ValueChanged nor Scroll, and
                // the value is not clamped, so values outside Minimum to Maximum - LargeChange
                // place the thumb outside the track.
                m_value = value;
                m_trackHeight = Height - (UpButton.Rectangle.Height + DownButton.Rectangle.Height);
                var thumbHeight = GetThumbHeight_();
                var totalHeight = m_trackHeight - thumbHeight;
                // Example with Height 213, 15 px buttons and the defaults: track 183, thumb 18,
                // travel 165, range 90; Value 45 gives 0.5 × 165 = 82.5, truncated to a thumb top
                // of 82.
                var maxValue = Maximum - Minimum - LargeChange;
                var dec = 0.0f;
                // A zero range leaves dec at 0, which parks the thumb at the top instead of
                // dividing by zero.
                if (maxValue != 0)
                {
                    dec = (float)(m_value - Minimum) / (float)(maxValue);
                }
                var result = dec * totalHeight;

                m_thumbTop = (Int32)result;

                Invalidate();

            }
        }

        #endregion Properties 

        #region Methods
        /// <summary>
        /// Reloads the theme brushes and repaints; call it after the theme resources change.
        /// </summary>
        public void OnThemeChanged()
        {
            ApplyColors_();
            Invalidate();
        }

        /// <summary>
        /// Overriden OnPaint event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnPaint( PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The buttons are drawn last so they cover both ends of the track, and their
            // rectangles are recomputed there, so geometry read elsewhere reflects the latest
            // paint.
            DrawTrack_(e.Graphics);
            DrawThumb_(e.Graphics);
            DrawButtons_(e.Graphics);

        }

        /// <summary>
        /// Draw the scrollbar track.
        /// </summary>
        /// <param name="graphics">Control graphics.</param>
        private void DrawTrack_( Graphics graphics)
        {
              // The fill starts below the up button and is Height minus the down button tall, so
              // it reaches the bottom edge; the down button drawn afterwards covers its last rows.
              graphics.FillRectangle(m_trackColor, new Rectangle(0, UpButton.Rectangle.Height, Width, Height - DownButton.Rectangle.Height));
        }

        /// <summary>
        /// Draws the down scrollbar button.
        /// </summary>
        /// <param name="graphics">Control graphics.</param>
        private void DrawDown_( Graphics graphics)
        {
            var brush = GetStateColor_(DownButton.State);

            GraphicsOps.DrawScrollbarButton(graphics, DownButton.Rectangle, ArrowDirection.Down, brush);
           
        }

        /// <summary>
        /// Draws the scrollbar thumb.
        /// </summary>
        /// <param name="graphics">Control graphics.</param>
        private void DrawThumb_( Graphics graphics)
        {
            int heightOfThumb = GetThumbHeight_();

            var topOfButton = UpButton.Rectangle.Height;
            // Shifts the thumb by the change in thumb height since the previous paint divided by
            // 2.2: an unchanged height gives 0, while growing from 20 to 30 px gives 10 / 2.2 =
            // 4.5, truncated to 4.
            int recessedThumbHeight = (int)((heightOfThumb - Thumb.Rectangle.Height) / 2.2f);
            // m_thumbTop calculated in the thumb movement functions
            var standardTop = m_thumbTop;
            var pushBelowButton = standardTop + topOfButton;
            var recessedThumbTop = pushBelowButton + recessedThumbHeight;

            int x = 0;
            int y = recessedThumbTop;
            int height = heightOfThumb;
            int width = Width;
            // This stored rectangle, including that shift, is what OnMouseMove_ and OnMouseUp_
            // hit-test against.
            Thumb.Rectangle = new Rectangle(new Point(x, y), new Size(width, height));

            var brush = GetStateColor_(Thumb.State);


            GraphicsOps.DrawScrollbarThumb(graphics, Thumb.Rectangle, brush);
        }

        private void DrawButtons_( Graphics graphics)
        {
            // Down Arrow
            int x = 0;
            // Both buttons are 15 px tall and span the full width, pinned to the bottom and top
            // edges.
            int y = Height - k_arrowBoxHeight;
            int height = k_arrowBoxHeight;
            int width = Width;
            DownButton.Rectangle = new Rectangle(new Point(x, y), new Size(width, height));
            // Up arrow
            x = 0;
            y = 0;
            height = k_arrowBoxHeight;
            width = Width;
            UpButton.Rectangle = new Rectangle(new Point(x, y), new Size(width, height));

            DrawUp_(graphics);
            // Draw the buttons
            DrawDown_(graphics);
        }

        /// <summary>
        /// Draws the up scrollbar button.
        /// </summary>
        /// <param name="graphics">Control graphics.</param>
        private void DrawUp_( Graphics graphics)
        {
            var brush = GetStateColor_(UpButton.State);

            GraphicsOps.DrawScrollbarButton(graphics, UpButton.Rectangle, ArrowDirection.Up, brush);
           
        }

        /// <summary>
        /// Gets thumb height as calculated by LargeChange, Maximum, and control size.
        /// </summary>
        private int GetThumbHeight_()
        {
            // Example: Height 213 with 15 px buttons gives track 183; LargeChange 10 over Maximum
            // 100 gives 18.3, truncated to 18. The 15 px minimum is applied last, so a track
            // shorter than 15 px still gets a 15 px thumb.
            m_trackHeight = Height - (UpButton.Rectangle.Height + DownButton.Rectangle.Height);

            int thumbHeight = (int)(((float)LargeChange / (float)Maximum) * m_trackHeight);
            if (thumbHeight > m_trackHeight)
            {
                thumbHeight = m_trackHeight;
            }

            if (thumbHeight < k_minThumbHeight)
            {
                thumbHeight = k_minThumbHeight;
            }
            return thumbHeight;
        }

        /// <summary>
        /// Maps the thumb top back to a value from Minimum to Maximum - LargeChange, over the given
        /// thumb travel in pixels; the result is truncated.
        /// </summary>
        private Int32 ValueAtThumbTop_(int travel)
        {
            // Both callers pass the thumb travel only after checking that it is positive.
            float result = Minimum + (((float)m_thumbTop / travel) * (Maximum - Minimum - LargeChange));
            return (Int32)result;
        }

        /// <summary>
        /// Gets brush color for the given scrollbar region based on state.
        /// </summary>
        /// <param name="state">Scrollbar element state.</param>
        private SolidBrush GetStateColor_( RectangleState state)
        {
            // Unknown states get a new transparent brush; the three known states return the
            // control's shared brushes, which are reused on every paint.
            SolidBrush brush = new SolidBrush(Color.Transparent);
            switch (state)
            {
                case RectangleState.Normal: brush = m_normalColor;
                    break;
                case RectangleState.Pressed: brush = m_pressedColor;
                    break;
                case RectangleState.Hover: brush = m_hoverColor;
                    break;
                default: break;
            }
            return brush;
        }

        /// <summary>
        /// Hooks the four mouse handlers that drive hover, press and drag.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "CustomVScrollbar";
            MouseDown += OnMouseDown_;
            MouseMove += OnMouseMove_;
            MouseUp += OnMouseUp_;
            MouseLeave += OnMouseLeave_;
            ResumeLayout(false);
        }

        /// <summary>
        /// Moves the thumb up or down based on the Y coordinate.
        /// </summary>
        /// <param name="y">Y coordinate where thumb is to be moved.</param>
        private void MoveThumb_(int y)
        {
            // Total number of items that can be scrolled.
            int totalItems = Maximum - Minimum;
            // Available space to move the thumb.
            int controlHeight = Height;
            var topOfButton = UpButton.Rectangle.Height;
            var bottomOfButton = DownButton.Rectangle.Height;
            int availableControlHeight = controlHeight - (topOfButton + bottomOfButton);
            // Height of the thumb and the difference between thumb and control
            // height.
            int thumbHeight = GetThumbHeight_();
            int offset = m_clickPoint;
            int heightDifference = availableControlHeight - thumbHeight;

            // Dragging does nothing unless the thumb was pressed, Maximum exceeds Minimum and the
            // thumb has room to travel.
            if (m_isThumbDown && totalItems > 0 && heightDifference > 0)
            {
                // Subtracting the grab offset keeps the grabbed point under the cursor; positions
                // past either end are clamped to 0 or to the travel.
                var thumbTop = y - (topOfButton + offset);

                // If the thumb is above the up button, it should stay at 0.  
                // Declare here and use in the bottom calculation of value and invalidation.
                if (thumbTop < 0)
                {
                    m_thumbTop = thumbTop = 0;
                }

                // If the thumb is below the down button, it should stay below.  
                // Declare here and use in the bottom calculation of value and invalidation.
                else if (thumbTop > heightDifference)
                {
                    m_thumbTop = thumbTop = heightDifference;
                }
                else
                {
                    m_thumbTop = y - (topOfButton + offset);
                }

                // Maps the thumb top back to a value from Minimum to Maximum - LargeChange. For example, top
                // 76 of 153 px with range 90 gives 44.7, truncated to 44.
                m_value = ValueAtThumbTop_(heightDifference);

                Application.DoEvents();
                Invalidate();

            }
        }

        /// <summary>
        /// Mouse down event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMouseDown_(object sender,  MouseEventArgs e)
        {
            // All three states are reset first, so only the region under the cursor ends up
            // pressed.
            Thumb.State = RectangleState.Normal;
            UpButton.State = RectangleState.Normal;
            DownButton.State = RectangleState.Normal;

            // Uses the current cursor position rather than the event's coordinates.
            Point mousePoint = PointToClient(Cursor.Position);
            int controlHeight = Height;
            var topOfButton = UpButton.Rectangle.Height;
            var bottomOfButton = DownButton.Rectangle.Height;
            int availableControlHeight =
                controlHeight - (topOfButton + bottomOfButton);
            int thumbHeight = GetThumbHeight_();
            var thumbTop = m_thumbTop;
            var thumbTopBelowButton = thumbTop + topOfButton;
            // The hit rectangle is built from m_thumbTop and the current thumb height, without the
            // paint-time shift applied in DrawThumb_.
            Rectangle thumbRect = new Rectangle(new Point(0, thumbTopBelowButton), new Size(Thumb.Rectangle.Width, thumbHeight));

            // Check if thumb pressed, if yes, raise events.
            if (thumbRect.Contains(mousePoint))
            {
                m_clickPoint = mousePoint.Y - (thumbTopBelowButton);
                m_isThumbDown = true;
                Thumb.State = RectangleState.Pressed;

                // Pressing the thumb raises ValueChanged and Scroll even though Value has not
                // changed yet.
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }

                if (Scroll != null)
                {
                    Scroll(this, new EventArgs());
                }

                Invalidate();
            }

            // Check if up button pressed, if yes move the thumb up and raise events.
            Rectangle upButton = new Rectangle(new Point(0, 0), new Size(UpButton.Rectangle.Width, UpButton.Rectangle.Height));
            if (upButton.Contains(mousePoint))
            {
                // The arrows act only when LargeChange leaves a positive range and the thumb has
                // room to travel.
                int totalItems = Maximum - Minimum - LargeChange;
                int availableMove =
                    availableControlHeight - thumbHeight;
                if (totalItems > 0 && availableMove > 0)
                {
                    if (m_thumbTop - SmallChange < 0)
                    {
                        m_thumbTop = 0;
                    }
                    else
                    {
                        // Example with travel 165 and range 90: a thumb top of 5 steps to 4, and
                        // Value becomes 4 / 165 × 90 = 2.18, truncated to 2.
                        m_thumbTop -= SmallChange;
                    }
                    m_value = ValueAtThumbTop_(availableMove);
                    UpButton.State = RectangleState.Pressed;

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                    if (Scroll != null)
                    {
                        Scroll(this, new EventArgs());
                    }
                    Invalidate();
                }
            }

            // Down Arrow Handling logic:
            Rectangle downButton = new Rectangle(new Point(0, UpButton.Rectangle.Height + availableControlHeight), new Size(UpButton.Rectangle.Width, UpButton.Rectangle.Height));
            // The down hit box sits directly below the track and reuses the up button's width and
            // height.
            if (downButton.Contains(mousePoint))
            {
                int totalItems = Maximum - Minimum - LargeChange;
                int availableMove =
                    availableControlHeight - thumbHeight;
                if (totalItems > 0 && availableMove > 0)
                {
                    // Stepping past the travel clamps the thumb to the bottom, which maps to
                    // Maximum - LargeChange.
                    if (m_thumbTop + SmallChange > availableMove)
                    {
                        m_thumbTop = availableMove;
                    }
                    else
                    {
                        m_thumbTop += SmallChange;
                    }
                    m_value = ValueAtThumbTop_(availableMove);
                    DownButton.State = RectangleState.Pressed;

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }

                    if (Scroll != null)
                    {
                        Scroll(this, new EventArgs());
                    }

                    Invalidate();
                }
            }

            
        }

        /// <summary>
        /// Mouse leave event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMouseLeave_(object sender, EventArgs e)
        {
            // Leaving resets only the arrow states; the thumb keeps whatever state it had.
            UpButton.State = RectangleState.Normal;
            DownButton.State = RectangleState.Normal;
            Invalidate();
        }

        /// <summary>
        /// Mouse move event handling.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMouseMove_(object sender, MouseEventArgs e)
        {
            UpButton.State = RectangleState.Normal;
            DownButton.State = RectangleState.Normal;
            // A press turns the next move into a drag, which continues until mouse up even if the
            // cursor leaves the thumb.
            if (m_isThumbDown)
            {
                m_isThumbDragging = true;
            }

            if (m_isThumbDragging)
            {
                MoveThumb_(e.Y);
            }



            // Hover tests use the rectangles stored by the last paint.
            Rectangle thumb = new Rectangle(Thumb.Rectangle.Location, new Size(Thumb.Rectangle.Width, Thumb.Rectangle.Height));

            if (thumb.Contains(e.X, e.Y))
            {
                if (m_isThumbDragging)
                {
                    Thumb.State = RectangleState.Pressed;
                }
                else
                {
                    Thumb.State = RectangleState.Hover;
                }
            }

            Rectangle downArrow = new Rectangle(DownButton.Rectangle.Location, new Size(DownButton.Rectangle.Width, DownButton.Rectangle.Height));

            if (downArrow.Contains(e.X, e.Y))
            {
                DownButton.State = RectangleState.Hover;
            }

            Rectangle upArrow = new Rectangle(UpButton.Rectangle.Location, new Size(UpButton.Rectangle.Width, UpButton.Rectangle.Height));

            if (upArrow.Contains(e.X, e.Y))
            {
                UpButton.State = RectangleState.Hover;
            }

            // Both events fire on every mouse move over the control, whether or not the thumb
            // moved.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }

            if (Scroll != null)
            {
                Scroll(this, new EventArgs());
            }

        }

        /// <summary>
        /// Mouse up event handling.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMouseUp_(object sender, MouseEventArgs e)
        {
            Thumb.State = RectangleState.Normal;
            UpButton.State = RectangleState.Normal;
            DownButton.State = RectangleState.Normal;
            // Releasing ends any drag; states are then set to hover for whichever region the
            // cursor rests on.
            m_isThumbDown = false;
            m_isThumbDragging = false;

            Rectangle thumb = new Rectangle(Thumb.Rectangle.Location, new Size(Thumb.Rectangle.Width, Thumb.Rectangle.Height));

            if (thumb.Contains(e.X, e.Y))
            {
                Thumb.State = RectangleState.Hover;
            }

            Rectangle downArrow = new Rectangle(DownButton.Rectangle.Location, new Size(DownButton.Rectangle.Width, DownButton.Rectangle.Height));
            
            if (downArrow.Contains(e.X, e.Y))
            {
                DownButton.State = RectangleState.Hover;
            }

            Rectangle upArrow = new Rectangle(UpButton.Rectangle.Location, new Size(UpButton.Rectangle.Width, UpButton.Rectangle.Height));
           
            if (upArrow.Contains(e.X, e.Y))
            {
                UpButton.State = RectangleState.Hover;
            }

            Invalidate();
        }

        private void ApplyColors_()
        {
            // Creates fresh brushes from theme resources on each call; the thumb colour shares the
            // normal-state brush.
            m_hoverColor = new SolidBrush(ResourceLoader.GetColor("Timeline_Scrollbar_Hover_Background"));
            m_pressedColor = new SolidBrush(ResourceLoader.GetColor("Timeline_Scrollbar_Pressed_Background"));
            m_normalColor = new SolidBrush(ResourceLoader.GetColor("Timeline_Scrollbar_Normal_Background"));
            m_trackColor = new SolidBrush(ResourceLoader.GetColor("Timeline_ScrollbarBackground_Hover_Background"));
            m_thumbColor = m_normalColor;
        }
        #endregion Methods 
    }

    /// <summary>
    /// Pairs a rectangle with its visual state; as a class it is shared by reference, so state set
    /// through Thumb, UpButton or DownButton changes the stored instance.
    /// </summary>
    public class RectangleWithState
    {
        #region Properties (2) 

        public Rectangle Rectangle { get; set; }

        public RectangleState State { get; set; }

        #endregion Properties 

        #region Constructors (1)

        /// <summary>
        /// Rectangle starts empty and is filled in during painting.
        /// </summary>
        public RectangleWithState()
        {
            State = RectangleState.Normal;
        }

        #endregion Constructors 
    }
}
