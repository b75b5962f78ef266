/// <summary>
/// Declares seven 8-byte value types, each wrapping one long slot, whose copying and destruction go
/// to a matching pair of Module1 helpers, lettered A through G. The declared Size of 8 equals the
/// single long field, so native code sees exactly that slot. CopyConstruct takes the target
/// pointer, then the source; Destruct takes only the target. NativeCppClass marks each type as a
/// native C++ type, and SpecialName flags both methods as special members.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct GetUsersByQueryHandlerRoot
{
    /// <summary>
    /// The only field, so its eight bytes are the whole struct; it is reached only by passing the
    /// struct's address to the Module1 helpers.
    /// </summary>
    private long m_handle;

    /// <summary>
    /// Routes copying from source into target to CopyGcHandleA, so any work beyond moving the eight
    /// bytes happens there; target is the first argument.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(GetUsersByQueryHandlerRoot* target, GetUsersByQueryHandlerRoot* source)
    {
        global::Module1.CopyGcHandleA(target, source);
    }

    /// <summary>
    /// Releases the slot through FreeGcHandleA, the counterpart of CopyGcHandleA; every struct
    /// pairs a copy helper and a free helper of the same letter.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(GetUsersByQueryHandlerRoot* target)
    {
        global::Module1.FreeGcHandleA(target);
    }
}

/// <summary>
/// Same shape, using the B helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct GetIdentityPhotoHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(GetIdentityPhotoHandlerRoot* target, GetIdentityPhotoHandlerRoot* source)
    {
        global::Module1.CopyGcHandleB(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(GetIdentityPhotoHandlerRoot* target)
    {
        global::Module1.FreeGcHandleB(target);
    }
}

/// <summary>
/// Same shape, using the C helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct UnsubscribeDoorEventsHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(UnsubscribeDoorEventsHandlerRoot* target, UnsubscribeDoorEventsHandlerRoot* source)
    {
        global::Module1.CopyGcHandleC(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(UnsubscribeDoorEventsHandlerRoot* target)
    {
        global::Module1.FreeGcHandleC(target);
    }
}

/// <summary>
/// Same shape, using the D helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct SubscribeDoorEventsHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(SubscribeDoorEventsHandlerRoot* target, SubscribeDoorEventsHandlerRoot* source)
    {
        global::Module1.CopyGcHandleD(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(SubscribeDoorEventsHandlerRoot* target)
    {
        global::Module1.FreeGcHandleD(target);
    }
}

/// <summary>
/// Same shape, using the E helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct UpdateConnectionHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(UpdateConnectionHandlerRoot* target, UpdateConnectionHandlerRoot* source)
    {
        global::Module1.CopyGcHandleE(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(UpdateConnectionHandlerRoot* target)
    {
        global::Module1.FreeGcHandleE(target);
    }
}

/// <summary>
/// Same shape, using the F helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct GetGroupsHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(GetGroupsHandlerRoot* target, GetGroupsHandlerRoot* source)
    {
        global::Module1.CopyGcHandleF(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(GetGroupsHandlerRoot* target)
    {
        global::Module1.FreeGcHandleF(target);
    }
}

/// <summary>
/// Same shape, using the G helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct GrantDoorAccessHandlerRoot
{
    private long m_handle;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(GrantDoorAccessHandlerRoot* target, GrantDoorAccessHandlerRoot* source)
    {
        global::Module1.CopyGcHandleG(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destruct(GrantDoorAccessHandlerRoot* target)
    {
        global::Module1.FreeGcHandleG(target);
    }
}
