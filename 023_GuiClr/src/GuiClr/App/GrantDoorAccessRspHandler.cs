/*
 * Pairs a native grant door access result pointer with an EagleClr ErrorHandler.
 */
using CmnSys.Rpc;
using EagleClr;

namespace GuiClr.App {
    public unsafe delegate void GrantDoorAccessRspHandler(GrantDoorAccessNative* result, ErrorHandler resultHandler);
}
