/*
 * Runs one deferred call against a Windows Forms control and then disposes itself. Invoke_ asks
 * CanInvoke whether the stored control can be used, runs the subclass's DoInvoke_ only if it can,
 * and then calls Dispose. Disposal and the finalizer both end in Destruct_, which drops the
 * control reference.
 */
using System;
using EagleClr;
using System.Windows.Forms;

namespace EagleClr
{
    internal abstract partial class InvokeProxyBase : IDisposable
    {
        #region CPP
        private Control m_pSynchronzationObject;
        protected abstract void DoInvoke_();
        private static ThrottledInvoker ms_pThrottledQueueProxy;

        public InvokeProxyBase(Control pSynchronizationObject)
        {
            m_pSynchronzationObject = pSynchronizationObject;
        }

        ~InvokeProxyBase()
        {
            Destruct_();
        }

        /// <summary>
        /// Runs DoInvoke_ only when CanInvoke returns true for the stored control, and disposes the
        /// proxy either way, so each proxy serves one call. After this the control field is null.
        /// </summary>
        void Invoke_()
        {
            if (CanInvoke(m_pSynchronzationObject))
            {
                DoInvoke_();
            }

            if (this != null)
                this.Dispose();
        }

        /// <summary>
        /// Both branches call Destruct_, so explicit disposal and finalization clear the same
        /// state.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destruct_();
                return;
            }
            Destruct_();
        }

        private void Destruct_()
        {
            m_pSynchronzationObject = null;
        }
        #endregion

        #region Public API
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
