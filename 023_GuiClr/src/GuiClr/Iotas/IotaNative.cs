using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the text settings values (IotaString, IotaBytes, IotaLocalizedString): as with the
/// numeric ones, a native value block holds its value at its start, here a native string (for a
/// localized string, its key).
/// </summary>
internal unsafe partial class Module1
{
    internal static std.o* GetIotaStringValue(CmnSys.IotaString* iota) => (std.o*)iota;

    internal static std.o* GetIotaBytesValue(CmnSys.IotaBytes* iota) => (std.o*)iota;

    internal static std.o* GetIotaLocalizedStringKey(CmnSys.IotaLocalizedString* iota) => (std.o*)iota;

    internal static std.o* GetKeyString(std.o* key) => key;
}

namespace CmnSys
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaString { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaBytes { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct IotaLocalizedString { }
}
