/*
 * Shows a drop-down that edits one date and time: a time picker on a 21-pixel row above a
 * single-day month calendar, hosted with a close caption button in one plain control. Changes from
 * either child go through RefreshValue_, which joins the calendar's selected day with the picker's
 * time and raises ValueChanged when the result differs from the stored value. Setting Value from
 * code clamps it into the calendar's range and pushes it into both children with m_bFireEvent
 * cleared, so it raises no event. Calendar resizes rerun DoLayout_.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using GuiClr.WpfBase;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// Carries the combined date and time after a user change.
    /// </summary>
    [Serializable]
    public delegate void DateTimeHandler(DateTime value);

    public class DateTimePopup : ToolStripDropDown
    {
        // Construct/Destruct -------------------------------------------------------------

        public DateTimePopup()
        {
            // A throw in Construct_ leaves the flag false, so the finally block disposes the base
            // before the exception propagates.
            bool constructed = false;
            try
            {
                Construct_();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Destruct_ runs for both explicit and finalizer disposal; base disposal sits in
                // finally so it still happens if Destruct_ throws.
                Destruct_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // --------------------------------------------------------------------------------
        // Interface ----------------------------------------------------------------------

          public DateTime Value
        {
            set
            {
                // Cleared so callbacks triggered by the child assignments below reach
                // RefreshValue_ and are ignored.
                m_bFireEvent = false;

                // A value past MaxDate is stored as MaxDate itself, and one before MinDate as
                // MinDate.
                if (value > m_pDate.MaxDate)
                {
                    value = m_pDate.MaxDate;
                }
                if (value < m_pDate.MinDate)
                {
                    value = m_pDate.MinDate;
                }
                // Calendar failures are swallowed; the time picker and stored value are still
                // updated.
                try
                {
                    m_pDate.SelectionStart = value;
                    m_pDate.SelectionEnd = value;
                }
                catch (Exception)
                {
                }

                m_pTime.Value = value;
                // Stored directly with its full date, time and Kind, not recombined through
                // RefreshValue_.
                m_currentValue = value;

                m_bFireEvent = true;
            }
            get
            {
                return m_currentValue;
            }
        }

        // --

        public DateTime TodayDate
        {
            set
            {
                // Keeps only the day: 14:30 becomes 00:00 on the same day, same Kind. Failures are
                // ignored, and there is no getter.
                DateTime val = new(value.Year, value.Month, value.Day, 0, 0, 0, value.Kind);
                try
                {
                    m_pDate.TodayDate = val;
                }
                catch (Exception)
                {
                }
            }
        }

        // --

        public DateTime MinDate
        {
            set
            {
                try
                {
                    // MonthCalendar rejects a MinDate above its MaxDate, so MaxDate is raised
                    // first; on any failure the range falls back to the fixed lower bound below
                    // through DateTime.Now.
                    if (m_pDate.MaxDate < value)
                    {
                        m_pDate.MaxDate = value;
                    }
                    m_pDate.MinDate = value;
                }
                catch (Exception)
                {
                    DateTime minVal = new(1990, 1, 1, 0, 0, 0, DateTimeKind.Local);
                    m_pDate.MinDate = minVal;
                    DateTime maxVal = DateTime.Now;
                    m_pDate.MaxDate = maxVal;
                }
            }
        }

        // --

        public DateTime MaxDate
        {
            set
            {
                try
                {
                    // Mirror of MinDate: MinDate is lowered first so the new maximum is never
                    // below it.
                    if (m_pDate.MinDate > value)
                    {
                        m_pDate.MinDate = value;
                    }
                    m_pDate.MaxDate = value;
                }
                catch (Exception)
                {
                    DateTime minVal = new(1990, 1, 1, 0, 0, 0, DateTimeKind.Local);
                    m_pDate.MinDate = minVal;
                    DateTime maxVal = DateTime.Now;
                    m_pDate.MaxDate = maxVal;
                }
            }
        }

        // --------------------------------------------------------------------------------
        // Events -------------------------------------------------------------------------

        public event DateTimeHandler? ValueChanged;

        protected void raise_ValueChanged(DateTime value0)
        {
            DateTimeHandler? temp = ValueChanged;
            temp?.Invoke(value0);
        }

        // --------------------------------------------------------------------------------
        // Implementation -----------------------------------------------------------------

        private void Construct_()
        {
            m_bFireEvent = true;

            m_currentValue = DateTime.Now;

            m_pParentControl = new Control();
            m_pParentControl.Size = new Size(200, 200);

            m_pTime = new TimePicker();
            {
                {
                    m_pTime.Value = m_currentValue;
                    m_pTime.ValueChanged += OnTimeChange_;
                }
            }

            m_pDate = new MonthCalendar();
            {
                {
                    m_pDate.TodayDate = DateTime.Now;
                    // One-day selection means SelectionStart alone defines the date.
                    m_pDate.MaxSelectionCount = 1;
                    m_pDate.DateChanged += OnDateChange_;
                    m_pDate.Resize += OnDateResize_;
                }
            }

            // Created before DoLayout_, which reads its Bounds to size the time picker.
            m_pCloseButton = new CaptionButton(m_pParentControl, CaptionButtonType.Close, 21, 0);
            m_pCloseButton.ToolTipText = NativeInterop.Localization.GetString("CloseButtonText");
            m_pCloseButton.Clicked += OnCloseClicked_;
            m_pParentControl.Controls.Add(m_pTime);
            m_pParentControl.Controls.Add(m_pDate);

            DoLayout_();

            ToolStripControlHost host = new(m_pParentControl);
            DropShadowEnabled = false;
            Items.Add(host);
        }

        private void Destruct_()
        {
            global::Module1.DisposeCaptionButtonRef(ref m_pCloseButton);
            global::Module1.DisposeControlRef(ref m_pParentControl);
        }

        private void OnDateChange_(object? sender, DateRangeEventArgs e)
        {
            RefreshValue_();
        }

        private void OnTimeChange_(object? sender, EventArgs e)
        {
            RefreshValue_();
        }

        private void OnCloseClicked_(object? sender, EventArgs e)
        {
            Close();
        }

        private void RefreshValue_()
        {
            // A selected day plus a picker time of 09:15:30.250 gives that day at 09:15:30.250,
            // with Kind Unspecified; an equal result raises nothing.
            if (m_bFireEvent)
            {
                DateTime start = m_pDate.SelectionStart;
                DateTime t = m_pTime.Value;
                DateTime val = new(start.Year, start.Month, start.Day,
                        t.Hour, t.Minute, t.Second, t.Millisecond);
                if (val != m_currentValue)
                {
                    m_currentValue = val;
                    raise_ValueChanged(m_currentValue);
                }
            }
        }

        private void DoLayout_()
        {
            // The host is as wide as the calendar and 21 pixels taller for the time row: a 227 by
            // 162 calendar gives 227 by 183. The picker ends at the close button's left edge.
            Size size = new(m_pDate.Width, m_pDate.Height + 21);
            m_pParentControl.ClientSize = size;

            Point point = new(0, 0);
            m_pTime.Location = point;
            m_pTime.Width = m_pCloseButton.Bounds.Left;
            m_pTime.Height = 21;
            m_pDate.Location = new(0, 21);
        }

        private void OnDateResize_(object? sender, EventArgs e)
        {
            DoLayout_();
        }

        // --------------------------------------------------------------------------------
        // Members ------------------------------------------------------------------------

        private Control m_pParentControl;
        private MonthCalendar m_pDate;
        private TimePicker m_pTime;
        CaptionButton m_pCloseButton;
        /// <summary>
        /// Last value set or reported; RefreshValue_ compares against it to skip repeat events.
        /// </summary>
        DateTime m_currentValue;

        /// <summary>
        /// False only inside the Value setter, blocking events for programmatic changes.
        /// </summary>
        bool m_bFireEvent;
    }
}
