using System;
using System.Windows.Forms;

namespace NativeHandles
{
    #region CallbackInvoker and derived classes

    /// <summary>
    /// Base class of the classes wrapping the mixed-view callbacks.
    /// The arguments to the callback are copied with unmanaged memory, they
    /// are not marshaled per-call.
    /// </summary>
    abstract class CallbackInvoker : IDisposable
    {
        /// <summary>
        /// Necessary to ensure the callback target class isn't garbage
        /// collected.
        /// </summary>
        protected ModelHostBase m_pRefClass;

        /// <summary>
        /// The control we lend our lifetime to, or by which invocation
        /// synchronization is guaranteed.
        /// </summary>
        private Control m_pSynchronzationObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CallbackInvoker(ModelHostBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            // The target is checked before its reference count is touched.
            if (m_pRefClass == null)
            {
                throw new Exception("NULL Ref Class");
            }
            // A count of 1 or less after incrementing means nothing else holds the target, so the
            // reference is dropped and BeginInvoke will dispose without invoking.
            if (m_pRefClass.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        /// <summary>
        /// Begins invocation of the callback.
        /// </summary>
        public void BeginInvoke()
        {
            var pControl = m_pSynchronzationObject;
            // Disposes instead of posting when there is no control or target, or when the caller
            // is on the control's thread and its handle is not created; Control.BeginInvoke throws
            // without a handle.
            if (pControl == null || m_pRefClass == null || (!pControl.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated))
            {
                Dispose();
            }
            else
            {
                // The call is queued to the control's thread, and the delegate keeps this invoker
                // alive until Invoke_ runs.
                m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
            }
        }

        /// <summary>
        /// Invokes ourselves.
        /// </summary>
        private void Invoke_()
        {
            // Disposing right after the call releases the target reference and any copied
            // argument, so each invoker runs at most once.
            DoInvoke_();
            Dispose();
        }

        /// <summary>
        /// The actual invoke, implemented in the derived classes.
        /// </summary>
        protected abstract void DoInvoke_();
        #region Destruction / Finalization

        /// <summary>
        /// Destruction.
        /// </summary>
        private void Destruct_()
        {
            var pRefClass = m_pRefClass;
            if (pRefClass != null)
            {
                pRefClass.DecreaseRefCount();
            }
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~CallbackInvoker()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the reference on the callback target.
        /// </summary>
        protected virtual void Dispose(bool bManaged)
        {
            // Managed disposal releases the count directly; finalization does the same through
            // Destruct_.
            if (bManaged)
            {
                var pRefClass = m_pRefClass;
                if (pRefClass != null)
                {
                    pRefClass.DecreaseRefCount();
                }
            }
            else
            {
                Destruct_();
            }
        }

        /// <summary>
        /// Releases the reference on the callback target.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// A type of callback wrapper with no arguments.
    /// </summary>
    sealed class VoidCallbackInvoker : CallbackInvoker
    {
        /// <summary>
        /// The callback being carried by ourselves.
        /// </summary>
        private GuiClr.VoidHandler m_pDelegate;

        /// <summary>
        /// Constructor.
        /// </summary>
        public VoidCallbackInvoker(ModelHostBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        /// <summary>
        /// The actual invoke, implemented in the derived classes.
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate();
        }

        #region Destruction / Finalization

        /// <summary>
        /// Destruction.
        /// </summary>
        private void Destruct_()
        {
            m_pDelegate = null;
        }

        /// <summary>
        /// Releases the callback.
        /// </summary>
        protected sealed override void Dispose(bool bManaged)
        {
            // The delegate is dropped before the base releases the target's reference.
            m_pDelegate = null;
            
            base.Dispose(bManaged);
        }

        #endregion
    }

    /// <summary>
    /// A type of callback wrapper with a single UUID argument.
    /// </summary>
    sealed partial class UuidCallbackInvoker : CallbackInvoker
    {
        /// <summary>
        /// The callback being carried by ourselves.
        /// </summary>
        private GuiClr.UuidHandler m_pDelegate;
        private unsafe Eagle.Uuid* m_pParam1;

        /// <summary>
        /// The actual invoke, implemented in the derived classes.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        #region Destruction / Finalization

        /// <summary>
        /// Releases the callback and its argument.
        /// </summary>
        protected sealed override void Dispose(bool bManaged)
        {
            // The argument copy is released by the path matching how disposal was reached, then
            // the base releases the target.
            if (bManaged)
            {
                ReleaseUuidParamOnDispose();
            }
            else
            {
                ReleaseUuidParamOnFinalize();
            }
            
            base.Dispose(bManaged);
        }

        #endregion
    }

    /// <summary>
    /// A type of callback wrapper with a single error code argument.
    /// </summary>
    sealed partial class ErrorCallbackInvoker : CallbackInvoker
    {
        /// <summary>
        /// The callback being carried by ourselves.
        /// </summary>
        private GuiClr.ErrorHandler m_pDelegate;
        private unsafe int* m_pParam1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public unsafe ErrorCallbackInvoker(ModelHostBase pRefClass, GuiClr.ErrorHandler pDelegate, Control pSynchronizationObject, int* param1) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // The value is copied into its own native allocation because the invocation runs later
            // on the UI thread, after the caller's pointer may no longer be valid.
            int* pNewParam1 = (int*)Module1.@new(sizeof(int));
            if (pNewParam1 != null)
            {
                *pNewParam1 = *param1;
            }
            m_pParam1 = pNewParam1;
        }


        /// <summary>
        /// The actual invoke, implemented in the derived classes.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            // Reads the copy, never the caller's original pointer.
            m_pDelegate(*m_pParam1);
        }

        #region Destruction / Finalization

        /// <summary>
        /// Releases the callback and its argument.
        /// </summary>
        protected sealed override void Dispose(bool bManaged)
        {
            if (bManaged)
            {
                ReleaseErrorParamOnDispose();
            }
            else
            {
                ReleaseErrorParamOnFinalize();
            }
            
            base.Dispose(bManaged);
        }

        #endregion
    }
    #endregion
}
