/*
 * Runs one piece of work on a control's UI thread while holding a reference on a
 * RefCountedViewModel. The constructor takes the reference. BeginInvoke posts Invoke_ to the
 * control's thread, or disposes at once when it cannot post. Invoke_ runs DoInvoke_ and then
 * disposes, which releases the reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeBridge
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: RefClassInvoker
    /////////////////////////////////////////////////////////////////////////
    internal abstract class RefClassInvoker : IDisposable
    {
        protected RefCountedViewModel m_pRefClass;
        private Control m_pSynchronzationObject;

        protected abstract void DoInvoke_();

        public RefClassInvoker(RefCountedViewModel pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            RefCountedViewModel pRef = m_pRefClass;
            if (pRef == null)
            {
                throw new Exception("NULL Ref Class");
            }
            // A count of 1 or less after the increment means the model had no live references, so
            // the invoker drops it and later does nothing. Example: a count of 2 becomes 3 and is
            // kept; a count of 0 becomes 1 and is dropped without being decremented.
            if (pRef.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        ~RefClassInvoker()
        {
            Dispose(false);
        }

        public void BeginInvoke()
        {
            Control pSync = m_pSynchronzationObject;
            if (pSync == null)
            {
                Dispose();
            }
            else if (m_pRefClass == null)
            {
                Dispose();
            }
            else if (!pSync.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                // On the owning thread with no window handle there is nowhere to post, so the
                // reference is released instead.
                Dispose();
            }
            else
            {
                // Posts without waiting; the delegate keeps the invoker alive until Invoke_ runs.
                m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
            }
        }

        private void Invoke_()
        {
            DoInvoke_();
            // Disposing after the work releases the reference taken in the constructor.
            Dispose();
        }

        private void Destruct_()
        {
            RefCountedViewModel pRef = m_pRefClass;
            if (pRef != null)
            {
                pRef.DecreaseRefCount();
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
