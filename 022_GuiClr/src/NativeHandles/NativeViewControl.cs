using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NativeHandles
{
    internal abstract unsafe partial class NativeViewControl
        : IViewControlBase, IDisposable
    {
        /* <summary>Create a platform model</summary>
         * <param name="p0">memory for the model pointer, might be NULL</param> */
        protected abstract boost.ViewControlPtr* CreateModel_(boost.ViewControlPtr* p0);

        /// <summary>Attach callbacks from the platform model.</summary>
        protected abstract void AttachCbs_();

        /// <summary>Increases the reference count</summary>
        public virtual int IncreaseRefCount()
        {
            // Interlocked keeps the count correct when native callback threads and the GUI thread
            // take references at the same time.
            return Interlocked.Increment(ref m_refCount);
        }

        /// <summary>Decreases the reference count and deletes the object if the count drops to zero.</summary>
        public virtual void DecreaseRefCount()
        {
            // Decrease refcount
            int rc = Interlocked.Decrement(ref m_refCount);
            // The object disposes itself when the count reaches zero or below, so each reference
            // must be released exactly once. An extra release disposes it while others still hold
            // it.
            if (rc <= 0)
            {
                // Last reference so delete the object
                if (this != null)
                {
                    this.Dispose();
                }
            }
        }

        /// <summary>Create and initialize the data model</summary>
        /// <remarks>
        /// If the derived class overrides this method it should first call the base class method.
        /// </remarks>
        protected virtual int Initialize_()
        {
            return 0;
        }

        /// <summary>Called by base class just before the VC is detached</summary>
        protected virtual void OnDetach_()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because disposal has already released the native state.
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
                m_pModel = null;
            }
        }

        public void Initialize()
        {
            boost.ViewControlPtr* p0 = null;

            {
                // Eight bytes hold one ViewControlPtr. CreateModel_ fills this memory and returns
                // the pointer that becomes m_pModel.
                boost.ViewControlPtr* pMemory = (boost.ViewControlPtr*)Marshal.AllocHGlobal(8);
                try
                {
                    if (pMemory != null)
                    {
                        p0 = CreateModel_(pMemory);
                    }
                    else
                    {
                        p0 = null;
                    }
                }
                catch
                {
                    // This memory is freed only when CreateModel_ throws. On success it stays in
                    // use behind m_pModel.
                    Marshal.FreeHGlobal((IntPtr)pMemory);
                    throw;
                }
            }
            m_pModel = p0;
            // Callbacks are attached only after m_pModel is set, and Initialize_ runs after that,
            // so derived initialization can rely on both.
            AttachCbs_();
            Initialize_();
        }

        protected boost.ViewControlPtr* m_pModel;
        private std.NativeCallbackList* m_pCbList;
        private int m_refCount;
    }
}
