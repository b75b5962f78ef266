/*
 * A WinForms control that shows and edits a time of day as separate hour, minute, optional second,
 * optional millisecond and optional AM/PM fields, painted by hand with up/down arrow buttons at
 * the right edge. Mouse clicks and the Left/Right keys choose the selected field. The arrows and
 * Up/Down step that field by the rounding step, typed digits are gathered by ValidateEnteredTime_
 * until the value is certain, and the first letter of a designator flips AM/PM. Each edit rebuilds
 * m_time and m_localTime on a fixed base date, snaps them down with RoundTime_, reruns
 * CalculateRectangles_ to refresh the field strings and hit rectangles, repaints and raises
 * ValueChanged. Painting reads only the strings and rectangles that CalculateRectangles_ left
 * behind, so that method must run after any change to the time, font, size or shown fields.
 */
using System;
using EagleClr;
using NativeInterop;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DateTimeKind = System.DateTimeKind;
using System.Runtime.CompilerServices;

namespace GuiClr.Base.Controls
{
    public class TimePicker : Control
    {
        //
        // NOTE: The following are the actual time components
        //       available for editing.
        //
        enum TimePickerPart
        {
            timePickerHour,
            timePickerMinute,
            timePickerSecond,
            timePickerMillisecond,
            timePickerAmPm
        }

        //
        // NOTE: The events provided by this class.
        //
        public event EventHandler ValueChanged;

        /// <summary>
        /// Stored value. Every edit path sets it equal to m_localTime; the constructor derives
        /// m_localTime from it through DateTimeOps.ToLocalTime.
        /// </summary>
        private DateTime m_time;
        /// <summary>
        /// The copy that is displayed, edited and rounded. All field strings, step arithmetic and
        /// typed-digit handling read their hour, minute, second and millisecond from it.
        /// </summary>
        private DateTime m_localTime;
        /// <summary>
        /// Display strings for each field, rebuilt by CalculateRectangles_. A field that is hidden
        /// holds an empty string.
        /// </summary>
        private string m_pHourString;
        private string m_pMinuteString;
        private string m_pSecondString;
        private string m_pMillisecondString;
        private string m_pAmPmString;
        /// <summary>
        /// Hit and draw rectangles for each field, laid out left to right by CalculateRectangles_.
        /// Hidden seconds and milliseconds get zero width, so the later fields close up.
        /// </summary>
        private Rectangle m_hourRect;
        private Rectangle m_minuteRect;
        private Rectangle m_secondRect;
        private Rectangle m_millisecondRect;
        private Rectangle m_amPmRect;
        /// <summary>
        /// Span from the left edge of the hour to the right edge of the AM/PM rectangle; the
        /// constructor sizes the control's height from it.
        /// </summary>
        private Rectangle m_totalRect;
        /// <summary>
        /// Arrow button rectangles, stacked one above the other at the right edge of the client
        /// area.
        /// </summary>
        private Rectangle m_upArrowRect;
        private Rectangle m_downArrowRect;
        /// <summary>
        /// Hot flags track the mouse hovering over an arrow. Pressed flags are set on mouse down
        /// over an arrow and cleared on any mouse up.
        /// </summary>
        private bool m_bUpArrowHot;
        private bool m_bDownArrowHot;
        private bool m_bUpArrowPressed;
        private bool m_bDownArrowPressed;
        /// <summary>
        /// True while ValidateEnteredTime_ waits for more digits; during that time the partial
        /// digits in m_pEnteredNumberString are painted in place of the selected field.
        /// </summary>
        private bool m_enteringNumbers;
        private string m_pEnteredNumberString;
        private bool m_bSeconds;
        private bool m_bMilliseconds;
        /// <summary>
        /// Step and snap size, accepted only when exactly one of its hour, minute, second or
        /// millisecond components is nonzero.
        /// </summary>
        private TimeSpan m_roundAmount;
        /// <summary>
        /// Per-field step sizes used by the arrows and the Up/Down keys. They hold zero until
        /// RoundAmount accepts a value; after that, the component the step is made of holds its own
        /// amount and the others hold 1.
        /// </summary>
        private int m_roundHours;
        private int m_roundMinutes;
        private int m_roundSeconds;
        private int m_roundMilliseconds;
        /// <summary>
        /// Starts at the hour field, the enum's first member.
        /// </summary>
        private TimePickerPart m_selectedPart;
        private GuiClr.Base.Helpers.DateTimeFormatter m_pFormatter;
        private bool m_bUpdate;

        #region Dispose Support
        [HandleProcessCorruptedStateExceptions]
        protected override /* throws */ void Dispose(
            bool disposing
            )
        {
            // Destruct_ runs inside try, so base.Dispose still runs through finally if releasing
            // the formatter throws.
            try {
                Destruct_();
            } finally {
                base.Dispose(disposing);
            }
        }
        #endregion

        protected void raise_ValueChanged(
            object sender,
            EventArgs e
            )
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot lead to a call through null.
            EventHandler handler = ValueChanged;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public DateTime Value
        {
            get
            {
                return m_time;
            }
            set
            {
                // Set from code: snapped to the step like typed input, without raising ValueChanged.
                m_time = value;
                m_localTime = m_time;
                // RoundTime_ relays out only when it changes the value, so the unconditional
                // CalculateRectangles_ after it refreshes the strings for an unrounded value too.
                // Any date part of value stays in m_time unless RoundTime_ rebuilds it on the
                // fixed base date.
                RoundTime_();
                CalculateRectangles_();
                Invalidate();
            }
        }

