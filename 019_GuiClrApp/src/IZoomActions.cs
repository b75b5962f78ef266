/*
 * A disposable set of zoom mode commands, one property each: none, pan, PTZ, PTZ-or-none, zoom in
 * and zoom out.
 */
using System;

namespace GuiClr.App
{
  public interface IZoomActions : IDisposable
  {
    ZoomModeNoneCommand ZoomModeNoneCommand { get; }
    ZoomModePanCommand ZoomModePanCommand { get; }
    ZoomModePtzCommand ZoomModePtzCommand { get; }
    ZoomModePtzOrNoneCommand ZoomModePtzCommandOrNone { get; }
    ZoomModeZoomInCommand ZoomModeZoomInCommand { get; }
    ZoomModeZoomOutCommand ZoomModeZoomOutCommand { get; }
  }
}
