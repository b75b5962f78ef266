/*
 * Plays a list of clips one after another on an IPlayback. Start sorts the clips by StartTime into
 * a queue, picks the first or last one according to the playing direction, seeks the playback to
 * it through PlayNext_ and starts a 300 ms DispatcherTimer. On each tick OnCurrentTimeChanged_
 * resumes paused playback and, once the current time crosses the clip's end (forward) or start
 * (backward), moves to the neighbouring clip, or calls Stop past either end of the queue. The
 * direction follows the sign of the speed reported by SpeedChanged, and clip, device and playing
 * changes are published through events.
 */
using EagleClr;
using GuiClr.App.Clips;
using GuiClr.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GuiClr.App
{
    public class ClipsPlaybackManager : ProxyBase, IDisposable
    {
        public delegate void DevicesListHandler(IEnumerable<DeviceGid> devices);
        public delegate void ClipHandler(IClip clip);

        public event DevicesListHandler ActiveDevicesChanged;
        public event ClipHandler ClipChanged;
        public event BoolHandler IsPlayingChanged;

        public ClipsPlaybackManager(IPlayback playback)
        {
            m_playback = playback;
            IsPlaying = false;
            // The timer is created by its field initializer, which runs before this body, and it
            // ticks only after Start calls its Start method.
            if (m_currentTimeDispatcherTimer != null)
            {
                m_currentTimeDispatcherTimer.Interval = System.TimeSpan.FromMilliseconds(k_playbackTimerIntervalMs);
                m_currentTimeDispatcherTimer.Tick += OnCurrentTimeChanged_;
            }
            if (m_playback != null)
            {
                m_playback.SpeedChanged += OnSpeedChanged_;
            }
        }

        public void Dispose()
        {
            if (m_playback != null)
            {
                m_playback.SpeedChanged -= OnSpeedChanged_;
            }
            if (m_currentTimeDispatcherTimer != null)
            {
                m_currentTimeDispatcherTimer.Tick -= OnCurrentTimeChanged_;
            }
        }

        public IPlayback Playback => m_playback;

        public IEnumerable<DeviceGid> ActiveDevices => m_activeDevices;

        public IClip CurrentClip
        {
            get => m_currentClip;
            private set => SetValue_(ref m_currentClip, value, () => CurrentClip);
        }

        public PlayingDirection ClipPlayingDirection => m_clipPlayingDirection;

        public bool IsPlaying
        {
            get => m_bIsPlaying;
            // IsPlayingChanged is raised on every assignment, including one that repeats the
            // current value, such as Stop while already stopped.
            private set
            {
                SetValue_(ref m_bIsPlaying, value, () => IsPlaying);
                IsPlayingChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Has no effect while already playing, and an empty list leaves playback stopped. With
        /// three clips, forward playback starts at position 0 and backward at position 2, using the
        /// direction set by the last SpeedChanged.
        /// </summary>
        public void Start(List<IClip> clips)
        {
            if (IsPlaying)
            {
                return;
        }

            if (clips.Count == 0)
            {
                IsPlaying = false;
                return;
            }

            m_currentPosition = 0;
            m_clipsQueue.Clear();

            // OrderBy is a stable sort, so clips with equal StartTime keep their input order.
            clips = clips.OrderBy(c => c.StartTime).ToList();
            m_clipsQueue.AddRange(clips);
            if (m_clipPlayingDirection == PlayingDirection.Backward)
            {
                m_currentPosition = m_clipsQueue.Count - 1;
            }

            CurrentClip = m_clipsQueue.ElementAt(m_currentPosition);
            ClipChanged?.Invoke(m_currentClip);
            // The seek happens before the timer starts, so the first tick compares against the new
            // clip's position.
            PlayNext_(m_currentClip);

            m_currentTimeDispatcherTimer.Start();
            IsPlaying = true;
        }

        private void OnCurrentTimeChanged_(object sender, System.EventArgs e)
        {
            if (!IsPlaying || m_currentClip == null)
        {
                return;
        }

            // A paused playback is resumed on every tick, so a pause while clips are playing lasts
            // at most about one timer interval.
            if (m_playback.Paused)
            {
                m_playback.Play();
            }

            if (m_clipPlayingDirection == PlayingDirection.Forward)
            {
                // With two clips, reaching the end of position 1 makes the position 2, equal to
                // the count, which stops playback.
                if (m_playback.CurrentTime >= m_currentClip.EndTime)
        {
                    ++m_currentPosition;
                    if (m_currentPosition >= m_clipsQueue.Count())
                    {
                        Stop();
                        return;
                    }
                    m_currentClip = m_clipsQueue.ElementAt(m_currentPosition);
                    RaisePropertyChanged_(() => CurrentClip);
                    ClipChanged?.Invoke(m_currentClip);
                    PlayNext_(m_currentClip);
                }
            }
            else
        {
                // Backward mirrors forward: leaving position 0 gives -1, which stops playback.
                if (m_playback.CurrentTime <= m_currentClip.StartTime)
                {
                    --m_currentPosition;
                    if (m_currentPosition <= -1)
                    {
                        Stop();
                        return;
                    }
                    m_currentClip = m_clipsQueue.ElementAt(m_currentPosition);
                    RaisePropertyChanged_(() => CurrentClip);
                    ClipChanged?.Invoke(m_currentClip);
                    PlayNext_(m_currentClip);
            }
        }
        }

        /// <summary>
        /// Zero speed counts as forward and any negative speed as backward; the change takes effect
        /// on the next tick, where the boundary check switches between EndTime and StartTime.
        /// </summary>
        private void OnSpeedChanged_(double speed)
        {
            if (speed >= 0)
            {
                m_clipPlayingDirection = PlayingDirection.Forward;
            }
            else
            {
                m_clipPlayingDirection = PlayingDirection.Backward;
            }
        }

        /// <summary>
        /// Clears the queue and position and restores speed 1.0; CurrentClip and ActiveDevices keep
        /// their last values, and later ticks return early because IsPlaying is false.
        /// </summary>
        public void Stop()
        {
            m_currentPosition = 0;
            m_clipsQueue.Clear();
            if (m_playback.Speed != k_DefaultPlaybackSpeed)
            {
                m_playback.Speed = k_DefaultPlaybackSpeed;
            }
            m_currentTimeDispatcherTimer.Stop();
            IsPlaying = false;
        }

        /// <summary>
        /// Seeks to the clip's start when going forward or to its end when going backward, so each
        /// clip begins on the far side of the boundary the tick checks for.
        /// </summary>
        private void PlayNext_(IClip clip)
        {
            m_activeDevices.Clear();
            if (clip == null)
            {
                RaisePropertyChanged_(() => ActiveDevices);
                ActiveDevicesChanged?.Invoke(m_activeDevices);
                return;
        }
            if (m_clipPlayingDirection == PlayingDirection.Forward)
            {
                m_playback.SetCurrentTime(clip.TimeRange.StartTime, SavedViews.SetTimeType.FirstImage, true);
            }
            else
            {
                m_playback.SetCurrentTime(clip.TimeRange.EndTime, SavedViews.SetTimeType.FirstImage, true);
            }

            if ((clip.Devices != null) && clip.Devices.Any())
        {
                m_activeDevices.AddRange(clip.Devices);
                RaisePropertyChanged_(() => ActiveDevices);
                ActiveDevicesChanged?.Invoke(m_activeDevices);
            }
        }

        private IPlayback m_playback;
        private bool m_bIsPlaying;
        private IClip m_currentClip;
        /// <summary>
        /// Index into m_clipsQueue; it runs from -1 to the queue count, and reaching either end
        /// triggers Stop.
        /// </summary>
        private int m_currentPosition;
        private const double k_DefaultPlaybackSpeed = 1.0;
        private PlayingDirection m_clipPlayingDirection;
        private List<IClip> m_clipsQueue = new List<IClip>();
        private List<DeviceGid> m_activeDevices = new List<DeviceGid>();
        private System.Windows.Threading.DispatcherTimer m_currentTimeDispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Boundaries are noticed only on a tick, so a clip can run up to about 300 ms past its
        /// boundary before the next one is loaded.
        /// </summary>
        private const int k_playbackTimerIntervalMs = 300;
    }
}
