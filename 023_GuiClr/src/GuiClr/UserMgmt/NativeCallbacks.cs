using EagleClr;
using NativeLayouts;

namespace GuiClr.UserMgmt
{
    // The native callbacks of the user manager that Module1 keeps in GC handle slots and forwards to
    // the screen's thread. The pointers refer to native memory that is valid only during the call.

    public unsafe delegate void AccessUpdateHandler(OpaqueBlock16_043* pUpdate);

    public unsafe delegate void SyncParentRspHandler(CmnSys.Rpc.ccl* rsp);

    /// <summary>
    /// SyncParentRspHandler with the caller's error handler bound in (Module1.WrapSyncParentResponse).
    /// </summary>
    public unsafe delegate void SyncParentRspErrHandler(CmnSys.Rpc.ccl* rsp, ErrorHandler resultHandler);

    /// <summary>
    /// ViewRequestResultCb with the caller's error handler bound in (Module1.WrapViewRequestResult).
    /// </summary>
    public unsafe delegate void ViewRequestWithHandlerResultCb(int error, OpaqueBlock16_109* result, ErrorHandler resultHandler);
}
