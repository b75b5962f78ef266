/*
 * Internal callback that takes native device ids, a notification and a bool flag marshalled as one
 * byte.
 */
using NativeLayouts;
using System.Runtime.InteropServices;

namespace GuiClr.App {
    internal unsafe delegate void FocusAttentionNotificationHandler(OpaqueBlock24_21* deviceIds, OpaqueBlock16_120* notification, [MarshalAs(UnmanagedType.U1)] bool bValue);
}
