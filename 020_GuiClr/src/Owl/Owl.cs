/*
 * Wraps a native object pointer and its deleter pointer for managed code. GetRef hands out the raw
 * pointer. Explicit disposal and finalization both end in Clear, which passes both fields by
 * reference to Module1.ReleaseOwned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;

namespace std
{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct NativeObject
		{

		}
}
namespace Owl
{
    internal partial class NativeHandleWrapper : IDisposable
    {
		public unsafe std.NativeObject* GetRef()
		{
			return pNative;
		}
		#region implementation

		private void ReleaseOnFinalize()
		{
			Clear();
		}

		private void ReleaseOnDispose()
		{
			Clear();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				{
					ReleaseOnDispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed only after the release has run, so a successful Dispose
			// leaves no finalizer pass to release again.
			GC.SuppressFinalize(this);
		}
		private unsafe std.NativeObject* pNative;
		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}
		#endregion
	}
}
