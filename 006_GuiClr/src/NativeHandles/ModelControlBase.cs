/*
 * Abstract base for view controls backed by a native model. Interlocked reference counting
 * disposes the object once the count falls to zero or below. Initialize allocates native storage
 * and lets the subclass build the model in it. It then attaches callbacks and runs subclass
 * initialization, in that order, so AttachCbs_ can already see m_pModel.
 */
using System;
using System.Threading;

namespace NativeHandles
{
  // =======================
  public abstract unsafe partial class ModelControlBase : IViewControlBase, IDisposable
  {
    protected abstract boost.NativeModel4* CreateModel_(boost.NativeModel4* pModel);

    protected abstract void AttachCbs_();

    public virtual int IncreaseRefCount()
    {
      return Interlocked.Increment(ref m_refCount);
    }

    public virtual void DecreaseRefCount()
    {
      // The atomic decrement keeps concurrent releases from losing a count. Any result of zero or
      // below triggers Dispose.
      if (Interlocked.Decrement(ref m_refCount) <= 0)
      {
        if (this != null)
        {
          Dispose();
        }
      }
    }

    public unsafe void Initialize()
    {
      // If CreateModel_ throws, the allocated block is freed before the exception propagates.
      boost.NativeModel4* p = (boost.NativeModel4*)Native.__new(8);
      boost.NativeModel4* q = null;
      bool bSuccess = false;
      try
      {
        if (p != null)
        {
          q = CreateModel_(p);
        }
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
        {
          Native.__delete(p);
        }
      }

      // If the allocation returned null, CreateModel_ was never called and m_pModel becomes null.
      m_pModel = q;
      AttachCbs_();
      Initialize_();
    }

    // =============
    protected virtual int Initialize_()
    {
      return 0;
    }

    protected virtual void OnDetach_()
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // =============
    protected unsafe boost.NativeModel4* m_pModel;

    // =============
    private unsafe std.CallbackList* m_pCbList;

    private int m_refCount;
  }
}
