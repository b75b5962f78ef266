/*
 * Exposes three device-command events, each with a protected raise_ method that invokes it and
 * does nothing when no handler is subscribed; pointer arguments are passed on as they are.
 */
namespace GuiClr.Client.ViewControls
{
  using NativeHandles;

  public partial class DeviceCmdVC : RefCountedModel
  {
    public DeviceCmdVC()
    {
    }

    public event InteropPTZControlsLockedCb? PtzControlsLocked;
    protected unsafe void raise_PtzControlsLocked(CmnSys.DeviceAddress* value0, std.NativeUtf8String* value1, std.NativeUtf8String* value2) 
    { 
      PtzControlsLocked?.Invoke(value0, value1, value2); 
    }

    public event CmdResultHandler? PtzCmdResult;
    protected void raise_PtzCmdResult(uint value0, int value1) 
    { 
      PtzCmdResult?.Invoke(value0, value1); 
    }

    public event PtzTourActiveHandler? PtzTourActiveChanged;
    protected unsafe void raise_PtzTourActiveChanged(CmnSys.DeviceAddress* value0, bool value1) 
    { 
      PtzTourActiveChanged?.Invoke(value0, value1); 
    }
  }
}
