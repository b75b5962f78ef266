/*
 * Keeps a menu item and a toolbar button checked while the current docked view panel of a view
 * window is in playback mode. Each follows the window's CurrentDockedViewPanelChanged and moves
 * its ViewModeChanged subscription to the new panel, remembering it in m_pLastCurrentViewPanel. It
 * re-evaluates visibility there and on user rights changes, and Dispose removes all three
 * subscriptions before the base disposal.
 */
namespace GuiClr.ViewWindow
{
  using System.Windows.Forms;
  using CmnClient.Models;
  using Eagle;
  using GuiClr.App;
  using NativeHandles;
  using GuiClr;

  public partial class ViewModePlaybackMenuItem : ToolStripMenuItem
  {
    private ViewWindow m_pViewWindow;
    private UserRightsVC m_pUserRightsVC;

    /// <summary>
    /// Event sources hold delegates to this control, so without these removals they would keep it
    /// reachable and call into it after disposal; removing a handler that is not subscribed does
    /// nothing, so a second call is harmless.
    /// </summary>
    unsafe void Destruct_()
    {
      m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
      m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;

      if (m_pLastCurrentViewPanel != null)
      {
        m_pLastCurrentViewPanel.ViewModeChanged -= OnViewModeChanged_;
      }
    }


    /// <summary>
    /// Every mode other than StreamModePlayback leaves the control unchecked.
    /// </summary>
    void UpdateControl_(StreamMode_t viewMode)
    {
      Checked = (viewMode == StreamMode_t.StreamModePlayback);
    }

    unsafe void OnUserRightsChanged_(Uuid* serverUuid)
    {
      UpdateVisible_();
    }

    void OnViewModeChanged_(StreamMode_t oldViewMode, StreamMode_t newViewMode)
    {
      UpdateControl_(newViewMode);
    }

    void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
    {
      // A repeat of the same panel is ignored, so its ViewModeChanged handler is never added
      // twice.
      if (pViewPanel != m_pLastCurrentViewPanel)
      {
        if (m_pLastCurrentViewPanel != null)
        {
          m_pLastCurrentViewPanel.ViewModeChanged -= OnViewModeChanged_;
        }
        if (pViewPanel != null)
        {
          pViewPanel.ViewModeChanged += OnViewModeChanged_;
          UpdateControl_(pViewPanel.ViewMode);
        }
        else
        {
          Checked = false;
        }
        // Remembered so that the next change and Destruct_ can unsubscribe from this panel.
        m_pLastCurrentViewPanel = pViewPanel;
        UpdateVisible_();
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Destruct_ runs inside try so base.Dispose still runs if removing the handlers throws.
      try
      {
        Destruct_();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }
  }

  public partial class ViewModePlaybackButton : ToolStripButton
  {
    private ViewWindow m_pViewWindow;
    private UserRightsVC m_pUserRightsVC;

    unsafe void Destruct_()
    {
      m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
      m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;

      if (m_pLastCurrentViewPanel != null)
      {
        m_pLastCurrentViewPanel.ViewModeChanged -= OnViewModeChanged_;
      }
    }

    void UpdateControl_(StreamMode_t viewMode)
    {
      Checked = (viewMode == StreamMode_t.StreamModePlayback);
    }

    unsafe void OnUserRightsChanged_(Uuid* serverUuid)
    {
      UpdateVisible_();
    }

    void OnViewModeChanged_(StreamMode_t oldViewMode, StreamMode_t newViewMode)
    {
      UpdateControl_(newViewMode);
    }

    void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
    {
      if (pViewPanel != m_pLastCurrentViewPanel)
      {
        if (m_pLastCurrentViewPanel != null)
        {
          m_pLastCurrentViewPanel.ViewModeChanged -= OnViewModeChanged_;
        }
        if (pViewPanel != null)
        {
          pViewPanel.ViewModeChanged += OnViewModeChanged_;
          UpdateControl_(pViewPanel.ViewMode);
        }
        else
        {
          Checked = false;
        }
        m_pLastCurrentViewPanel = pViewPanel;
        UpdateVisible_();
      }
    }

    protected override void Dispose(bool disposing)
    {
      try
      {
        Destruct_();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }
  }

  /// <summary>
  /// Adds nothing to ViewModePlaybackButton; it only passes the view window to the base
  /// constructor.
  /// </summary>
  public class ViewModePlaybackButtonCommand : ViewModePlaybackButton
  {
    public ViewModePlaybackButtonCommand(ViewWindow pViewWindow) : base(pViewWindow)
    {
    }
  }
}
