/*
 * Base for invokers that run a callback later on a control's UI thread while holding a count on a
 * view control. The constructor takes that count, and BeginInvoke posts Invoke_ through the
 * control. Invoke_ runs the subclass's DoInvoke_ and then disposes, which gives the count back.
 * When there is no control or no held reference, or nothing can be posted, BeginInvoke disposes at
 * once and the callback never runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeHandles
{
	internal abstract class AsyncInvokerBase : IDisposable
	{
		protected ViewControlBase m_pRefClass;

		private Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

		public AsyncInvokerBase(ViewControlBase pRefClass, Control pSynchronizationObject)
		{
			this.m_pRefClass = pRefClass;
			this.m_pSynchronzationObject = pSynchronizationObject;
			ViewControlBase pRefClass2 = this.m_pRefClass;
			if (pRefClass2 == null)
			{
				throw new Exception("NULL Ref Class");
			}
			// Example: if the view control's count was 0, the increment returns 1, the reference
			// is dropped here, and later disposal does not decrement.
			if (pRefClass2.IncreaseRefCount() <= 1)
			{
				this.m_pRefClass = null;
			}
		}

		public void BeginInvoke()
		{
			var pSynchronzationObject = this.m_pSynchronzationObject;
			if (pSynchronzationObject == null)
			{
				if (this != null)
				{
					this.Dispose();
					return;
				}
			}
			else
			{
				if (this.m_pRefClass == null)
				{
					if (this != null)
					{
						this.Dispose();
						return;
					}
				}
				else
				{
					// With no window handle on the owning thread, the control's BeginInvoke has
					// nowhere to post, so the invoker is disposed instead.
					if (!pSynchronzationObject.InvokeRequired && !this.m_pSynchronzationObject.IsHandleCreated)
					{
						if (this != null)
						{
							this.Dispose();
							return;
						}
					}
					else
					{
						this.m_pSynchronzationObject.BeginInvoke(new MethodInvoker(this.Invoke_));
					}
				}
			}
		}

		private void Invoke_()
		{
			DoInvoke_();
			if (this != null)
			{
				this.Dispose();
			}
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
			var pRefClass = this.m_pRefClass;
			if (pRefClass != null)
			{
				pRefClass.DecreaseRefCount();
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			// The finalizer path goes through Destruct_, and the dispose path decrements directly;
			// both return the same count.
			if (!b)
			{
				OnFinalize_();
				return;
			}
			var pRefClass = this.m_pRefClass;
			if (pRefClass != null)
			{
				pRefClass.DecreaseRefCount();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
