/*
 * Hosts a timeline control beneath a 10-pixel gripper strip, with a transport panel at the top
 * left and a zoom slider between zoom-out and zoom-in buttons along the bottom. DoLayout_ places
 * every child from m_captionLocation and the client size, and runs again on resize and whenever
 * the caption location is set. Slider positions map to a target time span by a fifth power, and
 * zoom changes reported by the timeline map back to the slider by a fifth root. The panel's own
 * size limits follow the timeline's limits, plus the gripper height.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using Eagle;

namespace GuiClr.Timeline {
	public partial class TimelinePanel : MinMaxSizeNotifyControl {

		#region Data members...

		private Control m_pGripperPanel;
		private TimelineControl m_pTimelineControl;
		private TransportPanel m_pTransportForm;
		private MainWindowTrackBar m_pZoomSlider;
		private Button m_pZoomInButton;
		private Button m_pZoomOutButton;
		private Control m_pZoomBackgroundPanel;
		private ToolTip m_pToolTip;

		/// <summary>
		/// Width of the left column holding the transport panel, in client pixels; the gripper and
		/// the zoom-in button are placed from it.
		/// </summary>
		private int m_captionLocation;

		private const int s_borderSize = 2;

		#endregion

		#region Construction and destruction...

		public TimelinePanel() {

			m_captionLocation = 180;

			bool bSucceeded = false;

			try {

				Construct_();
				bSucceeded = true;

			}
			finally {

				// If Construct_ throws, the partly built control is disposed before the exception
				// leaves the constructor.
				if (!bSucceeded)
					base.Dispose(true);

			}
		}

		#endregion

		#region Public methods...

		public unsafe void PlayEvent(SysTime* startTime, SysTime* endTime) {

			m_pTimelineControl.RequestMarkerTime(startTime);

		}

		public TimelineControl GetControl() {

			return m_pTimelineControl;

		}

		public TransportPanel GetTransportPanel() {
			return m_pTransportForm;
		}

		#endregion

		#region Public properties...

		public int CaptionLocation {
			set {

				// The value is read as a screen x coordinate and converted to this panel's client
				// coordinates.
				Point actualLoc = PointToClient(new Point(value, 0));

				m_captionLocation = actualLoc.X;

				m_pTimelineControl.LabelWidth = m_captionLocation;

				DoLayout_();
				m_pGripperPanel.Invalidate();
				Update();
			}
		}

		public bool ZoomToDataBounds {
			set {
				m_pTimelineControl.ZoomToDataBounds = value;
			}
		}

		public bool FollowCurrentTime {
			set {

				m_pTimelineControl.FollowCurrentTime = value;

			}
		}

		#endregion

		#region Protected methods...

		protected override void OnResize(EventArgs e) {

			base.OnResize(e);

			DoLayout_();
			Invalidate();
			m_pGripperPanel.Invalidate();
		}

		#endregion

		#region Private methods...

		private void Destruct_() {}

		private void OnZoomLevelChanged_(double zoomLevel) {
			// Inverse of OnZoomChanged_: a zoom level of 0.25^5 (about 0.000977) gives 0.25, so
			// the slider moves to 75% of Maximum.
			double val = Math.Pow(zoomLevel, 0.2f);
			m_pZoomSlider.Value = m_pZoomSlider.Maximum * (1.0 - val);
		}

		private void OnZoomChanged_(object sender, EventArgs e) {

			// Example: a slider at 75% of Maximum gives normVal 0.25 and a target span of 0.25^5,
			// about 0.000977; the right end of the slider gives the smallest span.
			double normVal = 1.0 - (m_pZoomSlider.Value / (double)m_pZoomSlider.Maximum);

			double zoomVal = Math.Pow(normVal, 5.0);

			// The handler is detached while the span is set, so the timeline's change notification
			// does not write back to the slider that caused it.
			m_pTimelineControl.TargetZoomLevelChanged -= OnZoomLevelChanged_;
			m_pTimelineControl.SetTargetTimeSpan(zoomVal);
			m_pTimelineControl.TargetZoomLevelChanged += OnZoomLevelChanged_;
		}

		private void OnMouseDown_(object sender, MouseEventArgs e) {

			// Focus moves to the timeline before any zoom step.
			if(!m_pTimelineControl.ContainsFocus)
				m_pTimelineControl.Focus();

			if(sender == m_pZoomOutButton) {

				double currVal = m_pZoomSlider.Value;
				// Each click moves the slider by 1/25 of its range, clamped at 0, which widens the
				// time span.
				currVal -= m_pZoomSlider.Maximum / 25.0;
				
				if(currVal < 0.0)
					currVal = 0.0;

				m_pZoomSlider.Value = currVal;

				OnZoomChanged_(sender, null);

			} else if(sender == m_pZoomInButton) {

				double currVal = m_pZoomSlider.Value;
				// Clamped at Maximum, which narrows the time span.
				currVal += m_pZoomSlider.Maximum / 25.0;

				if(currVal > m_pZoomSlider.Maximum)
					currVal = m_pZoomSlider.Maximum;

				m_pZoomSlider.Value = currVal;

				OnZoomChanged_(sender, null);

			}
		}

		private void OnGripperMouseDown_(object sender, MouseEventArgs e) {

			// The press location is converted to screen coordinates before it is handed to the
			// border-resize logic.
			Point screenPos = m_pGripperPanel.PointToScreen(e.Location);

			OnBeginBorderResize(new MouseEventArgs(e.Button, e.Clicks, screenPos.X, screenPos.Y, e.Delta));

		}

		private void OnGripperPaint_(object sender, PaintEventArgs e) {

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Brush brush = new SolidBrush(GuiClr.Base.Helpers.ColourHelper.GetSystemColour(Base.SystemColour_t.DockDark));

			// A quarter pie from 90 to 180 degrees, followed by the two rectangles, fills the
			// strip and leaves only its bottom-left corner rounded.
			e.Graphics.FillPie(brush, 0, 0, 9, 9, 90, 90);

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

			Size clientSize = m_pGripperPanel.ClientSize;
			e.Graphics.FillRectangle(brush, 5, 0, clientSize.Width, 10);
			e.Graphics.FillRectangle(brush, 0, 0, 10, 5);
		}

		private void DoLayout_() {

			int captionLoc = m_captionLocation;
			Point gripperLoc = new Point(captionLoc, 0);
			m_pGripperPanel.Location = gripperLoc;
			Size gripperSize = new Size(ClientSize.Width - captionLoc, 10);
			m_pGripperPanel.Size = gripperSize;

			Point transportLoc = new Point(0, 0);
			m_pTransportForm.Location = transportLoc;
			Size transportSize = new Size(captionLoc, m_pTimelineControl.GetMajorHeight() + m_pTimelineControl.GetMinorHeight() + 10);
			m_pTransportForm.Size = transportSize;

			int top = ClientSize.Height - Module1.k_zoomSliderHeight;

			Point zoomOutLoc = new Point(2, (Module1.k_zoomSliderHeight - m_pZoomOutButton.Height) / 2 + top);
			m_pZoomOutButton.Location = zoomOutLoc;

			// The right edge of the zoom-in button sits 32 pixels past the transport panel's
			// width.
			Point zoomInLoc = new Point(m_pTransportForm.Size.Width + (32 - m_pZoomInButton.Size.Width), 
				(Module1.k_zoomSliderHeight - m_pZoomInButton.Height) / 2 + top);
			m_pZoomInButton.Location = zoomInLoc;

			// The slider is placed from the buttons' final bounds, so both buttons must be
			// positioned first; the background panel, in turn, uses the slider's Top.
			Point zoomSliderLoc = new Point(m_pZoomOutButton.Location.X + m_pZoomOutButton.Size.Width, top);
			m_pZoomSlider.Location = zoomSliderLoc;

			Size zoomSliderSize = new Size(m_pZoomInButton.Bounds.Left - m_pZoomOutButton.Bounds.Right, Module1.k_zoomSliderHeight);
			m_pZoomSlider.Size = zoomSliderSize;

			Point zoomBackgroundLocation = new Point(m_pZoomOutButton.Left, m_pZoomSlider.Top);
			m_pZoomBackgroundPanel.Location = zoomBackgroundLocation;

			Size zoomBackgroundSize = new Size(m_pZoomInButton.Right - m_pZoomOutButton.Left, ClientSize.Height - m_pZoomBackgroundPanel.Top);
			m_pZoomBackgroundPanel.Size = zoomBackgroundSize;

			// The timeline fills everything below the 10-pixel gripper row, beneath the gripper
			// and the transport panel.
			Rectangle tlRect = new Rectangle(0, 10, ClientSize.Width, ClientSize.Height - 10);
			m_pTimelineControl.Bounds = tlRect;

		}

		private void OnTimelineMinMaxSizeChanged_(object sender, EventArgs e) {
			UpdateMinMaxSizes_();
		}

		private void UpdateMinMaxSizes_() {

			int newMin = m_pTimelineControl.MinimumSize.Height;
			int newMax = m_pTimelineControl.MaximumSize.Height;

			// Zero means no limit, so the 10-pixel gripper is added only to limits that are set;
			// for example, timeline limits of 100 and 100 become 110 and 110.
			if(newMin > 0)
				newMin = newMin + 10;

			if(newMax > 0)
				newMax = newMax + 10;
			
			MinimumSize = new Size(50, newMin);
			MaximumSize = new Size(0, newMax);

			// The resize cursor is shown unless the height is fixed, that is, unless the minimum
			// is set and equals the maximum.
			if(newMin == 0 || newMin != newMax) {
				m_pGripperPanel.Cursor = Cursors.SizeNS;
			} else {
				m_pGripperPanel.Cursor = null;
			}

		}

		#endregion

		#region Overrides...

		protected override void Dispose(bool bDisposing) {

			// Destruct_ runs only on explicit disposal; the base class is disposed in both cases.
			if(bDisposing)
				Destruct_();

			try {}
			finally { base.Dispose(bDisposing); }
		}

		#endregion

	};

} // end namespace GuiClr.Timeline
