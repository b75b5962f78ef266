/*
 * Extends the interval editor with the monthly choices. A radio group chooses between a fixed day
 * of the month and a weekday in a given week of the month, with a control for each field. The
 * properties map straight onto those controls, which convert between mapped integers and the
 * schedule types. While the inherited m_bCanNotify is true, editing the day field switches the
 * radio group to the day-of-month option, and editing either week field switches it to the
 * week-number option, before ValuedChanged fires.
 */
namespace GuiClr.Client.ScheduleMgmt
{
	using System;
	using System.Windows.Forms;

	using Microsoft.VisualC;

	using CmnSys.Schedule;

	using GuiClr.Client.Controls;
	using GuiClr.ControlTemplates;

	internal class MonthlyRecurrenceEditControl : DailyRecurrenceEditControl
	{
		protected readonly CheckedRadioGroupControl m_monthlyTypeRadioButtonList;
		protected RadioButton m_pOnDayRecurrenceButton;
		protected RadioButton m_pOnWeekRecurrenceButton;
		protected readonly NumericUpDown m_dayOfMonthUpDown;
		protected readonly DayInstanceComboBox m_weekNumComboBox;
		protected readonly IntMappedComboBox m_dayOfWeekComboBox;

		public MonthlyRecurrecnceType_t MonthlyType
		{
			get { return (MonthlyRecurrecnceType_t)m_monthlyTypeRadioButtonList.CheckedMappedValue; }
			set { m_monthlyTypeRadioButtonList.CheckedMappedValue = (int)value; }
		}

		public int DayOfMonth
		{
			// The cast drops any fraction instead of rounding it.
			get { return (int)m_dayOfMonthUpDown.Value; }
			set {
				decimal decimalValue = value;
				// Unlike Interval, this setter doesn't clear m_bCanNotify around the write. A
				// value outside the up-down's range makes NumericUpDown throw.
				m_dayOfMonthUpDown.Value = decimalValue;
			}
		}

		public int DayOfWeek
		{
			// When nothing is selected, IntMappedComboBox returns 0.
			get { return m_dayOfWeekComboBox.SelectedMappedValue; }
			set { m_dayOfWeekComboBox.SelectedMappedValue = value; }
		}

		public DayInstance_t WeekOfMonth
		{
			get { return m_weekNumComboBox.SelectedMappedValue; }
			// Selects the first listed item with an equal value; a value that matches no item
			// leaves the selection as it was.
			set { m_weekNumComboBox.SelectedMappedValue = value; }
		}

		protected void OnRadioButtonChanged_(object sender, EventArgs e)
		{
			if (m_bCanNotify) {
				raise_ValuedChanged();
			}
		}

		protected void OnDayOfMonthChanged_(object sender, EventArgs e)
		{
			if (m_bCanNotify) {
				// A user edit of the day implies day-of-month mode, so the radio group is moved to
				// match before listeners are told.
				m_monthlyTypeRadioButtonList.CheckedMappedValue = (int)MonthlyRecurrecnceType_t.mrtDayOfMonth;
				raise_ValuedChanged();
			}
		}

		unsafe protected void OnWeekNumChanged_(object sender, EventArgs e)
		{
			if (m_bCanNotify) {
				m_monthlyTypeRadioButtonList.CheckedMappedValue = (int)MonthlyRecurrecnceType_t.mrtWeekNumber;
				raise_ValuedChanged();
			}
		}

		unsafe protected void OnDayOfWeekChanged_(object sender, EventArgs e)
		{
			if (m_bCanNotify) {
				// The weekday works together with the week number, so changing it also selects the
				// week-number mode.
				m_monthlyTypeRadioButtonList.CheckedMappedValue = (int)MonthlyRecurrecnceType_t.mrtWeekNumber;
				raise_ValuedChanged();
			}
		}

		/// <summary>
		/// The base class is disposed first, and then this class's own controls, each in a finally
		/// so one failure doesn't skip the rest.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b) {
				try {
					base.Dispose(true);
				} finally {
					// Free controls below this line.
					try {
						m_dayOfWeekComboBox.Dispose();
					} finally {
						try {
							m_weekNumComboBox.Dispose();
						} finally {
							try {
								m_dayOfMonthUpDown.Dispose();
							} finally {
								try {
									m_monthlyTypeRadioButtonList.Dispose();
								} finally {}
							}
						}
					}
				}
			}
			else { // Unmanaged
				try {
					OnDispose_unmanaged_();
				} finally {
					base.Dispose(false);
				}
			}
		}

		void OnDispose_unmanaged_()
		{
			((IDisposable)this).Dispose();
		}
	}
}
