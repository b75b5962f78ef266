/*
 * Builds the general step of the alarm wizard, where the user names the alarm, picks a priority
 * and schedule, and sets the enabled flag. On each resize, DoLayout_ passes the controls to
 * GridLayout in label/field order. The schedule row is left out entirely while the schedule
 * selector is hidden. Editing the name calls UpdateFinish_.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;
using GuiClr.Client.ScheduleMgmt;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// This pane lets the user specify an alarm name and priority.
  /// </summary>
  internal class AlarmGeneralPane: AlarmWizardPane
  {
    // Members //
    readonly Label m_nameLabel;
    readonly TextBox m_nameTextBox;
    readonly Label m_priorityLabel;
    readonly ByteMappedValueComboBox m_priorityComboBox;
    readonly Label m_scheduleLabel;
    readonly ScheduleSelector m_scheduleSelector;
    readonly CheckBox m_enabledCheckBox;

    // Overrides //
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      DoLayout_();
    }

    // AlarmGeneralPane methods //
    private void DoLayout_()
    {
      // When the selector is hidden, the schedule label and selector are dropped from the argument
      // list rather than passed. In both calls a null takes the label slot in front of the enabled
      // checkbox.
      if(m_scheduleSelector.Visible)
        GuiClr.Layout.GridLayout(GuiClr.Layout.s_formBufferLarge,
          ClientSize.Width - GuiClr.Layout.s_formBufferLarge,
          GuiClr.Layout.s_formBufferLarge * 2,
          m_nameLabel,
          m_nameTextBox,
          m_priorityLabel,
          m_priorityComboBox,
          m_scheduleLabel,
          m_scheduleSelector,
          null,
          m_enabledCheckBox);
      else
        GuiClr.Layout.GridLayout(GuiClr.Layout.s_formBufferLarge,
          ClientSize.Width - GuiClr.Layout.s_formBufferLarge,
          GuiClr.Layout.s_formBufferLarge * 2,
          m_nameLabel,
          m_nameTextBox,
          m_priorityLabel,
          m_priorityComboBox,
          null,
          m_enabledCheckBox);
    }
    /// <summary>
    /// This is empty, so unlike the other panes, this one leaves its children in Controls when
    /// base.Dispose(true) runs.
    /// </summary>
    private void Destruct_()
    {
    }
    private void OnNameChanged_(object sender, EventArgs e)
    {
      UpdateFinish_();
    }

    /// <summary>
    /// Nested finally blocks make each field's Dispose run even when an earlier one throws. The
    /// finalizer path reaches only base.Dispose(false).
    /// </summary>
    protected override void Dispose(bool b)
    {
      if(b)
      {
        try
        {
          Destruct_();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            try
            {
              m_enabledCheckBox.Dispose();
            }
            finally
            {
              try
              {
                m_scheduleSelector.Dispose();
              }
              finally
              {
                try
                {
                  m_scheduleLabel.Dispose();
                }
                finally
                {
                  try
                  {
                    m_priorityComboBox.Dispose();
                  }
                  finally
                  {
                    try
                    {
                      m_priorityLabel.Dispose();
                    }
                    finally
                    {
                      try
                      {
                        m_nameTextBox.Dispose();
                      }
                      finally
                      {
                        try
                        {
                          m_nameLabel.Dispose();
                        }
                        finally
                        {
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
