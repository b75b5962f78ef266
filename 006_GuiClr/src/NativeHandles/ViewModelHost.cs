/*
 * Owns the native model behind a view control and ties its lifetime to a reference count.
 * Initialize allocates a model slot and has the subclass fill it through CreateModel_, then runs
 * AttachCbs_ and Initialize_ in that order. Dispose runs OnDetach_ and frees the slot. When
 * DecreaseRefCount brings the count to zero or below, the object disposes itself.
 */
using System;
using System.Threading;

using GuiClr.Client.ViewControls;

namespace NativeHandles
{
    public abstract partial class ViewModelHost : IViewControlBase, IDisposable
    {
        #region IViewControlBase Members

        public virtual int IncreaseRefCount()
        {
            // Interlocked keeps the count exact when relays on different threads take and drop
            // references; the returned value is the new count.
            return System.Threading.Interlocked.Increment(ref this.m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            int refCount = System.Threading.Interlocked.Decrement(ref this.m_refCount);
            // For example, a count of 2 dropping to 1 keeps the object, while a count of 1
            // dropping to 0 disposes it.
            if (refCount <= 0)
            {
                this.Dispose();
            }
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Detaches the subclass (on Dispose only), then frees the model storage that Initialize
        /// allocated; the callback list goes with the model.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.OnDetach_();
            }
            if (this.m_pModel != null)
            {
                CrtMemory.Delete(this.m_pModel);
                this.m_pModel = null;
            }
            this.m_pCbList = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        {
        }

        public unsafe void Initialize()
        {
            boost.ModelPtr* pModel = (boost.ModelPtr*)CrtMemory.New(8ul);
            bool created = false;
            boost.ModelPtr* pResult;
            try
            {
                if (pModel != null)
                {
                    pResult = this.CreateModel_(pModel);
                }
                else
                {
                    pResult = null;
                }
                created = true;
            }
            finally
            {
                // If CreateModel_ throws, created stays false and the slot is freed here; the
                // exception still propagates, so m_pModel is left untouched.
                if (!created)
                {
                    CrtMemory.Delete(pModel);
                }
            }
            // m_pModel is set before AttachCbs_ and Initialize_ run, so overrides of both can
            // reach the model; the return value of Initialize_ is ignored.
            this.m_pModel = pResult;
            this.AttachCbs_();
            this.Initialize_();
        }

        protected abstract unsafe boost.ModelPtr* CreateModel_(boost.ModelPtr* p0);
        protected abstract void AttachCbs_();

        protected unsafe boost.ModelPtr* m_pModel;
        private unsafe std.CallbackList* m_pCbList;
        private int m_refCount;
    }
}
