/*
 * Serves as the base for classes that own a native model. Initialize allocates an 8-byte block and
 * lets the subclass turn it into the model through CreateModel_. It then attaches callbacks and
 * runs Initialize_. Lifetime is reference counted, and when DecreaseRefCount brings the count to
 * zero or below, the object disposes itself.
 */
using System;
using Owl;
using System.Runtime.CompilerServices;
using System.Threading;
using boost;

namespace NativeBridge;

internal abstract partial class ViewModelBase : IViewControlBase, IDisposable
{
    protected unsafe ft* m_pModel;

    private unsafe std.CallbackList* m_pCbList;

    private int m_refCount;

    [IndexerName("ModelPtr")]
    public unsafe ft* this[ft* p0] => m_pModel;

    protected abstract unsafe ft* CreateModel_(ft* p0);

    protected abstract void AttachCbs_();

    public virtual int IncreaseRefCount()
    {
        return Interlocked.Increment(ref m_refCount);
    }

    public virtual void DecreaseRefCount()
    {
        // The count starts at 0, so an object that never received IncreaseRefCount is disposed by
        // its first DecreaseRefCount.
        if (Interlocked.Decrement(ref m_refCount) <= 0)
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
            Module1.delete(m_pModel);
            // Nulling the pointer makes a repeated Dispose skip the delete.
            m_pModel = null;
        }
    }

    public unsafe void Initialize()
    {
        ft* ptr = (ft*)Module1.@new(8uL);
        bool created = false;
        ft* result;
        try
        {
            if (ptr != null)
            {
                result = CreateModel_(ptr);
            }
            else
            {
                result = null;
            }
            created = true;
        }
        finally
        {
            // If CreateModel_ throws, this deletes the raw block, and the exception propagates
            // before m_pModel is set.
            if (!created)
            {
                Module1.@delete(ptr);
            }
        }
        m_pModel = result;
        // Callbacks are attached only after m_pModel is set, so AttachCbs_ can reach the model.
        // The return value of Initialize_ is ignored.
        AttachCbs_();
        Initialize_();
    }
}
