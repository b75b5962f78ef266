/*
 * Internal callback that takes a native device management result and a native handler pointer.
 */
using CmnClient.DeviceMgmt.Service;

namespace GuiClr.App {
    internal unsafe delegate void DeviceMgmtCbHandler(DmResult_t* result, global::DeviceMgmtNativeHandler* managedHandler);
}
