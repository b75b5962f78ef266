// Stand-in for the native client engine's model base (the engine is a host program that is not
// rebuilt here; see README): the base of the view controllers that own an engine model
// (StreamGroupVC, DirectoryViewVC). It counts references and detaches from the model when disposed.
using System;
using System.Runtime.InteropServices;

namespace Owl
{
    /// <summary>
    /// Base of the managed view controllers that own a native model: reference counted, detached
    /// from the model when disposed.
    /// </summary>
    public abstract class apl : IDisposable
    {
        private int m_refCount;

        public virtual int IncreaseRefCount()
        {
            return System.Threading.Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            if (System.Threading.Interlocked.Decrement(ref m_refCount) <= 0)
                Dispose();
        }

        protected virtual void OnDetach_()
        {
        }

        protected void Detach()
        {
            OnDetach_();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
