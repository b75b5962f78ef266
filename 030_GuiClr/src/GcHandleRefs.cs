/// <summary>
/// Six identically built 8-byte slots each store a GCHandle's value as a long, which keeps the
/// referenced managed object alive while the handle is held. CopyFrom turns the source slot back
/// into a GCHandle, reads its Target and allocates a fresh handle to that same object. After a
/// copy, both slots own separate handles, and each must be released once on its own. Release frees
/// the slot's handle and writes 0 back. CopyFrom overwrites the target without freeing what it
/// held, so a target that still holds a handle has to be released first.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefA2
{
    /// <summary>
    /// The GCHandle's IntPtr value widened to a long, with 0 meaning no handle, as Release leaves
    /// it. The 8-byte Size fixes the slot at the width of a 64-bit pointer.
    /// </summary>
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefA2* target, GcHandleRefA2* source)
    {
        // Reading through long* takes the slot's eight bytes as the stored handle value. A source
        // holding 0 makes the cast on the next line throw InvalidOperationException, so the source
        // must hold a live handle.
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        // GCHandle.Alloc with no type argument makes a Normal handle, which keeps the object from
        // being collected until it is freed. Example: the source holds handle H1 to object X, so
        // the target gets a new H2 that also points to X, and freeing H1 later leaves H2 valid.
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefA2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        // Converting 0 back to a GCHandle throws, so calling Release twice on the same slot fails
        // on the second call.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Only this slot's handle is freed; a slot filled from it by CopyFrom owns its own handle
        // and stays valid.
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Same copy and release logic as GcHandleRefA2, over its own slot type.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefB2
{
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefB2* target, GcHandleRefB2* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefB2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Identical in behaviour to GcHandleRefA2: a copy allocates a new handle and a release frees it
/// and zeroes the slot.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefC2
{
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefC2* target, GcHandleRefC2* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefC2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Identical in behaviour to GcHandleRefA2, with the same rule that the target must be empty before
/// CopyFrom.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefD2
{
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefD2* target, GcHandleRefD2* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefD2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Identical in behaviour to GcHandleRefA2.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefE
{
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefE* target, GcHandleRefE* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefE* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Identical in behaviour to GcHandleRefA2; Release on an already zeroed slot throws here too.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefF
{
    private long m_pHandle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(GcHandleRefF* target, GcHandleRefF* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copy.ToPointer();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(GcHandleRefF* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}
