using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
  // The halves GuiClrFactoryImpl.cs leaves out of its two view invokers: UuidViewInvoker copies
  // the uuid into unmanaged memory as ErrorViewInvoker copies its error code (the caller's value
  // may be gone when the queued call runs), and on either path each frees its copy once.
  internal sealed partial class UuidViewInvoker
  {
    public unsafe UuidViewInvoker( ModelBackedControl pRefClass, GuiClr.UuidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, Eagle.Uuid* param1 )
      : base( pRefClass, pSynchronizationObject ) {
      m_pDelegate = pDelegate;
      Eagle.Uuid* copy = (Eagle.Uuid*)Marshal.AllocHGlobal( sizeof( Eagle.Uuid ) );
      *copy     = *param1;
      m_pParam1 = copy;
    }

    private unsafe void OnDispose_( ) {
      Module1.FreeAuto(ref m_pParam1);
    }

    private void OnFinalize_( ) {
      OnDispose_( );
    }
  }

  internal sealed partial class ErrorViewInvoker
  {
    private unsafe void OnDispose_( ) {
      Module1.FreeAuto(ref m_pParam1);
    }

    private void OnFinalize_( ) {
      OnDispose_( );
    }
  }
}
