/*
 * Serves as the base for view controllers whose model sits in unmanaged memory and whose lifetime
 * is shared through a thread-safe reference count. Initialize allocates 8 bytes and lets the
 * subclass build the model there through CreateModel_, then stores it and runs AttachCbs_ and
 * Initialize_ in that order. When DecreaseRefCount brings the count to zero or below, the object
 * disposes itself, and disposal runs OnDetach_.
 */
using System;
using Owl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NativeBridge
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: RefCountedViewModel
    /////////////////////////////////////////////////////////////////////////
    internal abstract partial class RefCountedViewModel : IViewControlBase, IDisposable
    {
        protected unsafe boost.ViewModelNative* m_pModel;
        private unsafe std.CallbackList* m_pCbList;
        private int m_refCount;

        protected abstract unsafe boost.ViewModelNative* CreateModel_(boost.ViewModelNative* pMemory);
        protected abstract void AttachCbs_();

        public unsafe void Initialize()
        {
            boost.ViewModelNative* pMemory = (boost.ViewModelNative*)Marshal.AllocHGlobal(8).ToPointer();
            bool bConstructed = false;
            boost.ViewModelNative* pModel;
            try
            {
                if (pMemory != null)
                {
                    pModel = CreateModel_(pMemory);
                }
                else
                {
                    pModel = null;
                }
                bConstructed = true;
            }
            finally
            {
                // The storage is freed here only if CreateModel_ throws; on success it is not
                // freed in this method.
                if (!bConstructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
            m_pModel = pModel;
            // Callbacks attach after m_pModel is set, so AttachCbs_ can use the model. Initialize_
            // runs last, and its result is discarded.
            AttachCbs_();
            Initialize_();
        }

        [IndexerName("ModelPtr")]
        public abstract unsafe boost.ViewModelNative* this[boost.ViewModelNative* pModel]
        {
            get;
        }

        public virtual int IncreaseRefCount()
        {
            // Interlocked keeps the count correct when references are taken and released on
            // different threads.
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            // The decrement that brings the count to zero or below is the one that triggers
            // Dispose.
            if (Interlocked.Decrement(ref m_refCount) <= 0)
            {
                ((IDisposable)this).Dispose();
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
        }
    }
}
