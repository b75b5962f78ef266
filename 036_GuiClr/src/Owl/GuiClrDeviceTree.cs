using System;
using System.Windows.Forms;

namespace Owl
{
/// <summary>
/// Holds a reference count on the owning control from construction until Dispose, so queued work on
/// the UI thread keeps the owner alive; each instance is meant to be posted once and then disposes
/// itself.
/// </summary>
internal abstract class RefCountedInvokerBase : IDisposable
{
    // PUBLIC functions
    public RefCountedInvokerBase(ModelControlBaseInternal pRefClass, Control pSynchronizationObject)
    {
        m_pRefClass = pRefClass;
        m_pSynchronzationObject = pSynchronizationObject;

        // increase ref count, if the event loop is already quitting, this delegate will be destroyed immediately
        ModelControlBaseInternal pClass = m_pRefClass;
        if( pClass is null ) {
            throw new Exception("NULL Ref Class");
        }
        // A count of 1 or less after incrementing is taken as the owner shutting down; clearing
        // m_pRefClass makes BeginInvoke dispose at once and keeps Dispose from decrementing a
        // count it did not hold.
        if ( pClass.IncreaseRefCount() <= 1 )
        {
            m_pRefClass = null;
        }
    }

    /// <summary>
    /// Every early return disposes, so the reference taken in the constructor is released even when
    /// nothing is queued.
    /// </summary>
    public void BeginInvoke()
    {
        Control pControl = m_pSynchronzationObject;
        if ( pControl is null )
        {
            this.Dispose(); // destroyed immediately
            return;
        }
        
        ModelControlBaseInternal pClass = m_pRefClass;
        if ( pClass is null )
        {
            this.Dispose(); // destroyed immediately
            return;
        }

        // determine in which thread we should run
        if (! pControl.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
        {
            this.Dispose(); // destroyed immediately
            return;
        }
        
        // Once queued, ownership passes to Invoke_, which disposes after running; calling Dispose
        // here as well would release the count twice.
        m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
    }

    // PROTECTED functions
    protected abstract void DoInvoke_();

    // PRIVATE functions
    
    // this function is done in the main event loop thread
    private void Invoke_()
    {
        // execute the action
        DoInvoke_();

        // we are done with this function, destroy the ref counting object too!
        this.Dispose();
    }
    
    // private version, can not be overridden
    private void Destruct_()
    {
        // can use member variables
        ModelControlBaseInternal pClass = m_pRefClass;
        if ( pClass != null )
        {
            pClass.DecreaseRefCount();
        }
    }

    /// <summary>
    /// Both paths decrement the owner's count; Dispose calls GC.SuppressFinalize, so one instance
    /// releases it once unless Dispose itself is called twice.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing) {
            // can use member variables
            ModelControlBaseInternal pClass = m_pRefClass;
            if ( pClass != null )
            {
                pClass.DecreaseRefCount();
            }
        }
        else {
            Destruct_();
        }
    }
    
    public void Dispose()
    {
        // call the function above
        this.Dispose(true);
        
        // The GC no longer needs to call finalize for this object
        GC.SuppressFinalize( this );
    }

    ~RefCountedInvokerBase()
    {
        this.Dispose(false);
    }
    
    // PROTECTED MEMBER VARIABLES
    protected ModelControlBaseInternal m_pRefClass;
    
    // PRIVATE MEMBER VARIABLES
    private Control m_pSynchronzationObject;
}

/// <summary>
/// Runs a parameterless handler on the UI thread while holding a count on the owner.
/// </summary>
internal sealed class VoidDelegateInvoker: RefCountedInvokerBase
{
    public VoidDelegateInvoker(ModelControlBaseInternal pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) 
    : base(pRefClass, pSynchronizationObject)
    {
        m_pDelegate = pDelegate;
    }

    // PROTECTED functions
    protected override sealed void DoInvoke_()
    {
        m_pDelegate();
    }

    // private version, can not be overridden
    private void Destruct_()
    {
        m_pDelegate = null;
    }
    
    /// <summary>
    /// The handler is released before the base drops the count, and the finally makes sure the
    /// count drops even if clearing fails.
    /// </summary>
    protected override sealed void Dispose(bool disposing)
    {
        if (disposing) {
            try {
                m_pDelegate = null;
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            try {
                m_pDelegate = null;
            }
            finally {
                base.Dispose(false);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private GuiClr.VoidHandler m_pDelegate;
}

internal sealed partial class UuidDelegateInvoker: RefCountedInvokerBase
{
    // PROTECTED functions
    protected override sealed unsafe void DoInvoke_()
    {
        // m_pParam1 is dereferenced by the handler on the UI thread, so it has to stay valid until
        // Destruct_ runs from Dispose.
        m_pDelegate(m_pParam1);
    }
    
    protected override sealed void Dispose(bool disposing)
    {
        if (disposing) {
            try {
                Destruct_();
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            try {
                Destruct_();
            }
            finally {
                base.Dispose(false);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private unsafe GuiClr.UuidHandler m_pDelegate;
    private unsafe Eagle.Uuid* m_pParam1;
}

internal sealed partial class ErrorDelegateInvoker: RefCountedInvokerBase
{
    /// <summary>
    /// The value behind param1 is copied into a 4-byte native block, so the caller's pointer need
    /// not outlive the queued call.
    /// </summary>
    public unsafe ErrorDelegateInvoker(ModelControlBaseInternal pRefClass, GuiClr.ErrorHandler pDelegate, Control pSynchronizationObject, int *param1) 
    : base(pRefClass, pSynchronizationObject)
    {
        m_pDelegate = pDelegate;
        int* ptr = (int*)NativeInterop.New(4);
        // If the allocation returns null the value is not copied and m_pParam1 stays null.
        if (ptr != null) {
            *ptr = *param1;
        }
        m_pParam1 = ptr;
    }

    // PROTECTED functions
    protected override sealed unsafe void DoInvoke_()
    {
        // Reads the copied value, not the caller's original pointer.
        m_pDelegate(*m_pParam1);
    }
    
    protected override sealed void Dispose(bool disposing)
    {
        if (disposing) {
                try {
                Destruct_();
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            try {
                Destruct_();
            }
            finally {
                base.Dispose(false);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private GuiClr.ErrorHandler m_pDelegate;
    private unsafe int * m_pParam1;
}
}
