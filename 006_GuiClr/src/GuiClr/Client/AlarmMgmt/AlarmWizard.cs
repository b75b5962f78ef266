/*
 * Runs the alarm wizard as a fixed chain of panes: trigger, cameras, users, acknowledgement and
 * general. Each pane's done handler moves to the next pane, and the last one closes the dialog.
 * The AlarmHolder passed to the constructor is stored here but is not disposed by Destruct_.
 * Disposal disposes each pane and nulls its field, so a second Dispose finds nothing left.
 */
using GuiClr.Client.ConnectionMgmt;
using GuiClr.Base.Wizards;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// Consolidates creation/edit steps into a single dialog. This is a utility
  /// class for creating alarms.
  /// </summary>
  internal partial class AlarmWizard: Wizard
  {
    // Members //
    private AlarmHolder m_pHolder = null;
    private AlarmTriggerPane m_pTriggerPane = null;
    private AlarmCamerasPane m_pCamerasPane = null;
    private AlarmUsersPane m_pUsersPane = null;
    private AlarmAckPane m_pAckPane = null;
    private AlarmGeneralPane m_pGeneralPane = null;

    // Overrides //
    protected override WizardPane InitialPane_ { get { return m_pTriggerPane; } }

    // Methods //
    private void Destruct_()
    {
      m_pTriggerPane?.Dispose();
      m_pTriggerPane = null;
      m_pCamerasPane?.Dispose();
      m_pCamerasPane = null;
      m_pUsersPane?.Dispose();
      m_pUsersPane = null;
      m_pAckPane?.Dispose();
      m_pAckPane = null;
      m_pGeneralPane?.Dispose();
      m_pGeneralPane = null;
    }

    // Event handlers //
    private void OnTriggerPaneDone_() { GoToPane_(m_pCamerasPane); }
    private void OnCamerasPaneDone_() { GoToPane_(m_pUsersPane); }
    private void OnUsersPaneDone_() { GoToPane_(m_pAckPane); }
    private void OnAckPaneDone_() { GoToPane_(m_pGeneralPane); }
    private void OnGeneralPaneDone_() { Close_(); }

    // Class methods //
    public AlarmWizard(AlarmHolder pHolder)
    {
      m_pHolder = pHolder;
      // If Construct_ throws, the base is disposed before the exception leaves. This calls the
      // base's Dispose, not this class's Destruct_.
      bool bConstructed = false;
      try
      {
        Construct_();
        bConstructed = true;
      }
      finally
      {
        if(!bConstructed)
          base.Dispose(true);
      }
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
  };
}
