/*
 * Unsafe callback that receives a pointer to a native users-by-query result.
 */
using CmnSys.Rpc;

namespace GuiClr.App
{
    public unsafe delegate void GetUsersByQueryResultHandler(GetUsersByQueryNative* result);
}
