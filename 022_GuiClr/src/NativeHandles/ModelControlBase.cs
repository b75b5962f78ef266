/*
 * Base class that owns a native model. Initialize allocates an 8-byte block, lets the subclass
 * turn it into the model through CreateModel_, stores the result, and then calls AttachCbs_ and
 * Initialize_ in that order. An interlocked reference count disposes the object once it falls to
 * zero or below. Dispose(bool) calls OnDetach_ before deleting the model and nulling the pointer.
 */
namespace NativeHandles
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using boost;
    using std;
    
    public abstract partial class ModelControlBase : IViewControlBase, IDisposable
    {
        /// <summary>
        /// This is null before Initialize and again after Dispose. Dispose deletes whatever
        /// CreateModel_ returned, so an override must return memory that Module1.delete can free.
        /// </summary>
        unsafe protected NativeModel2* m_pModel;

        
        unsafe private NativeCallbackList* m_pCbList;

        protected abstract unsafe NativeModel2* CreateModel_(NativeModel2* p0);

        protected abstract void AttachCbs_();

        unsafe public void Initialize()
        {
            bool constructed = false;
            NativeModel2* pModel;
            // If CreateModel_ throws, constructed stays false and the finally deletes this block
            // before the exception propagates. m_pModel is then never set.
            NativeModel2* pAlloc = ((NativeModel2*)(Module1.@new(8ul)));
            constructed = false;
            try
            {
                if (pAlloc != null) {
                    pModel = CreateModel_(pAlloc);
                    constructed = true;
                }
                else {
                    // A null allocation skips CreateModel_ and leaves the model null, but
                    // AttachCbs_ and Initialize_ still run.
                    pModel = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed) {
                    Module1.delete(((void*)(pAlloc)));
                }
            }
            // The model is stored before AttachCbs_ runs, so an override that hooks callbacks can
            // reach it. The int returned by Initialize_ is discarded.
            m_pModel = pModel;
            AttachCbs_();
            Initialize_();
        }

        [IndexerName("ModelPtr")]
        public unsafe NativeModel2* this[NativeModel2* p0]
        {
            // The argument is ignored, and any index returns the current m_pModel, which may be
            // null.
            get
            {
                return m_pModel;
            }
        }

        int m_refCount;

        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            int tmp = Interlocked.Decrement(ref m_refCount);
            // Example: after two IncreaseRefCount calls the count is 2. The first decrement leaves
            // 1 and the second reaches 0 and disposes. A decrement with no prior increase goes to
            // -1 and disposes too.
            if (0 >= tmp && null != this)
            {
                Dispose();
            }
        }

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        { }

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
                // The pointer is nulled so that a second Dispose, for example from a later
                // DecreaseRefCount, skips the delete.
                m_pModel = null;
            }
        }
    }
}
