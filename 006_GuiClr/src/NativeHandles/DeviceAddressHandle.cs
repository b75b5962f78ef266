using System;
using System.Runtime.InteropServices;
using GuiClr;
using Core = NativeHandles;

namespace NativeHandles
{
	partial class DeviceAddressHandle: IDisposable
	{
		unsafe CmnSys.DeviceAddress* pNative;
		unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		private void Destruct_()
		{
			// Both explicit disposal and finalization release the native address through Clear.
			Clear();
		}
		
		#pragma warning disable 1591
		public unsafe CmnSys.DeviceAddress* GetRef()
		{
			return pNative;
		}
		
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if(!b) {
				Clear();
			} else {
				Clear();
			}
		}
		
		/// <summary>
		/// Finalization is suppressed because Clear has already run.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
