using System;
using System.Threading;

namespace NativeHandles
{
  using ModelUnion = global::boost.auy;

  internal abstract partial class ViewControlBase2
    : IViewControlBase
    , global::System.IDisposable
  {
    /// <summary>
    /// Points to the native model that Initialize creates and that stays set for the object's
    /// lifetime.
    /// </summary>
    protected unsafe ModelUnion* m_pModel;
    private unsafe global::std.CallbackList* m_pCbList;
    private int m_refCount;

    public virtual int IncreaseRefCount()
    {
      return Interlocked.Increment(ref m_refCount);
    }

    /// <summary>
    /// The last release disposes the object, and a count already at zero or below also disposes it
    /// again.
    /// </summary>
    public virtual void DecreaseRefCount()
    {
      if (Interlocked.Decrement(ref m_refCount) > 0)
        return;
      Dispose();
    }

    protected abstract unsafe ModelUnion* CreateModel_(ModelUnion* p0);

    protected abstract void AttachCbs_();

    protected virtual int Initialize_()
    {
      return 0;
    }

    protected virtual void OnDetach_()
    { }

    /// <summary>
    /// Detaches the subclass (on Dispose only), then frees the model storage that Initialize
    /// allocated; the callback list goes with the model.
    /// </summary>
    protected virtual unsafe void Dispose(bool disposing)
    {
      if (disposing)
        OnDetach_();
      if (m_pModel != null)
      {
        global::Module1.delete(m_pModel);
        m_pModel = null;
      }
      m_pCbList = null;
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public unsafe void Initialize()
    {
      // 8 bytes are allocated for the model; if CreateModel_ throws, created is still false and
      // the finally block frees the memory.
      var pMemory = (ModelUnion*)global::Module1.@new(8UL);
      var created = false;
      ModelUnion* pInput;
      try
      {
        if (pMemory != null)
        {
          var pOutput = CreateModel_(pMemory);
          created = true;
          pInput = pOutput;
        }
        else
        {
          created = true;
          pInput = null;
        }
      }
      finally
      {
        if (!created)
          global::Module1.delete(pMemory);
      }
      // The model is stored before the callbacks are attached, since AttachCbs_ and Initialize_
      // may use it.
      m_pModel = pInput;
      AttachCbs_();
      Initialize_();
    }
  }
}
