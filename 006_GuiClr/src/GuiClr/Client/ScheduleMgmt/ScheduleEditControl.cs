/*
 * Edits one schedule's name, start and end time, start date and recurrence pattern, exposes the
 * current values through read-only properties and reports edits through three parameterless
 * events. Four recurrence editors (daily, weekly, monthly, yearly) sit side by side, and whichever
 * one is visible decides the interval reported, so callers hide them all and then show one.
 * SetEditFieldsEnabled greys out the fields but leaves the name box alone, while
 * SetControlItemsEnabled_ also hides them. Dispose releases the native implementation handle
 * before the child controls.
 */
using System;
using GuiClr.Client.Controls;
using CmnSys.Schedule;
using GuiClr.Base;
using System.Windows.Forms;
namespace GuiClr.Client.ScheduleMgmt
{
    class ScheduleEditControl : UserControl
    {
        public event VoidHandler ValuedChanged;

        /// <summary>
        /// Copies the delegate to a local before the null test, so a handler removed from another
        /// thread between the test and the call cannot leave a null to invoke; the other raise_
        /// methods follow the same pattern.
        /// </summary>
        protected void raise_ValuedChanged()
        {
            VoidHandler handler = ValuedChanged;
            if (handler != null)
                handler();
        }

        public event VoidHandler NameChanged;

        protected void raise_NameChanged()
        {
            VoidHandler handler = NameChanged;
            if (handler != null)
                handler();
        }
        
        public DateTime ControlStartTime
        {
            get { return m_startTime.Value; }
        }

        public DateTime ControlEndTime
        {
            get { return m_endTime.Value; }
        }

        public DateTime ControlStartDate
        {
            get { return m_dateTimePicker.Value; }
        }

        /// <summary>
        /// Reports the interval of the first visible recurrence editor, checked in the order daily,
        /// weekly, monthly, yearly. It returns -1 when none is visible, as after
        /// HideRecurrenceSpecificControls_ until one editor is shown again.
        /// </summary>
        public int ControlInterval
        {
            get
            {
                if (m_dailyRecurrenceEditControl.Visible)
                    return m_dailyRecurrenceEditControl.Interval;
                else if (m_weeklyRecurrenceEditControl.Visible)
                    return m_weeklyRecurrenceEditControl.Interval;
                else if (m_monthlyRecurrenceEditControl.Visible)
                    return m_monthlyRecurrenceEditControl.Interval;
                else if (m_yearlyRecurrenceEditControl.Visible)
                    return m_yearlyRecurrenceEditControl.Interval;

                return -1;
            }
        }

        /// <summary>
        /// Toggles only Enabled, so the fields stay on screen, greyed. The name text box is not
        /// touched, so a name can still be edited while the pattern fields are locked.
        /// </summary>
        public void SetEditFieldsEnabled(bool bEnabled) 
        {
            m_startTime.Enabled = bEnabled;
            m_endTime.Enabled = bEnabled;
            m_dateTimePicker.Enabled = bEnabled;

            m_pDailyRecurrenceButton.Enabled = bEnabled;
            m_pWeeklyRecurrenceButton.Enabled = bEnabled;
            m_pMonthlyRecurrenceButton.Enabled = bEnabled;
            m_pYearlyRecurrenceButton.Enabled = bEnabled;

            m_dailyRecurrenceEditControl.Enabled = bEnabled;
            m_weeklyRecurrenceEditControl.Enabled = bEnabled;
            m_monthlyRecurrenceEditControl.Enabled = bEnabled;
            m_yearlyRecurrenceEditControl.Enabled = bEnabled;

            m_patternSelectionGroupBox.Enabled = bEnabled;
        }

        /// <summary>
        /// Gives the name box focus and selects its whole text, so typing replaces the current
        /// name.
        /// </summary>
        public void SelectAndHighlightName()
        {
            m_name.Select();
            m_name.SelectAll();
        }

        public event VoidHandler NameValidated;

