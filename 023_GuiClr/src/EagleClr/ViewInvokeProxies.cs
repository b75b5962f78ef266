/*
 * Defines the deferred-call objects that run view and error handlers against a synchronization
 * control. CancellableViewChangedWrapper hands out a stable delegate that forwards to the original
 * handler until Cancel runs the cancel action and drops both delegates. Each invoke proxy copies
 * its argument into a native buffer when it is built, so the call can run later from the base
 * Invoke_, which calls DoInvoke_ only when CanInvoke allows and then disposes the proxy. Dispose
 * frees the copied argument and the handler before the base class clears its control.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr;
using GuiClr.LprWatchlistMgmt;

namespace EagleClr
{
	internal class CancellableViewChangedWrapper : IAsyncOperation
	{
		public unsafe CancellableViewChangedWrapper(ViewChangedHandler originalDlg, Action cancelAction)
		{
			m_originalDlg = originalDlg;
			m_cancelAction = cancelAction;
			// The wrapped delegate targets this instance, so after Cancel a copy already handed
			// out becomes a no-op, because OnDotNetEvent finds m_originalDlg null, while
			// WrappedDelegate itself returns null.
			m_wrappedDlg = new ViewChangedHandler(OnDotNetEvent);
		}

		ViewChangedHandler m_originalDlg;
		ViewChangedHandler m_wrappedDlg;

		Action m_cancelAction;

		public ViewChangedHandler WrappedDelegate { get { return m_wrappedDlg;  } }

		public virtual void Cancel()
		{
			var tmpFoo = m_cancelAction;
			if (tmpFoo != null)
			{
				tmpFoo();
			}

			m_originalDlg = null;
			m_wrappedDlg = null;
		}

		private unsafe void OnDotNetEvent(NativeLayouts.OpaqueBlock16_103* pArgs)
		{
			// Reading the field into a local first keeps the null check and the call on the same
			// delegate even if Cancel clears the field meanwhile.
			var tmpFoo = m_originalDlg;
			if (tmpFoo != null)
			{
				tmpFoo(pArgs);
			}
		}
	}

	internal sealed class ViewChangedInvokeProxy : InvokeProxyBase
	{
		// Some convenient constructors
		public unsafe ViewChangedInvokeProxy(ViewChangedHandler pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_103* param1)
		: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			NativeLayouts.OpaqueBlock16_103* pParamCopy;
			// Sixteen bytes are allocated for the copy; if allocation yields null, m_pParam1 stays
			// null and DoInvoke_ passes null to the handler.
			NativeLayouts.OpaqueBlock16_103* pBuffer = (NativeLayouts.OpaqueBlock16_103*)Module1.@new(16ul);
			if (pBuffer != null)
			{
				// The proxy keeps its own copy, so its argument no longer depends on the caller's
				// block once the constructor returns.
				pParamCopy = Module1.CopyViewChangedParam(pBuffer, param1);
			}

			else
			{
				pParamCopy = null;
			}
			m_pParam1 = pParamCopy;
		}

		// Some virtual functions.
		protected sealed override unsafe void DoInvoke_()
		{
			m_pDelegate(m_pParam1);
		}

		[HandleProcessCorruptedStateExceptions]
		protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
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

		private unsafe void Destruct_()
		{
			// This frees the param copy made in the constructor, and Dispose runs it on both the
			// disposing and the finalizer path before the base class drops its control.
			Module1.DeleteViewChangedParam(ref m_pParam1);
			Module1.ClearViewChangedHandler(ref m_pDelegate);
		}

		// instance variables
		private ViewChangedHandler m_pDelegate;
		private unsafe NativeLayouts.OpaqueBlock16_103* m_pParam1;
	}

	internal sealed class ViewClosedInvokeProxy : InvokeProxyBase
	{
		// Some convenient constructors
		public unsafe ViewClosedInvokeProxy(ViewClosedHandler pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_104* param1)
		: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			NativeLayouts.OpaqueBlock16_104* pParamCopy;
			NativeLayouts.OpaqueBlock16_104* pBuffer = (NativeLayouts.OpaqueBlock16_104*)Module1.@new(16ul);
			if (pBuffer != null)
			{
				pParamCopy = Module1.CopyViewClosedParam(pBuffer, param1);
			}

			else
			{
				pParamCopy = null;
			}
			m_pParam1 = pParamCopy;
		}

		// Some virtual functions.
		protected sealed override unsafe void DoInvoke_()
		{
			m_pDelegate(m_pParam1);
		}

		[HandleProcessCorruptedStateExceptions]
		protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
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

		private unsafe void Destruct_()
		{
			Module1.DeleteViewClosedParam(ref m_pParam1);
			Module1.ClearViewClosedHandler(ref m_pDelegate);
		}

		// instance variables
		private ViewClosedHandler m_pDelegate;
		private unsafe NativeLayouts.OpaqueBlock16_104* m_pParam1;
	}

	internal sealed partial class ErrorInvokeProxy : InvokeProxyBase
	{
		// Some convenient constructors
		public unsafe ErrorInvokeProxy(ErrorHandler pDelegate, Control pSynchronizationObject, int* param1)
		: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			// The error code is copied by value into a four-byte native cell that Destruct_ later
			// releases; param1 is dereferenced whenever this allocation succeeds.
			int* pBuffer = (int*)Module1.@new(4ul);
			int* pParamCopy;
			if (pBuffer != null)
			{
				*pBuffer = *param1;
				pParamCopy = pBuffer;
			}

			else
			{
				pParamCopy = null;
			}

			m_pParam1 = pParamCopy;
		}

		// Some virtual functions.
		protected sealed override unsafe void DoInvoke_()
		{
			// The handler takes the error code as EagleClr.Error.
			m_pDelegate((Error)(*m_pParam1));
		}

		[HandleProcessCorruptedStateExceptions]
		protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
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

		/// <summary>
		/// Frees the copied error code and lets the handler go, on both dispose paths.
		/// </summary>
		private unsafe void Destruct_()
		{
			Module1.ReleaseNative(ref m_pParam1);
			m_pDelegate = null;
		}

		// instance variables
		private ErrorHandler m_pDelegate;
		private unsafe int* m_pParam1;
	}
}
