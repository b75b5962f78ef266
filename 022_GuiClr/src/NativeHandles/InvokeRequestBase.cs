/*
 * Objects that carry a callback and its arguments onto a control's UI thread. A caller constructs
 * a request, which takes a reference on a ModelViewBase (or a ModelViewControlBase for
 * DeferredInvokeBase), and then calls BeginInvoke once. The request either disposes itself at once
 * when it cannot be delivered, or queues Invoke_ with Control.BeginInvoke; Invoke_ runs the
 * subclass's DoInvoke_ on the UI thread and then disposes. Disposal releases the reference, and
 * each subclass first drops its delegate or releases its copied arguments. The two base classes
 * apply the same logic to their two reference types.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GuiClr;
using GuiClr.Panels;

namespace NativeHandles
{
    unsafe abstract class InvokeRequestBase
        : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Dispose pattern
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization keeps the finalizer from releasing the reference a second
            // time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public InvokeRequestBase(ModelViewBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            // A null reference class is rejected before any count is taken.
            if (null == m_pRefClass)
                throw new Exception("NULL Ref Class");

            // If IncreaseRefCount returns 1 or less, the reference is dropped. BeginInvoke then
            // disposes without delivering, and no DecreaseRefCount is made for it.
            if (m_pRefClass.IncreaseRefCount() <= 1)
                m_pRefClass = null;
        }

        public void BeginInvoke()
        {
            // Three cases dispose at once without invoking: no control, a dropped reference, or a
            // control with no handle on a thread that needs no invoke, where Control.BeginInvoke
            // would throw for lack of a handle.
            if (null == m_pSynchronzationObject)
                Dispose();
            else if (null == m_pRefClass)
                Dispose();
            else if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
                Dispose();

            else m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        private void Invoke_()
        {
            // Runs on the UI thread. The Dispose that follows releases the reference once the
            // callback returns, but it is not reached if DoInvoke_ throws.
            this.DoInvoke_();

            Dispose();
        }

        #endregion

        #region Protected Methods

        protected abstract void DoInvoke_();
        #endregion

        #region Protected Members

        protected ModelViewBase m_pRefClass;
        private Control m_pSynchronzationObject;
        #endregion

        #region Constructors And Destructors

        ~InvokeRequestBase()
        {
            // Finalizer path: subclass overrides run their finalize-time cleanup before this base
            // releases the reference.
            Dispose(false);
        }

        private void Destruct_()
        {
            if (null != m_pRefClass)
                m_pRefClass.DecreaseRefCount();
        }
        #endregion

        #region Dispose Pattern

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the reference when one is held: the disposing branch does it
            // directly, and the finalizer branch does it through Destruct_.
            if (disposing)
            {
                if (null != m_pRefClass)
                    m_pRefClass.DecreaseRefCount();
            }
            else
            {
                Destruct_();
            }
        }
        #endregion
    }

    /// <summary>
    /// A request whose callback takes no arguments, so it holds no native copies.
    /// </summary>
    unsafe sealed class VoidInvokeRequest
        : InvokeRequestBase
    {
        #region Constructors and Destructors

        public VoidInvokeRequest(ModelViewBase pRefClass, VoidHandler pDelegate, Control pSynchronizationObject)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate();
        }

        #endregion

        #region Private Members

        private VoidHandler m_pDelegate;

        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // The delegate is dropped on both paths before the base releases the
                    // reference.
                    m_pDelegate = null;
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
                    m_pDelegate = null;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    unsafe sealed partial class BoolInvokeRequest
        : InvokeRequestBase
    {
        #region Constructors and Destructors

        public BoolInvokeRequest(ModelViewBase pRefClass, BoolHandler pDelegate, Control pSynchronizationObject, bool* param1)
            : base(pRefClass, pSynchronizationObject)
        {

            m_pDelegate = pDelegate;


            // The bool is copied into a 1-byte native allocation, so the caller's pointer need not
            // outlive the constructor. It is copied only if the allocation returned non-null.
            m_pParam1 = (bool*)Module1.@new((ulong)1);
            if (null != m_pParam1)
                *m_pParam1 = *param1;

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            // Passes the copied value, not the caller's original pointer.
            m_pDelegate(*m_pParam1);
        }

        #endregion

        #region Private Members

        private BoolHandler m_pDelegate;

        private bool* m_pParam1;


        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Runs OnDispose_ on explicit disposal and OnFinalize_ on finalization, each
                    // followed by the base in a finally, so the reference is released even if
                    // cleanup throws.
                    OnDispose_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    unsafe sealed partial class UuidErrorInvokeRequest
        : InvokeRequestBase
    {
        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            // The Uuid is passed as a pointer, while the int is passed by value from its stored
            // copy.
            m_pDelegate(m_pParam1, *m_pParam2);
        }

        #endregion

        #region Private Members

        private UuidErrorHandler m_pDelegate;
        private Eagle.Uuid* m_pParam1;
        private int* m_pParam2;


        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Destruct_ runs on both paths before the base releases the reference.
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
        #endregion
    }

    unsafe sealed partial class UInt32InvokeRequest
        : InvokeRequestBase
    {
        #region Constructors and Destructors

        public UInt32InvokeRequest(ModelViewBase pRefClass, UInt32Handler pDelegate, Control pSynchronizationObject, UInt32* param1)
            : base(pRefClass, pSynchronizationObject)
        {

            m_pDelegate = pDelegate;


            // Copies the UInt32 into a 4-byte native allocation when that allocation succeeds.
            m_pParam1 = (UInt32*)Module1.@new((ulong)4);
            if (null != m_pParam1)
                *m_pParam1 = *param1;

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        #endregion

        #region Private Members

        private UInt32Handler m_pDelegate;

        private UInt32* m_pParam1;

        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // The same cleanup split as the other requests: OnDispose_ or OnFinalize_,
                    // then the base.
                    OnDispose_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    unsafe sealed partial class ErrorInvokeRequest
        : InvokeRequestBase
    {
        #region Constructors and Destructors

        public ErrorInvokeRequest(ModelViewBase pRefClass, ErrorHandler pDelegate, Control pSynchronizationObject, int* param1)
            : base(pRefClass, pSynchronizationObject)
        {

            m_pDelegate = pDelegate;


            // Copies the error code into a 4-byte native allocation when that allocation succeeds,
            // so it survives until the UI thread runs DoInvoke_.
            m_pParam1 = (int*)Module1.@new((ulong)4);
            if (null != m_pParam1)
                *(m_pParam1) = *(param1);

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate((*(m_pParam1)));
        }

        #endregion

        #region Private Members

        private ErrorHandler m_pDelegate;

        private int* m_pParam1;

        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    OnDispose_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same delivery and reference counting as InvokeRequestBase, but holds a ModelViewControlBase.
    /// </summary>
    unsafe abstract class DeferredInvokeBase
        : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Dispose pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public DeferredInvokeBase(ModelViewControlBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            if (null == m_pRefClass)
                throw new Exception("NULL Ref Class");

            // As in InvokeRequestBase, a returned count of 1 or less drops the reference, so the
            // request is disposed without being delivered.
            if (m_pRefClass.IncreaseRefCount() <= 1)
                m_pRefClass = null;
        }

        public void BeginInvoke()
        {
            // Disposes at once when there is no control, no reference, or no handle to post to.
            // Otherwise it queues Invoke_.
            if (null == m_pSynchronzationObject)
                Dispose();
            else if (null == m_pRefClass)
                Dispose();
            else if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
                Dispose();

            else m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        private void Invoke_()
        {
            this.DoInvoke_();

            // Releases the reference after the callback completes on the UI thread.
            Dispose();
        }

        #endregion

        #region Protected Methods

        protected abstract void DoInvoke_();
        #endregion

        #region Protected Members

        protected ModelViewControlBase m_pRefClass;
        private Control m_pSynchronzationObject;
        #endregion

        #region Constructors And Destructors

        ~DeferredInvokeBase()
        {
            // Runs only if Dispose was never called, since Dispose suppresses finalization.
            Dispose(false);
        }

        private void Destruct_()
        {
            if (null != m_pRefClass)
                m_pRefClass.DecreaseRefCount();
        }
        #endregion

        #region Dispose Pattern

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The same release rule as InvokeRequestBase: the reference is decreased on either
                // path when one is held.
                if (null != m_pRefClass)
                    m_pRefClass.DecreaseRefCount();
            }
            else
            {
                Destruct_();
            }
        }
        #endregion
    }

    unsafe sealed partial class BackupStateInvokeRequest
        : DeferredInvokeBase
    {
        #region Private Methods

        /// <summary>
        /// Executes in the main thread. 
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            // The int is passed by value from its stored copy, and the backup state is passed as a
            // pointer.
            m_pDelegate(*m_pParam1, m_pParam2);
        }

        #endregion

        #region Private Members

        private BackupStateHandler m_pDelegate;
        private int* m_pParam1;
        private CmnSys.BackupState_t* m_pParam2;

        #endregion

        #region Dispose Pattern

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Destruct_ runs on both paths, then the base releases the reference.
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
        #endregion
    }

}
