/*
 * Declares callback signatures: a boolean state with its time, and a client-context pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiClr {
    public delegate void BoolTimeHandler(
         [MarshalAs(UnmanagedType.U1)] bool state,
         DateTime time);

    internal unsafe delegate void DeviceIdHandler(
        CmnSys.ClientContext* device);
}
