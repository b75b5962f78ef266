/*
 * Opaque native layout of 16 bytes. Size pads the single 8-byte long field out to 16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CmnClient.DeviceMgmt.Service;
using EagleClr;

namespace GuiClr.App
{
    [StructLayout(LayoutKind.Sequential, Size=16)]
    [NativeCppClass]
    internal struct DeviceCmdManagerNativeImpl {
        private long bxrx;
    }
}
