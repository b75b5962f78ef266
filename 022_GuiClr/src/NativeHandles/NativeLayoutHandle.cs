using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace NativeHandles
{
	internal partial class NativeLayoutHandle : IDisposable
	{
		private unsafe boost.ko* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		/// <summary>
		/// All release work goes through Clear, whether or not disposing is set.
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

		/// <summary>
		/// Returns the raw native pointer. The caller does not take ownership, and the pointer is
		/// only usable until this handle is disposed.
		/// </summary>
		public unsafe boost.ko* GetRef()
		{
			return this.pNative;
		}
	}
}
