// Stand-in for the native client engine's stream group (the engine is a host program that is not
// rebuilt here; see README): the native half of GuiClr.App.StreamGroupVC. It takes the playback
// calls, keeps the group's state (initialized, active, play/pause, speed, repeat, gap skipping,
// time bounds, current time, focused stream) and raises the callbacks the managed code waits for.
// It decodes no video: while playing, the current time runs with the wall clock times the speed,
// inside the time bounds once they are set. A group of recorded video logs each span it played of
// its streams' cameras to the audit (EventAuditVC) when the play stops, jumps or changes speed, or a
// stream comes or goes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public partial class StreamGroupVC
    {
        private readonly StreamGroupManagedPtr_t m_model;
        private ImagePanelManagedPtr_t m_focusedStream;
        private bool m_bInitialized;
        private bool m_bActive;
        private bool m_bPaused = true;
        private bool m_bRepeat;
        private bool m_bSkipGaps;
        private bool m_bReturnToStartOnEnd;
        private double m_speed = 1.0;
        private DateTime m_minTime = DateTime.MinValue;
        private DateTime m_maxTime = DateTime.MaxValue;
        private DateTime m_timeAtPlay = DateTime.UtcNow;
        private DateTime m_wallClockAtPlay = DateTime.UtcNow;
        private readonly Dictionary<object, DeviceGid> m_streams = new Dictionary<object, DeviceGid>();

        /// <summary>
        /// A group for recorded video.
        /// </summary>
        public StreamGroupVC() : this(GuiClr.App.StreamMode.Replay)
        {
        }

        public unsafe StreamGroupVC(GuiClr.App.StreamMode mode)
        {
            m_mode = mode;
            m_streamMode = mode == GuiClr.App.StreamMode.Live ? CmnClient.Models.StreamMode_t.live : CmnClient.Models.StreamMode_t.playback;
            m_pLogger = new EagleClr.Logger("GuiClr.App.StreamGroupVC");
            m_fnRemover = new EagleClr.NativeResourceRemover(null);
            m_model = new StreamGroupManagedPtr_t(this);
        }

        public virtual StreamGroupManagedPtr_t StreamGroupModel
        {
            get { return m_model; }
        }

        public virtual DateTime CurrentTime
        {
            get
            {
                if (m_bPaused)
                    return m_timeAtPlay;
                double elapsedTicks = (DateTime.UtcNow - m_wallClockAtPlay).Ticks * m_speed;
                return Clamp_(m_timeAtPlay.AddTicks((long)elapsedTicks));
            }
            set { SetCurrentTime(value, false); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsInitialized() => m_bInitialized;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsActive() => m_bActive;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSkipGaps() => m_bSkipGaps;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRepeat() => m_bRepeat;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsPaused() => m_bPaused;

        public virtual double GetSpeed() => m_speed;

        public virtual void GetTimeBounds(ref DateTime minTime, ref DateTime maxTime)
        {
            minTime = m_minTime;
            maxTime = m_maxTime;
        }

        /// <summary>
        /// The group becomes active once initialized and stays so until it is disposed.
        /// </summary>
        public virtual void Initialize()
        {
            if (m_bInitialized)
                return;
            m_bInitialized = true;
            raise_Initialized();
            m_bActive = true;
            OnActiveChanged_(true);
        }

        public virtual void SetGapDetectionMode([MarshalAs(UnmanagedType.U1)] bool bDetectGaps)
        {
            m_bSkipGaps = bDetectGaps;
        }

        public virtual void SetRepeat([MarshalAs(UnmanagedType.U1)] bool bRepeat)
        {
            if (m_bRepeat == bRepeat)
                return;
            m_bRepeat = bRepeat;
            raise_RepeatChanged(bRepeat);
        }

        public virtual void ToggleRepeat()
        {
            SetRepeat(!m_bRepeat);
        }

        public virtual void SetReturnToStartOnEnd([MarshalAs(UnmanagedType.U1)] bool bReturnToStartOnEnd)
        {
            m_bReturnToStartOnEnd = bReturnToStartOnEnd;
        }

        public virtual void Play()
        {
            SetPaused_(false);
        }

        public virtual void Pause()
        {
            SetPaused_(true);
        }

        public virtual void TogglePlayPause()
        {
            SetPaused_(!m_bPaused);
        }

        /// <summary>
        /// Pauses and moves the time by one frame at the engine's nominal frame rate.
        /// </summary>
        public virtual void Step(Eagle.Direction_t direction)
        {
            Pause();
            long frameTicks = TimeSpan.TicksPerSecond / k_framesPerSecond;
            DateTime time = CurrentTime.AddTicks(direction == Eagle.Direction_t._Forward ? frameTicks : -frameTicks);
            SetCurrentTime(time, GuiClr.SavedViews.SetTimeType.exact, false);
        }

        public virtual void SetSpeed(double speed)
        {
            if (speed == m_speed)
                return;
            EndSpan_();
            DateTime time = CurrentTime;
            m_timeAtPlay = time;
            m_wallClockAtPlay = DateTime.UtcNow;
            m_speed = speed;
            raise_SpeedChanged(speed);
            raise_SpeedChangedByUser(speed, time, DateTime.Now);
        }

        public virtual void SetCurrentTime(DateTime time, GuiClr.SavedViews.SetTimeType type, [MarshalAs(UnmanagedType.U1)] bool bEnsureVisible)
        {
            EndSpan_();
            m_timeAtPlay = Clamp_(time);
            m_wallClockAtPlay = DateTime.UtcNow;
            raise_CurrentTimeChanged(m_timeAtPlay);
            raise_CurrentTimeChangedByUser(m_timeAtPlay, DateTime.Now, type);
            if (bEnsureVisible)
                raise_EnsureTimeVisible(m_timeAtPlay);
        }

        public virtual void SetCurrentTime(DateTime time, [MarshalAs(UnmanagedType.U1)] bool bEnsureVisible)
        {
            SetCurrentTime(time, GuiClr.SavedViews.SetTimeType.exact, bEnsureVisible);
        }

        /// <summary>
        /// The bounds are taken in order whichever way they come; the current time is kept inside.
        /// </summary>
        public virtual void SetTimeBounds(DateTime minTime, DateTime maxTime)
        {
            DateTime time = CurrentTime;
            m_minTime = minTime <= maxTime ? minTime : maxTime;
            m_maxTime = minTime <= maxTime ? maxTime : minTime;
            raise_TimeBoundsChanged(m_minTime, m_maxTime);
            if (Clamp_(time) != time)
                SetCurrentTime(time, false);
        }

        /// <summary>
        /// The engine holds no event index for the device, so there is no event to move to and the
        /// time stays.
        /// </summary>
        public virtual void SetCurrentTimeToAdjacentEvent(DeviceGid deviceGid, [MarshalAs(UnmanagedType.U1)] bool bForward)
        {
            m_pLogger.Info("No recorded event of " + deviceGid + " to move to.");
        }

        public virtual void SetTimelineFilter(ITimelineFilterParams pFilterParams)
        {
            m_pFilterParams = pFilterParams;
        }

        public virtual void SetFocusedStream(ImagePanelManagedPtr_t imagePanelM)
        {
            m_focusedStream = imagePanelM;
        }

        private void SetPaused_(bool bPaused)
        {
            if (m_bPaused == bPaused)
                return;
            EndSpan_();
            DateTime time = CurrentTime;
            m_timeAtPlay = time;
            m_wallClockAtPlay = DateTime.UtcNow;
            m_bPaused = bPaused;
            raise_PlayPauseChanged(bPaused);
            raise_PlayPauseChangedByUser(bPaused, DateTime.Now);
        }

        private DateTime Clamp_(DateTime time)
        {
            if (time < m_minTime)
                return m_minTime;
            if (time > m_maxTime)
                return m_bRepeat || m_bReturnToStartOnEnd ? m_minTime : m_maxTime;
            return time;
        }

        /// <summary>
        /// The stream of an image panel in this group now shows the device (null: none); the span
        /// played so far is logged for the streams it was played with.
        /// </summary>
        internal void SetStream_(object imagePanel, DeviceGid device)
        {
            EndSpan_();
            m_timeAtPlay = CurrentTime;
            m_wallClockAtPlay = DateTime.UtcNow;
            if (device == null)
                m_streams.Remove(imagePanel);
            else
                m_streams[imagePanel] = device;
        }

        /// <summary>
        /// Logs the recorded span played since the last play, jump or change, for each stream.
        /// </summary>
        private void EndSpan_()
        {
            DateTime time = CurrentTime;
            if (m_bPaused || m_mode != GuiClr.App.StreamMode.Replay || time == m_timeAtPlay)
                return;
            foreach (DeviceGid device in m_streams.Values)
                GuiClr.Audit.EventAuditVC.RecordAccess_(device, time < m_timeAtPlay ? time : m_timeAtPlay, time < m_timeAtPlay ? m_timeAtPlay : time);
        }

        private void Destruct_()
        {
            EndSpan_();
            if (m_bActive)
            {
                m_bActive = false;
                OnActiveChanged_(false);
            }
            Detach();
        }

        private const long k_framesPerSecond = 30;
    }
}

/// <summary>
/// The engine's time test behind StreamGroupVC's time callbacks: compares a native time
/// (nanoseconds since the epoch) with a value in nanoseconds.
/// </summary>
internal unsafe partial class Module1
{
    internal static int boho(Eagle.SysTime* time, uint value) => (*(long*)time).CompareTo((long)value);
}
