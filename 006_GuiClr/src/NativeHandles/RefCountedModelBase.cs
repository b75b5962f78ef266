/*
 * Reference-counted owner of a native model, where the last DecreaseRefCount disposes the object.
 * Initialize allocates the model memory, lets the subclass build the model in it, and then
 * attaches callbacks. Dispose calls the detach hook when disposing and deletes the model.
 */
using System;
using System.Threading;
using NativeHandles;
using GuiClr.Client;
using GuiClr.Client.Controls;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using boost;
using std;
using GuiClr.Client.ViewControls;

namespace NativeHandles
{
	unsafe public abstract partial class RefCountedModelBase : IViewControlBase, IDisposable
	{
		protected bcg* m_pModel;
		private CallbackList* m_pCbList;
		private int m_refCount;

		protected abstract bcg* CreateModel_(bcg* p0);
		protected abstract void AttachCbs_();

		public virtual int IncreaseRefCount()
		{
			// The count is changed atomically and the new value is returned, which
			// InteropCallbackInvoker checks.
			return Interlocked.Increment(ref m_refCount);
		}
		public virtual void DecreaseRefCount()
		{
			// Reaching zero or below disposes the object.
			if (Interlocked.Decrement(ref m_refCount) <= 0)
			{
				if (this != null)
				{
					this.Dispose();
				}
			}
		}
		protected virtual int Initialize_()
		{
			return 0;
		}
		protected virtual void OnDetach_()
		{
		}

		#region IDisposable Members

		/// <summary>
		/// Detaches the subclass (on Dispose only), then frees the model storage that Initialize
		/// allocated; the callback list goes with the model.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				OnDetach_();
			}
			if (m_pModel != null)
			{
				Module1.@delete(m_pModel);
				m_pModel = null;
			}
			// The pointer is only cleared here, not deleted.
			m_pCbList = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region IViewControlBase Members

		public void Initialize()
		{
			bcg* pModelMemory = (bcg*)Module1.@new(8);
			bcg* pModel;
			bool bCreated = false;
			try
			{
				if (pModelMemory != null)
					pModel = CreateModel_(pModelMemory);
				else
					pModel = null;
				bCreated = true;
			}
			finally
			{
				// If CreateModel_ throws, the raw memory is freed here and the exception
				// propagates, leaving m_pModel unchanged.
				if (!bCreated)
					Module1.delete(pModelMemory);
			}

			m_pModel = pModel;

			// Callbacks are attached only after m_pModel is set. The return value of Initialize_
			// is not used.
			AttachCbs_();
			Initialize_();
		}

		#endregion
	}
}
