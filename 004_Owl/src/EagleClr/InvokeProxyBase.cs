/*
 * Abstract base for work that must run against a Windows Forms control. A subclass supplies
 * DoInvoke_, and Invoke_ runs it only when CanInvoke accepts the stored control, then disposes the
 * proxy. Both explicit disposal and finalization go through Destruct_, which drops the control
 * reference.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EagleClr
{
	internal abstract partial class InvokeProxyBase : IDisposable
	{
		protected abstract void DoInvoke_();

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDispose_();
			}
			else
			{
				this.OnFinalize_();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public InvokeProxyBase(Control pSynchronizationObject)
		{
			this.m_pSynchronzationObject = pSynchronizationObject;
		}

		private void Invoke_()
		{
			if (this.CanInvoke(this.m_pSynchronzationObject))
			{
				this.DoInvoke_();
			}
			// Runs whether or not DoInvoke_ ran, so the control reference is released after the
			// one attempt.
			this.Dispose();
		}

		private void OnDispose_()
		{
			this.Destruct_();
		}

		private void OnFinalize_()
		{
			this.Destruct_();
		}

		private void Destruct_()
		{
			this.m_pSynchronzationObject = null;
		}

		private Control m_pSynchronzationObject;

		private static ThrottledInvoker ms_pThrottledQueueProxy = null;
	}
}
