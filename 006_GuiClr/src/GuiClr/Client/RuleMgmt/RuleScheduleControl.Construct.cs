using System;
using GuiClr.Base.Controls;
using GuiClr.Client.ScheduleMgmt;
using Label = System.Windows.Forms.Label;
using RadioButton = System.Windows.Forms.RadioButton;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// The control's construction half, which no file held: the buttons, selector, labels and time
    /// pickers its Dispose releases, their change handlers attached, shown in the Show mode (all
    /// day) and reporting changes from then on.
    /// </summary>
    internal partial class RuleScheduleControl
    {
        public RuleScheduleControl()
        {
            m_allDayButton = new RadioButton();
            m_partOfDayButton = new RadioButton();
            m_scheduleSelector = new ScheduleSelector();
            m_startTimeLabel = new Label();
            m_startTime = new TimePicker();
            m_endTimeLabel = new Label();
            m_endTime = new TimePicker();

            Controls.Add(m_allDayButton);
            Controls.Add(m_partOfDayButton);
            Controls.Add(m_scheduleSelector);
            Controls.Add(m_startTimeLabel);
            Controls.Add(m_startTime);
            Controls.Add(m_endTimeLabel);
            Controls.Add(m_endTime);

            GuiClr.Layout.Position(m_allDayButton, 0, 0);
            GuiClr.Layout.PositionBelow(m_partOfDayButton, m_allDayButton);
            GuiClr.Layout.PositionBelow(m_startTimeLabel, m_partOfDayButton);
            GuiClr.Layout.PositionRightOf(m_startTime, m_startTimeLabel);
            GuiClr.Layout.PositionBelow(m_endTimeLabel, m_startTimeLabel);
            GuiClr.Layout.PositionRightOf(m_endTime, m_endTimeLabel);

            m_allDayButton.Checked = true;
            m_allDayButton.CheckedChanged += OnRadioButtonsChanged_;
            m_partOfDayButton.CheckedChanged += OnRadioButtonsChanged_;
            m_startTime.ValueChanged += OnStartTimeChanged_;
            m_endTime.ValueChanged += OnEndTimeChanged_;
            m_scheduleSelector.ScheduleChanged += OnScheduleSelectorChanged_;

            // The mode starts as CustomEdit so that the switch to Show lays it out.
            m_guiMode = ScheduleEditMode_t.CustomEdit;
            SetMode_(ScheduleEditMode_t.Show);
            UpdateControls_();
            m_bCanNotify = true;
        }
    }
}
