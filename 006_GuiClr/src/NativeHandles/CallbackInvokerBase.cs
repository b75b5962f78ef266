/*
 * Queues a callback onto a control's UI thread while holding a reference count on a view control,
 * and releases that count once the call has run or been dropped. Subclasses copy their arguments
 * at construction and supply DoInvoke_. Each invoker is single-use: Invoke_ disposes it after the
 * call, and BeginInvoke disposes it whenever it declines to queue.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeHandles {
	abstract class CallbackInvokerBase : IDisposable {
		protected ViewControlBase3 m_pRefClass;
		private Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

		#region Construction/Destruction
		public CallbackInvokerBase( ViewControlBase3 pRefClass, Control pSynchronizationObject ) {
			m_pRefClass = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;
			if( m_pRefClass == null ) {
				throw new Exception( "NULL Ref Class" );
			}
			// If the count after incrementing is 1 or less, the reference is dropped, so Destruct_
			// skips the decrement and BeginInvoke discards the call.
			if( m_pRefClass.IncreaseRefCount() <= 1 ) {
				m_pRefClass = null;
			}
		}

		private void Destruct_() {
			if( m_pRefClass != null ) {
				m_pRefClass.DecreaseRefCount();
			}
		}
		#endregion

		public void BeginInvoke() {
			if( m_pSynchronzationObject == null ) {
				Dispose();
			} else if( m_pRefClass == null ) {
				Dispose();
			} else if( !m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated ) {
				// A control on its own thread with no window handle cannot take BeginInvoke, so
				// the call is discarded.
				Dispose();
			} else {
				m_pSynchronzationObject.BeginInvoke( new MethodInvoker( Invoke_ ) );
			}
		}

		private void Invoke_() {
			DoInvoke_();
			// Disposing right after the call releases the reference count on the UI thread.
			Dispose();
		}

		#region Dispose
		public void Dispose() {
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool b ) {
			Destruct_();
		}

		/// <summary>
		/// Reached only if Dispose was never called; it still releases the reference count.
		/// </summary>
		~CallbackInvokerBase() {
			Dispose( false );
		}
		#endregion
	}

	sealed unsafe partial class SetupPageStateInvoker2 : CallbackInvokerBase {
		private GuiClr.Client.InteropSetupPageStateCb m_pDelegate;
		private CmnClient.SetupPageState_t* m_pParam1;

		public SetupPageStateInvoker2( ViewControlBase3 pRefClass, GuiClr.Client.InteropSetupPageStateCb pDelegate, Control pSynchronizationObject, CmnClient.SetupPageState_t* param1 ) : base( pRefClass, pSynchronizationObject ) {
			m_pDelegate = pDelegate;
			// The state is copied into unmanaged memory, so the caller's pointer need not stay
			// valid until the queued call runs.
			m_pParam1 = (CmnClient.SetupPageState_t*)Marshal.AllocHGlobal( sizeof( CmnClient.SetupPageState_t ) );
			*m_pParam1 = *param1;
		}

		protected override void DoInvoke_() {
			m_pDelegate( *m_pParam1 );
		}

		protected override void Dispose( bool b ) {
			// Subclass cleanup runs before the base releases the reference count, and the base
			// always runs through finally.
			if( b ) {
				try {
					Destructor_();
				} finally {
					base.Dispose( true );
				}
			} else {
				try {
					Finalizer_();
				} finally {
					base.Dispose( false );
				}
			}
		}
	}

	sealed unsafe partial class ResultIdInvoker2 : CallbackInvokerBase {
		private GuiClr.Client.ViewControls.InteropResultIdCb m_pDelegate;
		private uint* m_pParam1;
		private boost.NativeResultData* m_pParam2;

		protected override void Dispose( bool b ) {
			try {
				Destruct_();
			} finally {
				base.Dispose( b );
			}
		}
	}

	sealed unsafe partial class UInt32Invoker2 : CallbackInvokerBase {
		private GuiClr.UInt32Handler m_pDelegate;
		private uint* m_pParam1;

		public UInt32Invoker2( ViewControlBase3 pRefClass, GuiClr.UInt32Handler pDelegate, Control pSynchronizationObject, uint* param1 ) : base( pRefClass, pSynchronizationObject ) {
			m_pDelegate = pDelegate;
			m_pParam1 = (uint*)Marshal.AllocHGlobal( sizeof( uint ) );
			*m_pParam1 = *param1;
		}

		protected override void DoInvoke_() {
			m_pDelegate( *m_pParam1 );
		}

		protected override void Dispose( bool b ) {
			if( b ) {
				try {
					Destructor_();
				} finally {
					base.Dispose( true );
				}
			} else {
				try {
					Finalizer_();
				} finally {
					base.Dispose( false );
				}
			}
		}
	}
}
