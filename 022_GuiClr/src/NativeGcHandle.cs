/*
 * Lets native code hold a managed object through a GCHandle stored as a 64-bit integer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=8)]
[DebugInfoInPDB()]
[MiscellaneousBits(65)]
[NativeCppClass]
internal struct NativeGcHandle
{
	[SpecialName]
	public static unsafe void CopyHandle(NativeGcHandle* destination, NativeGcHandle* source) {
		IntPtr sourcePtr = new IntPtr(*(Int64 *)source);
		IntPtr copyPtr;
		GCHandle handle = (GCHandle)sourcePtr;
		// Allocates a separate handle to the same object, so the source and the copy must each be
		// released.
		copyPtr = (IntPtr)GCHandle.Alloc(handle.Target);
		*(Int64 *)destination = copyPtr.ToInt64();
		return;
	}

	[SpecialName]
	public static unsafe void ReleaseHandle(NativeGcHandle* target) {
		IntPtr handlePtr = new IntPtr(*(Int64 *)target);
		GCHandle handle = (GCHandle)handlePtr;
		// Freeing and then zeroing leaves the slot empty; the old handle value must not be used
		// afterward.
		handle.Free();
		*(Int64 *)target = 0L;
		return;
	}

	private Int64 m_handle;
}
