/*
 * Abstract carrier that holds a reference on a RefCountedModelBase and runs a subclass's DoInvoke_
 * on a Control's thread through BeginInvoke, then disposes itself, which releases that reference.
 * When there is no control or held model, or the control needs no invoke and has no handle, it
 * disposes at once without calling DoInvoke_.
 */
using System;
using NativeHandles;
using System.Windows.Forms;
using GuiClr.Client;
using std;
using boost;
using CmnClient;
using GuiClr.Client.ViewControls;


namespace NativeHandles
{
	unsafe abstract class InteropCallbackInvoker : IDisposable
	{
		protected RefCountedModelBase m_pRefClass;
		private Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

		public InteropCallbackInvoker( RefCountedModelBase pRefClass, Control pSynchronizationObject)	
		{
			m_pRefClass = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;

			RefCountedModelBase r0 = m_pRefClass;
			if (r0 == null)
				throw new System.Exception("NULL Ref Class");
			else
			{
				// IncreaseRefCount returns the new count. A result of 1 or less means the count
				// was at zero or below, so the model is not held and BeginInvoke drops the call.
				if (r0.IncreaseRefCount() <= 1)
					m_pRefClass = null;
			}

		}

		public void BeginInvoke()
		{
			Control pSynchronizationObject = m_pSynchronzationObject;
			if (pSynchronizationObject == null)
			{
				if (this != null)
					this.Dispose();
			}
			else
			{
				if (m_pRefClass == null)
				{
					if (this != null)
						this.Dispose();
				}
				else
				{
					if (!pSynchronizationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
					{
						if (this != null)
							this.Dispose();
					}
					else
					{
						// The call is queued and returns at once. Invoke_ runs later on the
						// control's thread.
						m_pSynchronzationObject.BeginInvoke(new MethodInvoker(this.Invoke_));
					}
				}
			}
		}
		private void Invoke_()
		{
			// Disposing afterwards releases the model reference taken in the constructor.
			DoInvoke_();
			if (this != null)
				this.Dispose();
		}

		private void Destruct_()
		{
			RefCountedModelBase r0 = m_pRefClass;
			if (r0 != null)
				r0.DecreaseRefCount();
		}
		private void DestructFinal_()
		{
			RefCountedModelBase r0 = m_pRefClass;
			if (r0 != null)
				r0.DecreaseRefCount();
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				RefCountedModelBase r0 = m_pRefClass;
				if (r0 != null)
					r0.DecreaseRefCount();
			}
			else
			{
				DestructFinal_();
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
