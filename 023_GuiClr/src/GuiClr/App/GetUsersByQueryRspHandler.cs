/*
 * Pairs a native users-by-query result pointer with the managed identities callback.
 */
using CmnSys.Rpc;

namespace GuiClr.App
{
    public unsafe delegate void GetUsersByQueryRspHandler(GetUsersByQueryNative* result, IdentitiesHandlerRspFn resultHandler);
}
