/*
 * Publishes three PTZ notifications as managed events: controls locked, command result and tour
 * active state. Each event has a private delegate field, Synchronized add and remove accessors
 * that lock this instance, and a protected raise_ method that invokes the current subscribers. The
 * class owns no native holder, and its destructor helpers are empty, so disposal only reaches the
 * base class.
 */
#pragma warning restore 109
namespace GuiClr.Client.ViewControls
{
  /// <summary>
  /// @brief A view of the device commands.
  /// </summary>
  class DeviceCmdVC : global::Owl.oq
  {
    #pragma warning disable 109
    #region Constructors, Destructors, and Cleanup

    /// <summary>
    /// Does nothing beyond base construction; all three events start with no subscribers.
    /// </summary>
    public DeviceCmdVC()
    { 
    
    }

    InteropPTZControlsLockedCb m_ptzControlsLocked;public event InteropPTZControlsLockedCb PtzControlsLocked
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_ptzControlsLocked = (InteropPTZControlsLockedCb)global::System.Delegate.Combine((global::System.Delegate) m_ptzControlsLocked, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_ptzControlsLocked = (InteropPTZControlsLockedCb)global::System.Delegate.Remove((global::System.Delegate) m_ptzControlsLocked, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_PtzControlsLocked(global::CmnSys.DeviceAddress* value0,global::std.l* value1,global::std.l* value2)
      {
        // The device address and both std.l pointers are handed on unchanged, so every handler
        // sees the same native objects.
        global::GuiClr.Client.ViewControls.InteropPTZControlsLockedCb handler = this.m_ptzControlsLocked;if (handler != null) {handler(value0,value1,value2);}
      }
CmdResultHandler m_ptzCmdResult;public event CmdResultHandler PtzCmdResult
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_ptzCmdResult = (CmdResultHandler)global::System.Delegate.Combine((global::System.Delegate) m_ptzCmdResult, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_ptzCmdResult = (CmdResultHandler)global::System.Delegate.Remove((global::System.Delegate) m_ptzCmdResult, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_PtzCmdResult(global::System.UInt32 value0,global::System.Int32 value1)
      {
        // Both integers are passed by value; with no subscribers the call returns without effect.
        global::GuiClr.Client.ViewControls.CmdResultHandler handler = this.m_ptzCmdResult;if (handler != null) {handler(value0,value1);}
      }
    PtzTourActiveHandler m_ptzTourActiveChanged;public event PtzTourActiveHandler PtzTourActiveChanged
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_ptzTourActiveChanged = (PtzTourActiveHandler)global::System.Delegate.Combine((global::System.Delegate) m_ptzTourActiveChanged, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_ptzTourActiveChanged = (PtzTourActiveHandler)global::System.Delegate.Remove((global::System.Delegate) m_ptzTourActiveChanged, (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// MarshalAs U1 describes the Boolean as a single byte when it crosses to native code; inside
    /// this managed call it is an ordinary bool.
    /// </summary>
    protected unsafe void raise_PtzTourActiveChanged(global::CmnSys.DeviceAddress* value0,[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]global::System.Boolean value1)
      {
        global::GuiClr.Client.ViewControls.PtzTourActiveHandler handler = this.m_ptzTourActiveChanged;if (handler != null) {handler(value0,value1);}
      }
    #endregion

    #region Destructors
private void Destructor_()
    { 
    
    }
private void Finalizer_()
    { 
    
    }
private void Destruct_()
    { 
    
    }

/// <summary>
/// With e true, the return leaves after base.Dispose(true) runs in the finally. With e false,
/// Finalizer_ runs and then base.Dispose(false). Both helpers are empty, so the base class does all
/// the work.
/// </summary>
protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]global::System.Boolean e)
    {
    if (e)
    {
      try
      {
        Destructor_();
        return;
      }
      finally
      {
        base.Dispose(true);
      }
    }
    try
    {
    Finalizer_();
    }
    finally
    {
    base.Dispose(false);
    }
    
    }
#endregion
    }
}
