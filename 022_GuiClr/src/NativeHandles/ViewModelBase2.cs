/*
 * Base for view controllers that wrap a native model. Initialize allocates storage, lets the
 * subclass turn it into the model through CreateModel_, stores it, then calls AttachCbs_ and
 * Initialize_ in that order. Lifetime is reference-counted, and Dispose runs OnDetach_ before
 * deleting the model.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

using boost;
using std;

namespace NativeHandles
{
  public abstract partial class ViewModelBase2 : IViewControlBase, IDisposable
  {
    protected unsafe NativeModel4*        m_pModel;
    private unsafe NativeCallbackList*    m_pCbList;
    private int                           m_refCount;

    protected abstract unsafe NativeModel4* CreateModel_(NativeModel4* pStorage);

    protected abstract void AttachCbs_();

    /// <summary>
    /// If CreateModel_ throws, constructed stays false and the finally frees the 8-byte storage
    /// before the exception propagates. On success the storage is not freed here.
    /// </summary>
    public unsafe void Initialize()
    {
      NativeModel4* pStorage = (NativeModel4*)Marshal.AllocHGlobal(8);
      bool          constructed = false;
      NativeModel4* pModel;

      try
      {
        if (pStorage != null)
        {
          pModel = CreateModel_(pStorage);
        }
        else
        {
          pModel = null;
        }

        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          Marshal.FreeHGlobal((IntPtr)pStorage);
        }
      }

      // The model is stored before AttachCbs_ and Initialize_ run, so both can reach it through
      // m_pModel.
      m_pModel = pModel;
      AttachCbs_();
      Initialize_();
    }

    public virtual int IncreaseRefCount()
    {
      return Interlocked.Increment(ref m_refCount);
    }

    public virtual void DecreaseRefCount()
    {
      // The decrement that reaches zero or below disposes this object.
      if (Interlocked.Decrement(ref m_refCount) <= 0)
      {
        ((IDisposable)this).Dispose();
      }
    }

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

    /// <summary>
    /// Both paths detach the callbacks and free the model storage that Initialize allocated.
    /// </summary>
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // m_pModel is cleared after deletion, so a repeated Dispose skips the delete.
        OnDetach_();
        if (m_pModel != null)
        {
            Module1.delete(m_pModel);
            m_pModel = null;
        }
    }
  }
}
