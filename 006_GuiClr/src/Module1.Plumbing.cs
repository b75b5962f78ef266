// 006's native string plumbing: std.PackedValue and std.MovableBuffer are the 40-byte native
// strings (an 8-byte header, then the library's string) that 030's Module1 already copies and
// frees for its own string blocks.

internal unsafe partial class Module1
{
    /// <summary>
    /// Copy-assigns a native string value: the header bytes, then a string of its own.
    /// </summary>
    internal static void aktk(std.PackedValue* target, std.PackedValue* source)
    {
        CopyString_((byte*)target, (byte*)source, 1);
    }

    internal static void aktl(std.PackedValue* target) => FreeString_((byte*)target, 1);

    internal static void akuk(std.MovableBuffer* target, std.MovableBuffer* source)
    {
        CopyString_((byte*)target, (byte*)source, 1);
    }

    internal static void akug(std.MovableBuffer* target) => FreeString_((byte*)target, 1);

    /// <summary>
    /// Frees a native object a holder owns outright (RuleHolder's private part, the value items' and
    /// invokers' copied values) and clears the pointer, so a second call frees nothing.
    /// </summary>
    internal static void FreeAuto<T>(ref T* p) where T : unmanaged
    {
        if (p != null)
        {
            NativeMethods.delete(p, 0);
            p = null;
        }
    }
}

namespace NativeHandles
{
    /// <summary>
    /// The allocation plumbing 006's view-control bases and invokers call: a zeroed native block
    /// (Module1.@new), freed by delete, as 022's NativeModule does.
    /// </summary>
    internal static unsafe class NativeHeap
    {
        internal static void* @new(ulong size) => Module1.@new(size);

        internal static void delete(void* p) => NativeMethods.delete(p, 0);
    }

    /// <summary>
    /// The same allocation plumbing under the name ViewModelHost and OwlClientVC call.
    /// </summary>
    internal static unsafe class CrtMemory
    {
        internal static void* New(ulong size) => Module1.@new(size);

        internal static void Delete(void* p) => NativeMethods.delete(p, 0);
    }
}
