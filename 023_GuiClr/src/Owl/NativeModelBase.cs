/*
 * Base for managed models backed by a native model. Initialize does its work only while m_pModel
 * is null. It obtains a 16-byte block from Module1.@new, has the derived class build the model in
 * it through CreateModel_, stores the result, then runs AttachCbs_ and Initialize_. Lifetime
 * follows an interlocked reference count: dropping to zero or below disposes the object. Disposal
 * detaches and releases the callback list.
 */
using System;
using System.Threading;

using GuiClr.App;
using NativeLayouts;

namespace Owl
{
    public abstract partial class NativeModelBase : IViewControlBase, IDisposable
    {
        protected unsafe OpaqueBlock16_063* m_pModel;
        private unsafe NativeCallbackList* m_pCbList;
        private int m_refCount;

        protected abstract unsafe OpaqueBlock16_063* CreateModel_(OpaqueBlock16_063* p0);
        protected abstract void AttachCbs_();

        public virtual unsafe void Initialize()
        {
            if (m_pModel == null)
            {
                OpaqueBlock16_063* pBlock = (OpaqueBlock16_063*)Module1.@new(16UL);
                OpaqueBlock16_063* pModel;
                bool bCreated = false;
                try
                {
                    // If no block is obtained, m_pModel stays null and a later Initialize tries
                    // again. AttachCbs_ and Initialize_ still run on this call.
                    pModel = (pBlock != null) ? CreateModel_(pBlock) : null;
                    // Set only once CreateModel_ returns, so the finally frees the block only when
                    // construction threw. The exception still propagates and m_pModel stays
                    // unchanged.
                    bCreated = true;
                }
                finally
                {
                    if (!bCreated)
                    {
                        Module1.delete((void*)pBlock, 16UL);
                    }
                }

                m_pModel = pModel;
                AttachCbs_();
                Initialize_();
            }
        }

        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            // Going from 1 to 0 disposes; so does a decrement without a matching increment, taking
            // the count from 0 to -1.
            if (Interlocked.Decrement(ref m_refCount) <= 0)
            {
                this.Dispose();
            }
        }

        public bool IsValid
        {
            // A new instance has count 0, so it reports invalid until the first IncreaseRefCount.
            get { return m_refCount > 0; }
        }

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        {
        }

        private unsafe void Destruct_()
        {
            Detach();
            // Passed by ref so ReleaseCallbackList can update the stored pointer itself.
            Module1.ReleaseCallbackList(ref m_pCbList);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Destruct_();
            }else {
                this.Destruct_();
            }
            return;
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}
