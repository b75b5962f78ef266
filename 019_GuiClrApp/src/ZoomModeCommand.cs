using System;
using System.Windows.Media;

using EagleClr;
using GuiClr;
using GuiClr.WpfBase;

namespace GuiClr.App
{
/// <summary>
/// A command to set the ZoomState of the state manager.
/// </summary>
public class ZoomModeCommand : Command, IDisposable
{
    /// <summary>
    /// Creates a ZoomModeCommand.
    /// </summary>
    /// <remarks>
    ///   <para>Updates Selected when the zoom state changes and Available when the privilege changes.</para>
    /// </remarks>
    public ZoomModeCommand(string toolTip, DrawingGroup vector, ZoomState_t zoomState, Privilege privilege)
        : base(null, null, null, null, null, toolTip, vector)
    {
        // Tooltip and icon go to the base Command; only the target zoom state and gating privilege
        // are kept here.
        m_zoomState = zoomState;
        m_privilege = privilege;

        // Detached in Dispose; every instance stays attached to the state manager until then.
        GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
        Selected = (GuiManager.Instance.GetStateManager().GetZoomState() == zoomState);

        // Privilege.INVALID means an ungated command: Available keeps its base default and no
        // permission handler is attached.
        if (privilege != Privilege.INVALID)
        {
            Available = GuiManager.Instance.PermissionsManager.IsAllowed(privilege);

            // When PrivilegeChanged is null the initial availability is never refreshed
            // afterwards.
            if (GuiManager.Instance.PermissionsManager.PrivilegeChanged != null)
            {
                GuiManager.Instance.PermissionsManager.PrivilegeChanged[privilege] += OnPermissionChanged_;
            }
        }
    }

    /// <summary>
    /// Executes the command.
    /// </summary>
    /// <remarks>This method does the actual work of executing the command.</remarks>
    protected override void Execute_()
    {
        GuiManager.Instance.GetStateManager().SetZoomState(m_zoomState);
    }

    private void OnPermissionChanged_(bool value)
    {
        // Takes the flag from the event as is, rather than querying the permissions manager again.
        Available = value;
    }

    private void OnZoomStateChanged_(ZoomState_t oldzoomstate, ZoomState_t newzoomstate)
    {
        // Only the new state matters; every zoom command compares it with its own, so at most one
        // is selected.
        Selected = (newzoomstate == m_zoomState);
    }

    /// <summary>
    /// Cleans up underlying event.
    /// </summary>
    public void Dispose()
    {
        GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;

        // For ungated commands this removes a handler that was never added under INVALID.
        if (GuiManager.Instance.PermissionsManager.PrivilegeChanged != null)
        {
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[m_privilege] -= OnPermissionChanged_;
        }
    }

    private readonly ZoomState_t m_zoomState;
    private readonly Privilege m_privilege;
}

/// <summary>
/// Pointer mode with no zoom interaction; never gated by a privilege.
/// </summary>
public class ZoomModeNoneCommand : ZoomModeCommand
{
    public ZoomModeNoneCommand()
        : base((string)Localization.GetString("ImageZoomNoneCommandToolTip"), GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelPointer"), ZoomState_t.ZOOM_STATE_NONE, Privilege.INVALID)
    {
    }
}

public class ZoomModeZoomInCommand : ZoomModeCommand
{
    public ZoomModeZoomInCommand()
        : base((string)Localization.GetString("ImageZoomInCommandToolTip"), GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelZoomIn"), ZoomState_t.ZOOM_STATE_ZOOMIN, Privilege.INVALID)
    {
    }
}

public class ZoomModeZoomOutCommand : ZoomModeCommand
{
    public ZoomModeZoomOutCommand()
        : base((string)Localization.GetString("ImageZoomOutCommandToolTip"), GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelZoomOut"), ZoomState_t.ZOOM_STATE_ZOOMOUT, Privilege.INVALID)
    {
    }
}

public class ZoomModePanCommand : ZoomModeCommand
{
    public ZoomModePanCommand()
        : base((string)Localization.GetString("ImagePanCommandToolTip"), GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelPan"), ZoomState_t.ZOOM_STATE_PAN, Privilege.INVALID)
    {
    }
}

/// Sets double clicking on an image to change the current sub-tab to
/// the PTZ tab, if the user has PTZ controls access privileges 
public class ZoomModePtzCommand : ZoomModeCommand
{
    public ZoomModePtzCommand()
        : base((string)Localization.GetString("ShowPTZPanelCommandToolTip"), GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelPtz"), ZoomState_t.ZOOM_STATE_PTZ, Privilege.PTZ_CONTROLS)
    {
    }
}

/// <summary>
/// Same tooltip, icon and state as ZoomModeNoneCommand; it is a separate type only so it can be
/// bound on its own.
/// </summary>
public class ZoomModePtzOrNoneCommand : ZoomModeCommand
{
    public ZoomModePtzOrNoneCommand()
        : base((string)Localization.GetString("ImageZoomNoneCommandToolTip"), Res.ResourceLoader.GetDrawingGroup("IconViewPanelPointer"), ZoomState_t.ZOOM_STATE_NONE, Privilege.INVALID)
    {
    }
}
}
