/*
 * Base for internal view controls over a MapModel. Initialize allocates eight bytes of native
 * storage, lets the subclass build the model in it, then attaches callbacks and runs Initialize_,
 * in that order. A reference count controls the lifetime, and disposal detaches and frees the
 * model.
 */
using System;
using System.Threading;
using boost;
using GuiClr;
using std;

namespace Owl
{
  internal abstract partial class ModelControlBaseInternal : IViewControlBase, IDisposable
  {
    protected unsafe MapModel* m_pModel;
    private unsafe CallbackList* m_pCbList;
    private int m_refCount;

    protected abstract unsafe MapModel* CreateModel_(MapModel* p0);
    protected abstract void AttachCbs_();

    public unsafe void Initialize()
    {
      // If CreateModel_ throws, the storage is deleted and the exception rethrown. A null
      // allocation skips CreateModel_ and leaves the model null.
      MapModel* ptr = (MapModel*)Module1.@new(8ul);
      MapModel* tmp;
      try
      {
        if (ptr != null)
        {
          tmp = CreateModel_(ptr);
        }
        else
        {
          tmp = null;
        }
      }
      catch
      {
        Module1.delete((void*)ptr);
        throw;
      }
      m_pModel = tmp;
      // Callbacks are attached only after m_pModel is set, so AttachCbs_ can already reach the
      // model.
      AttachCbs_();
      Initialize_();
    }

    public virtual int IncreaseRefCount()
    {
      return Interlocked.Increment(ref m_refCount);
    }

    public virtual void DecreaseRefCount()
    {
      // Reaching zero or below disposes the control. For example, one IncreaseRefCount followed by
      // one DecreaseRefCount frees the model.
      if (Interlocked.Decrement(ref m_refCount) <= 0 && this != null)
      {
        Dispose();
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
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Both paths detach the callbacks and free the model storage that Initialize allocated.
    /// </summary>
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      OnDetach_();
      if (m_pModel != null)
      {
        Module1.delete(m_pModel);
        m_pModel = null;
      }
    }
  }
}
