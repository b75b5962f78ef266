/*
 * Internal callback that takes native pointers to an event notification and a LockInfo.
 */
using NativeLayouts;

namespace GuiClr.App {
    internal unsafe delegate void EventNotificationHandler(OpaqueBlock16_120* notification, LockInfo* info);
}
