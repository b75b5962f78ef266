/*
 * Base for one-shot work run on a WinForms control's thread. The constructor takes a reference on
 * a view control model, and BeginInvoke queues DoInvoke_ on the control's thread. The reference is
 * released after the work runs, or at once if the invocation is dropped. A derived class supplies
 * DoInvoke_ and reaches the model through m_pRefClass.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Owl
{
    /// <summary>
    /// Runs an invocation on the thread of a synchronization control while holding
    /// a reference on the view control model.
    /// </summary>
    abstract class ControlInvokeBase : IDisposable
    {
        #region CONSTRUCTION
        public ControlInvokeBase(ViewControlModelBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            if (m_pRefClass == null)
                throw new Exception("NULL Ref Class");
            // A count of 1 or less after the increment means no one else held the model, so it is
            // treated as already released: the field is cleared and BeginInvoke will only dispose.
            if (m_pRefClass.IncreaseRefCount() <= 1)
                m_pRefClass = null;
        }
        #endregion

        #region INVOCATION
        protected abstract void DoInvoke_();

        /// <summary>
        /// The first three branches drop the work without running it and release the reference. The
        /// handle check avoids Control.BeginInvoke on a control that has no window handle, where
        /// that call throws.
        /// </summary>
        public void BeginInvoke()
        {
            Control pSyncObject = m_pSynchronzationObject;
            if (pSyncObject == null)
                Dispose();
            else if (m_pRefClass == null)
                Dispose();
            else if (!pSyncObject.InvokeRequired && !pSyncObject.IsHandleCreated)
                Dispose();
            else
                pSyncObject.BeginInvoke(new MethodInvoker(Invoke_));
        }

        /// <summary>
        /// Runs on the control's thread. Dispose follows, so the model reference is held until
        /// DoInvoke_ returns.
        /// </summary>
        private void Invoke_()
        {
            DoInvoke_();
            Dispose();
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// The reference is cleared after release, so calling Dispose twice decrements the model's count once.
        /// </summary>
        private void Destruct_()
        {
            ViewControlModelBase pRefClass = m_pRefClass;
            m_pRefClass = null;
            if (pRefClass != null)
                pRefClass.DecreaseRefCount();
        }

        /// <summary>
        /// The explicit and finalizer paths release the reference the same way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Destruct_();
        }

        ~ControlInvokeBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// BeginInvoke queues DoInvoke_ only while this is non-null.
        /// </summary>
        protected ViewControlModelBase m_pRefClass;
        private Control m_pSynchronzationObject;
        #endregion
    }
}
