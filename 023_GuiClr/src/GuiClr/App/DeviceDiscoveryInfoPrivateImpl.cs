/*
 * Opaque native layout of 24 bytes. Size pads the single long field out to 24.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App {
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct DeviceDiscoveryInfoPrivateImpl {
        private long brju;
    }
}
