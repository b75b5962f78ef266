/*
 * Declares app-wide viewing state: zoom state with a getter, setter and change event, the
 * auto-contrast switch, PTZ velocity, and a notice when the system time changes.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
  public interface IStateManager
  {
    event ZoomStateHandler ZoomStateChanged;

    void SetZoomState( ZoomState_t newZoomState );
    ZoomState_t GetZoomState();

    bool IsAutoContrastEnabled { [return: MarshalAsAttribute( UnmanagedType.U1 )] get; [param: MarshalAsAttribute( UnmanagedType.U1 )] set; }
    event VoidHandler SystemTimeChanged;

    float PtzVelocity { get; set; }
  }
}
