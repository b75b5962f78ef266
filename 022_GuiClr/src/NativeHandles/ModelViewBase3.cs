using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace NativeHandles
{
	/// <summary>
	/// A view control base class.
	/// </summary>
	internal abstract partial class ModelViewBase3 : IViewControlBase, IDisposable
	{
		/// <summary>
		/// The model.
		/// </summary>
		protected unsafe boost.NativeModel3* m_pModel;
		/// <summary>
		/// The callback(s).
		/// </summary>
		private unsafe std.NativeCallbackList* m_pCbList;
		private int m_refCount;

		/// <summary>
		/// Initializes the instance.
		/// </summary>
		public unsafe void Initialize()
		{
			boost.NativeModel3* pModelMemory = (boost.NativeModel3*)Module1.@new(8UL);
			bool bConstructed = false;
			boost.NativeModel3* pModel;
			try
			{
				if (pModelMemory != null)
				{
					pModel = this.CreateModel_(pModelMemory);
					bConstructed = true;
				}
				else
				{
					// If allocation returned null, m_pModel stays null and callbacks are still
					// attached.
					pModel = null;
					bConstructed = true;
				}
			}
			finally
			{
				// The allocated memory is freed only when CreateModel_ throws. On success the
				// model owns the memory.
				if (!bConstructed)
					Module1.delete((void*)pModelMemory);
			}
			this.m_pModel = pModel;
			// Callbacks are attached before Initialize_, so subclass setup already sees a
			// connected model.
			this.AttachCbs_();
			this.Initialize_();
		}

		/// <summary>
		/// Gets the model.
		/// </summary>
		[IndexerName("ModelPtr")]
		public unsafe boost.NativeModel3* this[boost.NativeModel3* p0]
		{
			get {
				return this.m_pModel;
			}
		}

		/// <summary>
		/// Creates the model.
		/// </summary>
		protected abstract unsafe boost.NativeModel3* CreateModel_(boost.NativeModel3* p0);

		/// <summary>
		/// Called to attach or detach callbacks to the model.
		/// </summary>
		protected abstract void AttachCbs_();

		/// <summary>
		/// Increase the ref count.
		/// </summary>
		/// <returns>Returns the new ref count.</returns>
		public virtual int IncreaseRefCount()
		{
			return Interlocked.Increment(ref this.m_refCount);
		}

		/// <summary>
		/// Decrease the ref count, and dispose when zero.
		/// </summary>
		public virtual void DecreaseRefCount()
		{
			// Dispose runs on the call that brings the count to zero or below. A count that is
			// never raised also disposes on its first decrease.
			if (Interlocked.Decrement(ref this.m_refCount) <= 0 && this != null)
				this.Dispose();
		}

		protected virtual int Initialize_()
		{
			return 0;
		}

		protected virtual void OnDetach_()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
