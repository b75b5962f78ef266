/*
 * Base for reference-counted view control models. Initialize allocates native storage, builds the
 * model in it through CreateModel_, then calls AttachCbs_ and Initialize_ in that order.
 * DecreaseRefCount disposes the object when the count drops to zero.
 */
using System;
using System.Threading;

namespace Owl
{
    using o = std.o;
    using cp = boost.cp;
    using cz = std.cz;

    abstract partial class ViewControlModelBase: IViewControlBase, IDisposable
    {
        #region CONSTRUCTION

        #region IViewControlBase Members

        public unsafe void Initialize()
        {
            cp* pModelStorage = (cp*) Native.New(8);
            bool succeeded = false;
            cp* pModel;
            try
            {
                pModel = pModelStorage != null ? CreateModel_(pModelStorage) : null;
                succeeded = true;
            }
            finally
            {
                // Frees the storage only if CreateModel_ threw. On success it is not freed here.
                if (!succeeded)
                    Native.Delete(pModelStorage);
            }
            m_pModel = pModel;
            AttachCbs_();
            Initialize_();
        }
        #endregion

        protected unsafe cp* m_pModel;

        protected abstract unsafe cp* CreateModel_(cp* p0);
        protected abstract void AttachCbs_();

        #endregion

        #region IViewControlBase Members

        /// <summary>
        /// Interlocked keeps the count consistent across threads. The returned new count is what
        /// ControlInvokeBase checks to spot a model that is already released.
        /// </summary>
        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            // Disposes whenever a decrement leaves the count at zero or below. Example: the last
            // handle's release takes it from 1 to 0.
            if (Interlocked.Decrement(ref m_refCount) <= 0) // well at this point we'll destroy the object
            {
                if (this != null)
                    Dispose();
            }
        }
        #endregion

        protected virtual int Initialize_()
        {
            return 0;
        }
        protected virtual void OnDetach_()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Clean up any open objects
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private unsafe cz* m_pCbList;
        private int m_refCount;
    }
}
