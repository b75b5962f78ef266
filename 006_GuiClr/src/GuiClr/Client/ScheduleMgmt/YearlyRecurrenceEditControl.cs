/*
 * Extends the monthly editor with a date picker and a month combo box, exposed as YearlyDate and
 * Month. Editing either one selects its option in the inherited monthly type radio list and raises
 * ValuedChanged. This happens only while m_bCanNotify is true, so ResetSettings can load today's
 * date and month without firing.
 */
using System;
using GuiClr.Base;
using System.Windows.Forms;

namespace GuiClr.Client.ScheduleMgmt
{
    class YearlyRecurrenceEditControl: MonthlyRecurrenceEditControl
    {
        public override void ResetSettings()
        {
            base.ResetSettings();
            m_bCanNotify = false;
            DateTime dt = System.DateTime.Now;
            m_byDayDatePicker.Value = dt;

            // Combo values are zero-based months: in March this selects 2.
            m_monthComboBox.SelectedMappedValue = System.DateTime.Now.Month - 1;
            m_bCanNotify = true;
        }

        public int Month
        {
            get  { return m_monthComboBox.SelectedMappedValue;  }
            set { m_monthComboBox.SelectedMappedValue = value; }
        }

        public DateTime YearlyDate
        {
            get { return m_byDayDatePicker.Value; }
            set { m_byDayDatePicker.Value = value; }
        }

        /// <summary>
        /// Selects the radio option mapped to 0, so changing the date also picks the option that
        /// goes with it.
        /// </summary>
        protected void OnDayDateChanged_(object sender, EventArgs e)
        {
            if (m_bCanNotify)
            {
                m_monthlyTypeRadioButtonList.CheckedMappedValue = 0;
                raise_ValuedChanged();
            }
        }

        /// <summary>
        /// Selects the option mapped to 1, the counterpart of OnDayDateChanged_.
        /// </summary>
        protected void OnMonthChanged_(object sender, EventArgs e)
        {
            if (m_bCanNotify)
            {
                m_monthlyTypeRadioButtonList.CheckedMappedValue = 1;
                raise_ValuedChanged();
            }
        }

        /// <summary>
        /// Releases this class's three controls before handing over to the monthly base.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                m_monthComboBox.Dispose();
                m_byDayDatePicker.Dispose();
                m_labelOfMonth.Dispose();
            }
            
            base.Dispose(b);
        }

        protected readonly Label m_labelOfMonth;
        protected readonly DateTimePicker m_byDayDatePicker;
        protected readonly GuiClr.ControlTemplates.IntMappedComboBox m_monthComboBox;
    }
}
