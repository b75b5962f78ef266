using System;
using System.Runtime.InteropServices;
namespace NativeHandles
{
	internal partial class TreeNodeNativeHandle : IDisposable
	{
		public unsafe boost.ais* GetRef()
		{
			return pNative;
		}

		unsafe private boost.ais* pNative;
		unsafe private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}
		/// <summary>
		/// Both dispose paths release the native object through Clear.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if (b)
				Clear();
			else
			{
				Clear();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			// Prevents a second release from the finalizer after explicit disposal.
			GC.SuppressFinalize(this);
		}
	}
}
