/*
 * Base for a view control that owns a native storage model pointer and disposes itself when its
 * reference count drops to zero. Initialize allocates 8 bytes of unmanaged storage and hands it to
 * CreateModel_. It stores the returned pointer, then calls AttachCbs_ and Initialize_ in that
 * order. Dispose runs OnDetach_ and deletes the model through Module1.delete.
 */
using System;
using System.Runtime.InteropServices;


namespace NativeHandles
{
	unsafe internal abstract partial class ModelViewControlBase: IViewControlBase, IDisposable
	{
		#region Construct

		/// <summary>
		/// bNewFail frees the allocation only if CreateModel_ throws; on success the pointer passes
		/// to m_pModel.
		/// </summary>
		public void Initialize()
		{
			boost.StorageModelPtr* pModel =
				(boost.StorageModelPtr*)Marshal.AllocHGlobal(8).ToPointer();
			boost.StorageModelPtr* pCreatedModel = null;
			bool bNewFail = true;
			try
			{
				if (pModel != null)
					pCreatedModel = CreateModel_(pModel);
				bNewFail = false;
			}
			finally
			{
				if (bNewFail)
					Marshal.FreeHGlobal(new IntPtr(pModel));
			}
			// The model is stored before AttachCbs_ so hooks can already reach it.
			m_pModel = pCreatedModel;
			AttachCbs_();
			Initialize_();
		}
		protected abstract boost.StorageModelPtr* CreateModel_(boost.StorageModelPtr* p0);
		protected abstract void AttachCbs_();
		#endregion

		#region Model

		protected boost.StorageModelPtr* m_pModel;
		/// <summary>
		/// The argument is ignored; the indexer just exposes m_pModel under the name ModelPtr.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ModelPtr")]
		public boost.StorageModelPtr* this[boost.StorageModelPtr* p0]
		{
			get { return m_pModel; }
		}
		#endregion

		#region RefCount

		int m_refCount;
		/// <summary>
		/// Interlocked keeps concurrent count changes from being lost. For example, one handle
		/// takes the count to 1 and its Clear brings it to 0, which triggers Dispose.
		/// </summary>
		public virtual int IncreaseRefCount()
		{
			return System.Threading.Interlocked.Increment(ref m_refCount);
		}
		public virtual void DecreaseRefCount()
		{
			if (System.Threading.Interlocked.Decrement(ref m_refCount) <= 0 && this != null)
				Dispose();
		}
		#endregion

		#region Callback list

		std.NativeCallbackList* m_pCbList;
		#endregion

		protected virtual int Initialize_()
		{
			return 0;
		}
		protected virtual void OnDetach_()
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both paths detach the callbacks and free the model storage that Initialize allocated.
		/// </summary>
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		    // Detach runs before the model is deleted; nulling the pointer keeps a second Dispose
		    // from deleting it again.
		    OnDetach_();
		    if (m_pModel != null)
		    {
		        Module1.delete(m_pModel);
		        m_pModel = null;
		    }
		}
	}
}
