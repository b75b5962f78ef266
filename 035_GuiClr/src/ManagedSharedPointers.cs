/*
 * Five identical four-byte structs each keep a GCHandle stored as a 32-bit integer, so memory with
 * a native layout can refer to a managed object. CopyHandle does not share the source's handle: it
 * gives the destination a new handle of its own to the same object. FreeHandle releases a handle
 * and zeroes its slot, so each allocated slot needs exactly one FreeHandle.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using Eagle;
using GuiClr.Timeline;
using GuiClr;
using ViewerUi;
using boost;
using std;
using CmnSys;

[StructLayout(LayoutKind.Sequential, Size=4)]
internal struct NativeGcHandleA
{
    /// <summary>
    /// The destination's old value is overwritten without being freed, so a slot that already holds
    /// a handle must be freed first or that handle stays allocated.
    /// </summary>
    public static unsafe void CopyHandle(NativeGcHandleA* destination, NativeGcHandleA* source)
    {
        // A slot of 0, as FreeHandle leaves it, becomes IntPtr.Zero, and casting that to GCHandle
        // throws InvalidOperationException, so copying from or freeing an emptied slot fails
        // instead of touching a released handle.
        IntPtr ptr = new IntPtr(*((int*) source));
        GCHandle target = (GCHandle) ptr;
        *((int*) destination) = ((IntPtr) GCHandle.Alloc(target.Target)).ToInt32();
    }

    public static unsafe void FreeHandle(NativeGcHandleA* handle)
    {
        IntPtr ptr = new IntPtr(*((int*) handle));
        GCHandle target = (GCHandle) ptr;
        target.Free();
        *((int*) handle) = 0;
    }
}

/// <summary>
/// NativeGcHandleB through NativeGcHandleE repeat NativeGcHandleA's layout and code; only their
/// pointer types differ, so the compiler keeps each kind of slot apart from the others.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=4)]
internal struct NativeGcHandleB
{
    public static unsafe void CopyHandle(NativeGcHandleB* destination, NativeGcHandleB* source)
    {
        IntPtr ptr = new IntPtr(*((int*) source));
        GCHandle target = (GCHandle) ptr;
        *((int*) destination) = ((IntPtr) GCHandle.Alloc(target.Target)).ToInt32();
    }

    public static unsafe void FreeHandle(NativeGcHandleB* handle)
    {
        IntPtr ptr = new IntPtr(*((int*) handle));
        GCHandle target = (GCHandle) ptr;
        target.Free();
        *((int*) handle) = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size=4)]
internal struct NativeGcHandleC
{
    public static unsafe void CopyHandle(NativeGcHandleC* destination, NativeGcHandleC* source)
    {
        IntPtr ptr = new IntPtr(*((int*) source));
        GCHandle target = (GCHandle) ptr;
        *((int*) destination) = ((IntPtr) GCHandle.Alloc(target.Target)).ToInt32();
    }

    public static unsafe void FreeHandle(NativeGcHandleC* handle)
    {
        IntPtr ptr = new IntPtr(*((int*) handle));
        GCHandle target = (GCHandle) ptr;
        target.Free();
        *((int*) handle) = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size=4)]
internal struct NativeGcHandleD
{
    public static unsafe void CopyHandle(NativeGcHandleD* destination, NativeGcHandleD* source)
    {
        IntPtr ptr = new IntPtr(*((int*) source));
        GCHandle target = (GCHandle) ptr;
        *((int*) destination) = ((IntPtr) GCHandle.Alloc(target.Target)).ToInt32();
    }

    public static unsafe void FreeHandle(NativeGcHandleD* handle)
    {
        IntPtr ptr = new IntPtr(*((int*) handle));
        GCHandle target = (GCHandle) ptr;
        target.Free();
        *((int*) handle) = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size=4)]
internal struct NativeGcHandleE
{
    public static unsafe void CopyHandle(NativeGcHandleE* destination, NativeGcHandleE* source)
    {
        IntPtr ptr = new IntPtr(*((int*) source));
        GCHandle target = (GCHandle) ptr;
        *((int*) destination) = ((IntPtr) GCHandle.Alloc(target.Target)).ToInt32();
    }

    public static unsafe void FreeHandle(NativeGcHandleE* handle)
    {
        IntPtr ptr = new IntPtr(*((int*) handle));
        GCHandle target = (GCHandle) ptr;
        target.Free();
        *((int*) handle) = 0;
    }
}
