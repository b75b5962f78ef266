using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native blocks that 020's map glue only points at or hands back to the native side: the GC handle
// slots its Module1 frees and copies (one 64-bit GCHandle value each), the device id and
// buffer-list records it releases, and the map objects' native halves. The id records it names
// under CommonSystem are CmnSys's (023).

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcHandlePointer
{
    private long _handle;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcHandleControlPointer
{
    private long _handle;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcHandleViewRequestPointer
{
    private long _handle;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcHandleMapLoadPointer
{
    private long _handle;
}

namespace CommonSystem
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct kj
    {
        private long _storage;
    }
}

namespace Eagle
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BufferInfoListInterop
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BufferInfoListScoped
    {
        private long _storage;
    }
}

namespace GuiClr.Maps
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct MapNativeImpl
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    public struct MapObjectClickableAreaNativeImpl
    {
        private long _storage;
    }
}
