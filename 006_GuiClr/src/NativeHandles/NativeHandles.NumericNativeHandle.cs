using System;
using System.Runtime.InteropServices;
namespace NativeHandles
{
	internal partial class NumericNativeHandle : IDisposable
	{
		public unsafe GuiClr.Client.Controls.NumericInfoItemNativeImpl* GetRef()
		{
			return pNative;
		}

		unsafe private GuiClr.Client.Controls.NumericInfoItemNativeImpl* pNative;
		unsafe private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}
		/// <summary>
		/// Clear runs on both the disposing and the finalizer path.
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