        public bool Seconds
        {
            get
            {
                return m_bSeconds;
            }
            set
            {
                m_bSeconds = value;
                // Turning seconds off also turns milliseconds off; turning them on leaves
                // milliseconds as they were.
                if (value == false)
                {
                    m_bMilliseconds = false;
                }

                // Layout must be redone because the width of the seconds field and its separator
                // move everything to its right.
                CalculateRectangles_();
                Invalidate();
            }
        }

        public bool Milliseconds
        {
            get
            {
                return m_bMilliseconds;
            }
            set
            {
                m_bMilliseconds = value;
                CalculateRectangles_();
                Invalidate();
            }
        }

        public TimeSpan RoundAmount
        {
            get
            {
                return m_roundAmount;
            }
            set
            {
                // Each flag is 1 when that component is positive. Days and negative components are
                // not counted, so a whole day or a negative span is rejected.
                int hours = value.Hours > 0 ? 1 : 0;
                int minutes = value.Minutes > 0 ? 1 : 0;
                int seconds = value.Seconds > 0 ? 1 : 0;
                int milliseconds = value.Milliseconds > 0 ? 1 : 0;

                // Example: 15 minutes gives a count of 1 and is stored with m_roundMinutes 15 and
                // the other steps 1. One hour 30 minutes gives 2 and is silently ignored, which
                // leaves the previous step in place.
                if (hours + minutes + seconds + milliseconds == 1)
                {
                    m_roundAmount = value;
                    m_roundHours = Math.Max(m_roundAmount.Hours, 1);
                    m_roundMinutes = Math.Max(m_roundAmount.Minutes, 1);
                    m_roundSeconds = Math.Max(m_roundAmount.Seconds, 1);
                    m_roundMilliseconds = Math.Max(m_roundAmount.Milliseconds, 1);
                    // Snaps the current value at once but raises no ValueChanged.
                    RoundTime_();
                }
            }
        }

        protected override void OnPaint(
            PaintEventArgs e
            )
        {
            base.OnPaint(e);

            Graphics gfx = e.Graphics;

            // Drawn in this order so the text and arrows land on top of the background.
            DrawBackground_(gfx);
            DrawText_(gfx);
            DrawUpArrow_(gfx);
            DrawDownArrow_(gfx);
        }

        protected override void OnMouseDown(
            MouseEventArgs e
            )
        {
            base.OnMouseDown(e);

            // Each click on an arrow steps once. Digits still being typed are dropped, not
            // committed, because the step methods clear m_enteringNumbers.
            if (m_upArrowRect.Contains(e.Location))
            {
                m_bUpArrowPressed = true;
                IncrementSelection_();
            }
            else if (m_downArrowRect.Contains(e.Location))
            {
                m_bDownArrowPressed = true;
                DecrementSelection_();
            }
            else if (m_hourRect.Contains(e.Location) || m_minuteRect.Contains(e.Location) ||
                     m_secondRect.Contains(e.Location) || m_millisecondRect.Contains(e.Location) ||
                     m_amPmRect.Contains(e.Location))
            {
                // Clicking a field first commits any pending digits to the previously selected
                // field, then moves the selection.
                if (m_enteringNumbers)
                    ValidateEnteredTime_(-1, true);

                if (m_hourRect.Contains(e.Location))
                    m_selectedPart = TimePickerPart.timePickerHour;
                else if (m_minuteRect.Contains(e.Location))
                    m_selectedPart = TimePickerPart.timePickerMinute;
                else if (m_secondRect.Contains(e.Location))
                    m_selectedPart = TimePickerPart.timePickerSecond;
                else if (m_millisecondRect.Contains(e.Location))
                    m_selectedPart = TimePickerPart.timePickerMillisecond;
                else if (m_amPmRect.Contains(e.Location))
                    m_selectedPart = TimePickerPart.timePickerAmPm;
            }

            // Focus is taken on every click because DrawTextString_ shows the selection highlight
            // only while the control is focused.
            Focus();
            Invalidate();
        }

        protected override void OnMouseMove(
            MouseEventArgs e
            )
        {
            base.OnMouseMove(e);

            bool upPrevious = m_bUpArrowHot;
            bool downPrevious = m_bDownArrowHot;

            // Repaints only when a hot state actually flips, which avoids a redraw on every mouse
            // move.
            m_bUpArrowHot = m_upArrowRect.Contains(e.Location);
            m_bDownArrowHot = m_downArrowRect.Contains(e.Location);

            if (upPrevious != m_bUpArrowHot ||
                downPrevious != m_bDownArrowHot)
            {
                Invalidate();
            }
        }

        protected override void OnMouseLeave(
            EventArgs e
            )
        {
            base.OnMouseLeave(e);

            // Hot states are cleared here because no further move events arrive once the cursor
            // has left the control.
            if (m_bUpArrowHot || m_bDownArrowHot)
            {
                m_bUpArrowHot = false;
                m_bDownArrowHot = false;

                Invalidate();
            }
        }

        protected override void OnMouseUp(
            MouseEventArgs e
            )
        {
            base.OnMouseUp(e);

            // Both pressed flags clear on any mouse up, wherever the button is released.
            m_bUpArrowPressed = false;
            m_bDownArrowPressed = false;

            Invalidate();
        }

