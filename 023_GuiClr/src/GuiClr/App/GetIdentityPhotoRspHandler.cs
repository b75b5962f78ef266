/*
 * Pairs a native identity photo result pointer with the managed response callback.
 */
using CmnSys.Rpc;

namespace GuiClr.App
{
    public unsafe delegate void GetIdentityPhotoRspHandler(GetIdentityPhotoNative* result, GetIdentityPhotoRspFn resultHandler);
}
