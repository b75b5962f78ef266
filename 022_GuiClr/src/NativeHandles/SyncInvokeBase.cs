/*
 * SyncInvokeBase does for ExportModelViewControlBase owners what ReferencedInvokeBase does for
 * view models. The constructor takes a reference on the owner, and BeginInvoke either posts
 * Invoke_ to the control's thread or disposes at once. Invoke_ runs DoInvoke_ and then disposes,
 * releasing that reference. ExportProgressInvoker is one such invoker, and it forwards an export
 * progress pointer to its delegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NativeHandles;

namespace NativeHandles
{
    abstract class SyncInvokeBase : IDisposable
    {
        protected ExportModelViewControlBase m_pRefClass;

        private Control m_pSynchronzationObject;

        public SyncInvokeBase(ExportModelViewControlBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            var pRefClass2 = m_pRefClass;
            if (pRefClass2 == null)
            {
                throw new System.Exception("NULL Ref Class");
            }
            // Getting 1 back means no other reference existed, so the owner is dropped and
            // BeginInvoke will dispose without posting.
            if (pRefClass2.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        public unsafe void BeginInvoke()
        {
            var pSynchronzationObject = m_pSynchronzationObject;
            if (pSynchronzationObject == null)
            {
                if (this != null)
                {
                    this.Dispose();
                }
            }
            else
            {
                if (m_pRefClass == null)
                {
                    if (this != null)
                    {
                        this.Dispose();
                    }
                }
                else
                {
                    // Control.BeginInvoke needs a window handle. Being on the control's thread
                    // with no handle created leaves nowhere to post, so the invoker disposes
                    // instead.
                    if (!pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
                    {
                        if (this != null)
                        {
                            this.Dispose();
                        }
                    }
                    else
                    {
                        m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
                    }
                }
            }
        }

        void Invoke_()
        {
            // Runs on the control's thread, and the following Dispose gives up the owner reference
            // only after the delegate returns.
            DoInvoke_();
            if (this != null)
            {
                this.Dispose();
            }
        }

        protected abstract void DoInvoke_();

        void ReleaseRef_()
        {
            var pRefClass = m_pRefClass;
            // m is 1 exactly when an owner is held, so the decrement happens only for a non-null
            // reference, as in the disposing branch below.
            int m;
            if (pRefClass == null)
            {
                m = 0;
            }
            else
            {
                m = 1;
            }
            if ((byte)m != 0)
            {
                pRefClass.DecreaseRefCount();
            }
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                var pRefClass = m_pRefClass;
                int m;
                if (pRefClass == null)
                {
                    m = 0;
                }
                else
                {
                    m = 1;
                }
                if ((byte)m != 0)
                {
                    pRefClass.DecreaseRefCount();
                }
            }
            else
            {
                ReleaseRef_();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    sealed partial class ExportProgressInvoker : SyncInvokeBase
    {
        GuiClr.Panels.InteropProgressCb m_pDelegate;
        unsafe CmnClient.Export.ExportProgress_t* m_pParam1;
        /// <summary>
        /// Hands over the stored pointer itself, not a copy of the progress data, so that data must
        /// still be valid when the UI thread runs this.
        /// </summary>
        protected sealed unsafe override void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        /// <summary>
        /// The derived cleanup runs in try so base.Dispose always releases the owner reference.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    wmv();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    wmw();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
