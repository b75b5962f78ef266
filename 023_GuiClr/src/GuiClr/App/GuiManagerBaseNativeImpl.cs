/*
 * Opaque native layout of 16 bytes. Size pads the single long field out to 16.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GuiClr.App {
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct GuiManagerBaseNativeImpl {
        private long brkt;
    }
}
