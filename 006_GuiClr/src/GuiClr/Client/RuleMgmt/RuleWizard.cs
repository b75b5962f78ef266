/*
 * Wizard that builds a rule across five panes, starting at the triggers pane. Finishing either the
 * triggers pane or the schedule pane moves to the actions pane, and finishing the settings pane
 * closes the wizard. The rule holder and the schedule view are exposed through read-only
 * properties. The wizard owns all five panes and disposes them after its base.
 */
using GuiClr.Base.Wizards;

namespace GuiClr.Client.RuleMgmt
{
    internal class RuleWizard : GuiClr.Base.Wizards.Wizard
    {
        #region Interface

        public RuleHolder RuleHolderPtr
        {
            get
            {
                return m_pRule;
            }
        }

        public GuiClr.Client.ScheduleMgmt.ScheduleVC ScheduleVC
        {
            get
            {
                return m_pScheduleVC;
            }
        }

        /// <summary>
        /// The triggers pane is shown first, not the type pane.
        /// </summary>
        protected override WizardPane InitialPane_
        {
            get
            {
                return m_triggersPane;
            }
        }

        private void OnTriggersPaneDone_()
        {
            GoToPane_(m_actionsPane);
        }

        private void OnSchedulePaneDone_()
        {
            GoToPane_(m_actionsPane);
        }

        private void OnSettingsPaneDone_()
        {
            Close_();
        }

        #endregion

        #region Implementation

        protected override void Dispose(bool b)
        {
            // Panes are disposed after the base, in reverse of their declaration order; the
            // finalizer path touches none of them.
            if (b)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_settingsPane.Dispose();
                    m_actionsPane.Dispose();
                    m_schedulePane.Dispose();
                    m_triggersPane.Dispose();
                    m_typePane.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Fields

        private readonly RuleTypePane     m_typePane;
        private readonly RuleTriggersPane m_triggersPane;
        private readonly RuleSchedulePane m_schedulePane;
        private readonly RuleActionsPane  m_actionsPane;
        private readonly RuleSettingsPane m_settingsPane;

        private RuleHolder m_pRule;

        private GuiClr.Client.ScheduleMgmt.ScheduleVC m_pScheduleVC;

        #endregion
    }
}
