/*
 * Builds one instance of each zoom-mode command and disposes all of them together. Each command
 * subscribes to state-manager and permission events when it is constructed, so Dispose must be
 * called to detach them.
 */
using System;

namespace GuiClr.App
{
public class ZoomModeActions : IZoomActions, IDisposable
{
    public ZoomModeActions()
    {
        ZoomModeNoneCommand = new ZoomModeNoneCommand();
        ZoomModePanCommand = new ZoomModePanCommand();
        ZoomModePtzCommand = new ZoomModePtzCommand();
        // ZoomModePtzOrNoneCommand sets ZOOM_STATE_NONE with no privilege, the same as the None
        // command.
        ZoomModePtzCommandOrNone = new ZoomModePtzOrNoneCommand();
        ZoomModeZoomInCommand = new ZoomModeZoomInCommand();
        ZoomModeZoomOutCommand = new ZoomModeZoomOutCommand();
    }

    public ZoomModeNoneCommand ZoomModeNoneCommand { get; }
    public ZoomModePanCommand ZoomModePanCommand { get; }
    public ZoomModePtzCommand ZoomModePtzCommand { get; }
    public ZoomModePtzOrNoneCommand ZoomModePtzCommandOrNone { get; }
    public ZoomModeZoomInCommand ZoomModeZoomInCommand { get; }
    public ZoomModeZoomOutCommand ZoomModeZoomOutCommand { get; }

    public void Dispose()
    {
        ZoomModeNoneCommand?.Dispose();
        ZoomModePanCommand?.Dispose();
        ZoomModePtzCommand?.Dispose();
        ZoomModePtzCommandOrNone?.Dispose();
        ZoomModeZoomInCommand?.Dispose();
        ZoomModeZoomOutCommand?.Dispose();
    }
}
}
