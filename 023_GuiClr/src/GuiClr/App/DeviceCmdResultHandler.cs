/*
 * Internal callback that takes a native command result and a pointer to a native handler in the
 * global namespace.
 */
using CmnClient.DeviceMgmt.Service;

namespace GuiClr.App {
    internal unsafe delegate void DeviceCmdResultHandler(DevCmdResult_t* result, global::DeviceCmdNativeHandler* resultHandler);
}
