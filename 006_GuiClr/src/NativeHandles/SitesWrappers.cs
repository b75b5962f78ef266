/*
 * Posts a delegate call to the thread owning a Windows Forms control while keeping a site-backed
 * control alive through its reference count. The constructor increments the count. BeginInvoke
 * queues Invoke_, or disposes at once when the call cannot be posted. Invoke_ runs DoInvoke_ and
 * then disposes, giving the reference back. SiteVoidInvoker supplies a parameterless delegate.
 */
using System;
using System.Windows.Forms;



namespace NativeHandles
{
  internal abstract class SiteInvokerBase : IDisposable
  {
    public SiteInvokerBase( SiteBackedControl pRefClass, System.Windows.Forms.Control pSynchronizationObject ) {
      m_pRefClass                = pRefClass;
      m_pSynchronizationObject   = pSynchronizationObject;

      if( null == m_pRefClass ) {
        throw new Exception( "NULL Ref Class" );
      }
      // A result of 1 or less means the count was zero or below before this call, so the control
      // is dropped and BeginInvoke then disposes without invoking.
      if( m_pRefClass.IncreaseRefCount( ) <= 1 ) {
        m_pRefClass = null;
      }
    }

    protected SiteBackedControl          m_pRefClass;
    private System.Windows.Forms.Control m_pSynchronizationObject;

    protected abstract void DoInvoke_( );

    public void BeginInvoke( ) {
      if( ( null == m_pSynchronizationObject )||( null == m_pRefClass ) ) {
        Dispose( );
      }
      else if( ( ! m_pSynchronizationObject.InvokeRequired )&&( ! m_pSynchronizationObject.IsHandleCreated ) ) {
        Dispose( );
      }
      else {
        m_pSynchronizationObject.BeginInvoke( new MethodInvoker( Invoke_ ) );
      }
    }

    private void Invoke_( ) {
      DoInvoke_( );
      Dispose( );
    }

    private void Destruct_( ) {
      if( null != m_pRefClass ) {
        m_pRefClass.DecreaseRefCount( );
      }
    }

    protected virtual void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        Destruct_( );
      }
      else // Destructor()
      {
        Destruct_( );
      }
    }

    public void Dispose( ) {
      Dispose( true );
      GC.SuppressFinalize( this );
    }
  }

  internal sealed class SiteVoidInvoker : SiteInvokerBase
  {
    public SiteVoidInvoker( SiteBackedControl pRefClass, GuiClr.VoidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject )
      : base( pRefClass, pSynchronizationObject ) {
      m_pDelegate = pDelegate;
    }

    private GuiClr.VoidHandler m_pDelegate;

    protected override void DoInvoke_( ) {
      m_pDelegate( );
    }

    private void Destruct_( ) {
      m_pDelegate = null;
    }

    protected override void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        try {
          // The delegate is dropped first, and the finally still releases the control reference if
          // that step throws.
          Destruct_( );
        }
        finally {
          base.Dispose( true );
        }
      }
      else // Destructor()
      {
        try {
          Destruct_( );
        }
        finally {
          base.Dispose( false );
        }
      }
    }
  }
}
