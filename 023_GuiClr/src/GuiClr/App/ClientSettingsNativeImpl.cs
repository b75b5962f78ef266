/*
 * Opaque native layout of 224 bytes. Size pads the single long field out to 224 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App {
    [StructLayout(LayoutKind.Sequential, Size = 224)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct ClientSettingsNativeImpl {
        private long bsuc;
    }
}
