/*
 * Queues a delegate call onto the thread that owns a Windows Forms control while holding a
 * reference count on a model-backed control. The constructor takes the reference, BeginInvoke
 * posts Invoke_ through Control.BeginInvoke, and Invoke_ runs the subclass's DoInvoke_ and then
 * disposes, which releases the reference. When the call cannot be posted, BeginInvoke disposes at
 * once instead. The subclasses pass no argument, a Uuid pointer, or an int copied to unmanaged
 * memory.
 */
using System;
using System.Runtime.InteropServices;
using Eagle;
using GuiClr;
using System.Windows.Forms;
using Exception = System.Exception;

namespace NativeHandles
{
  internal abstract class ViewInvokerBase : IDisposable
  {
    public ViewInvokerBase( ModelBackedControl pRefClass, System.Windows.Forms.Control pSynchronizationObject ) {
      m_pRefClass                = pRefClass;
      m_pSynchronizationObject   = pSynchronizationObject;

      if( null == m_pRefClass ) {
        throw new Exception( "NULL Ref Class" );
      }
      // A result of 1 or less means no other holder had a reference, so the control is dropped and
      // BeginInvoke will only dispose.
      if( m_pRefClass.IncreaseRefCount( ) <= 1 ) {
        m_pRefClass = null;
      }
    }

    protected ModelBackedControl         m_pRefClass;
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
      // Disposing right after the call releases the reference the constructor took.
      Dispose( );
    }

    private void Destruct_( ) {
      // Null when the constructor dropped the control, in which case there is no reference to
      // release.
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

  internal sealed class VoidViewInvoker : ViewInvokerBase
  {
    public VoidViewInvoker( ModelBackedControl pRefClass, GuiClr.VoidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject )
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
          // The delegate is cleared before the base releases the control reference.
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

  internal sealed partial class UuidViewInvoker : ViewInvokerBase
  {
    private GuiClr.UuidHandler m_pDelegate;
    private unsafe Eagle.Uuid* m_pParam1;

    protected override unsafe void DoInvoke_( ) {
      m_pDelegate( m_pParam1 );
    }

    protected override void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        try {
          OnDispose_( );
        }
        finally {
          base.Dispose( true );
        }
      }
      else // Destructor()
      {
        try {
          OnFinalize_( );
        }
        finally {
          base.Dispose( false );
        }
      }
    }
  }

  internal sealed partial class ErrorViewInvoker : ViewInvokerBase
  {
    public unsafe ErrorViewInvoker( ModelBackedControl pRefClass, GuiClr.ErrorHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, int* param1 )
      : base( pRefClass, pSynchronizationObject ) {
      m_pDelegate = pDelegate;

      // The int is copied into unmanaged memory so the value still reaches the delegate after the
      // caller's storage is gone, since the call runs later on the UI thread.
      int* copy = (int*)Marshal.AllocHGlobal( sizeof( int ) );
      *copy      = *param1;
      m_pParam1  = copy;
    }

    private GuiClr.ErrorHandler m_pDelegate;
    private unsafe int* m_pParam1;

    protected override unsafe void DoInvoke_( ) {
      m_pDelegate( *m_pParam1 );
    }

    protected override void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        try {
          OnDispose_( );
        }
        finally {
          base.Dispose( true );
        }
      }
      else // Destructor()
      {
        try {
          OnFinalize_( );
        }
        finally {
          base.Dispose( false );
        }
      }
    }
  }
}
