/*
 * Opaque native layout of 32 bytes. Size pads the single long field out to 32.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App {
    [StructLayout(LayoutKind.Sequential, Size=32)]
    [NativeCppClass]
    internal struct DirectoryViewVCNativeImpl {
        private long bxbt;
    }
}
