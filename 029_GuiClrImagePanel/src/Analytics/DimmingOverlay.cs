/*
 * Decides whether the image panel should be dimmed during playback and exposes the result as the
 * computed ShouldDim. It follows the panel's current timeline: on each panel timeline change it
 * detaches from the old timeline and attaches to the new one. Every overlay, filter or play-pause
 * event from that timeline raises a change for ShouldDim, so bindings re-read it. Dispose detaches
 * from the timeline.
 */
using System;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ImagePanel.Analytics
{
    public class DimmingOverlay : ProxyBase, IDimmingOverlay, IDisposable
    {
        private IImagePanel m_parentImagePanel;
        private IWindowTimeline m_timelineControl;
        /// <summary>
        /// While true, this suppresses dimming.
        /// </summary>
        private bool m_bHasAnomalies = false;
        
        public DimmingOverlay(IImagePanel imagePanel)
        {
            m_parentImagePanel = imagePanel;

            // With a null panel, no timeline is ever attached and ShouldDim stays false.
            if (m_parentImagePanel != null)
            {
                m_parentImagePanel.TimelineChanged += OnParentImagePanelTimelineChanged_;
                UpdateTimelineControl_();
            }
        }

        public bool HasAnomalies 
        {
            get => m_bHasAnomalies;
            // SetValue_ is given the name ShouldDim, because that computed property depends on
            // this value.
            set => SetValue_(ref m_bHasAnomalies, value, nameof(ShouldDim));
        }

        /// <summary>
        /// True only when the timeline conditions hold, the panel is in Playback stream mode and no
        /// anomalies are flagged; a null panel makes the mode check false.
        /// </summary>
        public bool ShouldDim => ShouldShowDimmingBasedOnTimelineFilter_() && m_parentImagePanel?.StreamMode == StreamMode.Playback && !this.HasAnomalies;

        private bool ShouldShowDimmingBasedOnTimelineFilter_()
        {
            // Requires an attached timeline that shows unusual bars but not motion bars, has a
            // filter with ShouldSkipPlay set, and is not paused.
            return m_timelineControl != null && m_timelineControl.ShowUnusualBars && !m_timelineControl.ShowMotionBars && m_timelineControl.Filter != null && m_timelineControl.Filter.ShouldSkipPlay && !m_timelineControl.IsPaused;
        }

        /// <summary>
        /// First drops the old timeline if the panel no longer has it, then attaches to a new one
        /// if the panel has one and none is attached.
        /// </summary>
        private void UpdateTimelineControl_()
        {
            if (m_timelineControl != null)
            {
                if (m_parentImagePanel?.Timeline != m_timelineControl)
                {
                    UninitializeTimelineControl_();
                }
            }

            if (m_timelineControl == null)
            {
                if (m_parentImagePanel?.Timeline != null)
                {
                    InitializeTimelineControl_();
                }
            }
        }

        private void InitializeTimelineControl_()
        {
            m_timelineControl = m_parentImagePanel.Timeline;
            m_timelineControl.OverlaysChanged += TimelineControl_OverlaysChanged;
            m_timelineControl.FilterChanged += TimelineControl_FilterChanged_;

            // The play-pause handler is hooked only if PlaybackVC exists at attach time; detaching
            // checks PlaybackVC the same way.
            if (m_timelineControl.PlaybackVC != null)
            {
                m_timelineControl.PlaybackVC.PlayPauseChanged += PlaybackVCOnPlayPauseChanged_;
            }
        }

        /// <summary>
        /// ShouldDim has no backing field, so each timeline event raises its change by name.
        /// </summary>
        private void TimelineControl_OverlaysChanged()
        {
            RaisePropertyChanged_(nameof(ShouldDim));
        }

        private void UninitializeTimelineControl_()
        {
            m_timelineControl.OverlaysChanged -= TimelineControl_OverlaysChanged;
            m_timelineControl.FilterChanged -= TimelineControl_FilterChanged_;

            if (m_timelineControl.PlaybackVC != null)
            {
                m_timelineControl.PlaybackVC.PlayPauseChanged -= PlaybackVCOnPlayPauseChanged_;
            }

            // Cleared so that UpdateTimelineControl_ can attach a new timeline afterwards.
            m_timelineControl = null;
        }

        private void TimelineControl_FilterChanged_()
        {
            RaisePropertyChanged_(nameof(ShouldDim));
        }

        private void PlaybackVCOnPlayPauseChanged_(bool value)
        {
            RaisePropertyChanged_(nameof(ShouldDim));
        }
        
        private void OnParentImagePanelTimelineChanged_()
        {
            UpdateTimelineControl_();
        }

        /// <summary>
        /// Does nothing when no timeline is attached.
        /// </summary>
        public void Dispose()
        {
            if (m_timelineControl != null)
            {
                UninitializeTimelineControl_();
            }
        }
    }
}
