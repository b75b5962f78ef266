/*
 * Base class for the alarm wizard panes. It exposes the shared holder's user and schedule view
 * controls and provides virtual hooks for alarm and server-id changes. Both properties need
 * m_pHolder to be set before they are read.
 */
using GuiClr.Base.Wizards;
using GuiClr.Client.ConnectionMgmt;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// Base class for panes in the <see cref="AlarmWizard"/>.
  /// </summary>
  internal partial class AlarmWizardPane : WizardPane
  {
    // Properties //
    protected ViewControls.UserMgmtVC UserMgmtVC_
    {
      get { return m_pHolder.UserMgmtVC; }
    }
    protected ScheduleMgmt.ScheduleVC ScheduleVC_
    {
      get { return m_pHolder.ScheduleVC; }
    }

    // Members //
    private AlarmHolder m_pHolder = null;

    // Virtual methods //
    protected virtual void OnAlarmChanged_() { }
    protected virtual void OnServerIdChanged_() { }

    // Methods //
    protected virtual void Init_() { }

    // AlarmWizardPane methods //
    private void Construct_()
    {
    }
    private void Destruct_()
    {
      // Unsubscribes from the holder's AlarmChanged so the holder no longer calls into a disposed
      // pane.
      if(m_pHolder != null)
      {
        m_pHolder.AlarmChanged -= OnHolderAlarmChanged_;
      }
    }

    public AlarmWizardPane()
    {
      m_bSubmitting = false;
    }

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
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    private bool m_bSubmitting;
  }
}
