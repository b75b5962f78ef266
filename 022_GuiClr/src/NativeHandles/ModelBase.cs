/*
 * Base for view controllers that own a native model, with their lifetime governed by a reference
 * count. `DecreaseRefCount` disposes the controller once the count reaches zero or below.
 * `Initialize` must run before use: it allocates storage, lets the subclass build the model
 * through `CreateModel_`, and then calls `AttachCbs_` and `Initialize_` in that order. Disposal
 * calls `OnDetach_` and deletes the model.
 */
using System;
using System.Windows.Forms;

namespace NativeHandles
{
  internal abstract partial class ModelBase : IViewControlBase, IDisposable
  {
    protected unsafe boost.ModelData* m_pModel;
    private unsafe std.NativeCallbackList* m_pCbList;
    private int m_refCount;
    protected abstract unsafe boost.ModelData* CreateModel_(boost.ModelData* p0);
    protected abstract void AttachCbs_();

    public virtual int IncreaseRefCount()
    {
      // The increment is atomic, so increments from other threads are not lost; the new count is
      // returned, which `UiDispatchBase` relies on.
      return System.Threading.Interlocked.Increment(ref m_refCount);
    }
    public virtual void DecreaseRefCount()
    {
      if (System.Threading.Interlocked.Decrement(ref m_refCount) <= 0 && this != null) {
        Dispose();
      }
    }

    public unsafe void Initialize()
    {
      // If `CreateModel_` throws, the raw storage is deleted; on success its ownership passes to
      // the model pointer. If allocation returns null, the model is null but the callbacks and
      // `Initialize_` still run.
      boost.ModelData* pData = (boost.ModelData*)Module1.@new(8UL);
      bool bOk = false;
      boost.ModelData* pModel;
      try {
        if (pData != null) {
          pModel = CreateModel_(pData);
        }
        else {
          pModel = null;
        }
        bOk = true;
      }
      finally {
        if (!bOk) Module1.delete(pData);
      }
      m_pModel = pModel;
      AttachCbs_();
      Initialize_();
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
        OnDetach_();
        if (m_pModel != null)
        {
            // Clearing the pointer means a repeated `Dispose` deletes nothing twice.
            Module1.delete(m_pModel);
            m_pModel = null;
        }
    }
  }
}
