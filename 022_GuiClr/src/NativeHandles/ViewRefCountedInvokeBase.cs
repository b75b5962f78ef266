/*
 * Posts a handler call to a Windows Forms control's thread while holding a reference on a
 * ModelViewControlBase2, released by Dispose once the call has run or been abandoned. BeginInvoke
 * decides between posting and disposing straight away; Invoke_ calls the subclass's DoInvoke_ and
 * then disposes. The server status and device result calls store their handler with raw pointers
 * and use them only inside the posted call, so the pointed-to data must outlive it.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace NativeHandles
{
    /// <summary>Runs a call on the thread of a synchronisation control while holding a reference.</summary>
    internal abstract class ViewRefCountedInvokeBase : IDisposable
    {
        #region Construction and destruction
        public ViewRefCountedInvokeBase(ModelViewControlBase2 pRefClass, Control pSynchronizationObject)
        {
            // Null owner throws; if IncreaseRefCount reports 1 or less the owner is not kept, and
            // BeginInvoke later disposes without calling the handler.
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
        protected ModelViewControlBase2 m_pRefClass;

        /// <summary>
        /// Target control; without one BeginInvoke gives up and disposes.
        /// </summary>
        Control m_pSynchronzationObject;
        #endregion // Member variables

        #region Public interface
        public void BeginInvoke()
        {
            // The handle check matters only when already on the control's thread: posting to a
            // control without a window handle would throw, so the object disposes instead.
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
            // After this call the posted Invoke_ owns the object's lifetime.
            m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }
        #endregion // Public interface

    #region Private methods
    private void Invoke_()
    {
        // Disposal follows the handler, so the owner reference is held for the whole call.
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
    /// Returns the owner reference, if the constructor kept one.
    /// </summary>
    private void Destruct_()
    {

        var refClass = m_pRefClass;
        if (refClass != null)
            refClass.DecreaseRefCount();
    }

    /// <summary>
    /// Both branches decrement once when an owner reference is held.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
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

    /// <summary>Passes a server status list to its handler.</summary>
    internal sealed partial class ServerStatusDeferredCall : ViewRefCountedInvokeBase
    {
        unsafe public ServerStatusDeferredCall(ModelViewControlBase2 pRefClass, Control pSynchronizationObject, GuiClr.Client.ViewControls.InteropServerStatusPtrListCb pDelegate, std.ServerList* pParam1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // The server list pointer is stored as is and passed to the handler when the call
            // runs.
            m_pParam1 = pParam1;
        }

    #region Member variables
        GuiClr.Client.ViewControls.InteropServerStatusPtrListCb m_pDelegate;

        unsafe std.ServerList* m_pParam1;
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
        // Destruct_ runs first, and the base Dispose follows in a finally whichever branch is
        // taken.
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

    /// <summary>Passes a device manager result to its handler.</summary>
    internal sealed partial class DeviceResultDeferredCall : ViewRefCountedInvokeBase
    {
        unsafe public DeviceResultDeferredCall(ModelViewControlBase2 pRefClass, Control pSynchronizationObject, GuiClr.Client.ViewControls.DeviceManagerResultHandler pDelegate, UInt32* pParam1, int* pParam2, std.DeviceIdList* pParam3, Single* pParam4)
            : base(pRefClass, pSynchronizationObject)
        {
            // Stores four raw pointers; none is read until the call runs.
            m_pDelegate = pDelegate;
            m_pParam1 = pParam1;
            m_pParam2 = pParam2;
            m_pParam3 = pParam3;
            m_pParam4 = pParam4;
        }

    #region Member variables
        GuiClr.Client.ViewControls.DeviceManagerResultHandler m_pDelegate;

        unsafe UInt32* m_pParam1;

        unsafe int* m_pParam2;

        unsafe std.DeviceIdList* m_pParam3;

        unsafe Single* m_pParam4;
    #endregion // Member variables

    #region Protected methods
        unsafe protected override void DoInvoke_()
        {
            {
                // Three of the four pointers are dereferenced here, on the control's thread, so
                // their targets are read at call time, not when the call was created; the id list
                // goes through as a pointer.
                m_pDelegate(*m_pParam1, *m_pParam2, m_pParam3, *m_pParam4);
            }
        }
    #endregion // Protected methods

        #region IDisposable
    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Same two-step teardown as the server status call.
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
