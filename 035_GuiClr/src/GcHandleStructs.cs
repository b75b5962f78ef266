/*
 * Stores one GCHandle as a 4-byte integer inside native-layout structs, so native memory can refer
 * to a managed object. The seven structs are identical apart from their names. Copy reads the
 * handle in the source slot r, allocates a new handle to the same target and writes it into e.
 * Release frees the handle in e and zeroes the slot. After a Copy, the two slots hold separate
 * handles to one object, so each must be released on its own, and the object stays reachable until
 * every such handle is freed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

//! GCHandle 하나를 native 값으로 들고 있는 구조체들.

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleValue
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleValue* e, GcHandleValue* r)
    {
        // The int in the slot is widened back to an IntPtr and converted to the GCHandle it came
        // from, so r must hold a handle that has not been freed.
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        // Alloc with no type argument makes a normal handle, which keeps source.Target alive but
        // does not pin it. The new handle's value is then stored as an int.
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleValue* e)
    {
        // Freeing releases this slot's own handle only; handles made from it by Copy stay valid.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        // Free runs while the slot still holds the value. Afterwards the slot holds zero to mark
        // it empty.
        handle.Free();
        *(int*)e = 0;
    }
}

/// <summary>
/// Same 4-byte slot and the same Copy and Release steps as GcHandleValue, under another type name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleRef2
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleRef2* e, GcHandleRef2* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleRef2* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}

/// <summary>
/// Also one handle slot whose Copy allocates a fresh handle and whose Release frees and zeroes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandlePointer
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandlePointer* e, GcHandlePointer* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandlePointer* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleToken
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleToken* e, GcHandleToken* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleToken* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleTicket
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleTicket* e, GcHandleTicket* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleTicket* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleCookie
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleCookie* e, GcHandleCookie* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleCookie* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}

/// <summary>
/// Last of the seven identical handle structs. Its slot is freed and zeroed by Release just like
/// the others.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[NativeCppClass]
internal struct GcHandleLease
{
    //! 원본 handle의 대상으로 새 handle 할당
    [SpecialName]
    public static unsafe void Copy(GcHandleLease* e, GcHandleLease* r)
    {
        GCHandle source = (GCHandle)new IntPtr(*(int*)r);
        IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)e = (int)copy.ToPointer();
    }

    //! handle 해제
    [SpecialName]
    public static unsafe void Release(GcHandleLease* e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
        handle.Free();
        *(int*)e = 0;
    }
}
