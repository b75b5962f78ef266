/*
 * Plays a short, looping recorded clip around an object event. The constructor sets the panel to
 * recorded, max-quality viewing with search and watch-list tools turned off. It creates its own
 * reference-counted stream group at half speed with repeat, then sets up playback. Setup takes a
 * window from two seconds before to two seconds after the event time, zooms on the event's object,
 * highlights it in yellow so only that box shows, and seeks to the window start. The stream
 * group's activation drives Play_ and Pause_, which also start and stop the replay progress bar.
 * Current-time notifications feed the bar.
 */
using System;
using System.Collections.Generic;

using EagleClr;
using GuiClr;
using GuiClr.SavedViews;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.ImagePanel.Analytics;

namespace GuiClr.ImagePanel.FocusAttention
{
	public class FocusAttentionObjectImagePanel : FocusAttentionImagePanel
	{
		#region Private Members

		/// <summary>
		/// Half-width of the playback window; for an event at 12:00:10 the clip runs from 12:00:08
		/// to 12:00:12.
		/// </summary>
		private const double k_eventTimeOffsetSec = 2.0;
		private const double k_playbackSpeed = 0.5;
		/// <summary>
		/// The bar redraws only when progress moves by more than 0.025 of the window, about 0.1 s
		/// of the 4 s clip.
		/// </summary>
		private const double k_progressBarThrottlingPercentage = 0.025f;

		private IStreamGroupVC m_playbackVC;
		private DateTime m_startTime;
		private DateTime m_endTime;

		#endregion // Private Members

		#region Public Members

		public FocusAttentionObjectImagePanel(IFocusAttentionEvent eventDetails, bool shouldShowOverlays = true)
			: base(eventDetails, shouldShowOverlays)
		{
			StreamMode = StreamMode.Recorded;

			MaxQuality = true;
			AllowAppearanceSearch = false;
			AllowUnusualFilter = false;
			AllowAddToWatchlistTool = false;
			AllowAppearanceSearchFromImageTool = false;
			ReplayProgressBar.ThrottlingPercentage = k_progressBarThrottlingPercentage;

			// The stream group must exist before SetupPlayback_, because time bounds and seeking
			// are skipped while m_playbackVC is null.
			CreateStreamGroup_();
			SetupPlayback_();
		}

		#endregion // Public Members

		#region Disposal

		public override void Dispose()
		{
			base.Dispose();
			DestroyStreamGroup_();
		}

		#endregion // Disposal

		#region Protected Members

		/// <summary>
		/// Pausing first stops the progress bar while range and focus change; Play_ then restarts
		/// it with the new start and end times. Nothing happens while no stream group exists.
		/// </summary>
		protected override void OnEventDetailsChanged_()
		{
			if (m_playbackVC != null)
			{
				Pause_();
				SetupPlayback_();
				Play_();
			}
		}

		#endregion // Protected Members

		#region Private Members

		private void CreateStreamGroup_()
		{
			if (m_playbackVC == null)
			{
				m_playbackVC = new StreamGroupVC(StreamMode.Recorded);
				// Paired with DecreaseRefCount and the PlaybackCount decrement in
				// DestroyStreamGroup_; the increments and decrements must stay balanced.
				m_playbackVC.IncreaseRefCount();
				m_playbackVC.Initialize();
				m_playbackVC.PlaybackCount++;
				m_playbackVC.ActiveChanged += OnActiveChanged_;
				m_playbackVC.SetSpeed(k_playbackSpeed);
				m_playbackVC.SetRepeat(true);

				StreamGroup = m_playbackVC;
			}
		}

		/// <summary>
		/// Both handlers are unhooked before release so callbacks stop reaching this panel; a
		/// second call does nothing because the field is nulled.
		/// </summary>
		private void DestroyStreamGroup_()
		{
			if (m_playbackVC != null)
			{
				m_playbackVC.CurrentTimeChanged -= OnCurrentTimeChanged_;
				m_playbackVC.ActiveChanged -= OnActiveChanged_;
				m_playbackVC.PlaybackCount--;
				m_playbackVC.DecreaseRefCount();
				m_playbackVC = null;
			}
		}

		private void OnActiveChanged_(bool bActive)
		{
			if (m_playbackVC != null)
			{
				if (bActive)
				{
					Play_();
				}
				else
				{
					Pause_();
				}
			}
		}

		private void OnCurrentTimeChanged_(DateTime time)
		{
			// The bar compares this local time against the start and end times passed to it in
			// Play_.
			var timeLocal = DateTimeOps.ToLocalTime(time);
			ReplayProgressBar.Update(timeLocal);
		}

		private void SetTimeRange_()
		{
			// Events that are not object events leave the previous start and end times unchanged.
			if (EventDetails as IFocusAttentionObjectEvent is IFocusAttentionObjectEvent objectEvent)
			{
				m_startTime = objectEvent.EventTime.AddSeconds(k_eventTimeOffsetSec * -1);
				m_endTime = objectEvent.EventTime.AddSeconds(k_eventTimeOffsetSec);

				if (m_playbackVC != null)
				{
					m_playbackVC.SetTimeBounds(m_startTime, m_endTime);
				}
			}
		}

		private void SetPlaybackTime_()
		{
			if (m_playbackVC != null)
			{
				// The handler is detached around the seek so the jump to the window start does not
				// feed the bar. Removing it first also means repeated setups never leave two
				// subscriptions.
				m_playbackVC.CurrentTimeChanged -= OnCurrentTimeChanged_;

				m_playbackVC.SetCurrentTime(m_startTime, SetTimeType.StreamStart, false);

				m_playbackVC.CurrentTimeChanged += OnCurrentTimeChanged_;
			}
		}

		private void SetObjectFocus_()
		{
			if (EventDetails as IFocusAttentionObjectEvent is IFocusAttentionObjectEvent objectEvent)
			{
				SetZoomOnObjectId(objectEvent.ObjectId);

				var eventObjects = new Dictionary<UInt32, ClassifiedObjectBoundingBoxColor>
				{
					[objectEvent.ObjectId] = ClassifiedObjectBoundingBoxColor.Yellow
				};

				SetHighlightedObjectIds(eventObjects);
				ShowOnlyHighlightedDetectionBoxes(true);
			}
		}

		/// <summary>
		/// Order matters: SetPlaybackTime_ seeks to m_startTime, so SetTimeRange_ must run first.
		/// </summary>
		private void SetupPlayback_()
		{
			SetTimeRange_();
			SetObjectFocus_();
			SetPlaybackTime_();
			PlaybackChanged();
		}

		private void Play_()
		{
			if (m_playbackVC != null)
			{
				ReplayProgressBar.Start(m_startTime, m_endTime);
				m_playbackVC.Play();
			}
		}

		private void Pause_()
		{
			if (m_playbackVC != null)
			{
				m_playbackVC.Pause();
				ReplayProgressBar.Stop();
			}
		}

		#endregion // Private Members
	}
}
