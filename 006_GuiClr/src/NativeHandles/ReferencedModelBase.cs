/*
 * Base for managed objects that own a native model. Initialize allocates the model, builds it
 * through CreateModel_, attaches callbacks and runs Initialize_, in that order. A thread-safe
 * reference count disposes the object when it drops to zero, and Dispose frees the model.
 */
using System.Threading;

namespace NativeHandles
{
	public abstract partial class ReferencedModelBase : IViewControlBase, System.IDisposable
	{
		protected unsafe boost.NativeModel3* m_pModel;

		private unsafe std.CallbackList* m_pCbList;

		private int m_refCount;

		protected abstract unsafe boost.NativeModel3* CreateModel_(boost.NativeModel3* pMemory);

		protected abstract void AttachCbs_();

		public unsafe void Initialize()
		{
			// If CreateModel_ throws, "created" stays false and the finally frees the raw memory.
			// If allocation returns null, the model is simply null.
			boost.NativeModel3* pMemory = (boost.NativeModel3*)global::Module1.@new(8ul);
			bool               created = false;
			boost.NativeModel3* pModel;

			try
			{
				pModel  = pMemory != null ? CreateModel_(pMemory) : null;
				created = true;
			}
			finally
			{
				if (!created)
				{
					global::Module1.delete(pMemory);
				}
			}

			m_pModel = pModel;

			// AttachCbs_ runs only after m_pModel is assigned, so overrides see the new model.
			AttachCbs_();
			Initialize_();
		}
		/// <summary>
		/// Interlocked keeps concurrent increments and decrements from losing counts.
		/// </summary>
		public virtual int IncreaseRefCount()
		{
			return Interlocked.Increment(ref m_refCount);
		}
		public virtual void DecreaseRefCount()
		{
			// Disposes when the count reaches zero or below. For example, two increments give 2,
			// and the second decrement brings it to 0 and disposes. A decrement with no prior
			// increment goes to -1 and also disposes.
			if (Interlocked.Decrement(ref m_refCount) <= 0)
			{
				Dispose();
			}
		}
		protected virtual int Initialize_()
		{
			return 0;
		}
		protected virtual void OnDetach_()
		{
		}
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
			// Setting the pointer to null after the delete means a repeated Dispose skips it.
			if (m_pModel != null)
			{
				global::Module1.@delete(m_pModel);
				m_pModel = null;
			}
			m_pCbList = null;
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
