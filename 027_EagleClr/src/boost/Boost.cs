/*
 * Declares fieldless value types in a namespace named boost, each reserving a fixed byte block for
 * a native C++ object. They cover exception types, thread-synchronization objects, function
 * holders and small state cells. Managed code sees only their sizes, so it can hold or pass them
 * but never inspect them. Each Size value is the only thing tying a struct to its native layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost {
    /// <summary>
    /// bad_function_call, bad_optional_access and bad_weak_ptr each take 24 bytes, while
    /// bad_lexical_cast takes 40.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct bad_function_call
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct bad_lexical_cast
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct bad_optional_access
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct bad_weak_ptr
    {
    }

    /// <summary>
    /// At 96 bytes, barrier is the second-largest block in this namespace, after the 264-byte
    /// ScheduleBlock264.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 96)]
    [NativeCppClass]
    internal struct barrier
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct SyncState16
    {
    }

    /// <summary>
    /// Shares its 264-byte size with both Formatter structs, yet it is an unrelated type, so none
    /// of them can stand in for another.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 264)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ScheduleBlock264
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct broken_promise
    {
    }

    /// <summary>
    /// condition_error and function_base are the only structs in this namespace marked
    /// UnsafeValueType apart from ScheduleBlock264 and the two Holder40 types; the attribute tells
    /// the runtime the type holds an unmanaged buffer.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 72)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct condition_error
    {
    }

    /// <summary>
    /// condition_variable and condition_variable_any both take 56 bytes but are separate types.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct condition_variable
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct condition_variable_any
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct WaitState16
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct LockState16
    {
    }

    /// <summary>
    /// Slot8 and Slot8B have equal sizes yet are distinct types, as are WaitState16 and
    /// LockState16.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct Slot8
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct Slot8B
    {
    }

    /// <summary>
    /// At 4 bytes, Counter4 is the smallest block here.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct Counter4
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct escaped_list_error
    {
    }

    /// <summary>
    /// The lowercase name exception differs from System.Exception in case-sensitive C#, so the two
    /// never clash.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct exception
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct exceptional_ptr
    {
    }

    /// <summary>
    /// Holder40 and Holder40B match function_base's 40 bytes and, like it, carry UnsafeValueType.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Holder40
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Holder40B
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct function_base
    {
    }

    /// <summary>
    /// future_already_retrieved, future_error and future_uninitialized each reserve 40 bytes, as do
    /// broken_promise and exception.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct future_already_retrieved
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct future_error
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct future_uninitialized
    {
    }
}
