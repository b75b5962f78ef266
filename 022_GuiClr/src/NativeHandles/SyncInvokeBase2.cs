/*
 * Defers a callback onto the thread of a Windows Forms control while keeping a RefCountedModel
 * alive until the callback has run. The constructor takes a reference on the model, BeginInvoke
 * posts Invoke_ to the control, and Invoke_ calls the subclass's DoInvoke_ and then disposes,
 * which releases the reference. Each subclass stores one delegate and its arguments, and its
 * Dispose runs Destruct_ before the base release.
 */
namespace NativeHandles
{
  using System;
  using System.Windows.Forms;
  using GuiClr.Client;

  internal abstract class SyncInvokeBase2 : IDisposable
  {
    /// <summary>
    /// Null when the constructor found the model's count already at zero; Dispose then releases
    /// nothing.
    /// </summary>
    protected RefCountedModel m_pRefClass;
    private System.Windows.Forms.Control m_pSynchronzationObject;

    public SyncInvokeBase2(RefCountedModel pRefClass, System.Windows.Forms.Control pSynchronizationObject)
    {
      m_pRefClass = pRefClass;
      m_pSynchronzationObject = pSynchronizationObject;
      if (m_pRefClass == null)
      {
        throw new Exception("NULL Ref Class");
      }
      // Example: a model held once goes from 1 to 2 and is kept, while one whose count was 0
      // returns 1 and is dropped.
      if (m_pRefClass.IncreaseRefCount() <= 1) //the underlying refcount was already zero, then the last reference to cb was removed previously without a delete call
      {
        m_pRefClass = null; // invalidate the ptr
      }
    }

    // BeginInvoke Target
    public void BeginInvoke()
    {
      if (m_pSynchronzationObject == null)
      {
        if (this != null) Dispose();
      }
      else if (m_pRefClass == null)
      {
        if (this != null) Dispose();
      }
      else if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
      {
        // With no window handle and no cross-thread need there is nothing to post to, so the
        // invoker disposes without calling the delegate.
        if (this != null) Dispose();
      }
      else
      {
        // Only this path runs the delegate; the queued Invoke_ keeps the invoker reachable until
        // the control's thread runs it.
        m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
      }
    }

    private void Invoke_()
    {
      DoInvoke_();
      if (this != null) Dispose();
    }

    protected abstract void DoInvoke_();

    /// <summary>
    /// Both branches release the model reference once; the finalizer path does it too, so an
    /// invoker that is never disposed still gives up its hold, on the finalizer thread.
    /// </summary>
    virtual protected void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (m_pRefClass != null)
        {
          m_pRefClass.DecreaseRefCount();
        }
      }
      else
      {
        if (m_pRefClass != null)
        {
          m_pRefClass.DecreaseRefCount();
        }
      }
    }

    ~SyncInvokeBase2() => Dispose(false);
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }

  //////////////////////////
  internal sealed partial class PtzControlsLockedInvoker : SyncInvokeBase2
  {
    GuiClr.Client.InteropPTZControlsLockedCb? m_pDelegate;
    unsafe CmnSys.DeviceAddress* m_pParam1;
    unsafe std.NativeUtf8String* m_pParam2;
    unsafe std.NativeUtf8String* m_pParam3;

    protected sealed override unsafe void DoInvoke_()
    {
      m_pDelegate!.Invoke(m_pParam1, m_pParam2, m_pParam3);
    }

    /// <summary>
    /// Destruct_ runs in try so the base reference release still happens if it throws.
    /// </summary>
    protected sealed override void Dispose(bool disposing)
    {
      if (disposing)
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
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  /////////////////////////
  internal sealed unsafe partial class CmdResultInvoker : SyncInvokeBase2
  {
    public CmdResultInvoker(RefCountedModel pRefClass, GuiClr.Client.CmdResultHandler? pDelegate, System.Windows.Forms.Control? pSynchronizationObject ,uint* param1, int* param2) : base(pRefClass, pSynchronizationObject)
    {
      m_pDelegate = pDelegate;

      // The values are copied into new 4-byte native allocations so they stay readable when
      // DoInvoke_ runs later; a null allocation leaves that field null.
      var u = (uint*) Module1.@new(4ul);
      if (u != null)
      {
        *u = *param1;
      }
      m_pParam1 = u;

      var p = (int*) Module1.@new(4ul);
      if (p != null)
      {
        *p = *param2;
      }
      m_pParam2 = p;

    }
    GuiClr.Client.CmdResultHandler? m_pDelegate;
    unsafe uint* m_pParam1;
    unsafe int* m_pParam2;

    protected sealed override unsafe void DoInvoke_()
    {
      m_pDelegate!.Invoke((uint) *m_pParam1, *m_pParam2);
    }

    protected sealed override void Dispose(bool disposing)
    {
      if (disposing)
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
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  /////////////////////////
  internal sealed partial class PtzTourActiveInvoker : SyncInvokeBase2
  {
    GuiClr.Client.PtzTourActiveHandler? m_pDelegate;
    unsafe CmnSys.DeviceAddress* m_pParam1;
    unsafe bool* m_pParam2;

    protected sealed override unsafe void DoInvoke_()
    {
      m_pDelegate!.Invoke(m_pParam1, *m_pParam2);
    }

    protected sealed override void Dispose(bool disposing)
    {
      if (disposing)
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
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