        protected override void OnGotFocus(
            EventArgs e
            )
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(
            EventArgs e
            )
        {
            base.OnLostFocus(e);

            // Leaving the control commits pending digits. The -1 adds no digit, and true accepts a
            // value that would otherwise still wait for more digits.
            if (m_enteringNumbers)
                ValidateEnteredTime_(-1, true);

            // ValidateEnteredTime_ can return early on a partial entry it rejects, so the flag is
            // also cleared here to drop that entry.
            m_enteringNumbers = false;
            Invalidate();
        }

        protected override void OnResize(
            EventArgs e
            )
        {
            base.OnResize(e);

            CalculateRectangles_();
            Invalidate();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override /* throws */ bool IsInputKey(
            Keys keyData
            )
        {
            // Arrow keys are claimed as input keys so that they reach OnKeyDown instead of being
            // used by the form for focus navigation.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(
            KeyEventArgs e
            )
        {
            base.OnKeyDown(e);

            // Skipped when a KeyDown handler, raised by base.OnKeyDown, has already marked the key
            // handled.
            if (e.Handled == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.Left:
                    {
                        // Commits pending digits to the current field before moving to the
                        // previous one.
                        if (m_enteringNumbers)
                            ValidateEnteredTime_(-1, true);

                        m_selectedPart = DecrementPart_(m_selectedPart);
                        Invalidate();
                        e.Handled = true;
                        ////////////////////////////////////
                        break;
                    }
                    // Up and Down step the selected field; the step methods discard any digits
                    // still pending.
                    case Keys.Up:
                    {
                        IncrementSelection_();
                        e.Handled = true;
                        ////////////////////////////////////
                        break;
                    }
                    case Keys.Right:
                    {
                        if (m_enteringNumbers)
                            ValidateEnteredTime_(-1, true);

                        m_selectedPart = IncrementPart_(m_selectedPart);
                        Invalidate();
                        ////////////////////////////////////
                        break;
                    }
                    case Keys.Down:
                    {
                        DecrementSelection_();
                        e.Handled = true;
                        ////////////////////////////////////
                        break;
                    }
                }
            }
        }

        protected override void OnKeyPress(
            KeyPressEventArgs e
            )
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // The digit goes to ValidateEnteredTime_ as a value from 0 to 9, and that method
                // adds it to the digits already typed for the selected field.
                int newDigit = e.KeyChar - '0';
                ValidateEnteredTime_(newDigit, false);
                e.Handled = true;
            }

