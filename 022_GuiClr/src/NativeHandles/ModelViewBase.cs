/*
 * ModelViewBase owns a native eight-byte search-model slot and a thread-safe reference count.
 * Initialize allocates the slot, lets the subclass fill it through CreateModel_, then attaches
 * callbacks and runs Initialize_. The DecreaseRefCount that takes the count to zero or below
 * disposes the object, which runs OnDetach_ and then frees the slot.
 */
using System;
using System.Threading;

namespace NativeHandles
{
    abstract partial class ModelViewBase : IViewControlBase, IDisposable
    {
        protected unsafe boost.SearchModelPtr* m_pModel;
        private unsafe NativeCallbackList* m_pCbList;
        private int m_refCount;

        protected abstract unsafe boost.SearchModelPtr* CreateModel_(boost.SearchModelPtr* p0);

        protected abstract void AttachCbs_();

        public unsafe void Initialize()
        {
            var pStorage = (boost.SearchModelPtr*)NativeModule.@new(8ul);
            var created = false;
            boost.SearchModelPtr* pModel;
            // If CreateModel_ throws, created stays false and the finally frees the fresh
            // allocation. A null allocation skips CreateModel_ and leaves the model null.
            try
            {
                pModel = pStorage != null ? CreateModel_(pStorage) : null;
                created = true;
            }
            finally
            {
                if (!created)
                {
                    NativeModule.delete(pStorage);
                }
            }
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
            // The count starts at zero, so one IncreaseRefCount (1) followed by one
            // DecreaseRefCount (0) disposes the object. Further decrements go negative and dispose
            // again, which then finds m_pModel already null.
            if (Interlocked.Decrement(ref m_refCount) <= 0 && this != null)
            {
                this.Dispose();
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
            this.Dispose(true);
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
