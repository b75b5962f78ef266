/*
 * Base for view controls that own a native model and stay alive through a thread-safe reference
 * count. Initialize allocates 8 bytes on the native heap and lets the subclass build the model in
 * them. It then attaches callbacks and runs Initialize_, in that order. When DecreaseRefCount
 * brings the count to zero or below, the object disposes itself, which detaches it and frees the
 * model.
 */
using System;
using System.Threading;

namespace NativeHandles
{
	public unsafe abstract partial class ViewControlBase : IViewControlBase, IDisposable
	{
		protected boost.ModelNative* m_pModel;

		private std.CallbackList* m_pCbList;

		private int m_refCount;

		protected abstract boost.ModelNative* CreateModel_(boost.ModelNative* p0);

		protected abstract void AttachCbs_();

		public virtual int IncreaseRefCount()
		{
			return Interlocked.Increment(ref this.m_refCount);
		}

		public virtual void DecreaseRefCount()
		{
			// Example: with two holders the count is 2, and the second release takes it to 0 and
			// disposes.
			if (Interlocked.Decrement(ref this.m_refCount) <= 0 && this != null)
			{
				((IDisposable)this).Dispose();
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
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.OnDetach_();
			}
			if (this.m_pModel != null)
			{
				NativeHeap.delete((void*)this.m_pModel);
				this.m_pModel = null;
			}
			this.m_pCbList = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe void Initialize()
		{
			boost.ModelNative* ptr = (boost.ModelNative*)NativeHeap.@new(8ul);
			bool created = false;
			boost.ModelNative* result;
			try
			{
				if (ptr != null)
				{
					result = this.CreateModel_(ptr);
					created = true;
				}
				else
				{
					result = null;
					created = true;
				}
			}
			finally
			{
				// created is set on both branches, so the block is freed here only if CreateModel_
				// throws.
				if (!created)
				{
					NativeHeap.delete((void*)ptr);
				}
			}
			this.m_pModel = result;
			this.AttachCbs_();
			this.Initialize_();
		}
	}
}
