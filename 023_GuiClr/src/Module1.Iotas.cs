using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the settings values (GuiClr.Iotas): a native value block holds its value at its
/// start, so reading a value is a view of the block as that type.
/// </summary>
internal unsafe partial class Module1
{
    internal static bool* GetIotaBoolValue(CmnSys.IotaBool* iota) => (bool*)iota;

    internal static double* GetIotaDoubleValue(CmnSys.IotaDouble* iota) => (double*)iota;

    internal static float* GetIotaFloatValue(CmnSys.IotaFloat* iota) => (float*)iota;

    internal static int* GetIotaS32Value(CmnSys.IotaS32* iota) => (int*)iota;

    internal static long* GetIotaS64Value(CmnSys.IotaS64* iota) => (long*)iota;

    internal static uint* GetIotaU32Value(CmnSys.IotaU32* iota) => (uint*)iota;

    internal static ulong* GetIotaU64Value(CmnSys.IotaU64* iota) => (ulong*)iota;
}

namespace CmnSys
{
    // The typed native settings values that the Iota wrappers point at.

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaBool { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaDouble { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaFloat { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaS32 { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaS64 { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaU32 { }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct IotaU64 { }
}
