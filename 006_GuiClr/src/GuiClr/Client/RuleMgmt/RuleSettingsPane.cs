/*
 * Wizard pane for editing a rule's name, description, enabled flag and schedules. BuildRule_ runs
 * whenever the schedule control reports a change, and again when the pane is completed. The pane
 * allows proceeding only while the name box is non-empty. On resize the controls are laid out in a
 * grid inside NonRuleArea. Disposal unhooks the schedule event before disposing the base and then
 * the child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Client.RuleMgmt
{
    internal partial class RuleSettingsPane : RuleWizardPane
    {
        #region Construction / Destruction

        private void Destruct_()
        {
            // Removing through a new delegate instance works because delegates compare equal by
            // target and method. Unhooking first stops the schedule control from calling
            // OnScheduleChanged_ on a disposed pane.
            m_scheduleControl.ScheduleChanged -= new VoidHandler(OnScheduleChanged_);
        }

        #endregion

        #region Event Handling

        private void OnScheduleChanged_()
        {
            BuildRule_();
        }

        protected override bool OnDone_()
        {
            // Returns true unconditionally once the rule has been built, so completing this pane
            // is never refused here.
            BuildRule_();

            return true;
        }

        protected override void OnFocused_()
        {
            m_name.Focus();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Margins are 4 * s_formBufferLarge on each side and 2 * s_formBufferLarge from the
            // top of NonRuleArea; the array gives the controls in the order GridLayout receives
            // them.
            Rectangle bounds = NonRuleArea;

            GuiClr.Layout.GridLayout(
                bounds.Left   + GuiClr.Layout.s_formBufferLarge*4,
                bounds.Right  - GuiClr.Layout.s_formBufferLarge*4,
                bounds.Top    + GuiClr.Layout.s_formBufferLarge*2,
                new Control[8]{ m_nameLabel, m_name, m_descriptionLabel, m_description, m_schedulesLabel, m_scheduleControl, null, m_enabled });

            // Applied after GridLayout, so the schedule control matches the name box's width
            // whatever size the grid gave it.
            m_scheduleControl.Width = m_name.Width;
        }

        private void OnNameChanged_(object sender, EventArgs e)
        {
            // A null or empty name blocks proceeding, but a name made only of spaces still passes.
            CanProceed = !String.IsNullOrEmpty(m_name.Text);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Destruct_ unhooks the event before anything is disposed. The nested finally blocks
        /// dispose every child control even if Destruct_ or base disposal throws. The finalizer
        /// path only calls the base.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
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
                        m_scheduleControl.Dispose();
                        m_schedulesLabel.Dispose();
                        m_enabled.Dispose();
                        m_description.Dispose();
                        m_descriptionLabel.Dispose();
                        m_name.Dispose();
                        m_nameLabel.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Fields

        private readonly Label               m_nameLabel;
        private readonly TextBox             m_name;
        private readonly Label               m_descriptionLabel;
        private readonly TextBox             m_description;
        private readonly CheckBox            m_enabled;
        private readonly Label               m_schedulesLabel;
        private readonly RuleScheduleControl m_scheduleControl;

        private GuiClr.Client.ScheduleMgmt.ScheduleVC m_pScheduleVC;

        #endregion
    }
}
