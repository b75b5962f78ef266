using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.DeviceTree
{
    /// <summary>
    /// The native map record a map node and its handle point at; Module1 copies it and reads its
    /// definition and name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct Map
    {
        private long _storage;
    }
}
