/*
 * Carries an event from native code onto a WinForms control's thread while holding a reference on
 * the view model that raised it. A ReferencedInvokeBase subclass is built with the owner, the
 * control and copied arguments. BeginInvoke then either posts Invoke_ to the control's message
 * loop or disposes at once. Invoke_ calls the subclass's DoInvoke_ and then disposes, and Dispose
 * releases the owner reference taken in the constructor. After BeginInvoke the invoker has
 * disposed itself on every path, so callers must not dispose it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeHandles
{
    abstract class ReferencedInvokeBase : IDisposable
    {
        protected ViewModelBase m_pRefClass;

        private Control m_pSynchronzationObject;

        public ReferencedInvokeBase(ViewModelBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            var pOwner = m_pRefClass;
            if (pOwner == null)
            {
                throw new System.Exception("NULL Ref Class");
            }
            // A result of 1 means the owner had no reference before this one. In that case the
            // invoker forgets the owner, and BeginInvoke will dispose without posting.
            if (pOwner.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        public void BeginInvoke()
        {
            var pTarget = m_pSynchronzationObject;
            // With no control or no owner there is nothing to deliver to, so the invoker only
            // releases itself.
            if (pTarget == null || m_pRefClass == null)
            {
                if (this != null)
                {
                    this.Dispose();
                }
            }
            else if (!pTarget.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                // Being on the control's thread without a created handle leaves no message loop to
                // post to, because Control.BeginInvoke requires a handle, so the event is dropped.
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

        void Invoke_()
        {
            // Runs on the control's thread, and the Dispose after it releases the owner reference
            // only once the handler has finished.
            DoInvoke_();
            if (this != null)
            {
                this.Dispose();
            }
        }

        protected abstract void DoInvoke_();

        void ReleaseRef_()
        {
            var pOwner = m_pRefClass;
            if (pOwner != null)
            {
                pOwner.DecreaseRefCount();
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the same owner reference. If the owner was forgotten in the
            // constructor, nothing is decremented.
            if (disposing)
            {
                var pOwner = m_pRefClass;
                if (pOwner != null)
                {
                    pOwner.DecreaseRefCount();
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

    sealed partial class BoolInvoke : ReferencedInvokeBase
    {
        GuiClr.BoolHandler m_pDelegate;
        unsafe bool* m_pParam1;

        public unsafe BoolInvoke(ViewModelBase pRefClass, GuiClr.BoolHandler pDelegate, Control pSynchronizationObject, bool* param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Copies the flag into its own one-byte native allocation, so the value no longer
            // depends on the caller's storage when the UI thread reads it later.
            var pCopy = (bool*)NativeModule.@new(1ul);
            bool* pValue;
            if (pCopy != null)
            {
                *pCopy = *param1;
                pValue = pCopy;
            }
            else
            {
                pValue = null;
            }
            m_pParam1 = pValue;
        }

        protected sealed unsafe override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// The derived cleanup runs in try so base.Dispose still releases the owner reference if
        /// that cleanup throws.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    wnx();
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
                    wny();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    sealed partial class ErrorInvoke : ReferencedInvokeBase
    {
        GuiClr.ErrorHandler m_pDelegate;
        unsafe int* m_pParam1;

        public unsafe ErrorInvoke(ViewModelBase pRefClass, GuiClr.ErrorHandler pDelegate, Control pSynchronizationObject, int* param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Same copy as BoolInvoke, using four bytes for the int error code.
            var pCopy = (int*)NativeModule.@new(4ul);
            int* pValue;
            if (pCopy != null)
            {
                *pCopy = *param1;
                pValue = pCopy;
            }
            else
            {
                pValue = null;
            }
            m_pParam1 = pValue;
        }

        protected sealed unsafe override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    wnz();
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
                    woa();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    sealed partial class RequestResultInvoke : ReferencedInvokeBase
    {
        GuiClr.Panels.RequestResultHandler m_pDelegate;
        unsafe uint* m_pParam1;
        unsafe int* m_pParam2;
        unsafe NativeLongHandle* m_pParam3;

        /// <summary>
        /// Destruct_ is called on both paths, and base.Dispose follows in finally to release the
        /// owner reference.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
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
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
