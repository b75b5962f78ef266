/*
 * A Windows Forms control for choosing a time range, made of a start picker, an end picker and
 * four spin boxes for the duration in days, hours, minutes and seconds. Editing either picker
 * keeps the end at least one second after the start and recomputes the spin boxes. Editing a spin
 * box recomputes the end from the start, so the three views stay in step. UpdateDurationFromTimes_
 * detaches the spin-box handlers while it writes them, which stops those writes from feeding back
 * into the end time. Any change to geometry (size, group box, duration visibility, control
 * position) reruns DoLayout_, which also sets the control's own height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NativeInterop;
using System.Data;
using System.Text;
using System.Runtime.ExceptionServices;

namespace GuiClr.Base.Controls
{
	/// <summary>
	/// Derived classes can reach both pickers through the protected fields and can react to
	/// HasDuration changes by overriding OnHasDurationChanged_.
	/// </summary>
	public class TimeRangePicker : UserControl
	{
		protected MergedDateTimePicker m_pStartDateTime;
		protected MergedDateTimePicker m_pEndDateTime;
		private System.Windows.Forms.GroupBox m_pGroupBox;
		private Label m_pStartLabel;
		private Label m_pEndLabel;
		private Label m_pDurationLabel;
		private Label m_pDurationDaysLabel;
		private NumericUpDown m_pDurationDays;
		private Label m_pDurationHoursLabel;
		private NumericUpDown m_pDurationHours;
		private Label m_pDurationMinutesLabel;
		private NumericUpDown m_pDurationMinutes;
		private Label m_pDurationSecondsLabel;
		private NumericUpDown m_pDurationSeconds;
		private bool m_bHasDuration;
		private bool m_bGroupBox;
		/// <summary>
		/// Zero stacks each label above its control. Any other value is the x offset where the
		/// pickers and spin boxes begin, with the labels placed to their left.
		/// </summary>
		private int m_controlPosition;

		public bool HasDuration
		{
			set
			{
				// Setting the current value returns early, so it neither relays out nor calls
				// OnHasDurationChanged_.
				if (m_bHasDuration != value) 
				{
					m_bHasDuration = value;
					// end and duration
					m_pEndLabel.Visible = value;
					m_pEndDateTime.Visible = m_bHasDuration;
					m_pDurationLabel.Visible = m_bHasDuration;
					m_pDurationDaysLabel.Visible = m_bHasDuration;
					m_pDurationDays.Visible = m_bHasDuration;
					m_pDurationHoursLabel.Visible = m_bHasDuration;
					m_pDurationHours.Visible = m_bHasDuration;
					m_pDurationMinutesLabel.Visible = m_bHasDuration;
					m_pDurationMinutes.Visible = m_bHasDuration;
					m_pDurationSecondsLabel.Visible = m_bHasDuration;
					m_pDurationSeconds.Visible = m_bHasDuration;
					
					// start label
					string toString;
					// Without a duration only the start picker stays visible, so the start label
					// switches to a different localized text.
					if (m_bHasDuration) {
						toString = Localization.GetString("TimeRangeFrom");
					} else {
						toString = Localization.GetString("TimeRangeNoDuration");
					}
					m_pStartLabel.Text = toString;

					OnHasDurationChanged_();
					// Layout runs last so the height follows the new visibility: with a duration
					// it ends at the duration unit labels, without one it ends at the start
					// picker.
					DoLayout_();
				}
			}

			get { return m_bHasDuration; }
		}

		public DateTime StartTime
		{
			set
			{
				DateTime dateTime = m_pStartDateTime.DateTime;
                // Example: with the end at 12:00:00, setting the start to 12:00:00 pushes the end
                // to 12:00:01, because 12:00:00 is earlier than start plus one second.
                if (value != dateTime) 
				{
					m_pStartDateTime.DateTime = value;
                    TimeSpan span = TimeSpan.FromSeconds(1.0);
					DateTime localTime = m_pStartDateTime.DateTime + span;
					if (m_pEndDateTime.DateTime < localTime) 
					{
						m_pEndDateTime.DateTime = localTime;
					}
					UpdateDurationFromTimes_();
					OnTimeRangeChanged_();
				}
			}

            get
            {
                return m_pStartDateTime.DateTime;
            }
		}

        public DateTime EndTime
        {
            set
            {
                DateTime dateTime = m_pEndDateTime.DateTime;
                if (value != dateTime)
                {
                    m_pEndDateTime.DateTime = value;
                    TimeSpan span = TimeSpan.FromSeconds(1.0);
                    DateTime localTime = m_pEndDateTime.DateTime - span;
                    // Mirror of StartTime: the start is pulled back to stay at least one second
                    // before the new end, e.g. an end of 08:00:00 with a start of 08:00:00 moves
                    // the start to 07:59:59. Unlike OnEndDateTimeChanged_, this runs even when
                    // HasDuration is false.
                    if (m_pStartDateTime.DateTime > localTime)
                    {
                        m_pStartDateTime.DateTime = localTime;
                    }
                    UpdateDurationFromTimes_();
                    OnTimeRangeChanged_();
                }
            }

            get
            {
                return m_pEndDateTime.DateTime;
            }
        }

		public bool GroupBox
		{
			set
			{
				if (value != m_bGroupBox) 
				{
					m_bGroupBox = value;
					m_pGroupBox.Visible = value;
					DoLayout_();
				}
			}

			get { return m_bGroupBox; }
		}

		public int ControlPosition
		{
			get
			{
				return m_controlPosition;
			}
			set
			{
				if (value != m_controlPosition) 
				{
					m_controlPosition = value;
					DoLayout_();
				}
			}
		}

		public event VoidHandler TimeRangeChanged;
		/// <summary>
		/// Virtual so derived classes can add work around the event. It is called after the times
		/// and spin boxes already agree.
		/// </summary>
		protected virtual void OnTimeRangeChanged_() {
			raise_TimeRangeChanged();
		}

		protected virtual void OnHasDurationChanged_() {}

		protected void UpdateDurationFromTimes_()
		{
            DateTime dateTime = m_pStartDateTime.DateTime;
			TimeSpan span = m_pEndDateTime.DateTime - dateTime;
			// A negative span leaves the spin boxes unchanged, since every spin box has a minimum
			// of zero.
			if (span >= TimeSpan.Zero)
			{
				// The handlers come off first. Otherwise each Value write would call
				// OnDurationChanged_, which would recompute the end time from a half-updated
				// duration.
				m_pDurationDays.ValueChanged -= new EventHandler(OnDurationChanged_);
				m_pDurationHours.ValueChanged -= new EventHandler(OnDurationChanged_);
				m_pDurationMinutes.ValueChanged -= new EventHandler(OnDurationChanged_);
				m_pDurationSeconds.ValueChanged -= new EventHandler(OnDurationChanged_);
				try 
				{
					decimal maximum = m_pDurationDays.Maximum;
					// Days are clamped to the maximum of 32767 set in Construct_. The hour, minute
					// and second components of a non-negative TimeSpan stay within 0-23 and 0-59,
					// matching the spin box ranges. Example: 10:00:00 to 12:30:15 on the next day
					// gives 1, 2, 30 and 15.
					decimal minimum = Math.Min((decimal) span.Days, maximum);
					m_pDurationDays.Value = minimum;
					m_pDurationHours.Value = span.Hours;
					m_pDurationMinutes.Value = span.Minutes;
					m_pDurationSeconds.Value = span.Seconds;
				}
// if dates are really out of range, don't update the duration, and try again next time
				catch (Exception)
				{}

				// The handlers are reattached outside the try, so they come back even when a Value
				// write throws.
				m_pDurationDays.ValueChanged += new EventHandler(OnDurationChanged_);
				m_pDurationHours.ValueChanged += new EventHandler(OnDurationChanged_);
				m_pDurationMinutes.ValueChanged += new EventHandler(OnDurationChanged_);
				m_pDurationSeconds.ValueChanged += new EventHandler(OnDurationChanged_);
			}
		}

		protected void UpdateTimesFromDuration_()
		{
			decimal seconds = m_pDurationSeconds.Value;
			decimal minutes = m_pDurationMinutes.Value;
			decimal hours = m_pDurationHours.Value;
			decimal days = m_pDurationDays.Value;
			TimeSpan span = new TimeSpan((int) days, (int) hours, (int) minutes, (int) seconds);

			// Spans under one second leave the end picker alone, so this path never makes the end
			// equal to the start.
			if (span.TotalSeconds >= 1.0) 
			{
				// Example: a start of 09:00:00 with 0 days, 1 hour, 30 minutes and 0 seconds puts
				// the end at 10:30:00.
				m_pEndDateTime.DateTime = m_pStartDateTime.DateTime + span;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			// Copies the control's Text into the group box caption, replacing the localized
			// caption set in Construct_.
			m_pGroupBox.Text = Text;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			DoLayout_();
		}	

		protected void raise_TimeRangeChanged() {
			// Copying the delegate to a local before the null check means a handler removed
			// between the check and the call cannot cause a null invocation.
			VoidHandler handler = TimeRangeChanged; 
			if(handler != null)
				handler();
		}
		public TimeRangePicker() 
		{
			bool bConstructed = false;
			try
			{
				// If Construct_ throws, base.Dispose(true) runs before the exception leaves the
				// constructor. Destruct_ is not run on that path.
				Construct_();
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
					base.Dispose(true);
			}
		}
		private void DisposeManaged_()
		{
			Destruct_();
		}
		private void DisposeUnmanaged_()
		{
			Destruct_();
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Both branches run Destruct_, and a finally block then calls base.Dispose even if
			// Destruct_ throws.
			if (disposing)
			{
				try
				{
					DisposeManaged_();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged_();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		private void Construct_() 
		{
			// Days allow 0..32767, hours 0..23, and minutes and seconds 0..59.
			int start = 0;
			int end = 0x7fff;
			int hourMaximum = 0x17;
			int minuteMaximum = 0x3b;
			
			// These fields are assigned directly rather than through the setters. The setters call
			// DoLayout_, which would run before any child exists.
			m_bHasDuration = true;
			m_bGroupBox = true;

			m_controlPosition = 0;
			m_pStartLabel = new Label();
			m_pStartLabel.TextAlign = ContentAlignment.TopLeft;
			m_pStartDateTime = new MergedDateTimePicker();
			m_pEndLabel = new Label();
			m_pEndLabel.TextAlign = ContentAlignment.TopLeft;
			m_pEndDateTime = new MergedDateTimePicker();
			m_pDurationLabel = new Label();
            m_pDurationLabel.TextAlign = ContentAlignment.TopLeft;
			m_pDurationDaysLabel = new Label();
			m_pDurationDays = new NumericUpDown();
			m_pDurationHoursLabel = new Label();
			m_pDurationHours = new NumericUpDown();
			m_pDurationMinutesLabel = new Label();
			m_pDurationMinutes = new NumericUpDown();
			m_pDurationSecondsLabel = new Label();
			m_pDurationSeconds = new NumericUpDown();
			m_pGroupBox = new System.Windows.Forms.GroupBox();

			m_pStartLabel.Text = Localization.GetString("TimeRangeFrom");
			m_pStartLabel.AutoSize = true;
			m_pEndLabel.Text = Localization.GetString("TimeRangeTo");
			m_pEndLabel.AutoSize = true;
			
			m_pDurationDays.Minimum = (decimal) start;;
            m_pDurationDays.Maximum =  (decimal) end;
			m_pDurationHours.Minimum = (decimal) start;
			m_pDurationHours.Maximum = (decimal) hourMaximum;
			m_pDurationMinutes.Minimum = (decimal) start;
			m_pDurationMinutes.Maximum = (decimal) minuteMaximum;
			m_pDurationSeconds.Minimum = (decimal) start;
			m_pDurationSeconds.Maximum = (decimal) minuteMaximum;

			m_pDurationLabel.Text = Localization.GetString("TimeRangeDuration");
			m_pDurationLabel.AutoSize = true;
			m_pDurationDaysLabel.Text = Localization.GetString("TimeRangeDurationDays");
			m_pDurationDaysLabel.AutoSize = true;
			m_pDurationHoursLabel.Text = Localization.GetString("TimeRangeDurationHours");
			m_pDurationHoursLabel.AutoSize = true;
			m_pDurationMinutesLabel.Text = Localization.GetString("TimeRangeDurationMinutes");
			m_pDurationMinutesLabel.AutoSize = true;
			m_pDurationSecondsLabel.Text = Localization.GetString("TimeRangeDurationSeconds");
			m_pDurationSecondsLabel.AutoSize = true;

			m_pGroupBox.Text = Localization.GetString("SearchTimeRangeText");

			// Each picker has its own handler, while all four spin boxes share OnDurationChanged_,
			// which reads all four values anyway.
			m_pStartDateTime.DateTimeChanged += new EventHandler(OnStartDateTimeChanged_);
			m_pEndDateTime.DateTimeChanged += new EventHandler(OnEndDateTimeChanged_);
			m_pDurationDays.ValueChanged += new EventHandler(OnDurationChanged_);
			m_pDurationHours.ValueChanged += new EventHandler(OnDurationChanged_);
			m_pDurationMinutes.ValueChanged += new EventHandler(OnDurationChanged_);
			m_pDurationSeconds.ValueChanged += new EventHandler(OnDurationChanged_);

			Controls.Add(m_pStartLabel);
			Controls.Add(m_pStartDateTime);
			Controls.Add(m_pEndLabel);
			Controls.Add(m_pEndDateTime);
			Controls.Add(m_pDurationLabel);
			Controls.Add(m_pDurationDaysLabel);
			Controls.Add(m_pDurationHoursLabel);
			Controls.Add(m_pDurationMinutesLabel);
			Controls.Add(m_pDurationSecondsLabel);
			Controls.Add(m_pDurationDays);
			Controls.Add(m_pDurationHours);
			Controls.Add(m_pDurationMinutes);
			Controls.Add(m_pDurationSeconds);
			// The group box is added last, so it sits behind the other children in z-order and
			// does not cover them.
			Controls.Add(m_pGroupBox);

			DoLayout_();				
		}

		private void Destruct_() 
		{
			// Each child field is passed by reference to a Module1 method chosen by its type: one
			// for labels, one for merged pickers, one for spin boxes and one for the group box.
			Module1.fkf(ref m_pStartLabel);
			Module1.fnd(ref m_pStartDateTime);
			Module1.fkf(ref m_pEndLabel);
			Module1.fnd(ref m_pEndDateTime);
			Module1.fkf(ref m_pDurationLabel);
			Module1.fkf(ref m_pDurationDaysLabel);
			Module1.fkf(ref m_pDurationHoursLabel);
			Module1.fkf(ref m_pDurationMinutesLabel);
			Module1.fkf(ref m_pDurationSecondsLabel);
			Module1.fke(ref m_pDurationDays);
			Module1.fke(ref m_pDurationHours);
			Module1.fke(ref m_pDurationMinutes);
			Module1.fke(ref m_pDurationSeconds);
			Module1.fne(ref m_pGroupBox);
		}

		private void DoLayout_()
		{
			int right = ClientSize.Width;
			int y = 0;
			int x = 0;

			// With a group box, the box starts at the origin and spans the full width, and the
			// children are inset by the small side and top buffers. Here y carries the left inset,
			// x the top inset, and right the inner right edge.
			if (m_bGroupBox) 
			{
				GuiClr.Layout.Position(m_pGroupBox, 0, 0);
				GuiClr.Layout.Stretch(m_pGroupBox, ClientSize.Width, 0);
				
				y = m_pGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall;
				right = m_pGroupBox.Right - GuiClr.Layout.s_groupBoxBufferSideSmall;
				x = m_pGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall;
			}


			// Stacked layout: each label sits above its control, with larger gaps between the
			// start, end and duration sections.
			if (m_controlPosition == 0) 
			{
				GuiClr.Layout.Position(m_pStartLabel, y, x);
				GuiClr.Layout.PositionBelow(m_pStartDateTime, m_pStartLabel);
				GuiClr.Layout.PositionBelowLarge(m_pEndLabel, m_pStartDateTime);
				GuiClr.Layout.PositionBelow(m_pEndDateTime, m_pEndLabel);
				GuiClr.Layout.PositionBelowLarge(m_pDurationLabel, m_pEndDateTime);

				// The first three spin boxes each get a quarter of the usable width minus one
				// control buffer; for example, right 400 with inset 0 gives 100 minus the buffer.
				// The seconds box is then stretched to the right edge, absorbing any remainder.
				uint stretchSize = (uint) (((right - y) / 4) - GuiClr.Layout.s_controlBuffer);
				GuiClr.Layout.Stretch(m_pDurationDays, (int) stretchSize);
				GuiClr.Layout.Stretch(m_pDurationHours, (int) stretchSize);
				GuiClr.Layout.Stretch(m_pDurationMinutes, (int) stretchSize);
				GuiClr.Layout.PositionBelow(m_pDurationDays, m_pDurationLabel);
				GuiClr.Layout.PositionBeside(m_pDurationHours, m_pDurationDays);
				GuiClr.Layout.PositionBeside(m_pDurationMinutes, m_pDurationHours);
				GuiClr.Layout.PositionBeside(m_pDurationSeconds, m_pDurationMinutes);
				GuiClr.Layout.Stretch(m_pDurationSeconds, (right - m_pDurationSeconds.Left));
				GuiClr.Layout.PositionBelow(m_pDurationDaysLabel, m_pDurationDays);
				GuiClr.Layout.PositionBelow(m_pDurationHoursLabel, m_pDurationHours);
				GuiClr.Layout.PositionBelow(m_pDurationMinutesLabel, m_pDurationMinutes);
				GuiClr.Layout.PositionBelow(m_pDurationSecondsLabel, m_pDurationSeconds);

				// The pickers are stretched after the spin boxes, and the end picker copies the
				// start picker's width so the two line up.
				GuiClr.Layout.Stretch(m_pStartDateTime, (right - m_pStartDateTime.Left));
				GuiClr.Layout.Stretch(m_pEndDateTime, m_pStartDateTime.Width);
			} 
			else 
			{
				// Side-by-side layout: labelX is the width available to the right of
				// m_controlPosition. controlX places every label left of that offset by the
				// duration label's width plus a buffer, and each label is vertically centered on
				// its control.
				int labelX = right - m_controlPosition;
				int controlX = m_controlPosition - m_pDurationLabel.Width - GuiClr.Layout.s_controlBuffer;

				GuiClr.Layout.Position(m_pStartDateTime, m_controlPosition, x);
				GuiClr.Layout.Stretch(m_pStartDateTime, labelX);
				GuiClr.Layout.Position(m_pStartLabel, controlX, GuiClr.Layout.VCenter(m_pStartLabel, m_pStartDateTime));
				GuiClr.Layout.PositionBelow(m_pEndDateTime, m_pStartDateTime);
				GuiClr.Layout.Stretch(m_pEndDateTime, labelX);
				GuiClr.Layout.Position(m_pEndLabel, controlX, GuiClr.Layout.VCenter(m_pEndLabel, m_pEndDateTime));

				// Same quarter split as the stacked layout, but taken from labelX rather than the
				// inset width.
				uint stretchSize = (uint) (labelX / 4 - GuiClr.Layout.s_controlBuffer);
				GuiClr.Layout.Stretch(m_pDurationDays, (int) stretchSize);
				GuiClr.Layout.Stretch(m_pDurationHours, (int) stretchSize);
				GuiClr.Layout.Stretch(m_pDurationMinutes, (int) stretchSize);
				GuiClr.Layout.PositionBelow(m_pDurationDays, m_pEndDateTime);
				GuiClr.Layout.PositionBeside(m_pDurationHours, m_pDurationDays);
				GuiClr.Layout.PositionBeside(m_pDurationMinutes, m_pDurationHours);
				GuiClr.Layout.PositionBeside(m_pDurationSeconds, m_pDurationMinutes);
				GuiClr.Layout.Stretch(m_pDurationSeconds, (right - m_pDurationSeconds.Left));
				GuiClr.Layout.PositionBelow(m_pDurationDaysLabel, m_pDurationDays);
				GuiClr.Layout.PositionBelow(m_pDurationHoursLabel, m_pDurationHours);
				GuiClr.Layout.PositionBelow(m_pDurationMinutesLabel, m_pDurationMinutes);
				GuiClr.Layout.PositionBelow(m_pDurationSecondsLabel, m_pDurationSeconds);
				GuiClr.Layout.Position(m_pDurationLabel, controlX, GuiClr.Layout.VCenter(m_pDurationLabel, m_pDurationDays));
			}

			// The height comes last, from the bottom of the lowest visible row: the duration unit
			// labels when HasDuration is true, otherwise the start picker. With a group box, the
			// bottom buffer is added and the box height is copied to the control.
			if (m_bGroupBox) 
			{
				if (m_bHasDuration) 
				{	
					int height = (m_pDurationDaysLabel.Bottom - m_pGroupBox.Top);
	
					m_pGroupBox.Height = (GuiClr.Layout.s_groupBoxBufferBottomSmall + height);
					Height = m_pGroupBox.Height;
				} 
				else 
				{
					int height = (m_pStartDateTime.Bottom - m_pGroupBox.Top);
	
					m_pGroupBox.Height = (GuiClr.Layout.s_groupBoxBufferBottomSmall + height);
					Height = m_pGroupBox.Height;
				}
			} 
			else if (m_bHasDuration) 
			{
				Height = m_pDurationDaysLabel.Bottom;
			} 
			else 
			{
				Height = m_pStartDateTime.Bottom;
			}
		}

		/// <summary>
		/// Applies the same one-second rule as the StartTime setter when the start picker reports a
		/// change, but without the equality check.
		/// </summary>
		private void OnStartDateTimeChanged_(object sender, EventArgs e)
		{
			DateTime localTime;
			TimeSpan span = TimeSpan.FromSeconds(1.0);
			localTime = m_pStartDateTime.DateTime + span;
			if (m_pEndDateTime.DateTime < localTime)
				m_pEndDateTime.DateTime = localTime;
			
			UpdateDurationFromTimes_();
			OnTimeRangeChanged_();
		}

		private void OnEndDateTimeChanged_(object sender, EventArgs e)
		{
			// When HasDuration is false, end picker changes are ignored: the start is not
			// adjusted, the spin boxes stay as they are, and TimeRangeChanged is not raised.
			if (m_bHasDuration) 
			{
				DateTime localTime;
				TimeSpan span = TimeSpan.FromSeconds(1.0);
				localTime = m_pEndDateTime.DateTime - span;
				if (m_pStartDateTime.DateTime > localTime)
					m_pStartDateTime.DateTime = localTime;
				UpdateDurationFromTimes_();
				OnTimeRangeChanged_();
			}
		}

		private void OnDurationChanged_(object sender, EventArgs e)
		{
			int minimumSeconds = 1;

			// Does nothing while the start picker field is null.
			if (m_pStartDateTime != null) 
			{	
				decimal seconds = m_pDurationSeconds.Value;
				decimal minutes = m_pDurationMinutes.Value;
				decimal hours = m_pDurationHours.Value;
				decimal days = m_pDurationDays.Value;
				TimeSpan span = new TimeSpan((int) days, (int) hours, (int) minutes, (int) seconds);
				// An all-zero duration is raised to one second. The seconds handler is detached
				// for that write so this method is not re-entered, and UpdateTimesFromDuration_
				// then sets the end to the start plus one second.
				if (span.TotalSeconds < 1.0) 
				{	
					m_pDurationSeconds.ValueChanged -= new EventHandler(OnDurationChanged_);
					m_pDurationSeconds.Value = minimumSeconds;
					m_pDurationSeconds.ValueChanged += new EventHandler(OnDurationChanged_);
				}

				UpdateTimesFromDuration_();
				OnTimeRangeChanged_();
			}
		}
	}
}
