/*
 * Batches callbacks so that many requests cost a single message posted to a UI control.
 * ThrottledInvoker queues each MethodInvoker under a lock and posts OnAsyncInvoke_ to the control
 * only when no post is pending. That call drains the queue and runs every entry on the control's
 * thread. InvokeProxyBase wraps one deferred action that runs only if its control still allows it,
 * and then disposes itself.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace EagleClr
{
  internal class ThrottledInvoker : System.Windows.Forms.Control
  {
    System.Collections.Generic.List<System.Windows.Forms.MethodInvoker> m_delegates =
        new System.Collections.Generic.List<System.Windows.Forms.MethodInvoker>();
    bool m_bSignaled = false;
    object ms_lock = new object();
    /// <summary>
    /// Per instance, so each invoker posts to the control passed to it, and Destruct_ clears only
    /// its own.
    /// </summary>
    System.Windows.Forms.Control ms_syncObject = null;
    static bool m_bInitialized = false;

    public ThrottledInvoker(System.Windows.Forms.Control syncObject)
    {
      bool bSuccess = false;
      try
      {
        ms_syncObject = syncObject;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
          base.Dispose(true);
      }
    }

    [
    HandleProcessCorruptedStateExceptions
    ]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        base.Dispose(false);
      }
    }

    public void Destruct_()
    {
      ms_syncObject = null;
      m_delegates.Clear();
    }

    public void BeginInvoke(System.Windows.Forms.MethodInvoker mi)
    {
      // After Destruct_ nulls the control, new callbacks are dropped without being queued.
      if (ms_syncObject != null)
      {
        using (msclr.@lock yplock = new msclr.@lock(this.ms_lock))
        {
          m_delegates.Add(mi);

          // A post is already pending and will pick up this entry. Example: three calls made
          // before the UI thread drains lead to one post that runs all three in order.
          if (m_bSignaled)
            return;

          ms_syncObject.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.OnAsyncInvoke_));
          m_bSignaled = true;
        }
      }
    }

    public void OnAsyncInvoke_()
    {
      System.Windows.Forms.MethodInvoker[] delegates;

      using (msclr.@lock yplock = new msclr.@lock(this.ms_lock))
      {
        // The flag is reset and the queue copied under the same lock, so a callback added after
        // this point triggers a fresh post rather than being lost.
        m_bSignaled = false;
        delegates = m_delegates.ToArray();
        m_delegates.Clear();
      }

      // Runs outside the lock, so a callback may call BeginInvoke again without blocking.
      for (int i = 0; i < delegates.Length; i++)
        delegates[i]();
    }
  }

  internal abstract partial class InvokeProxyBase : IDisposable
  {
    System.Windows.Forms.Control m_pSynchronzationObject;

    protected abstract void DoInvoke_();

    static ThrottledInvoker ms_pThrottledQueueProxy;

    public InvokeProxyBase(System.Windows.Forms.Control pSynchronizationObject)
    {
      m_pSynchronzationObject = pSynchronizationObject;
    }

    private void Invoke_()
    {
      // DoInvoke_ is skipped when CanInvoke rejects the control, but the proxy is disposed either
      // way, so each proxy serves one call.
      if (CanInvoke(m_pSynchronzationObject))
      {
        DoInvoke_();
      }

      if (this != null)
        this.Dispose();
    }

    [
    HandleProcessCorruptedStateExceptions
    ]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Destruct_();
      }
      else
      {
        Destruct_();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void Destruct_()
    {
      m_pSynchronzationObject = null;
    }
  }
}
