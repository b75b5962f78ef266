/*
 * Abstract base for wrappers around a native model. Initialize allocates an 8-byte buffer, has
 * CreateModel_ build the model in it and stores the result, then calls AttachCbs_ and Initialize_
 * in that order. A thread-safe reference count disposes the object when it drops to zero or below.
 */
namespace NativeHandles
{
  using System;
  using System.Threading;
  using GuiClr.Client;

  public abstract partial class RefCountedModel : IViewControlBase, IDisposable
  {
    protected unsafe boost.awa* m_pModel;

    unsafe std.NativeCallbackList* m_pCbList;
    int m_refCount = 0;

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    public virtual int IncreaseRefCount()
    {
      return Interlocked.Increment(ref m_refCount);
    }

    public virtual void DecreaseRefCount()
    {
      if (Interlocked.Decrement(ref m_refCount) <= 0)
      {
        if (this != null)
        {
          ((IDisposable) this).Dispose();
        }
      }
    }

    protected abstract unsafe boost.awa* CreateModel_(boost.awa* p0);

    protected abstract void AttachCbs_();

    protected virtual int Initialize_()
    {
      return 0;
    }

    protected virtual void OnDetach_()
    {
    }

    public unsafe void Initialize()
    {
      var pModelBuffer = (boost.awa*) Module1.@new(8ul);
      var bCreated = false;
      boost.awa* pModel;
      try
      {
        pModel = pModelBuffer != null ? CreateModel_(pModelBuffer) : null;
        bCreated = true;
      }
      finally
      {
        // If CreateModel_ throws, the buffer is deleted and the exception propagates, leaving
        // m_pModel unset.
        if (!bCreated)
        {
          Module1.delete(pModelBuffer);
        }
      }
      m_pModel = pModel;
      AttachCbs_();
      Initialize_();
    }
  }
}
