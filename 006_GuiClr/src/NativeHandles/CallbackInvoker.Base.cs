using System;
using System.Windows.Forms;

namespace NativeHandles
{
	/// <summary>
	/// Carries one native callback onto the UI thread of a control while it holds a reference on a
	/// ReferencedModelBase model, so the model lives until the call has run: the base that
	/// SetupPageStateCallback, ResultIdCallback, UInt32HandlerInvoker and VoidCallbackRelayTwo derive
	/// from, the same as InteropCallbackInvoker is for RefCountedModelBase models.
	/// </summary>
	unsafe abstract class CallbackInvoker : IDisposable
	{
		protected ReferencedModelBase m_pRefClass;
		private Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

		public CallbackInvoker(ReferencedModelBase pRefClass, Control pSynchronizationObject)
		{
			m_pRefClass = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;

			if (pRefClass == null)
				throw new System.Exception("NULL Ref Class");
			// A count of 1 or less after incrementing means the model was already released, so the
			// reference is dropped and the call is never delivered.
			if (pRefClass.IncreaseRefCount() <= 1)
				m_pRefClass = null;
		}

		public void BeginInvoke()
		{
			Control pSynchronizationObject = m_pSynchronzationObject;
			if (pSynchronizationObject == null || m_pRefClass == null
				|| (!pSynchronizationObject.InvokeRequired && !pSynchronizationObject.IsHandleCreated))
			{
				Dispose();
				return;
			}
			pSynchronizationObject.BeginInvoke(new MethodInvoker(Invoke_));
		}

		private void Invoke_()
		{
			DoInvoke_();
			Dispose();
		}

		protected virtual void Dispose(bool b)
		{
			ReferencedModelBase r0 = m_pRefClass;
			if (r0 != null)
				r0.DecreaseRefCount();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
