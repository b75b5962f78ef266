using System;
using System.Runtime.InteropServices;
using GuiClr.Client.Controls;

namespace NativeHandles
{
	internal unsafe partial class NativeHandleRef : IDisposable
	{
		private AlarmListNativeImpl* pNative;

		private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		private void OnDispose_()
		{
			this.Clear();
		}

		private void OnFinalize_()
		{
			this.Clear();
		}

		public AlarmListNativeImpl* op_MemberSelection()
		{
			return this.pNative;
		}

		public AlarmListNativeImpl* GetRef()
		{
			return this.pNative;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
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
