/*
 * Keeps a GCHandle as a 64-bit value in an 8-byte native slot so native code can refer to a
 * managed object.
 */
using System;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
struct signalX {
	long _gc_handle;

	static public unsafe void copy_to_intptr(signalX* a, signalX* b) {
		var bound = new IntPtr(*(long*)b);
		 // Allocates a new handle to the same target, so each copy must be freed separately
		 // through destruct_intptr.
		 IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc( ((System.Runtime.InteropServices.GCHandle)bound).Target );
		*(long*)a = (long)((System.IntPtr)handle).ToPointer();
	}

	static public unsafe void destruct_intptr(signalX* a) {
		var handle = new IntPtr(*(long*)a);
		((System.Runtime.InteropServices.GCHandle)handle).Free();
		*(long*)a = 0;
	}
}
