using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeHandles
{
	internal partial class EditPanelNativeHandle : IDisposable
	{
		private unsafe GuiClr.ViewLayout.ViewLayoutEditPanelNativeImpl* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		/// <summary>
		/// Returns the raw native pointer. The caller does not own it, and it is only valid until
		/// Dispose.
		/// </summary>
		public unsafe GuiClr.ViewLayout.ViewLayoutEditPanelNativeImpl* GetRef()
		{
			return this.pNative;
		}

		/// <summary>
		/// Clear does the actual release on both the disposing and the finalizer paths.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.Clear();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
