using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Frees a block that @new allocated (the single-argument delete the glue calls).
    /// </summary>
    internal static void @delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// A SysTime's value: nanoseconds since the epoch, UTC (the eight bytes it holds).
    /// </summary>
    internal static long grn(Eagle.SysTime* sysTime)
    {
        return *(long*)sysTime;
    }

    /// <summary>
    /// Sets a SysTime to the given nanoseconds since the epoch.
    /// </summary>
    internal static void grl(Eagle.SysTime* sysTime, long nanoSeconds)
    {
        *(long*)sysTime = nanoSeconds;
    }

    /// <summary>
    /// True when the string reference holds a string (the empty string counts).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNonNullString(ref string value)
    {
        return value != null;
    }

    // Native strings (std.NativeStringBuffer, std.NativeWString): an 8-byte header, then the
    // library's string (short text inline, longer text behind a pointer, then length and
    // capacity), which Owl.Native reads and makes.
    private const int k_stringHeaderBytes = 8;

    private static std.o* Narrow_(std.NativeStringBuffer* str) => (std.o*)((byte*)str + k_stringHeaderBytes);

    /// <summary>
    /// The string's length in bytes, without the terminator.
    /// </summary>
    internal static ulong gxp(std.NativeStringBuffer* str) => Owl.Native.StringSize(Narrow_(str));

    /// <summary>
    /// The string's bytes (c_str).
    /// </summary>
    internal static sbyte* grc(std.NativeStringBuffer* str) => Owl.Native.StringData(Narrow_(str));

    /// <summary>
    /// The wide string's characters, null-terminated (c_str).
    /// </summary>
    internal static char* gxq(std.NativeWString* str) => Owl.Native.WStringData((std.br*)((byte*)str + k_stringHeaderBytes));

    /// <summary>
    /// A buffer of the given size in bytes (new[]); grd frees it.
    /// </summary>
    internal static void* gxr(ulong size) => Owl.Native.AllocateArray(size);

    internal static void grd(void* p) => Owl.Native.DeleteArray(p);

    /// <summary>
    /// Copy-constructs target from source: the header bytes, then a string of its own.
    /// </summary>
    internal static void gra(std.NativeStringBuffer* target, std.NativeStringBuffer* source)
    {
        CopyString_((byte*)target, (byte*)source, 1);
    }

    internal static void grb(std.NativeStringBuffer* target) => FreeString_((byte*)target, 1);

    internal static void gsa(std.NativeWString* target, std.NativeWString* source)
    {
        CopyString_((byte*)target, (byte*)source, 2);
    }

    internal static void grw(std.NativeWString* target) => FreeString_((byte*)target, 2);

    /// <summary>
    /// A device address is a plain 88-byte value here (the engine that gives it more is a
    /// stand-in): copying copies the bytes, destroying clears them.
    /// </summary>
    internal static void hjz(CmnSys.DeviceAddress* target, CmnSys.DeviceAddress* source)
    {
        Buffer.MemoryCopy(source, target, sizeof(CmnSys.DeviceAddress), sizeof(CmnSys.DeviceAddress));
    }

    internal static void hka(CmnSys.DeviceAddress* address)
    {
        for (int i = 0; i < sizeof(CmnSys.DeviceAddress); ++i)
            ((byte*)address)[i] = 0;
    }

    private const int k_inlineBytes = 16;

    private static void CopyString_(byte* target, byte* source, int charSize)
    {
        *(long*)target = *(long*)source;
        byte* to = target + k_stringHeaderBytes;
        byte* from = source + k_stringHeaderBytes;
        ulong inlineChars = (ulong)(k_inlineBytes / charSize);
        ulong length = *(ulong*)(from + 16);
        byte* chars = *(ulong*)(from + 24) < inlineChars ? from : *(byte**)from;
        ulong bytes = (length + 1) * (ulong)charSize;
        // Text that fits stays inline in the copy; longer text gets a block of its own.
        byte* copy = to;
        ulong capacity = inlineChars - 1;
        if (length >= inlineChars)
        {
            copy = (byte*)Owl.Native.New(bytes);
            *(byte**)to = copy;
            capacity = length;
        }
        Buffer.MemoryCopy(chars, copy, (long)bytes, (long)bytes);
        *(ulong*)(to + 16) = length;
        *(ulong*)(to + 24) = capacity;
    }

    private static void FreeString_(byte* str, int charSize)
    {
        byte* body = str + k_stringHeaderBytes;
        if (*(ulong*)(body + 24) >= (ulong)(k_inlineBytes / charSize))
            Owl.Native.Delete(*(void**)body);
        *(ulong*)(body + 16) = 0;
        *(ulong*)(body + 24) = (ulong)(k_inlineBytes / charSize) - 1;
        *body = 0;
        *(body + 1) = 0;
    }

    /// <summary>
    /// Feeds one native string argument to a formatter block (NativeBridge.LocalizationHelper's %).
    /// </summary>
    internal static void gvv(boost.BoostCt* formatter, std.NativeStringBuffer* arg)
    {
        NativeMethods.FormatArgument((EagleClr.Detail.Formatter*)formatter, NativeBridge.StringOps.StdStringToSystemString(arg));
    }

    /// <summary>
    /// Assigns one std.NativeValue to another (NativeValue.CopyFrom): a plain value copy.
    /// </summary>
    internal static void AssignPointer(std.NativeValue* target, std.NativeValue* source)
    {
        *target = *source;
    }
}
