/*
 * Abstract base for controls backed by a native site model, which CreateModel_ builds in eight
 * bytes of unmanaged memory during Initialize, followed by AttachCbs_ and then Initialize_.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NativeHandles
{
  internal abstract partial class SiteBackedControl : IViewControlBase, IDisposable
  {
    protected unsafe boost.NativeSiteModel* m_pModel;
    private unsafe std.CallbackList* m_pCbList;
    private int m_refCount;

    protected abstract unsafe boost.NativeSiteModel* CreateModel_( boost.NativeSiteModel* pMemory );

    protected abstract void AttachCbs_( );

    public virtual int IncreaseRefCount( ) {
      return( Interlocked.Increment( ref m_refCount ) );
    }

    public virtual void DecreaseRefCount( ) {
      // Interlocked keeps concurrent releases from losing a decrement; whichever release brings
      // the count to zero or below disposes the control.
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
      boost.NativeSiteModel* memory = (boost.NativeSiteModel*)Marshal.AllocHGlobal( 8 );

      try {
        m_pModel = CreateModel_( memory );
      }
      catch {
        Marshal.FreeHGlobal( (IntPtr)memory );
        throw;
      }

      // Callbacks are attached only after m_pModel is set, so the model exists when they are
      // hooked up.
      AttachCbs_( );
      Initialize_( );
    }
  }
}
