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
    /// <summary>
    /// A point on a map as fractions (0..1) of the map image, the pair the map view's BitmapToMap
    /// writes and MapToBitmap reads (020's CommonSystem/NativeFloatPair.cs declares the same block
    /// with a copy through a hidden native name, and stays out).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeFloatPair
    {
        public float nX;
        public float nY;
    }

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
