/*
 * Relays carry a native callback onto a Windows Forms control's thread. Each relay takes a
 * reference on its ViewModelHost owner when it is built. BeginInvoke queues Invoke_ on the
 * control, and Invoke_ runs the subclass's DoInvoke_ and then disposes the relay, which gives the
 * reference back. When the relay cannot run (no control, no owner, or a control that needs no
 * marshaling but has no handle), BeginInvoke disposes it at once. Subclasses hold a delegate and
 * its arguments and release their own data before the base release.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeHandles
{
  internal abstract class CallbackRelayBase : IDisposable
  {
    protected ViewModelHost m_pRefClass;
    private Control m_pSynchronzationObject;

    public CallbackRelayBase(ViewModelHost pRefClass, Control pSynchronizationObject)
    {
      this.m_pRefClass = pRefClass;
      this.m_pSynchronzationObject = pSynchronizationObject;
      ViewModelHost pOwner = this.m_pRefClass;
      if (pOwner == null)
        throw new Exception("NULL Ref Class");
      // A count above 1 means the owner was already held elsewhere. When the increment yields 1 or
      // less, the relay drops the owner, and BeginInvoke later disposes the relay without calling
      // DoInvoke_.
      if (pOwner.IncreaseRefCount() > 1)
        return;
      this.m_pRefClass = null;
    }
    protected abstract void DoInvoke_();
    public void BeginInvoke()
    {
      Control synchronizationObject = this.m_pSynchronzationObject;
      if (synchronizationObject == null)
      {
        this.Dispose();
      }
      else
      {
        if (this.m_pRefClass == null)
        {
          this.Dispose();
        }
        else
        {
          // Control.BeginInvoke needs a window handle, so a control on the current thread that has
          // none gets the relay disposed instead of queued.
          if (!synchronizationObject.InvokeRequired && !this.m_pSynchronzationObject.IsHandleCreated)
            this.Dispose();
          else
            this.m_pSynchronzationObject.BeginInvoke((Delegate) new MethodInvoker(this.Invoke_));
        }
      }
    }
    private void Invoke_()
    {
      this.DoInvoke_();
      // Disposing right after the delegate runs releases the owner reference taken in the
      // constructor.
      this.Dispose();
    }
    private void Finalize_()
    {
      ViewModelHost pOwner = this.m_pRefClass;
      if (pOwner == null)
        return;
      pOwner.DecreaseRefCount();
    }
    /// <summary>
    /// Both paths drop the owner reference: the Dispose path does it directly and the finalizer
    /// path does it through Finalize_.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        ViewModelHost pOwner = this.m_pRefClass;
        if (pOwner == null)
          return;
        pOwner.DecreaseRefCount();
      }
      else
      {
        this.Finalize_();
      }
    }
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  internal sealed class VoidCallbackRelayFive : CallbackRelayBase
  {
    private GuiClr.VoidHandler m_pDelegate;
    public VoidCallbackRelayFive(ViewModelHost pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject)
    {
      this.m_pDelegate = pDelegate;
    }
    protected override sealed void DoInvoke_()
    {
      this.m_pDelegate();
    }
    protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      // The delegate is dropped first, and then the base gives back the owner reference; both
      // dispose paths do the same.
      if (b)
      {
        try
        {
          this.m_pDelegate = null;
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
          this.m_pDelegate = null;
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  internal sealed partial class TextTransactCaptureRelay : CallbackRelayBase
  {
    private GuiClr.Client.ViewControls.InteropTextTransactCaptureHandler m_pDelegate;
    private unsafe uint* m_pParam1;
    private unsafe std.MovableBuffer* m_pParam2;
    private unsafe bool* m_pParam3;
    protected override sealed unsafe void DoInvoke_()
    {
      // The first two arguments reach the handler as pointers, while the bool is read from its
      // pointer at invoke time.
      this.m_pDelegate(this.m_pParam1, this.m_pParam2, *this.m_pParam3);
    }
    protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          // Destruct_ runs on both paths before the base releases the owner reference.
          this.Destruct_();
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
          this.Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  internal sealed partial class StringCallbackRelayTwo : CallbackRelayBase
  {
    private GuiClr.StringHandler m_pDelegate;
    private unsafe std.PackedValue* m_pParam1;
    protected override sealed unsafe void DoInvoke_()
    {
      this.m_pDelegate(this.m_pParam1);
    }
    protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          // Disposal calls Release_ and finalization calls Finalize_, each before the base
          // release.
          this.Release_();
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
          this.Finalize_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  internal sealed partial class InitiateTTxSetupRelay : CallbackRelayBase
  {
    private GuiClr.Client.ViewControls.InteropInitiateTTxSetupHandler m_pDelegate;
    private unsafe Eagle.Uuid* m_pParam1;
    private unsafe int* m_pParam2;
    private unsafe Dev.DeviceId* m_pParam3;
    private unsafe uint* m_pParam4;
    protected override sealed unsafe void DoInvoke_()
    {
      // The Uuid and DeviceId go through as pointers, while the int and uint are read from their
      // pointers when the relay runs.
      this.m_pDelegate(this.m_pParam1, *this.m_pParam2, this.m_pParam3, *this.m_pParam4);
    }
    protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          this.Destruct_();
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
          this.Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
