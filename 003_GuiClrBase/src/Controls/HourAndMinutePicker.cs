/*
 * Lets the user pick a duration as whole hours and minutes in two numeric boxes, read and written
 * as a TimeSpan kept between Minimum and Maximum. Writing TimeSpan clamps the value and fills the
 * boxes with their ValueChanged handlers detached, so a programmatic write raises no
 * TimeSpanChanged; callers that need the event, such as the Minimum and Maximum setters, raise it
 * themselves afterwards. Edits in the boxes reach OnValueChanged_, which caps at Maximum and
 * raises the event, while OnValidated also enforces Minimum. The Maximum setter reshapes the box
 * ranges, and DoLayout_ sizes the control to the visible boxes.
 */
using System;

namespace GuiClr.Base.Controls
{
    public class HourAndMinutePicker : System.Windows.Forms.UserControl
    {
        #region Events

        public event EventHandler TimeSpanChanged;

        #endregion
        #region Members

        private System.Windows.Forms.NumericUpDown m_pHour;
        private System.Windows.Forms.Label m_pHourLabel;
        private System.Windows.Forms.NumericUpDown m_pMinute;
        private System.Windows.Forms.Label m_pMinuteLabel;

        private TimeSpan m_maximum;
        private TimeSpan m_minimum;

        #endregion
        #region Properties

        public System.TimeSpan TimeSpan
        {
            get 
            {
                // Only the lower bound is applied on read; a value above Maximum comes back as the
                // boxes show it. Example: boxes at 0 hours and 5 minutes with Minimum 0:10 return
                // 0:10.
                TimeSpan timespan = new TimeSpan((int)m_pHour.Value, (int)m_pMinute.Value, 0);
                if (timespan < m_minimum) { timespan = m_minimum; }
                return timespan;
            }
            
            set
            {
                const int k_maxMinutes = 0;

                // Handlers are detached while the boxes are written, so setting either value does
                // not re-enter OnValueChanged_ and raise TimeSpanChanged partway through.
                m_pHour.ValueChanged -= new System.EventHandler(this.OnValueChanged_);
                m_pMinute.ValueChanged -= new System.EventHandler(this.OnValueChanged_);

                // Maximum is applied before Minimum, so if Minimum is larger than Maximum, the
                // result is Minimum.
                if(value > m_maximum)
                { value = m_maximum; }

                if (value < m_minimum)
                { value = m_minimum; }

                // Hours count the whole span, days included, and minutes are only the minute part;
                // seconds are dropped. Example: 1 day 2:45 gives 26 hours and 45 minutes.
                double hours = Math.Floor(value.TotalHours);

                // Hours beyond the hour box's range put that box at its maximum and the minute box
                // at k_maxMinutes.
                if ((decimal)hours > m_pHour.Maximum)
                {
                    m_pHour.Value = m_pHour.Maximum;
                    m_pMinute.Value = k_maxMinutes;
                }
                else
                {
                    decimal minutes = value.Minutes;
                    m_pMinute.Value = minutes;
                    m_pHour.Value = new decimal(hours);
                }

                m_pHour.ValueChanged += new System.EventHandler(this.OnValueChanged_);
                m_pMinute.ValueChanged += new System.EventHandler(this.OnValueChanged_);
            }
        }

        public bool ShowHours
        {
            get { return m_pHour.Visible; }
            set
            {
                m_pHour.Visible = value;
                m_pHourLabel.Visible = value;
                DoLayout_();
            }
        }

        public bool ShowMinutes
        {
            get { return m_pMinute.Visible; }
            set
            {
                m_pMinute.Visible = value;
                m_pMinuteLabel.Visible = value;
                DoLayout_();
            }
        }

        public TimeSpan Maximum
        {
            get { return m_maximum; }
            set
            {
                if (value != m_maximum)
                {
                    m_maximum = value;

                    const int k_minHours = 0;
                    const int k_maxMinutes = 59;

                    // From one hour up both boxes are used; for 90 minutes the hour box runs 0 to
                    // 1 and the minute box runs 0 to 59.
                    if (m_maximum >= new TimeSpan(1,0,0))
                    {
                        m_pHour.Minimum = k_minHours;
                        m_pHour.Maximum = new decimal(Math.Floor(m_maximum.TotalHours));
                        m_pMinute.Minimum = k_minHours;
                        m_pMinute.Maximum = k_maxMinutes;
                    }
                    else
                    {
                        // Below one hour, the hour box is fixed at zero and only the minutes
                        // can be chosen, up to the maximum's minute part.
                        m_pHour.Minimum = k_minHours;
                        m_pHour.Maximum = k_minHours;
                        m_pMinute.Minimum = k_minHours;
                        m_pMinute.Maximum = m_maximum.Minutes;
                    }

                    // The TimeSpan setter raises no event, so a value pulled down to the new
                    // maximum is reported here.
                    if (TimeSpan > m_maximum)
                    {
                        TimeSpan = m_maximum;
                        OnTimeSpanChanged(new System.EventArgs());
                    }
                }
            }
        }

