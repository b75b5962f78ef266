/*
 * Abstract base for controls whose state lives in a native model. Initialize allocates eight bytes
 * of unmanaged memory, has the subclass build the model there, then attaches callbacks and runs
 * Initialize_. Invokers share the control through an interlocked reference count that disposes it
 * when the count reaches zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NativeHandles
{
  internal abstract partial class ModelBackedControl : IViewControlBase, IDisposable
  {
    protected unsafe boost.NativeModel* m_pModel;
    private unsafe std.CallbackList* m_pCbList;
    private int m_refCount;

    protected abstract unsafe boost.NativeModel* CreateModel_( boost.NativeModel* pMemory );

    protected abstract void AttachCbs_( );

    public virtual int IncreaseRefCount( ) {
      return( Interlocked.Increment( ref m_refCount ) );
    }

    public virtual void DecreaseRefCount( ) {
      if( Interlocked.Decrement( ref m_refCount ) <= 0 ) {
        Dispose( );
      }
    }

    protected virtual int Initialize_( ) {
      return( 0 );
    }

    protected virtual void OnDetach_( ) {
    }

    public void Dispose( ) {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

    public unsafe void Initialize( ) {
      boost.NativeModel* memory = (boost.NativeModel*)Marshal.AllocHGlobal( 8 );

      try {
        m_pModel = CreateModel_( memory );
      }
      catch {
        // The buffer is freed here only when construction throws.
        Marshal.FreeHGlobal( (IntPtr)memory );
        throw;
      }

      AttachCbs_( );
      Initialize_( );
    }
  }
}
