/*
 * Internal callback that takes a native force logout result and a native handle slot.
 */
using CmnClient.Login;

namespace GuiClr.App
{
    internal unsafe delegate void ForceLogoutCbHandler(ForceLogoutResult_t* result, global::ForceLogoutHandleSlot* properties);
}
