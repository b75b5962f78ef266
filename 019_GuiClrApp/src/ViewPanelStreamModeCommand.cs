using System;

using EagleClr;
using GuiClr;
using GuiClr.Res;
using GuiClr.WpfBase;

namespace GuiClr.App
{
/// <summary>
/// A command to set the StreamMode of an ImageWindow.
/// </summary>
public class ViewPanelStreamModeCommand : Command, IDisposable
{
    /// <summary>
    /// Creates a ViewPanelStreamModeCommand.
    /// </summary>
    /// <param name="panel">The ViewPanel to watch.</param>
    /// <param name="mode">The StreamMode to toggle.</param>
    /// <remarks>This constructor computes and sets other properties not specified in the parameters.</remarks>
    public ViewPanelStreamModeCommand(ViewPanel panel, StreamMode mode)
        : base()
    {
        // The panel must not be null: it is dereferenced below and again in Dispose to detach the
        // handler.
        m_panel = panel;
        m_mode = mode;
        // Only LIVE and RECORDED get text, tooltip and icon; any other mode leaves them at their
        // base defaults.
        switch (m_mode)
        {
        case StreamMode.LIVE:
            Text = (string)Localization.GetString("ViewModeLiveCommandText");
            ToolTip = (string)Localization.GetString("ViewModeLiveCommandToolTip");
            VectorSource = GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelViewModeLive");
            break;

        case StreamMode.RECORDED:
            Text = (string)Localization.GetString("ViewModePlaybackCommandText");
            ToolTip = (string)Localization.GetString("ViewModePlaybackCommandToolTip");
            VectorSource = GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelViewModeRecorded");
            break;
        }

        // Each subscription made here is undone in Dispose; without that, the panel and the
        // permissions manager keep this command alive.
        m_panel.ViewModeChanged += OnViewModeChanged_;
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.VIEW_LIVE_IMAGES] += OnPermissionsChanged_;
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.PLAY_RECORDED_IMAGES] += OnPermissionsChanged_;
        // RECORDED_DATA_VCA_SEARCH changes re-run UpdateAvailable_, although that privilege is not
        // part of the availability check.
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.RECORDED_DATA_VCA_SEARCH] += OnPermissionsChanged_;
        // Initial selection mirrors the panel's current mode, because OnViewModeChanged_ only
        // reacts to later changes.
        Selected = m_panel.ViewMode == m_mode;
        // Availability is computed once up front; after that only privilege change events refresh
        // it.
        UpdateAvailable_();
    }

    /// <summary>
    /// Cleans up underlying event.
    /// </summary>
    public void Dispose()
    {
        // Detaches exactly the handlers attached in the constructor; calling Dispose twice just
        // removes handlers that are already gone.
        m_panel.ViewModeChanged -= OnViewModeChanged_;
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.VIEW_LIVE_IMAGES] -= OnPermissionsChanged_;
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.PLAY_RECORDED_IMAGES] -= OnPermissionsChanged_;
        GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.RECORDED_DATA_VCA_SEARCH] -= OnPermissionsChanged_;
    }

    /// <summary>
    /// Executes the command.
    /// </summary>
    /// <remarks>This method does the actual work of executing the command.</remarks>
    protected override void Execute_()
    {
        // Setting ViewMode raises ViewModeChanged when the mode differs, and that event then
        // updates Selected on every mode command.
        m_panel.ViewMode = m_mode;
    }

    private void OnViewModeChanged_(StreamMode mode)
    {
        // Each mode command selects itself only on a match, so the LIVE and RECORDED commands
        // behave as a mutually exclusive pair.
        Selected = (mode == m_mode);
    }

    private void OnPermissionsChanged_(bool bIsAllowed)
    {
        UpdateAvailable_();
    }

    private void UpdateAvailable_()
    {
        // Both modes need both privileges: a user lacking either one can use neither the live nor
        // the recorded command.
        Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.VIEW_LIVE_IMAGES) && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PLAY_RECORDED_IMAGES);
    }

    private ViewPanel m_panel;
    private StreamMode m_mode;
}
}