        protected void raise_NameValidated()
        {
            VoidHandler handler = NameValidated;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Unlike SetEditFieldsEnabled, this also shows or hides the labels, pickers and type
        /// buttons. The group box only has its visibility changed, and the four recurrence editors
        /// are left as they are.
        /// </summary>
        private void SetControlItemsEnabled_(bool bEnabled) 
        {
            m_labelStartTime.Visible = bEnabled;
            m_labelStartTime.Enabled = bEnabled;
            m_startTime.Visible = bEnabled;
            m_startTime.Enabled = bEnabled;

            m_labelEndTime.Visible = bEnabled;
            m_labelEndTime.Enabled = bEnabled;
            m_endTime.Enabled = bEnabled;
            m_endTime.Visible = bEnabled;

            m_labelStartDate.Visible = bEnabled;
            m_labelStartDate.Enabled = bEnabled;
            m_dateTimePicker.Visible = bEnabled;
            m_dateTimePicker.Enabled = bEnabled;

            m_pDailyRecurrenceButton.Enabled = bEnabled;
            m_pDailyRecurrenceButton.Visible = bEnabled;
            m_pWeeklyRecurrenceButton.Enabled = bEnabled;
            m_pWeeklyRecurrenceButton.Visible = bEnabled;
            m_pMonthlyRecurrenceButton.Enabled = bEnabled;
            m_pMonthlyRecurrenceButton.Visible = bEnabled;
            m_pYearlyRecurrenceButton.Enabled = bEnabled;
            m_pYearlyRecurrenceButton.Visible = bEnabled;

            m_patternSelectionGroupBox.Visible = bEnabled;
        }

        /// <summary>
        /// Has the standard (sender, EventArgs) handler signature and forwards as the parameterless
        /// NameValidated event, dropping the arguments.
        /// </summary>
        private void OnValidated_(object sender, EventArgs e)
        {
            raise_NameValidated();
        }

        /// <summary>
        /// Both disables and hides every editor; ControlInterval then returns -1 until one editor
        /// is made visible.
        /// </summary>
        private void HideRecurrenceSpecificControls_()
        {
            m_dailyRecurrenceEditControl.Enabled = false;
            m_dailyRecurrenceEditControl.Visible = false;

            m_weeklyRecurrenceEditControl.Enabled = false;
            m_weeklyRecurrenceEditControl.Visible = false;

            m_monthlyRecurrenceEditControl.Enabled = false;
            m_monthlyRecurrenceEditControl.Visible = false;

            m_yearlyRecurrenceEditControl.Enabled = false;
            m_yearlyRecurrenceEditControl.Visible = false;
        }

        /// <summary>
        /// Maps the four known recurrence types to their radio-button values; any other value falls
        /// through the switch and yields RbValue_Unknown.
        /// </summary>
        private RecurrenceTypeRadioButtonValue_t RecurrenceTypeToRadioButtonValue_(RecurrenceType_t recurrenceType)
        {
            RecurrenceTypeRadioButtonValue_t rbv = RecurrenceTypeRadioButtonValue_t.RbValue_Unknown;

            switch (recurrenceType)
            {
                case RecurrenceType_t.RT_Daily:
                    rbv = RecurrenceTypeRadioButtonValue_t.RbValue_Daily;
                    break;
                case RecurrenceType_t.RT_Weekly:
                    rbv = RecurrenceTypeRadioButtonValue_t.RbValue_Weekly;
                    break;
                case RecurrenceType_t.RT_Monthly:
                    rbv = RecurrenceTypeRadioButtonValue_t.RbValue_Monthly;
                    break;
                case RecurrenceType_t.RT_Yearly:
                    rbv = RecurrenceTypeRadioButtonValue_t.RbValue_Yearly;
                    break;
            }

            return rbv;
        }

        /// <summary>
        /// Raw pointer to the native implementation held by the handle; it is valid only until
        /// Dispose releases that handle.
        /// </summary>
        unsafe private ScheduleEditControlNativeImpl* NativeImpl
        {
            get { return m_pNativeImplScheduleEditControl.GetRef(); }
        }

        /// <summary>
        /// Managed cleanup runs only when b is true, that is from Dispose rather than a finalizer.
        /// The native handle goes first, then each child control, and base.Dispose always runs
        /// last.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                m_pNativeImplScheduleEditControl.Dispose();

                m_dateTimePicker.Dispose();
                m_recurrenceTypeRadioButtonList.Dispose();
                m_labelStartDate.Dispose();
                m_yearlyRecurrenceEditControl.Dispose();
                m_monthlyRecurrenceEditControl.Dispose();
                m_weeklyRecurrenceEditControl.Dispose();
                m_dailyRecurrenceEditControl.Dispose();
                m_endTime.Dispose();
                m_labelEndTime.Dispose();
                m_startTime.Dispose();
                m_labelStartTime.Dispose();
                m_name.Dispose();
                m_labelName.Dispose();
                m_patternSelectionGroupBox.Dispose();
            }
        
            base.Dispose(b);
        }

        readonly GroupBox m_patternSelectionGroupBox;
        readonly Label m_labelName;
        readonly TextBox m_name;
        readonly Label m_labelStartTime;
        readonly GuiClr.Base.Controls.TimePicker m_startTime;
        readonly Label m_labelEndTime;
        readonly GuiClr.Base.Controls.TimePicker m_endTime;
        readonly DailyRecurrenceEditControl m_dailyRecurrenceEditControl;
        readonly WeeklyRecurrenceEditControl m_weeklyRecurrenceEditControl;
        readonly MonthlyRecurrenceEditControl m_monthlyRecurrenceEditControl;
        readonly YearlyRecurrenceEditControl m_yearlyRecurrenceEditControl;
        readonly Label m_labelStartDate;
        readonly CheckedRadioGroupControl m_recurrenceTypeRadioButtonList;        
        readonly DateTimePicker m_dateTimePicker;

        bool m_bCanNotify;

        RadioButton m_pDailyRecurrenceButton;
        RadioButton m_pWeeklyRecurrenceButton;
        RadioButton m_pMonthlyRecurrenceButton;
        RadioButton m_pYearlyRecurrenceButton;

        /// <summary>
        /// Owns the native implementation object; NativeImpl reads through it and Dispose frees it.
        /// </summary>
        readonly NativeHandles.ScheduleEditControlNativeHandle m_pNativeImplScheduleEditControl;
    }
}
