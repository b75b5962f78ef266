using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NativeHandles
{
	///	<summary>
	///	Reference-counted base for view controls that own a native model.
	///	</summary>

	public abstract partial class ViewControlBase3 : IViewControlBase, IDisposable
	{
		unsafe protected boost.SharedModelPtr* m_pModel;
		unsafe private std.CallbackList* m_pCbList;
		private int m_refCount;

		///	<summary>
		///	Override to construct the model in the given storage.
		///	</summary>
		unsafe protected abstract boost.SharedModelPtr* CreateModel_( boost.SharedModelPtr* pStorage );

		///	<summary>
		///	Override to implement callback creation.
		///	</summary>
		protected abstract void AttachCbs_();

		///	<summary>
		///	Creates the model, attaches the callbacks and runs derived initialization.
		///	</summary>
		public void Initialize()
		{
			unsafe
			{
				// Unmanaged storage for the model; freed here only if CreateModel_ throws,
				// otherwise owned through m_pModel.
				boost.SharedModelPtr* pStorage = (boost.SharedModelPtr*)Marshal.AllocHGlobal(sizeof(boost.SharedModelPtr));
				boost.SharedModelPtr* pModel;

				//	Free the storage if the model could not be created.

				bool bSet = false;

				try
				{
					pModel = CreateModel_(pStorage);
					bSet = true;
				}

				finally
				{
					if (!bSet)
						Marshal.FreeHGlobal((IntPtr)pStorage);
				}

				m_pModel = pModel;

				// Callbacks attach only after m_pModel is set, since they may use the model.
				AttachCbs_();

				Initialize_();
			}
		}

		[IndexerName("ModelPtr")]
		unsafe public abstract boost.SharedModelPtr* this[boost.SharedModelPtr* p0]
		{
			get;
		}

		public virtual int IncreaseRefCount()
		{
			// Interlocked so references taken and released on different threads keep an exact
			// count.
			return Interlocked.Increment(ref m_refCount);
		}

		///	<summary>
		///	Disposes this view control when the last reference goes.
		///	</summary>
		public virtual void DecreaseRefCount()
		{
			// Dispose runs when the count reaches zero or below, so an extra release still
			// disposes only once it hits the threshold.
			if (Interlocked.Decrement(ref m_refCount) <= 0)
				((IDisposable)this).Dispose();
		}

		protected virtual int Initialize_()
		{
			return 0;
		}

		protected virtual void OnDetach_()
		{
		}

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Derived from IDisposable.</remarks>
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
				Marshal.FreeHGlobal((IntPtr)m_pModel);
				m_pModel = null;
			}
			m_pCbList = null;
		}

		public void Dispose()
		{
			Dispose( true );

			GC.SuppressFinalize( this );
		}
	}
}
