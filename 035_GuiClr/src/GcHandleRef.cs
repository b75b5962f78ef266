/*
 * Stores a GC handle as a 32-bit integer in a four-byte native slot. Copying allocates a second
 * handle to the same object, and releasing frees the handle and then zeroes the slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct GcHandleRef
{
	[SpecialName]
	public unsafe static void CopyGcHandle(GcHandleRef* destination, GcHandleRef* source)
	{
		IntPtr intPtr = new IntPtr(*(int*)source);
		IntPtr intPtr2;
		GCHandle gchandle = (GCHandle)intPtr;
		// The copy gets its own newly allocated handle, so source and destination must each be
		// released once.
		intPtr2 = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(int*)destination = intPtr2.ToInt32();
	}

	[SpecialName]
	public unsafe static void ReleaseGcHandle(GcHandleRef* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		// Once the slot is zeroed, a second release throws InvalidOperationException when the zero
		// value is turned back into a GCHandle.
		gchandle.Free();
		*(int*)handle = 0;
	}
}
