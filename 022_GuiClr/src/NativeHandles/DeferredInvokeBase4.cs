/*
 * Queues work onto a control's UI thread while holding a reference count on a model-view object.
 * This keeps the object alive until the queued call runs or is dropped. Every path ends in
 * Dispose, which releases that count at most once.
 */
using System;
using System.Windows.Forms;

using GuiClr.TextTransact;

namespace NativeHandles
{
	internal abstract class DeferredInvokeBase4 : IDisposable
	{
		protected ModelViewBase2 m_pRefClass;
		private Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

		public DeferredInvokeBase4(ModelViewBase2 pRefClass, Control pSynchronizationObject)
		{
			m_pRefClass = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;

			if (m_pRefClass == null)
				throw new Exception("NULL Ref Class");

			// The reference is kept only if the incremented count is greater than 1. Otherwise it
			// is dropped, and BeginInvoke later disposes without running the work.
			if (m_pRefClass.IncreaseRefCount() <= 1)
				m_pRefClass = null;
		}

		~DeferredInvokeBase4()
		{
			Dispose(false);
		}

		public void BeginInvoke()
		{
			// The work is dropped and the count released when there is no control or reference, or
			// when no invoke is required and the control's handle has not been created.
			if (m_pSynchronzationObject == null
				|| m_pRefClass == null
				|| (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated))
			{
				Dispose();
				return;
			}

			m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
		}

		private void Invoke_()
		{
			DoInvoke_();
			Dispose();
		}

		protected void Destruct_()
		{
			// Clearing the field before decrementing means repeated calls, such as from both
			// Dispose overrides, release the count only once.
			ModelViewBase2 pRefClass = m_pRefClass;
			m_pRefClass = null;
			if (pRefClass != null)
				pRefClass.DecreaseRefCount();
		}

		protected virtual void Dispose(Boolean disposing)
		{
			Destruct_();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal sealed class TransactionInvoke : DeferredInvokeBase4
	{
		private TransactionHandler m_pDelegate;
		private unsafe std.TransactionItem* m_pParam1;
		private unsafe Boolean* m_pParam2;

		public unsafe TransactionInvoke(ModelViewBase2 pRefClass, Control pSynchronizationObject,
			TransactionHandler pDelegate, std.TransactionItem* pParam1, Boolean* pParam2)
			: base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			m_pParam1 = pParam1;
			m_pParam2 = pParam2;
		}

		protected override unsafe void DoInvoke_()
		{
			// The flag is read through its pointer when the call runs, not when it is queued, so
			// both pointers must stay valid until then.
			m_pDelegate.Invoke(m_pParam1, *m_pParam2);
		}

		protected override void Dispose(Boolean disposing)
		{
			try
			{
				Destruct_();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
