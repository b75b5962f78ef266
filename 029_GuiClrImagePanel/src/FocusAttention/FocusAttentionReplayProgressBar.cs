/*
 * Holds bindable progress state for a replay between a start time and an end time. Start resets
 * progress to zero and shows the bar, and Stop hides it. Update maps a time inside the range to a
 * fraction between MinValue 0 and MaxValue 1, and hides the bar for times outside the range.
 * Setters go through SetValue_ for change notification.
 */
using EagleClr;
using System;
using System.Linq.Expressions;

namespace GuiClr.ImagePanel.FocusAttention
{
	public class FocusAttentionReplayProgressBar : ProxyBase
	{
		#region Constructor

		public FocusAttentionReplayProgressBar()
		{
			MaxValue = 1;
			MinValue = 0;
		}

		#endregion

		#region Public Members

		public double CurrentProgress
		{
			get { return m_currentProgress; }
			set { SetValue_(ref m_currentProgress, value, () => CurrentProgress); }
		}

		public bool IsVisible
		{
			get { return m_isVisible; }
			set { SetValue_(ref m_isVisible, value, () => IsVisible); }
		}

		public double MaxValue { get; }
		public double MinValue { get; }

		public double ThrottlingPercentage
		{
			get { return m_ThrottlingPercentage; }
			set { SetValue_(ref m_ThrottlingPercentage, value, () => ThrottlingPercentage); }
		}

		public void Start(DateTime startTime, DateTime endTime)
		{
			CurrentProgress = 0;

			m_endTime = endTime;
			m_startTime = startTime;

			IsVisible = true;
		}

		public void Stop()
		{
			IsVisible = false;
		}

		public void Update(DateTime currentTime)
		{
			if (currentTime < m_startTime) { IsVisible = false; return; }
			if (currentTime > m_endTime) { IsVisible = false; return; }

			double newProgress = CalculateProgress_(currentTime);

			// Throttles notifications: with the default 0.001, a move from 0.5000 to 0.5005 is not
			// pushed, but a move to 0.502 is.
			if (Math.Abs(CurrentProgress - newProgress) > ThrottlingPercentage)
			{
				CurrentProgress = newProgress;
			}

			// Shows the bar again after an out-of-range time hid it.
			if (!IsVisible) IsVisible = true;
		}

		#endregion

		#region Private Members

		/// <summary>
		/// For a 4 s range with the current time 1 s after start, this returns 1000 / 4000 = 0.25.
		/// </summary>
		private double CalculateProgress_(DateTime currentTime)
		{
			var elapsed = currentTime - m_startTime;
			var timespan = m_endTime - m_startTime;

			return Math.Abs(elapsed.TotalMilliseconds / timespan.TotalMilliseconds);
		}

		private double m_currentProgress;

		private DateTime m_endTime;
		private bool m_isVisible;
		private DateTime m_startTime;
		private double m_ThrottlingPercentage = 0.001;

		#endregion
	}
}
