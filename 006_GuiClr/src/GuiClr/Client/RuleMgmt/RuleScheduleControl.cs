/*
 * A user control that edits a rule's schedule in one of two layouts. Show mode has all-day and
 * part-of-day radio buttons with start and end time pickers, while CustomEdit mode shows only a
 * schedule selector. Radio buttons, time pickers and the selector all raise ScheduleChanged, but
 * only while m_bCanNotify is true. SetMode_ swaps which controls are visible, resizes the control
 * to fit them and then raises GuiModeChanged. The time handlers keep start and end from being
 * equal by moving the other picker five minutes away.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Client.ScheduleMgmt;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.RuleMgmt
{
    internal partial class RuleScheduleControl : UserControl
    {
        public event VoidHandler ScheduleChanged;
        public event VoidHandler GuiModeChanged;
        private readonly RadioButton m_allDayButton;
        private readonly RadioButton m_partOfDayButton;
        private readonly ScheduleSelector m_scheduleSelector;
        private readonly Label m_startTimeLabel;
        private readonly TimePicker m_startTime;
        private readonly Label m_endTimeLabel;
        private readonly TimePicker m_endTime;
        /// <summary>
        /// This holds the last applied mode; SetMode_ compares against it and skips all work when
        /// the mode is unchanged.
        /// </summary>
        private ScheduleEditMode_t m_guiMode;
        /// <summary>
        /// This flag gates every ScheduleChanged raise. While it is false, changes still update the
        /// controls but notify no one.
        /// </summary>
        private bool m_bCanNotify;

        public ScheduleVC ViewControl
        {
            // The property is write-only and is forwarded unchanged to the schedule selector.
            set => m_scheduleSelector.ViewControl = value;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Size clientSize = ClientSize;
            // The selector is stretched to the full client width on each resize; its height is
            // left alone.
            m_scheduleSelector.Width = clientSize.Width;
        }
        private void UpdateControls_()
        {
            // The time pickers are usable only in part-of-day mode; choosing all day disables
            // both.
            m_startTime.Enabled = m_partOfDayButton.Checked;
            m_endTime.Enabled = m_partOfDayButton.Checked;
        }
        private void OnRadioButtonsChanged_(object sender, EventArgs e)
        {
            UpdateControls_();
            if (m_bCanNotify)
            {
                ScheduleChanged?.Invoke();
            }
        }
        private void OnStartTimeChanged_(object sender, EventArgs e)
        {
            DateTime endTime = m_endTime.Value;
            // Equal times push the end five minutes later: a start of 09:00 with an end of 09:00
            // makes the end 09:05. Only exact equality is handled, so an end before the start is
            // left as it is.
            if (m_startTime.Value == endTime)
            {
                TimeSpan timeSpan = new TimeSpan(0, 5, 0);
                DateTime value = m_startTime.Value + timeSpan;
                m_endTime.Value = value;
            }
            if (m_bCanNotify)
            {
                ScheduleChanged?.Invoke();
            }
        }
        private void OnEndTimeChanged_(object sender, EventArgs e)
        {
            DateTime startTime = m_startTime.Value;
            // This mirrors the start handler but moves the start five minutes earlier: 09:00 and
            // 09:00 become 08:55 and 09:00.
            if (m_endTime.Value == startTime)
            {
                TimeSpan timeSpan = new TimeSpan(0, 5, 0);
                DateTime value = m_endTime.Value - timeSpan;
                m_startTime.Value = value;
            }
            if (m_bCanNotify)
            {
                ScheduleChanged?.Invoke();
            }
        }
        private void OnScheduleSelectorChanged_()
        {
            if (m_bCanNotify)
            {
                ScheduleChanged?.Invoke();
            }
        }
        private void SetMode_(ScheduleEditMode_t editMode)
        {
            // A request for the current mode does nothing at all, not even raising GuiModeChanged.
            if (m_guiMode != editMode)
            {
                m_guiMode = editMode;
                switch (editMode)
                {
                    // In Show mode the pickers are enabled here whichever radio button is checked,
                    // until UpdateControls_ runs again.
                    case ScheduleEditMode_t.Show:
                    {
                        m_scheduleSelector.Visible = false;
                        m_scheduleSelector.Enabled = false;
                        m_allDayButton.Visible = true;
                        m_allDayButton.Enabled = true;
                        m_partOfDayButton.Visible = true;
                        m_partOfDayButton.Enabled = true;
                        m_startTimeLabel.Visible = true;
                        m_startTimeLabel.Enabled = true;
                        m_startTime.Visible = true;
                        m_startTime.Enabled = true;
                        m_endTimeLabel.Visible = true;
                        m_endTimeLabel.Enabled = true;
                        m_endTime.Visible = true;
                        m_endTime.Enabled = true;
                        // The client area is cut to end at the end picker's right and bottom
                        // edges, so anything placed beyond it is clipped.
                        ClientSize = new Size(m_endTime.Right, m_endTime.Bottom);
                        break;
                    }
                    case ScheduleEditMode_t.CustomEdit:
                    {
                        m_scheduleSelector.Visible = true;
                        m_scheduleSelector.Enabled = true;
                        m_allDayButton.Visible = false;
                        m_allDayButton.Enabled = false;
                        m_partOfDayButton.Visible = false;
                        m_partOfDayButton.Enabled = false;
                        m_startTimeLabel.Visible = false;
                        m_startTimeLabel.Enabled = false;
                        m_startTime.Visible = false;
                        m_startTime.Enabled = false;
                        m_endTimeLabel.Visible = false;
                        m_endTimeLabel.Enabled = false;
                        m_endTime.Visible = false;
                        m_endTime.Enabled = false;
                        // In CustomEdit mode the control shrinks or grows to exactly the
                        // selector's right and bottom edges.
                        ClientSize = new Size(m_scheduleSelector.Right, m_scheduleSelector.Bottom);
                        break;
                    }
                }
                // This is raised only after a real mode change, once visibility and size are
                // final.
                GuiModeChanged?.Invoke();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                // Unsubscribing first keeps the selector from calling back into this control while
                // it is torn down.
                m_scheduleSelector.ScheduleChanged -= OnScheduleSelectorChanged_;
                base.Dispose(true);
                m_scheduleSelector.Dispose();
                m_endTime.Dispose();
                m_endTimeLabel.Dispose();
                m_startTime.Dispose();
                m_startTimeLabel.Dispose();
                m_partOfDayButton.Dispose();
                m_allDayButton.Dispose();
            }
            else
            {
                // On the finalizer path only the base is disposed, and the child controls are left
                // untouched.
                base.Dispose(false);
            }
        }
    }
}
