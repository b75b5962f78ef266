/*
 * A horizontal scroll bar whose position and thumb size are fractions from 0 to 1, so a range of
 * any size maps onto it. Value is the thumb's left edge and Percent is its width, and the setters
 * keep Value + Percent at most 1. Mouse handlers switch m_state, RecalcRectangles_ turns the
 * fractions into button, track and thumb rectangles, and the draw methods paint from those
 * rectangles and the state. Button and track presses repeat through m_timer. A thumb drag hides
 * the real cursor, pins it to the thumb and shows a CursorWindow with the cursor's image instead.
 * Scroll fires only for changes driven by the mouse.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace GuiClr.Base.Controls
{
    public partial class LargeRangeScrollBar : Control
    {
        /// <summary>
        /// Interaction states: at most one part of the bar is hot or pressed at a time, and each
        /// draw method picks its visual state from this value.
        /// </summary>
        private enum State
        {
            normal,
            hot,
            dragging,
            jumpingLeft,
            jumpingRight,
            leftButtonHot,
            leftButtonPressed,
            rightButtonHot,
            rightButtonPressed
        }

        /// <summary>
        /// Setting Value goes through SetValue_ without raising Scroll, so code that syncs the bar
        /// to its content does not get its own change echoed back. The value is clamped to [0, 1 -
        /// Percent].
        /// </summary>
        public double Value
        {
            get
            {
                return m_value;
            }
            set
            {
                SetValue_(value, false);
            }
        }
        /// <summary>
        /// Thumb width as a fraction of the track. Changing it never raises Scroll, even when Value
        /// has to be pulled back to keep the thumb inside the track.
        /// </summary>
        public double Percent
        {
            get
            {
                return m_percent;
            }
            set
            {
                // The value is clamped into [0, 1] before the comparison, so repeated out-of-range
                // sets compare equal and do nothing.
                if (value < 0d)
                    value = 0d;
                else if (value > 1d)
                    value = 1d;
                if (m_percent != value)
                {
                    m_percent = value;
                    // This keeps Value + Percent <= 1. With Value at 0.95, setting Percent to 0.1
                    // moves Value to 0.9.
                    if (m_value + value > 1d)
                        m_value = 1d - value;
                    RecalcRectangles_();
                    Invalidate();
                }                
            }
        }
        /// <summary>
        /// True only from a press on the thumb until that drag ends, either on mouse up or on
        /// capture loss.
        /// </summary>
        public bool Dragging
        {
            get => m_state == State.dragging;
        }

        /// <summary>
        /// Raised after Value changes because of a drag, an arrow press or a track press. It is not
        /// raised by the Value or Percent setters.
        /// </summary>
        public event EventHandler Scroll;

        protected override void OnPaint(PaintEventArgs e)
        {
            // The thumb is painted last so that it sits over the track halves.
            base.OnPaint(e);
            DrawTrack_(e.Graphics);
            DrawButtons_(e.Graphics);
            DrawThumb_(e.Graphics);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Every rectangle depends on ClientSize, so the layout is redone before repainting.
            base.OnSizeChanged(e);
            RecalcRectangles_();
            Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A second press during a drag is ignored.
            if (m_state != State.dragging)
            {
                if (m_thumbRectangle.Contains(e.Location))
                {
                    var location = e.Location;
                    StartDragging_(ref location);
                }
                else
                {
                    // Hit-test order is left button, right button, then the track on either side
                    // of the thumb. A click outside all of them keeps the current state, and
                    // OnTimer_ then does nothing for it.
                    if (m_leftButtonRectangle.Contains(e.Location))
                        m_state = State.leftButtonPressed;
                    else if (m_rightButtonRectangle.Contains(e.Location))
                        m_state = State.rightButtonPressed;
                    else if (m_leftTrackRectangle.Contains(e.Location))
                        m_state = State.jumpingLeft;
                    else if (m_rightTrackRectangle.Contains(e.Location))
                        m_state = State.jumpingRight;
                    // The first step happens at once through OnTimer_. The 500 ms interval is only
                    // the delay before auto-repeat, which OnTimerTick_ then shortens to 100 ms.
                    m_timer.Enabled = true;
                    m_timer.Interval = 500;
                    // This is the track fraction under the pointer; track paging stops once the
                    // thumb reaches it.
                    m_jumpPosition = PositionToValue_(e.X);
                    OnTimer_();
                }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any drag is ended first so the cursor is shown again. The control then re-hit-tests
            // so the part under the pointer is drawn hot right away.
            EndDragging_();
            m_state = GetStateFromLocation_(e.Location);
            m_timer.Enabled = false;
            Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            switch (m_state)
            {
                case State.dragging:
                    {
                        Point holder;
                        // Screen coordinates are used because the cursor is moved back onto the
                        // thumb after each step, and the delta is measured from where it was last
                        // placed.
                        var mpos = PointToScreen(e.Location);
                        if (mpos.X != m_lastMovingPosition)
                        {
                            var pos = mpos.X - m_lastMovingPosition;
                            // The delta becomes a fraction of the track between the buttons and is
                            // scaled by Percent, so a pointer move across the whole track shifts
                            // Value by one thumb width. Example: a 200 px track, Percent 0.1 and a
                            // 20 px move give posPercent 0.1, so Value rises by 0.01.
                            var posPercent = (double)pos / (m_rightTrackRectangle.Right - m_leftTrackRectangle.Left);
                            SetValue_(m_percent * posPercent + m_value, true);
                            // The hidden real cursor is put back at the spot on the thumb where
                            // the drag began. The CursorWindow image is moved so that its hot spot
                            // lands on that spot.
                            var np = new Point(m_movingOffset.X + m_thumbRectangle.X, m_movingOffset.Y + m_thumbRectangle.Top);
                            var pt = PointToScreen(np);
                            holder = pt;
                            Cursor.Position = pt;
                            var ptLocation = new Point(holder.X - m_cursorHotSpot.X, holder.Y - m_cursorHotSpot.Y);
                            m_pCursor.Location = ptLocation;
                            // Recording the warped X means a move event at that spot has a zero
                            // delta and changes nothing.
                            m_lastMovingPosition = holder.X;
                        }
                        break;
                    }
                case State.jumpingLeft:
                case State.jumpingRight:
                    // The pointer is followed while a track press repeats, so paging stops
                    // wherever the pointer is now.
                    m_jumpPosition = PositionToValue_(e.X);
                    break;
                case State.leftButtonPressed:
                case State.rightButtonPressed:
                    // Arrow presses ignore movement; the timer keeps stepping until release or
                    // capture loss.
                    break;
                default:
                    {
                        // Hover tracking repaints only when the hot part changes.
                        var m = GetStateFromLocation_(e.Location);
                        if (m_state != m)
                        {
                            m_state = m;
                            Invalidate();
                        }
                        break;
                    }
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Only hover states are cleared here. Pressed and dragging states end on mouse up or
            // capture loss instead.
            base.OnMouseLeave(e);
            switch (m_state)
            {
                case State.hot:
                case State.rightButtonHot:
                case State.leftButtonHot:
                    m_state = State.normal;
                    Invalidate();
                    break;
            }
        }
        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            // Capture loss ends a drag and stops auto-repeat just like a release does, and any
            // pressed or paging state falls back to normal.
            base.OnMouseCaptureChanged(e);
            EndDragging_();
            m_timer.Enabled = false;
            switch (m_state)
            {
                case State.leftButtonPressed:
                case State.rightButtonPressed:
                case State.jumpingLeft:
                case State.jumpingRight:
                    m_state = State.normal;
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Sizes come from the system scroll bar metrics. The bar starts at Value 0 with a thumb
        /// one tenth of the track wide. Double buffering with user paint keeps the three-step paint
        /// from flickering.
        /// </summary>
        private void Construct_()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            m_minimumThumbWidth = SystemInformation.HorizontalScrollBarThumbWidth;
            m_buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
            Height = SystemInformation.HorizontalScrollBarHeight;
            m_lastMovingPosition = 0;
            m_percent = 0.1;
            m_value = 0d;
            m_state = State.normal;
            m_timer.Enabled = false;
            // The Tick handler is removed again by Destruct_ during Dispose.
            m_timer.Tick += OnTimerTick_;
            RecalcRectangles_();
        }
        private void Destruct_()
        {
            m_timer.Tick -= OnTimerTick_;
        }

        /// <summary>
        /// With visual styles the themed track halves are drawn; otherwise both halves use a 50%
        /// hatch of two system colours. Either way, the half being paged is shown as pressed, drawn
        /// dark in the fallback.
        /// </summary>
        private void DrawTrack_(Graphics pGraphics)
        {
            HatchBrush pHatchBrush = null;
            if (ScrollBarRenderer.IsSupported)
            {
                var leftTrackState = ScrollBarState.Normal;
                var rightTrackState = ScrollBarState.Normal;
                switch (m_state)
                {
                    case State.jumpingLeft:
                        leftTrackState = ScrollBarState.Pressed;
                        break;
                    case State.jumpingRight:
                        rightTrackState = ScrollBarState.Pressed;
                        break;
                }
                ScrollBarRenderer.DrawLeftHorizontalTrack(pGraphics, m_leftTrackRectangle, leftTrackState);
                ScrollBarRenderer.DrawRightHorizontalTrack(pGraphics, m_rightTrackRectangle, rightTrackState);
            }
            else
            {
                var bkColor = SystemColors.ControlLightLight;
                var hatchColor = SystemColors.Control;
                // The using block disposes only the hatch brush it creates; the system brush is
                // shared and is only picked, not created.
                using (pHatchBrush = new HatchBrush(HatchStyle.Percent50, hatchColor, bkColor))
                {
                    var brush = m_state == State.jumpingLeft ? SystemBrushes.ControlDarkDark : (Brush)pHatchBrush;
                    pGraphics.FillRectangle(brush, m_leftTrackRectangle);
                    brush = m_state == State.jumpingRight ? SystemBrushes.ControlDarkDark : (Brush)pHatchBrush;
                    pGraphics.FillRectangle(brush, m_rightTrackRectangle);
                }
            }
        }
        /// <summary>
        /// Themed drawing has hot and pressed arrow states. The classic fallback shows only the
        /// pressed state, drawn flat.
        /// </summary>
        private void DrawButtons_(Graphics pGraphics)
        {
            if (ScrollBarRenderer.IsSupported)
            {
                var leftState = ScrollBarArrowButtonState.LeftNormal;
                var rightState = ScrollBarArrowButtonState.RightNormal;
                switch (m_state)
                {
                    case State.leftButtonHot:
                        leftState = ScrollBarArrowButtonState.LeftHot;
                        break;
                    case State.leftButtonPressed:
                        leftState = ScrollBarArrowButtonState.LeftPressed;
                        break;
                    case State.rightButtonHot:
                        rightState = ScrollBarArrowButtonState.RightHot;
                        break;
                    case State.rightButtonPressed:
                        rightState = ScrollBarArrowButtonState.RightPressed;
                        break;
                }
                ScrollBarRenderer.DrawArrowButton(pGraphics, m_leftButtonRectangle, leftState);
                ScrollBarRenderer.DrawArrowButton(pGraphics, m_rightButtonRectangle, rightState);
            }
            else
            {
                ButtonState leftState = ButtonState.Normal, rightState = ButtonState.Normal;
                switch (m_state)
                {
                    case State.leftButtonPressed:
                        leftState = ButtonState.Flat;
                        break;
                    case State.rightButtonPressed:
                        rightState = ButtonState.Flat;
                        break;
                }
                ControlPaint.DrawScrollButton(pGraphics, m_leftButtonRectangle, ScrollButton.Left, leftState);
                ControlPaint.DrawScrollButton(pGraphics, m_rightButtonRectangle, ScrollButton.Right, rightState);
            }
        }
        private void DrawThumb_(Graphics pGraphics)
        {
            // Themed drawing shows the thumb hot on hover and pressed while it is dragged.
            if (ScrollBarRenderer.IsSupported)
            {
                var state = ScrollBarState.Normal;
                switch (m_state)
                {
                    case State.hot:
                        state = ScrollBarState.Hot;
                        break;
                    case State.dragging:
                        state = ScrollBarState.Pressed;
                        break;
                }
                ScrollBarRenderer.DrawHorizontalThumb(pGraphics, m_thumbRectangle, state);
                ScrollBarRenderer.DrawHorizontalThumbGrip(pGraphics, m_thumbRectangle, state);
            }
            else
            {
                // The classic fallback fills the thumb, then draws a 3D bevel: light lines inside
                // the left and top edges, dark lines inside the bottom and right, and the darkest
                // lines on the outer bottom and right.
                pGraphics.FillRectangle(
                    SystemBrushes.Control,
                    m_thumbRectangle);
                pGraphics.DrawLine(SystemPens.ControlLightLight, m_thumbRectangle.Left + 1, m_thumbRectangle.Bottom - 3, m_thumbRectangle.Left + 1, m_thumbRectangle.Top + 1);
                pGraphics.DrawLine(SystemPens.ControlLightLight, m_thumbRectangle.Left + 1, m_thumbRectangle.Top + 1, m_thumbRectangle.Right - 3, m_thumbRectangle.Top + 1);
                pGraphics.DrawLine(SystemPens.ControlDark, m_thumbRectangle.Left + 1, m_thumbRectangle.Bottom - 2, m_thumbRectangle.Right - 2, m_thumbRectangle.Bottom - 2);
                pGraphics.DrawLine(SystemPens.ControlDark, m_thumbRectangle.Right - 2, m_thumbRectangle.Top + 1, m_thumbRectangle.Right - 2, m_thumbRectangle.Bottom - 2);
                pGraphics.DrawLine(SystemPens.ControlDarkDark, m_thumbRectangle.Left, m_thumbRectangle.Bottom - 1, m_thumbRectangle.Right - 1, m_thumbRectangle.Bottom - 1);
                pGraphics.DrawLine(SystemPens.ControlDarkDark, m_thumbRectangle.Right - 1, m_thumbRectangle.Top, m_thumbRectangle.Right - 1, m_thumbRectangle.Bottom - 1);
            }
        }
        /// <summary>
        /// Each button takes m_buttonWidth at its end, and the thumb sits on the track between them
        /// at Value and Percent times that width. Example: width 240 with 17 px buttons leaves a
        /// 206 px track. Value 0.5 and Percent 0.25 then give thumb X 103 + 17 = 120 and width
        /// Math.Round(51.5) = 52.
        /// </summary>
        private void RecalcRectangles_()
        {
            var buttonWidth = m_buttonWidth;
            var rightPosition = ClientSize.Width - m_buttonWidth;
            var effectiveWidth = rightPosition - buttonWidth;
            m_leftButtonRectangle = new Rectangle(0, 0, m_buttonWidth, ClientSize.Height);
            m_rightButtonRectangle = new Rectangle(ClientSize.Width - m_buttonWidth, 0, m_buttonWidth, ClientSize.Height);
            m_thumbRectangle = new Rectangle(
                (int)Math.Round( m_value * effectiveWidth) + buttonWidth,
                0,
                (int)Math.Round(m_percent * effectiveWidth),
                ClientSize.Height);
            // A thumb narrower than the system minimum is widened about its centre, then pushed
            // back inside the track if that made it stick out. Example: with a minimum of 8, a
            // computed width of 0 at X 120 becomes X 116, width 8.
            if (m_thumbRectangle.Width < m_minimumThumbWidth)
            {
                var placementOffset = m_thumbRectangle.Width / 2;
                var placementPosition = m_thumbRectangle.Left + placementOffset;
                m_thumbRectangle.Width = m_minimumThumbWidth;
                m_thumbRectangle.X = placementPosition - m_thumbRectangle.Width / 2;
                if (m_thumbRectangle.Right > rightPosition)
                    m_thumbRectangle.X = rightPosition - m_thumbRectangle.Width;
                if (m_thumbRectangle.Left < buttonWidth)
                    m_thumbRectangle.X = buttonWidth;
            }
            // The two track parts are the spans on either side of the thumb, and a track press is
            // hit-tested against them.
            m_leftTrackRectangle = new Rectangle(
                buttonWidth,
                0,
                m_thumbRectangle.Left - buttonWidth,
                ClientSize.Height);
            m_rightTrackRectangle = new Rectangle(
                m_thumbRectangle.Right,
                0,
                rightPosition - m_thumbRectangle.Right,
                ClientSize.Height);
            // When the control is narrower than two buttons plus the thumb, the spans would come
            // out negative, so they are clamped to empty.
            if (m_leftTrackRectangle.Width < 0)
                m_leftTrackRectangle.Width = 0;
            if (m_rightTrackRectangle.Width < 0)
                m_rightTrackRectangle.Width = 0;
        }
        /// <summary>
        /// The central setter clamps to [0, 1 - Percent]. On a real change it redoes the layout,
        /// repaints, and raises Scroll if bFireEvent is set. Example: with Percent 0.1, a value of
        /// 0.95 becomes 0.9. A value equal to the current one does nothing.
        /// </summary>
        private void SetValue_(double value, [MarshalAs(UnmanagedType.U1)] bool bFireEvent)
        {
            if (value < 0d)
                value = 0d;
            var p = m_percent;
            if (p + value > 1d)
                value = 1d - p;
            if (value != m_value)
            {
                m_value = value;
                RecalcRectangles_();
                Invalidate();
                if (bFireEvent)
                    Scroll?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// Ticks after the first use 100 ms, which gives a 500 ms delay and then ten steps per
        /// second.
        /// </summary>
        private void OnTimerTick_(object sender, EventArgs e)
        {
            m_timer.Interval = 100;
            OnTimer_();
        }
        /// <summary>
        /// Performs one repeat step for the pressed part. It is called once on mouse down and then
        /// on every tick.
        /// </summary>
        private void OnTimer_()
        {
            switch (m_state)
            {
                case State.jumpingRight:
                    // Pages right by one thumb width, but only while the new left edge is at or
                    // before the pointer. Example: Value 0.2, Percent 0.1, pointer at 0.35 steps
                    // to 0.3; the next step would give 0.4, which is past the pointer, so paging
                    // stops.
                    var j = m_percent + m_value;
                    if (j <= m_jumpPosition) SetValue_(j, true);
                    break;
                case State.jumpingLeft:
                    // x + l equals the current Value, so paging left continues while the thumb's
                    // left edge is at or right of the pointer. Example: Value 0.6, Percent 0.1,
                    // pointer at 0.35 steps to 0.5, 0.4 and 0.3, then stops because 0.3 < 0.35.
                    var x = m_percent;
                    var l = m_value - x;
                    if (x + l >= m_jumpPosition) SetValue_(l, true);
                    break;
                case State.leftButtonPressed:
                    // Each arrow button steps by a fifth of the thumb width, and SetValue_ clamps
                    // the result at either end.
                    SetValue_(m_value - m_percent / 5, true);
                    break;
                case State.rightButtonPressed:
                    SetValue_(m_percent / 5 + m_value, true);
                    break;
            }
        }
        /// <summary>
        /// Switches to dragging and records where in the thumb the press landed. The press's screen
        /// X becomes the base for the first move delta.
        /// </summary>
        private void StartDragging_(ref Point location)
        {
            m_state = State.dragging;
            m_movingOffset = new Point(location.X - m_thumbRectangle.X, location.Y - m_thumbRectangle.Top);
            Point screen = PointToScreen(location);
            m_lastMovingPosition = screen.X;
            // The real cursor is hidden during the drag (EndDragging_ shows it again); a window
            // showing its image follows the thumb instead.
            Cursor cursor = Cursor.Current ?? Cursors.Default;
            m_cursorHotSpot = cursor.HotSpot;
            m_pCursor = new CursorWindow();
            // The cursor image is drawn into a bitmap of the cursor's size. SetBitmap keeps its
            // own copy, so this bitmap can be disposed right away.
            using (Bitmap bitmap = new Bitmap(cursor.Size.Width, cursor.Size.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    cursor.Draw(graphics, new Rectangle(Point.Empty, cursor.Size));
                }
                m_pCursor.Size = bitmap.Size;
                m_pCursor.SetBitmap(bitmap);
            }
            // The window is placed so that the image's hot spot sits on the press point, where the
            // real cursor was.
            m_pCursor.Location = new Point(screen.X - m_cursorHotSpot.X, screen.Y - m_cursorHotSpot.Y);
            m_pCursor.Show();
            Cursor.Hide();
            Invalidate();
        }
        private void EndDragging_()
        {
            // This acts only during a drag, so mouse up and capture loss can both call it.
            if (m_state == State.dragging)
            {                
                Cursor.Show();
                global::Module1.fkj(ref m_pCursor);
                // The state returns to normal, and each caller re-hit-tests or resets it as it
                // needs.
                m_state = State.normal;
                Invalidate();
            }
        }
        /// <summary>
        /// Maps a client X to a fraction of the track between the buttons. Points over the buttons
        /// give values below 0 or above 1. Example: width 240 with 20 px buttons maps X 120 to (120
        /// - 20) / 200 = 0.5.
        /// </summary>
        private double PositionToValue_(int position)
        {
            var effectiveWidth = ClientSize.Width - (m_buttonWidth * 2);
            return ((double)position - m_buttonWidth) / effectiveWidth;
        }
        private State GetStateFromLocation_(Point mousePoint)
        {
            // Only the thumb and the buttons have hover visuals, so a point on the track counts as
            // normal.
            if (m_thumbRectangle.Contains(mousePoint))
                return State.hot;
            if (m_leftButtonRectangle.Contains(mousePoint))
                return State.leftButtonHot;
            if (m_rightButtonRectangle.Contains(mousePoint))
                return State.rightButtonHot;
            return State.normal;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the Tick handler is removed, then the base control is disposed, then
            // the timer. Each step sits in a finally so a throw in one does not skip the rest.
            // From the finalizer only Destruct_ and the base run, and the timer is left alone.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_timer.Dispose();
                    }      
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }        
            }
        }

        /// <summary>
        /// Minimum thumb width in pixels, taken from the system metrics.
        /// </summary>
        private int m_minimumThumbWidth;
        private int m_buttonWidth;
        /// <summary>
        /// Screen X of the last handled drag position, measured after the cursor is moved back onto
        /// the thumb.
        /// </summary>
        private int m_lastMovingPosition;
        /// <summary>
        /// Offset of the press point from the thumb's top-left corner, kept for the whole drag.
        /// </summary>
        private Point m_movingOffset;
        private double m_percent;
        /// <summary>
        /// Left edge of the thumb as a track fraction; m_percent is its width, and their sum stays
        /// at most 1.
        /// </summary>
        private double m_value;
        private State m_state;
        /// <summary>
        /// Track fraction under the pointer during a track press, taken from PositionToValue_.
        /// </summary>
        private double m_jumpPosition;
        private Rectangle m_thumbRectangle;
        private Rectangle m_leftTrackRectangle;
        private Rectangle m_rightTrackRectangle;
        private Rectangle m_leftButtonRectangle;
        private Rectangle m_rightButtonRectangle;
        /// <summary>
        /// The window showing the cursor image while a drag is running.
        /// </summary>
        private CursorWindow m_pCursor;
        private Point m_cursorHotSpot;
        private readonly Timer m_timer;
    }
}
