/*
 * Defers a handler call onto the thread of a Windows Forms control while keeping a
 * reference-counted view model alive until the call has run. A subclass is built with the handler
 * and its raw pointer arguments, the base takes a reference in its constructor, and BeginInvoke
 * either posts Invoke_ to the control or disposes at once. Invoke_ runs the handler on the
 * control's thread and then disposes, which gives the reference back. The three sealed subclasses
 * differ only in the handler type and the pointers they pass through; since only the pointers are
 * stored, what they point to must remain valid until the posted call runs.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Eagle;


namespace NativeHandles
{
    /// <summary>Runs a call on the thread of a synchronisation control while holding a reference.</summary>
    internal abstract class DeferredInvokeBase2 : IDisposable
    {
        #region Construction and destruction
        public DeferredInvokeBase2(ViewModelBase2 pRefClass, Control pSynchronizationObject)
        {
            // A null owner throws at once; otherwise a reference is taken, and if IncreaseRefCount
            // returns 1 or less the owner is dropped so BeginInvoke disposes without posting.
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            var refClass = m_pRefClass;
            if (refClass == null)
                throw new Exception("NULL Ref Class");
            else
            { if (refClass.IncreaseRefCount() <= 1)
                    m_pRefClass = null;
            }
        }
        #endregion // Construction and destruction

        #region Member variables
        /// <summary>The reference-counted owner.</summary>
        protected ViewModelBase2 m_pRefClass;

        /// <summary>
        /// Control whose thread runs the call; a null value makes BeginInvoke give up.
        /// </summary>
        Control m_pSynchronzationObject;
        #endregion // Member variables

        #region Public interface
        public void BeginInvoke()
        {
            // Three cases end with disposal and no call: no control, no held owner, or a control
            // on the current thread whose window handle does not exist yet, since
            // Control.BeginInvoke needs a handle.
            var pSynchronizationObject = m_pSynchronzationObject;
            if (pSynchronizationObject == null)
            {
                if (this != null)
                    ((IDisposable)this).Dispose();
                return;
            }
            else if (m_pRefClass == null)
            {
                if (this != null)
                    ((IDisposable)this).Dispose();
                return;
            }
            else if (!pSynchronizationObject.InvokeRequired
                && !m_pSynchronzationObject.IsHandleCreated)
            {
                if (this != null)
                    ((IDisposable)this).Dispose();
                return;
            }
            // Queues Invoke_ and returns; the object must not be used afterwards, because the
            // posted call disposes it.
            m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }
        #endregion // Public interface

    #region Private methods
    private void Invoke_()
    {
        // Runs on the control's thread; disposing after the handler releases the owner reference
        // taken in the constructor.
        DoInvoke_();
        if (this != null)
            ((IDisposable)this).Dispose();
    }
    #endregion // Private methods

    #region Protected methods
    protected abstract void DoInvoke_();
    #endregion // Protected methods

    #region IDisposable
    /// <summary>
    /// Gives the owner reference back when one is held.
    /// </summary>
    private void Destruct_()
    {

        var refClass = m_pRefClass;
        if (refClass != null)
            refClass.DecreaseRefCount();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Both branches decrement the owner count once when a reference is held.
        if (disposing)
        {
            var refClass = m_pRefClass;
            if (refClass != null)
                refClass.DecreaseRefCount();
        }
        else
        {
            Destruct_();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion // IDisposable
  }

    /// <summary>Passes changed alarm info to its handler.</summary>
    internal sealed partial class AlarmInfoDeferredCall : DeferredInvokeBase2
    {
        /// <summary>
        /// Takes the owner reference through the base constructor, then stores the handler and both
        /// pointers unchanged.
        /// </summary>
        unsafe public AlarmInfoDeferredCall(ViewModelBase2 pRefClass, Control pSynchronizationObject, GuiClr.Alarms.AlarmInfoHandler pDelegate, Uuid* pParam1, boost.AlarmInfo* pParam2)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = pParam1;
            m_pParam2 = pParam2;
        }

    #region Member variables
        GuiClr.Alarms.AlarmInfoHandler m_pDelegate;

        unsafe Uuid* m_pParam1;

        unsafe boost.AlarmInfo* m_pParam2;
    #endregion // Member variables

    #region Protected methods
        unsafe protected override void DoInvoke_()
        {
            {
                // Hands the stored pointers to the handler exactly as captured.
                m_pDelegate(m_pParam1, m_pParam2);
            }
        }
    #endregion // Protected methods

        #region IDisposable
    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Both branches run Destruct_ and then, in a finally, the base Dispose, so the base step
        // happens even if Destruct_ throws.
        if (disposing)
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
        else
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
    }
        #endregion // IDisposable
  }

    /// <summary>Passes a removed alarm to its handler.</summary>
    internal sealed partial class AlarmRemovedDeferredCall : DeferredInvokeBase2
    {
        unsafe public AlarmRemovedDeferredCall(ViewModelBase2 pRefClass, Control pSynchronizationObject, GuiClr.Alarms.UuidUuidHandler pDelegate, Uuid* pParam1, Uuid* pParam2)
            : base(pRefClass, pSynchronizationObject)
        {
            // Stores the handler and both id pointers for the removal handler, which is called
            // later on the control's thread.
            m_pDelegate = pDelegate;
            m_pParam1 = pParam1;
            m_pParam2 = pParam2;
        }

    #region Member variables
        GuiClr.Alarms.UuidUuidHandler m_pDelegate;

        unsafe Uuid* m_pParam1;

        unsafe Uuid* m_pParam2;
    #endregion // Member variables

    #region Protected methods
        unsafe protected override void DoInvoke_()
        {
            {
                m_pDelegate(m_pParam1, m_pParam2);
            }
        }
    #endregion // Protected methods

        #region IDisposable
    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // As in the other deferred calls, the base Dispose is reached through a finally after
        // Destruct_.
        if (disposing)
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
        else
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
    }
        #endregion // IDisposable
  }

    /// <summary>Passes changed alarm configuration to its handler.</summary>
    internal sealed partial class AlarmConfigDeferredCall : DeferredInvokeBase2
    {
        unsafe public AlarmConfigDeferredCall(ViewModelBase2 pRefClass, Control pSynchronizationObject, GuiClr.Alarms.AlarmConfigHandler pDelegate, boost.AlarmConfig* pParam1)
            : base(pRefClass, pSynchronizationObject)
        {
            // The config pointer is stored now and handed to the handler only when the call runs.
            m_pDelegate = pDelegate;
            m_pParam1 = pParam1;
        }

    #region Member variables
        GuiClr.Alarms.AlarmConfigHandler m_pDelegate;

        unsafe boost.AlarmConfig* m_pParam1;
    #endregion // Member variables

    #region Protected methods
        unsafe protected override void DoInvoke_()
        {
            {
                m_pDelegate(m_pParam1);
            }
        }
    #endregion // Protected methods

        #region IDisposable
    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Same teardown order as its siblings: Destruct_ first, base Dispose in the finally.
        if (disposing)
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
        else
        {
            try
            {
                Destruct_();
            }
            finally { base.Dispose(disposing); }
        }
    }
    #endregion // IDisposable
  }
}
