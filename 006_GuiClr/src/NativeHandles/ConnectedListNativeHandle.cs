using System;

using GuiClr.Client.ConnectionMgmt;

namespace NativeHandles
{
	internal unsafe partial class ConnectedListNativeHandle
		: IDisposable
	{
		// Internal assets
		private ConnectedDeviceListNativeImpl*				pNative;
		private IAutoNativePtrDeleter*						m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		/// <summary>
		/// The finalizer and Dispose both end in Clear, so the native object is released whether or
		/// not Dispose is called.
		/// </summary>
		~ConnectedListNativeHandle()
		{
			Dispose(false);
		}

		// Attributes
		public ConnectedDeviceListNativeImpl* GetRef()
		{
			return pNative;
		}

		// IDisposable
		protected virtual void Dispose(Boolean bFromDispose)
		{
			// Native object is released on both paths
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			// The object is already released here, so finalizing it again would only repeat the
			// Clear.
			GC.SuppressFinalize(this);
		}
	}
}
