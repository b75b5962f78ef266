/*
 * Same lifecycle as ModelControlBase, but for a NativeModelV2 model. Initialize allocates 8 bytes,
 * has CreateModel_ build the model in them, stores it, and then calls AttachCbs_ and Initialize_.
 * An interlocked reference count calls Dispose() once it drops to zero or below.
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
    
    public abstract partial class ModelViewControlBase2 : IViewControlBase, IDisposable
    {
        unsafe protected NativeModelV2* m_pModel;

        unsafe private NativeCallbackList* m_pCbList;

        protected abstract unsafe NativeModelV2* CreateModel_(NativeModelV2* p0);

        protected abstract void AttachCbs_();

        [IndexerName("ModelPtr")]
        public unsafe NativeModelV2* this[NativeModelV2* p0]
        {
            // Returns m_pModel no matter which pointer is passed as the index.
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
            // The object is disposed when the count reaches zero or goes negative. For example, 1
            // to 0 disposes, and so does 0 to -1.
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

        unsafe public void Initialize()
        {
            bool constructed = false;
            NativeModelV2* pModel;
            // The 8 bytes are handed to CreateModel_. If it throws, the finally deletes them and
            // m_pModel keeps its previous value.
            NativeModelV2* pAlloc = ((NativeModelV2*)(Module1.@new(8ul)));
            constructed = false;
            try
            {
                if (pAlloc != null) {
                    pModel = CreateModel_(pAlloc);
                    constructed = true;
                }
                else {
                    // With no allocation the model is null, yet the callback and initialization
                    // steps below still run.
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
            // The model is set before AttachCbs_ and Initialize_ run, and Initialize_'s return
            // value is ignored.
            m_pModel = pModel;
            AttachCbs_();
            Initialize_();
        }
    }
}
