using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the text settings values (IotaString, IotaBytes, IotaLocalizedString, IotaBytesArray):
/// as with the numeric ones, a native value block holds its value at its start, here a native string
/// (for a localized string, its key) or a native vector of strings (first, last and end pointers over
/// 32-byte strings).
/// </summary>
internal unsafe partial class Module1
{
    internal static std.o* GetIotaStringValue(CmnSys.IotaString* iota) => (std.o*)iota;

    internal static std.o* GetIotaBytesValue(CmnSys.IotaBytes* iota) => (std.o*)iota;

    internal static std.o* GetIotaLocalizedStringKey(CmnSys.IotaLocalizedString* iota) => (std.o*)iota;

    internal static std.o* GetKeyString(std.o* key) => key;

    internal static NativeLayouts.Block24Slot40* GetIotaBytesArrayValue(CmnSys.IotaBytesArray* iota) => (NativeLayouts.Block24Slot40*)iota;

    internal static ulong GetStringVectorSize(NativeLayouts.Block24Slot40* vector)
    {
        byte* first = ((byte**)vector)[0];
        byte* last = ((byte**)vector)[1];
        return (ulong)(last - first) / (ulong)sizeof(std.o);
    }

    internal static std.o* GetStringVectorItem(NativeLayouts.Block24Slot40* vector, uint index) => ((std.o**)vector)[0] + index;
}

namespace CmnSys
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaString { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaBytes { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaLocalizedString { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct IotaBytesArray { }
}

namespace NativeLayouts
{
    /// <summary>A native vector of strings: its first, last and end pointers.</summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct Block24Slot40 { }
}
