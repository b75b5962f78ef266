/*
 * Keeps a time range picker in step with the timeline and the playback clock. When bound, it pulls
 * its values from the timeline, and each range change in the picker calls
 * UpdateTimelineSelection_. Timeline selection changes replace the start and end only when the
 * picker has a duration. Without one, the start follows the playback current time. Disposal
 * unbinds first, then detaches both handlers.
 */
using System;
using System.Windows.Forms;

using GuiClr.App;
using Eagle;
using NativeHandles;
using DateTime = System.DateTime;

namespace GuiClr.Timeline
{
    public unsafe partial class TimeRangePicker : GuiClr.Base.Controls.TimeRangePicker
    {
        // Data
        private bool m_bBindToTimeline;
        private bool m_bGotValuesFromTimeline;
        private DateTime m_currentTime;
        private DateTime m_originalEndTime;
        private readonly ViewControlRef m_pTimelineVC;

        // Public methods
        /// <summary>
        /// Gets or sets whether the DatePicker is bound to the timeline.
        /// </summary>
        public bool BindToTimeline
        {
            get { return m_bBindToTimeline; }
            set
            {
                // The setter does nothing unless the value changes; enabling calls
                // GetValuesFromTimeline_ first, and UpdateTimelineSelection_ runs both when
                // binding and when unbinding.
                if (value != m_bBindToTimeline)
                {
                    m_bBindToTimeline = value;
                    if (value) {
                        GetValuesFromTimeline_();
                    }
                    UpdateTimelineSelection_();
                }
            }
        }

        // Protected methods
        protected override void OnTimeRangeChanged_()
        {
            base.OnTimeRangeChanged_();
            UpdateTimelineSelection_();
        }

        private void Destruct_()
        {
            // Unbinding goes through the setter so UpdateTimelineSelection_ runs while the
            // timeline reference is still held, before it is cleared.
            BindToTimeline = false;
            m_pTimelineVC.op_MemberSelection().TargetSelectionChanged -= new SysTimeTimeHandler(this.OnTimelineSelectionChanged_);
            m_pTimelineVC.Clear();

            App.GuiManager.Instance.GetPlaybackStreamGroupVC().CurrentTimeChanged -= OnCurrentTimeChanged_;
        }


        private void OnTimelineSelectionChanged_(SysTime* startTime, SysTime* endTime)
        {
            // A picker without a duration ignores timeline selections; OnCurrentTimeChanged_ sets
            // its start instead.
            if (HasDuration)
            {
                DateTime newStartTime = DateTimeOps.SysTimeToSystemDateTime(startTime, false);
                this.m_pStartDateTime.DateTime = newStartTime;

                DateTime newEndTime = DateTimeOps.SysTimeToSystemDateTime(endTime, false);
                this.m_pEndDateTime.DateTime = newEndTime;

                // The duration is rebuilt from the new start and end before TimeRangeChanged is
                // raised.
                UpdateDurationFromTimes_();
                this.raise_TimeRangeChanged();
            }
        }

        private void OnCurrentTimeChanged_(ref DateTime time, double percent)
        {
            if (!HasDuration)
            {
                this.m_pStartDateTime.DateTime = time;
            }

            // The current time is recorded whether or not the start was moved.
            m_currentTime = time;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make base disposal and disposal of the timeline
                // reference run even if Destruct_ throws.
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
                        m_pTimelineVC.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path skips Destruct_ and leaves the timeline reference alone.
                base.Dispose(false);
            }
        }

    }
}