        public TimeSpan Minimum
        {
            get { return m_minimum; }
            set
            {
                // Unlike Maximum, a new Minimum leaves the box ranges as they are and only lifts
                // the current value when it is below.
                if (value != m_minimum)
                {
                    m_minimum = value;

                    if (TimeSpan < m_minimum)
                    {
                        TimeSpan = m_minimum;
                        OnTimeSpanChanged(new System.EventArgs());
                    }
                }
            }
        }

        public System.Windows.Forms.NumericUpDown MinutesControl
        {
            get { return m_pMinute; }
        }

        #endregion
        #region Event Processing

        protected virtual void OnTimeSpanChanged(EventArgs e)
        {
            
            // TimeSpanChanged is raised with this control as sender, and only when a handler is
            // attached.
            if (TimeSpanChanged != null)
            {
                TimeSpanChanged(this, e);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            // Reads the boxes directly rather than through the TimeSpan getter, whose lift to
            // Minimum would hide a value below it. A value outside either bound is corrected and
            // reported before the base raises Validated.
            TimeSpan count = new TimeSpan((int)m_pHour.Value, (int)m_pMinute.Value, 0);

            if (count < m_minimum)
            {
                TimeSpan = m_minimum;
                OnTimeSpanChanged(e);
            }
            else if (count > m_maximum)
            {
                TimeSpan = m_maximum;
                OnTimeSpanChanged(e);
            }

            base.OnValidated(e);
        }

        /// <summary>
        /// Runs on a change to either box while attached. The capping write goes through the
        /// setter, which detaches this handler, so it cannot recurse; the event is raised on every
        /// change, whether capped or not.
        /// </summary>
        private void OnValueChanged_(object sender, EventArgs e)
        {
            if (TimeSpan > m_maximum)
            {
                TimeSpan = m_maximum;
            }

            OnTimeSpanChanged(e);
        }

        /// <summary>
        /// int.Parse throws for text that is not a whole number within int range, such as an empty
        /// box, letters or a value past int.MaxValue; the box text then becomes "0".
        /// </summary>
        private void OnHourValidated_( object sender, EventArgs e)
        {
            try
            {
                int.Parse(m_pHour.Text);
            }
            catch (Exception)
            {
                m_pHour.Text = "0";
            }
        }

        /// <summary>
        /// The same text check, applied to the minute box.
        /// </summary>
        private void OnMinuteValidated_(object sender, EventArgs e)
        {
            try
            {
                int.Parse(m_pMinute.Text);
            }
            catch (Exception)
            {
                m_pMinute.Text = "0";
            }
        }

        #endregion
        #region Auxiliaries

        /// <summary>
        /// Places the hour box at the top left with its label just right of it and vertically
        /// centred. The minute box follows the hour label, or sits at x 0 when hours are hidden,
        /// and its label follows it. The height is pinned to the hour box's height, the minimum
        /// width is the width just set and the maximum width is 50000.
        /// </summary>
        private void DoLayout_()
        {
            GuiClr.Layout.Stretch(m_pHour, 50);
            GuiClr.Layout.Stretch(m_pMinute, 50);

            GuiClr.Layout.Position(m_pHour, 0, 0);
            GuiClr.Layout.Position(m_pHourLabel, m_pHour.Right, GuiClr.Layout.VCenter(m_pHourLabel, m_pHour));

            int right = 0;

            if (m_pHour.Visible)
            { right = m_pHourLabel.Right; }

            GuiClr.Layout.Position(m_pMinute, right, m_pHour.Top);
            GuiClr.Layout.Position(m_pMinuteLabel, m_pMinute.Right, GuiClr.Layout.VCenter(m_pMinuteLabel, m_pMinute));

            int width = (m_pMinute.Visible) ? m_pMinuteLabel.Right : m_pHourLabel.Right;

            const int k_maxWidth = 50000;

            Size = new System.Drawing.Size(width, m_pHour.Height);
            MinimumSize = Size;
            MaximumSize = new System.Drawing.Size(k_maxWidth, Size.Height);
        }

        #endregion
        #region Dispose

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing)
        {
            // From Dispose() the four child controls are disposed and their fields cleared, and
            // the base disposal runs even if that throws; from the finalizer only DoFinalDestruct_
            // and the base disposal run.
            if (disposing)
            {
                try
                {
                    DoDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DoFinalDestruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void DoDestruct_()
        {
            if(m_pHour != null) { m_pHour.Dispose(); m_pHour = null; }
            if(m_pHourLabel != null) { m_pHourLabel.Dispose(); m_pHourLabel = null; }
            if(m_pMinute != null) { m_pMinute.Dispose(); m_pMinute = null; }
            if(m_pMinuteLabel != null) { m_pMinuteLabel.Dispose(); m_pMinuteLabel = null; }
        }

        private void DoFinalDestruct_()
        {
        }

        #endregion
    }
}
