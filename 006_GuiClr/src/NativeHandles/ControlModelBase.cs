/*
 * Owns a native model held in unmanaged memory. Initialize allocates a buffer, lets the subclass
 * build the model in it, then attaches callbacks and runs the Initialize_ hook, in that order. A
 * thread-safe reference count disposes the object when it falls to zero. Dispose runs the subclass
 * detach hook and frees the model memory.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeHandles
{
    //////////////////////////////////////////////////////////////////////////
    public abstract partial class ControlModelBase : IViewControlBase, IDisposable
    {
        protected unsafe boost.NativeModel2* m_pModel;
        unsafe std.CallbackList* m_pCbList;
        int m_refCount;
        
        // ////////////////////////////////////////////////////////////
        
        protected abstract unsafe boost.NativeModel2* CreateModel_(boost.NativeModel2* p0);
        protected abstract void AttachCbs_();

        public unsafe void Initialize()
        {
            // Raw unmanaged storage exactly the size of the native model, handed to the subclass
            // to construct into.
            boost.NativeModel2* pBuffer = (boost.NativeModel2*)Marshal.AllocHGlobal(sizeof(boost.NativeModel2));
            try
            {
                m_pModel = CreateModel_(pBuffer);
            }
            catch
            {
                // Frees the buffer if CreateModel_ throws, then rethrows the original exception.
                Marshal.FreeHGlobal((IntPtr)pBuffer);
                throw;
            }
            // Callbacks are attached only after m_pModel is set, and before the Initialize_ hook
            // runs.
            AttachCbs_();
            Initialize_();
        }
        
        // ////////////////////////////////////////////////////////////
        
        public virtual unsafe int IncreaseRefCount()
        {
            return System.Threading.Interlocked.Increment(ref m_refCount);
        }
        
        public virtual unsafe void DecreaseRefCount()
        {
            // Disposes once the count reaches zero or below; for example, one increase followed by
            // two decreases disposes on the first decrease.
            if (System.Threading.Interlocked.Decrement(ref m_refCount) <= 0)
            {
                Dispose();
            }
        }
        
        // ////////////////////////////////////////////////////////////

        #region virtual functions for child classes

        protected unsafe virtual int Initialize_()
        {
            return 0;
        }

        protected unsafe virtual void OnDetach_()
        {
        }

        #endregion

        // ////////////////////////////////////////////////////////////

        /// <summary>
        /// Detaches the subclass (on Dispose only), then frees the model storage that Initialize
        /// allocated; the callback list goes with the model (as 010's ViewControlModelBase does).
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnDetach_();
            }
            // Nulling the pointer after freeing means a second Dispose skips the free.
            if (m_pModel != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pModel);
                m_pModel = null;
            }
            m_pCbList = null;
        }

        public void Dispose()
        {
            Dispose(true);
            // Nothing is left for a finalizer once the model memory has been freed.
            GC.SuppressFinalize(this);
        }
    }
    
    //////////////////////////////////////////////////////////////////////////
}