            // On the AM/PM field, a key that matches the first character of the AM or PM
            // designator, as typed or in upper or lower case, switches the half of the day.
            if (m_selectedPart == TimePickerPart.timePickerAmPm)
            {
                char character = e.KeyChar;
                char charUpper = char.ToUpper(character);
                char charLower = char.ToLower(character);

                string amString = m_pFormatter.AmDesignator();
                string pmString = m_pFormatter.PmDesignator();

                if (amString.Length > 0 &&
                    (amString[0] == character ||
                    amString[0] == charUpper ||
                    amString[0] == charLower))
                {
                    // Changes the time only when it is in the other half, so pressing the letter
                    // of the current half changes nothing and raises no event. Example: 15:20 with
                    // the AM letter becomes 03:20.
                    if (m_localTime.Hour >= 12)
                    {
                        m_time = new DateTime(2000, 1, 1,
                            m_localTime.Hour - 12,
                            m_localTime.Minute,
                            m_localTime.Second,
                            m_localTime.Millisecond,
                            DateTimeKind.Local);

                        m_localTime = m_time;

                        RoundTime_();
                        CalculateRectangles_();
                        Invalidate();

                        raise_ValueChanged(this, new EventArgs());
                    }

                    e.Handled = true;
                    ////////////////////////////////////////
                }
                else if (pmString.Length > 0 &&
                    (pmString[0] == character ||
                    pmString[0] == charUpper ||
                    pmString[0] == charLower))
                {
                    // Example: 09:45 with the PM letter becomes 21:45.
                    if (m_time.Hour < 12)
                    {
                        m_time = new DateTime(2000, 1, 1,
                            m_localTime.Hour + 12,
                            m_localTime.Minute,
                            m_localTime.Second,
                            m_localTime.Millisecond,
                            DateTimeKind.Local);

                        m_localTime = m_time;

                        RoundTime_();
                        CalculateRectangles_();
                        Invalidate();

                        raise_ValueChanged(this, new EventArgs());
                    }

                    e.Handled = true;
                    ////////////////////////////////////
                }
            }
        }

        protected override void OnFontChanged(
            EventArgs e
            )
        {
            base.OnFontChanged(e);

            // A new font changes the measured text widths, so the layout is rebuilt.
            CalculateRectangles_();
            Invalidate();
        }

        protected override void OnEnabledChanged(
            EventArgs e
            )
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /////////////////////////////////////////////////////////////////////

        #region Construction & Destruction Code
        public TimePicker()
        {
            Construct_();
        }

        /// <summary>
        /// Sets up double-buffered user painting, the starting value, the formatter that supplies
        /// the separator and AM/PM text, and an initial size.
        /// </summary>
        private void Construct_()
        {
            // Tell the form we're double-buffering and will be erasing
            // the background.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // The starting value is 01:01:01.001 on the fixed base date.
            m_time = new DateTime(2000, 1, 1, 1, 1, 1, 1, DateTimeKind.Local);
            m_localTime = NativeInterop.DateTimeOps.ToLocalTime(ref m_time);

            m_pFormatter = new GuiClr.Base.Helpers.DateTimeFormatter();

            // Layout runs before the size is set, so the height can come from the measured text
            // height plus bufferSize of padding above and below.
            CalculateRectangles_();

            this.Width = Module1.bigSize;
            this.Height = m_totalRect.Height + Module1.bufferSize * 2;
        }

        private void Destruct_()
        {
            // Hands the formatter to Module1.FreeBase, passing the field by reference.
            Module1.FreeBase(ref m_pFormatter);
        }
        #endregion

        /////////////////////////////////////////////////////////////////////

        private void CalculateRectangles_()
        {
            // Builds the field strings from m_localTime, measures them in the control's font, and
            // lays out the field and arrow rectangles. Each edit, resize, font change and field
            // toggle calls it before painting.
            Graphics gfx = null;

            string format = m_pFormatter.TimeSeparator();

            /* unsigned */
            uint hours = (uint)m_localTime.Hour;
            bool useAmPm = m_pFormatter.UseAmPm();

            // In 12-hour mode the hour is folded into the range 1 to 12: 0 becomes 12, 13 becomes
            // 1, and 12 stays 12.
            if (useAmPm)
            {
                if (hours >= 12)
                {
                    hours -= 12;
                }

                hours = (hours == 0) ? 12 : hours;
            }

            // Fields are padded to two digits, so 7 shows as 07; milliseconds use three, so 5
            // shows as 005.
            m_pHourString = string.Format("{0:00}", hours);
            m_pMinuteString = string.Format("{0:00}", m_localTime.Minute);

            if (m_bSeconds)
            {
                m_pSecondString = string.Format("{0:00}", m_localTime.Second);
            }
            else
            {
                m_pSecondString = "";
            }

            if (m_bMilliseconds)
            {
                m_pMillisecondString = string.Format("{0:000}", m_localTime.Millisecond);
            }
            else
            {
                m_pMillisecondString = "";
            }

            if (useAmPm)
            {
                // The leading space keeps the designator apart from the last numeric field.
                m_pAmPmString = " " + m_pFormatter.AmPm(ref m_localTime);
            }
            else
            {
                m_pAmPmString = "";
            }

            Size maxSize = new Size(int.MaxValue, int.MaxValue);

            // TextRenderer needs a Graphics for the control to measure text; it is passed to
            // Module1.FreeObject at the end.
            gfx = this.CreateGraphics();

            Size hourSize = TextRenderer.MeasureText(gfx, m_pHourString, this.Font, maxSize, Module1.drawTextFlags);
            Size minuteSize = TextRenderer.MeasureText(gfx, m_pMinuteString, this.Font, maxSize, Module1.drawTextFlags);
            Size secondSize = new Size(0, 0);
            Size millisecondSize = new Size(0, 0);
            Size amPmSize = new Size(0, 0);

            // Hidden fields keep a zero size so they take no width.
            if (m_bSeconds)
            {
                secondSize = TextRenderer.MeasureText(gfx, m_pSecondString, this.Font, maxSize, Module1.drawTextFlags);
            }

            if (m_bMilliseconds)
            {
                millisecondSize = TextRenderer.MeasureText(gfx, m_pMillisecondString, this.Font, maxSize, Module1.drawTextFlags);
            }

            if (Module1.IsValidObject(ref m_pAmPmString) &&
                m_pAmPmString.Length > 0)
            {
                amPmSize = TextRenderer.MeasureText(gfx, m_pAmPmString, this.Font, maxSize, Module1.drawTextFlags);
            }

            Size clientSize = this.ClientSize;

            //
            // NOTE: Determine common Y-coordinate for all the
            //       rectangles.
            //
            int y = (int)Math.Round((clientSize.Height - m_hourRect.Height) * 0.5);

            // All fields share one top edge, so they sit on a single line.
            m_hourRect.Y = y;
            m_minuteRect.Y = y;
            m_secondRect.Y = y;
            m_millisecondRect.Y = y;
            m_amPmRect.Y = y;

            Size separatorSize = TextRenderer.MeasureText(gfx, format, this.Font, maxSize, Module1.drawTextFlags);

            //
            // NOTE: Determine X-coordinate and widths for rectangles
            //       (including spaces for separators).
            //
            m_hourRect.X = Module1.bufferSize;
            m_hourRect.Size = hourSize;

            // Each field starts after the previous one plus one separator width. Example: with
            // bufferSize 3, an hour width of 18 and a separator width of 6, the hour spans 3 to 21
            // and the minutes start at 27.
            m_minuteRect.X = m_hourRect.Right + separatorSize.Width;
            m_minuteRect.Size = minuteSize;

            // When seconds are hidden, the second rectangle starts at the minute's right edge with
            // zero width, so no separator gap is added. The millisecond rectangle follows the same
            // rule.
            m_secondRect.X = m_bSeconds ? m_minuteRect.Right + separatorSize.Width : m_minuteRect.Right;
            m_secondRect.Size = secondSize;

            m_millisecondRect.X = m_bMilliseconds ? m_secondRect.Right + separatorSize.Width : m_secondRect.Right;
            m_millisecondRect.Size = millisecondSize;

            // A separator width is always reserved before the AM/PM rectangle, even when it is
            // empty and no separator is drawn there.
            m_amPmRect.X = m_millisecondRect.Right + separatorSize.Width;
            m_amPmRect.Size = amPmSize;

            //
            // NOTE: Determine the bounding rectangle for all of the
            //       components.
            //
            m_totalRect.X = m_hourRect.X;
            m_totalRect.Y = m_hourRect.Y;
            m_totalRect.Width = m_amPmRect.Right - m_totalRect.Left;
            m_totalRect.Height = m_hourRect.Height;

            //
            // NOTE: Determine the rectangles corresponding to the up
            //       and down arrow buttons
            //
            clientSize = this.ClientSize;

            // The arrow column sits arrowBuffer in from the right edge of the client area.
            int x = clientSize.Width - Module1.arrowBuffer - Module1.arrowWidth;

            clientSize = this.ClientSize;

            // Example: with a client height of 24 and an arrowBuffer of 4, y is 8 and each arrow
            // is 10 high, the up arrow spanning 2 to 12 and the down arrow 12 to 22.
            y = (clientSize.Height - Module1.arrowBuffer * 2) / 2;

            int height = y + Module1.arrowBuffer / 2;

            m_upArrowRect = new Rectangle(
                    x, Module1.arrowBuffer / 2,
                    Module1.arrowWidth, height
                    );

            m_downArrowRect = new Rectangle(
                    x, m_upArrowRect.Bottom,
                    Module1.arrowWidth, y + Module1.arrowBuffer / 2
                    );

            //
            // NOTE: Cleanup.
            //
            Module1.FreeObject(ref gfx);
        }

        private void IncrementSelection_()
        {
            // Stepping abandons any digits still being typed without committing them.
            m_enteringNumbers = false;

            // Works on the components of m_localTime and rebuilds the whole value afterwards, so
            // the fields that are not stepped carry over unchanged.
            int hours = m_localTime.Hour;
            int minutes = m_localTime.Minute;
            int seconds = m_localTime.Second;
            int milliseconds = m_localTime.Millisecond;

            switch (m_selectedPart)
            {
                case TimePickerPart.timePickerHour:
                {
                    // Overflow wraps to 0 instead of carrying into the next field. Example:
                    // minutes 50 with a 15-minute step give 65, which becomes 0, and the hour does
                    // not change.
                    hours += m_roundHours;

                    if (hours > 23)
                    {
                        hours = 0;
                    }

                    break;
                }
                case TimePickerPart.timePickerMinute:
                {
                    minutes += m_roundMinutes;

                    if (minutes > 59)
                    {
                        minutes = 0;
                    }

                    break;
                }
                case TimePickerPart.timePickerSecond:
                {
                    seconds += m_roundSeconds;

                    if (seconds > 59)
                    {
                        seconds = 0;
                    }

                    break;
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    milliseconds += m_roundMilliseconds;

                    if (milliseconds > 999)
                    {
                        milliseconds = 0;
                    }

                    break;
                }
                case TimePickerPart.timePickerAmPm:
                {
                    // The AM/PM field toggles by 12 hours either way, so up and down have the same
                    // effect here.
                    if (hours >= 12)
                    {
                        hours -= 12;
                    }
                    else
                    {
                        hours += 12;
                    }

                    break;
                }
            }

            // Rebuilt on the fixed base date, so any date part set through Value is dropped on the
            // first step.
            m_time = new DateTime(2000, 1, 1, hours, minutes, seconds, milliseconds, DateTimeKind.Local);
            m_localTime = m_time;

            // RoundTime_ then snaps the result down to the step. ValueChanged is raised even when
            // the value ends up unchanged.
            RoundTime_();
            CalculateRectangles_();
            Invalidate();
            raise_ValueChanged(this, new EventArgs());
        }

        private void DecrementSelection_()
        {
            m_enteringNumbers = false;

            int hours = m_localTime.Hour;
            int minutes = m_localTime.Minute;
            int seconds = m_localTime.Second;
            int milliseconds = m_localTime.Millisecond;

            switch (m_selectedPart)
            {
                case TimePickerPart.timePickerHour:
                {
                    // Underflow wraps to the field's maximum, not to a multiple of the step.
                    // Example: minutes 5 with a 15-minute step give -10, which becomes 59, and
                    // RoundTime_ then snaps 59 down to 45.
                    hours -= m_roundHours;

                    if (hours < 0)
                    {
                        hours = 23;
                    }

                    break;
                }
                case TimePickerPart.timePickerMinute:
                {
                    minutes -= m_roundMinutes;

                    if (minutes < 0)
                    {
                        minutes = 59;
                    }

                    break;
                }
                case TimePickerPart.timePickerSecond:
                {
                    seconds -= m_roundSeconds;

                    if (seconds < 0)
                    {
                        seconds = 59;
                    }

                    break;
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    milliseconds -= m_roundMilliseconds;

                    if (milliseconds < 0)
                    {
                        milliseconds = 999;
                    }

                    break;
                }
                case TimePickerPart.timePickerAmPm:
                {
                    if (hours >= 12)
                    {
                        hours -= 12;
                    }
                    else
                    {
                        hours += 12;
                    }

                    break;
                }
            }

            m_time = new DateTime(2000, 1, 1, hours, minutes, seconds, milliseconds, DateTimeKind.Local);
            m_localTime = m_time;

            RoundTime_();
            CalculateRectangles_();
            Invalidate();
            raise_ValueChanged(this, new EventArgs());
        }

        private void DrawBackground_(
            Graphics pGraphics
            )
        {
            // The visual-style path draws a themed text box when enabled; when disabled it fills
            // the area with the control colour and draws a flat border. Without visual styles, the
            // area is filled with the window or control colour and given a sunken 3D border.
            if (TextBoxRenderer.IsSupported)
            {
                if (this.Enabled)
                {
                    var clientRectangle = this.ClientRectangle;

                    TextBoxRenderer.DrawTextBox(
                        pGraphics,
                        clientRectangle,
                        System.Windows.Forms.VisualStyles.TextBoxState.Normal
                        );
                }
                else
                {
                    var clientRectangle = this.ClientRectangle;

                    pGraphics.FillRectangle(
                        SystemBrushes.Control,
                        clientRectangle
                        );

                    clientRectangle = this.ClientRectangle;

                    ControlPaint.DrawBorder3D(
                        pGraphics,
                        clientRectangle,
                        Border3DStyle.Flat
                        );
                }
            }
            else
            {
                Brush brush;

                if (this.Enabled)
                {
                    brush = SystemBrushes.Window;
                }
                else
                {
                    brush = SystemBrushes.Control;
                }

                var clientRectangle = this.ClientRectangle;

                pGraphics.FillRectangle(
                    brush,
                    clientRectangle
                    );

                clientRectangle = this.ClientRectangle;

                ControlPaint.DrawBorder3D(
                    pGraphics,
                    clientRectangle,
                    Border3DStyle.Sunken
                    );
            }
        }

        private void DrawText_(
            Graphics pGraphics
            )
        {
            // A separator follows the hours always, the minutes only when a seconds or
            // milliseconds field follows, and the seconds only when milliseconds follow. None is
            // drawn before AM/PM, whose string already begins with a space.
            bool useAmPm = (Module1.IsValidObject(ref m_pAmPmString) &&
                !string.IsNullOrEmpty(m_pAmPmString)); /* System.String */

            bool drawSeconds = m_bSeconds && !string.IsNullOrEmpty(m_pSecondString); /* System.String */
            bool drawMilliseconds = m_bMilliseconds && !string.IsNullOrEmpty(m_pMillisecondString); /* System.String */

            DrawTextString_(pGraphics, m_pHourString, ref m_hourRect, TimePickerPart.timePickerHour, true);
            DrawTextString_(pGraphics, m_pMinuteString, ref m_minuteRect, TimePickerPart.timePickerMinute, drawSeconds || drawMilliseconds);

            if (drawSeconds)
            {
                DrawTextString_(pGraphics, m_pSecondString, ref m_secondRect, TimePickerPart.timePickerSecond, drawMilliseconds);
            }

            if (drawMilliseconds)
            {
                DrawTextString_(pGraphics, m_pMillisecondString, ref m_millisecondRect, TimePickerPart.timePickerMillisecond, false);
            }

            if (useAmPm)
            {
                DrawTextString_(pGraphics, m_pAmPmString, ref m_amPmRect, TimePickerPart.timePickerAmPm, false);
            }
        }

        private void DrawUpArrow_(
            Graphics pGraphics
            )
        {
            // State precedence is disabled, then pressed, then hot, then normal. The classic path
            // has no hot state.
            if (ScrollBarRenderer.IsSupported)
            {
                var state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.UpNormal;

                if (this.Enabled == false)
                    state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.UpDisabled;
                else if (m_bUpArrowPressed)
                    state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.UpPressed;
                else
                    state = m_bUpArrowHot ? System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.UpHot : state;

                ScrollBarRenderer.DrawArrowButton(pGraphics, m_upArrowRect, state);
            }
            else
            {
                var state = ButtonState.Normal;

                if (this.Enabled == false)
                    state = ButtonState.Inactive;
                else
                    state = m_bUpArrowPressed ? ButtonState.Pushed : state;

                ControlPaint.DrawScrollButton(pGraphics, m_upArrowRect, ScrollButton.Up, state);
            }
        }

        private void DrawDownArrow_(
            Graphics pGraphics
            )
        {
            if (ScrollBarRenderer.IsSupported)
            {
                var state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.DownNormal;

                if (this.Enabled == false)
                    state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.DownDisabled;
                else if (m_bDownArrowPressed)
                    state = System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.DownPressed;
                else
                    state = m_bDownArrowHot ? System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState.DownHot : state;

                ScrollBarRenderer.DrawArrowButton(pGraphics, m_downArrowRect, state);
            }
            else
            {
                var state = ButtonState.Normal;

                if (this.Enabled == false)
                    state = ButtonState.Inactive;
                else
                    state = m_bDownArrowPressed ? ButtonState.Pushed : state;

                ControlPaint.DrawScrollButton(pGraphics, m_downArrowRect, ScrollButton.Down, state);
            }
        }

        private void DrawTextString_(
            Graphics pGraphics,
            /* string */
            string pString,
            ref Rectangle rectangle,
            TimePickerPart part,
            bool bDrawSeparator
            )
        {
            Color textColor;

            if (this.Enabled)
            {
                textColor = this.ForeColor;
            }
            else
            {
                textColor = SystemColors.GrayText;
            }

            // The selected field is highlighted only while the control is focused and enabled.
            // Once focus is lost the selection is kept but not shown.
            if (part == m_selectedPart && this.Focused && this.Enabled)
            {
                // While digits are being typed, the partial entry replaces the field's text and
                // the rectangle is first filled with the highlight colour.
                if (m_enteringNumbers && Module1.IsValidObject(ref m_pEnteredNumberString))
                {
                    pString = m_pEnteredNumberString;
                    pGraphics.FillRectangle(SystemBrushes.Highlight, rectangle);
                }

                var highlightText = SystemColors.Highlight;
                var hightlight = SystemColors.HighlightText;

                // Text is drawn in the highlight-text colour over a background of the highlight
                // colour.
                TextRenderer.DrawText(
                    pGraphics, pString, this.Font, rectangle,
                    hightlight, highlightText, Module1.drawTextFlags
                    );
            }
            else
            {
                TextRenderer.DrawText(
                    pGraphics, pString, this.Font, rectangle,
                    textColor, Module1.drawTextFlags
                    );
            }

            if (bDrawSeparator)
            {
                /* string */
                string format = m_pFormatter.TimeSeparator();

                // The separator is drawn at the field's top-right corner, in the gap
                // CalculateRectangles_ reserved, and always in the normal text colour, even for a
                // selected field.
                Point separatorLocation = new Point(rectangle.Right, rectangle.Top);

                TextRenderer.DrawText(
                    pGraphics, format, this.Font, separatorLocation,
                    textColor, Module1.drawTextFlags
                    );
            }
        }

        /// <summary>
        /// Adds newDigit to the digits typed for the selected field, or adds nothing when it is
        /// outside 0 to 9, as with -1. It then decides whether to wait for more digits or commit;
        /// bCommitIfValid true forces a decision, as when focus or the selection moves. A commit
        /// rounds, relays out, repaints and raises ValueChanged. The AM/PM field and some rejected
        /// partial entries return with no change.
        /// </summary>
        private void ValidateEnteredTime_(
            /* int? */
            int newDigit,
            bool bCommitIfValid
            )
        {
            //
            // NOTE: Start with the time parts we are not going to be
            //       modifying.  If this is the first keypress
            //       continue from where we are.  Otherwise keep the
            //       numbers we've entered previously.
            //
            int hours = m_localTime.Hour;
            int minutes = m_localTime.Minute;
            int seconds = m_localTime.Second;
            int milliseconds = m_localTime.Millisecond;

            // A false flag means the previous entry was committed or abandoned, so its stale
            // digits are cleared.
            if (m_enteringNumbers == false)
                m_pEnteredNumberString = "";

            /* string */
            string enteredString = string.Copy(m_pEnteredNumberString);

            if (newDigit >= 0 && newDigit <= 9)
                enteredString += newDigit.ToString();

            /* unsigned */
            uint enteredValue = 0;

            // A string that does not parse counts as 0; this includes one with no digits yet.
            if (!uint.TryParse(enteredString, out enteredValue))
            {
                enteredValue = 0;
            }

            /* bool */
            bool valid = false;

            /* bool */
            bool waitForDigits = false;

            switch (m_selectedPart)
            {
                case TimePickerPart.timePickerHour:
                {
                    /* unsigned */
                    uint hourBase = 0;

                    /* unsigned */
                    uint hourLimit = 24;

                    /* unsigned */
                    uint hourDigits = 2;

                    // In 12-hour mode the entry is an hour from 1 to 12 within the current half of
                    // the day, and hourBase is 12 in the afternoon. Example: typing 3 at 15:00
                    // gives 15, and typing 12 gives 12 in the afternoon but 0 in the morning.
                    if (m_pFormatter.UseAmPm())
                    {
                        hourBase = (hours < 12) ? hourBase : 12;
                        hourLimit = 12;
                        hourDigits = 1;
                    }

                    if (enteredValue <= hourLimit)
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }

                    //
                    // NOTE: We need to wait for a second digit only if
                    //       the first digit is not enough to determine
                    //       valid input.
                    //
                    if (enteredValue <= hourDigits && enteredString.Length < 2)
                    {
                        // Without a forced commit, a lone first digit no greater than hourDigits
                        // waits for a second one. Example: in 24-hour mode, 1 waits and then 7
                        // makes 17, while 5 commits hour 5 at once.
                        if (valid == false)
                        {
                            return;
                        }
                        else if (bCommitIfValid == false)
                        {
                            waitForDigits = true;
                        }
                    }

                    // Entering the limit itself maps to 0: 24 becomes 00 in 24-hour mode, and 12
                    // becomes the start of the current half in 12-hour mode.
                    if (enteredValue == hourLimit)
                    {
                        enteredValue = 0;
                    }

                    hours = (int)enteredValue;
                    hours += (int)hourBase;

                    break;
                }
                case TimePickerPart.timePickerMinute:
                {
                    if (enteredValue < 60)
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }

                    // A single digit below 6 may begin a two-digit minute, so it waits. Example: 7
                    // commits 07 at once, while 4 followed by 5 commits 45.
                    if (enteredValue < 6 && enteredString.Length < 2)
                    {
                        if (valid == false)
                        {
                            return;
                        }
                        else if (bCommitIfValid == false)
                        {
                            waitForDigits = true;
                        }
                    }

                    minutes = (int)enteredValue;

                    break;
                }
                case TimePickerPart.timePickerSecond:
                {
                    if (enteredValue < 60)
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }

                    // Seconds follow the same rule as minutes.
                    if (enteredValue < 6 && enteredString.Length < 2)
                    {
                        if (valid == false)
                        {
                            return;
                        }
                        else if (bCommitIfValid == false)
                        {
                            waitForDigits = true;
                        }
                    }

                    seconds = (int)enteredValue;

                    break;
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    if (enteredValue <= 999)
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }

                    // Milliseconds wait until three digits have been typed. Example: 5 and then 52
                    // wait, and 523 commits; typing 1, 2, 0 commits 120.
                    if (enteredValue < 100 && enteredString.Length < 3)
                    {
                        if (valid == false)
                        {
                            return;
                        }
                        else if (bCommitIfValid == false)
                        {
                            waitForDigits = true;
                        }
                    }

                    milliseconds = (int)enteredValue;

                    break;
                }
                // The AM/PM field takes no digits; that key is left to the designator check in
                // OnKeyPress.
                default:
                {
                    return;
                }
            }

            // Waiting keeps the partial string for the next key and repaints so that it shows in
            // the field. The stored time is not touched.
            if (waitForDigits)
            {
                m_enteringNumbers = true;
                m_pEnteredNumberString = enteredString;
                Invalidate();
                return;
            }

            // A rejected value, such as 25 in 24-hour mode, leaves the time as it was. The entry
            // still ends below, and ValueChanged is still raised.
            if (valid)
            {
                m_time = new DateTime(
                    2000, 1, 1,
                    hours, minutes, seconds,
                    milliseconds, DateTimeKind.Local
                    );

                m_localTime = m_time;
            }

            m_enteringNumbers = false;

            RoundTime_();
            CalculateRectangles_();
            Invalidate();
            raise_ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Snaps m_localTime down, never up, to a multiple of m_roundAmount counted from midnight.
        /// It relays out and repaints only when that changed the value, and it raises no event. A
        /// zero step leaves the value alone.
        /// </summary>
        private void RoundTime_()
        {
            if (m_roundAmount != TimeSpan.Zero)
            {
                /* unsigned */
                uint roundTotal = (uint)m_roundAmount.TotalMilliseconds;

                /* unsigned */
                uint currentTotal = (uint)m_localTime.Millisecond;

                // Example: 10:07:00.000 is 36,420,000 ms. With a 15-minute step of 900,000 ms the
                // remainder is 420,000, leaving 36,000,000, which is 10:00. The largest possible
                // total, just under 86,400,000, fits in a uint.
                currentTotal += (uint)(m_localTime.Second * 1000);
                currentTotal += (uint)(m_localTime.Minute * 60000);
                currentTotal += (uint)(m_localTime.Hour * 3600000);

                /* unsigned */
                uint roundedTotal = currentTotal;

                currentTotal -= currentTotal % roundTotal;

                if (currentTotal != roundedTotal)
                {
                    // The snapped value is rebuilt as milliseconds after midnight on the fixed
                    // base date, which replaces any other date part.
                    DateTime dateTime = new DateTime(
                        2000, 1, 1, 0, 0, 0, 0, DateTimeKind.Local
                        );

                    m_time = dateTime.AddMilliseconds((double)currentTotal);
                    m_localTime = m_time;

                    CalculateRectangles_();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns the field to the right of part for the Right key, skipping hidden fields and
        /// staying put at the last one. From minutes it tries seconds, then AM/PM, then
        /// milliseconds; so when seconds are off and AM/PM is in use, milliseconds are not reached
        /// from minutes.
        /// </summary>
        private TimePickerPart IncrementPart_(
            TimePickerPart part
            )
        {
            switch (part)
            {
                case TimePickerPart.timePickerHour:
                {
                    return TimePickerPart.timePickerMinute;
                }
                case TimePickerPart.timePickerMinute:
                {
                    if (m_bSeconds)
                        return TimePickerPart.timePickerSecond;
                    else if (m_pFormatter.UseAmPm())
                        return TimePickerPart.timePickerAmPm;
                    else if (m_bMilliseconds)
                        return TimePickerPart.timePickerMillisecond;

                    break;
                }
                case TimePickerPart.timePickerSecond:
                {
                    if (m_bMilliseconds)
                        return TimePickerPart.timePickerMillisecond;
                    else if (m_pFormatter.UseAmPm())
                        return TimePickerPart.timePickerAmPm;

                    break;
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    if (m_pFormatter.UseAmPm())
                        return TimePickerPart.timePickerAmPm;

                    break;
                }
            }

            return part;
        }

        /// <summary>
        /// Returns the field to the left for the Left key. The hour field stays put, and from
        /// milliseconds or AM/PM it skips back over hidden seconds and milliseconds.
        /// </summary>
        private TimePickerPart DecrementPart_(
            TimePickerPart part
            )
        {
            switch (part)
            {
                case TimePickerPart.timePickerMinute:
                {
                    return TimePickerPart.timePickerHour;
                }
                case TimePickerPart.timePickerSecond:
                {
                    return TimePickerPart.timePickerMinute;
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    return m_bSeconds ?
                        TimePickerPart.timePickerSecond :
                        TimePickerPart.timePickerMinute;
                }
                case TimePickerPart.timePickerAmPm:
                {
                    if (m_bMilliseconds)
                        return TimePickerPart.timePickerMillisecond;
                    else
                        return m_bSeconds ?
                            TimePickerPart.timePickerSecond :
                            TimePickerPart.timePickerMinute;
                }
            }

            return part;
        }

        /// <summary>
        /// Maps each numeric field to a span of one of its units, for example one minute for the
        /// minute field. The AM/PM field and any other value get TimeSpan.Zero.
        /// </summary>
        private TimeSpan GetPartSize_(
            TimePickerPart part
            )
        {
            switch (part)
            {
                case TimePickerPart.timePickerHour:
                {
                    return new TimeSpan(0, 1, 0, 0, 0);
                }
                case TimePickerPart.timePickerMinute:
                {
                    return new TimeSpan(0, 0, 1, 0, 0);
                }
                case TimePickerPart.timePickerSecond:
                {
                    return new TimeSpan(0, 0, 0, 1, 0);
                }
                case TimePickerPart.timePickerMillisecond:
                {
                    return new TimeSpan(0, 0, 0, 0, 1);
                }
            }

            return TimeSpan.Zero;
        }
    }
}
